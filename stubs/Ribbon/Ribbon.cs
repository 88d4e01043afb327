// Stand-in for the Ribbon control library (types in namespace System.Windows.Forms), which can't
// be had here. This file holds the Ribbon control itself: a plain Control docked at the top of
// its form (134 px high unless sized otherwise) with a row of tab buttons, one per RibbonTab in
// Tabs, and below it the page of the chosen tab, which shows that tab's panels side by side.
// Items are real WinForms controls laid out by the ribbon in a small font so that everything
// fits in the designed height. The orb and the quick access toolbar are never shown; they are
// only objects holding the values the designer sets. A control hosted by a RibbonHost is moved
// into its panel whenever the ribbon lays itself out (also when its handle is made), because
// the designer adds the same control to the form after handing it to the host.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonWindowMode
    {
        InsideWindow
    }

    public enum RibbonOrbStyle
    {
        Office_2013
    }

    public class Ribbon : Control
    {
        internal const int StripHeight = 24;
        internal static readonly Color PageColor = Color.FromArgb(250, 250, 250);
        internal static readonly Color StripColor = Color.FromArgb(225, 230, 236);

        private readonly RibbonTabCollection tabs;
        private readonly RibbonOrbDropDown orbDropDown = new RibbonOrbDropDown();
        private readonly RibbonQuickAccessToolbar quickAccessToolbar = new RibbonQuickAccessToolbar();
        private readonly Control strip;
        private readonly Font itemFont;
        private readonly System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        private RibbonTab selectedTab;
        private bool laying;

        public Ribbon()
        {
            itemFont = new Font(FontFamily.GenericSansSerif, 8.25F);
            tabs = new RibbonTabCollection(this);
            BackColor = StripColor;
            Dock = DockStyle.Top;
            // Without ShowAlways, Mono shows tool tips only while the form is the active window.
            toolTip.ShowAlways = true;
            strip = new Panel();
            strip.Font = itemFont;
            strip.BackColor = StripColor;
            Controls.Add(strip);
        }

        public RibbonWindowMode BorderMode { get; set; }

        public bool CaptionBarVisible { get; set; }

        public bool Minimized { get; set; }

        public RibbonOrbDropDown OrbDropDown
        {
            get { return orbDropDown; }
        }

        public RibbonOrbStyle OrbStyle { get; set; }

        public string OrbText { get; set; }

        public bool OrbVisible { get; set; }

        public int PanelCaptionHeight { get; set; }

        public RibbonQuickAccessToolbar QuickAccessToolbar
        {
            get { return quickAccessToolbar; }
        }

        public Font RibbonTabFont { get; set; }

        public RibbonTabCollection Tabs
        {
            get { return tabs; }
        }

        public Padding TabsMargin { get; set; }

        public int TabSpacing { get; set; }

        protected override Size DefaultSize
        {
            get { return new Size(200, 134); }
        }

        /// <summary>The ribbon keeps its own small font, so the form's font scaling leaves its
        /// height and its items alone.</summary>
        protected override bool ScaleChildren
        {
            get { return false; }
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(new SizeF(factor.Width, 1F), specified);
        }

        internal void TabAdded(RibbonTab tab)
        {
            tab.Owner = this;
            tab.Page.Font = itemFont;
            tab.Page.Visible = false;
            strip.Controls.Add(tab.TabButton);
            Controls.Add(tab.Page);
            if (selectedTab == null)
                SelectTab(tab);
            else
                RequestLayout();
        }

        internal void SelectTab(RibbonTab tab)
        {
            selectedTab = tab;
            foreach (RibbonTab t in tabs.List)
                t.SetSelected(t == tab);
            RequestLayout();
        }

        internal void RequestLayout()
        {
            if (IsHandleCreated)
                PerformLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            LayoutAll();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && IsHandleCreated)
                LayoutAll();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            LayoutAll();
        }

        /// <summary>Places the tab buttons and every tab's page, panels and items.</summary>
        private void LayoutAll()
        {
            if (laying)
                return;
            laying = true;
            try
            {
                int width = ClientSize.Width;
                int height = ClientSize.Height;
                strip.SetBounds(0, 0, width, StripHeight);
                int x = 4;
                foreach (RibbonTab tab in tabs.List)
                {
                    int w = RibbonLayout.TextWidth(tab.Text, strip.Font) + 18;
                    // Mono draws no text on a Button lower than 22 px.
                    tab.TabButton.SetBounds(x, 2, w, StripHeight - 2);
                    x += w + 2;
                }
                int pageHeight = Math.Max(0, height - StripHeight);
                foreach (RibbonTab tab in tabs.List)
                {
                    tab.Page.SetBounds(0, StripHeight, width, pageHeight);
                    tab.Page.Visible = tab == selectedTab;
                    foreach (RibbonPanel panel in tab.Panels.List)
                        foreach (RibbonItem item in panel.Items.List)
                            PrepareItem(item);
                    tab.Arrange(pageHeight);
                }
            }
            finally
            {
                laying = false;
            }
        }

        /// <summary>Moves hosted controls into their hosts and sets the tool tips.</summary>
        private void PrepareItem(RibbonItem item)
        {
            RibbonHost host = item as RibbonHost;
            if (host != null)
                host.AdoptHostedControl();
            RibbonItemGroup group = item as RibbonItemGroup;
            if (group != null)
            {
                foreach (RibbonItem inner in group.Items.List)
                    PrepareItem(inner);
            }
            string tip = item.ToolTipText;
            if (item.HasView && toolTip.GetToolTip(item.View) != (tip ?? ""))
                toolTip.SetToolTip(item.View, tip);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                toolTip.Dispose();
                itemFont.Dispose();
            }
        }
    }

    public class RibbonTabCollection
    {
        private readonly List<RibbonTab> tabs = new List<RibbonTab>();
        private readonly Ribbon owner;

        internal RibbonTabCollection(Ribbon owner)
        {
            this.owner = owner;
        }

        internal List<RibbonTab> List
        {
            get { return tabs; }
        }

        public void Add(RibbonTab tab)
        {
            if (tab == null)
                throw new ArgumentNullException("tab");
            tabs.Add(tab);
            owner.TabAdded(tab);
        }
    }

    /// <summary>The orb menu. It is never shown; it only keeps what the designer sets.</summary>
    public class RibbonOrbDropDown
    {
        internal RibbonOrbDropDown()
        {
        }

        public int BorderRoundness { get; set; }

        public Font Font { get; set; }

        public Point Location { get; set; }

        public string Name { get; set; }

        public Size Size { get; set; }

        public int TabIndex { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>The quick access toolbar. It is never shown; it only keeps what the designer
    /// sets.</summary>
    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar()
        {
        }

        public bool DropDownButtonVisible { get; set; }

        public bool Enabled { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>Layout helpers shared by the ribbon's parts.</summary>
    internal static class RibbonLayout
    {
        /// <summary>Lays out the ribbon that holds the control, if it is in one.</summary>
        internal static void Request(Control control)
        {
            Control c = control;
            while (c != null && !(c is Ribbon))
                c = c.Parent;
            Ribbon ribbon = c as Ribbon;
            if (ribbon != null)
                ribbon.RequestLayout();
        }

        internal static int TextWidth(string text, Font font)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            int width = 0;
            foreach (string line in text.Split('\n'))
                width = Math.Max(width, TextRenderer.MeasureText(line, font, Size.Empty, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine).Width);
            return width;
        }

        /// <summary>Breaks a caption of several words into two lines so that the wider line is
        /// as narrow as possible; a short caption stays on one line.</summary>
        internal static string TwoLines(string text, Font font, int oneLineLimit)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf(' ') < 0 || TextWidth(text, font) <= oneLineLimit)
                return text;
            string best = text;
            int bestWidth = int.MaxValue;
            for (int i = text.IndexOf(' '); i >= 0; i = text.IndexOf(' ', i + 1))
            {
                string candidate = text.Substring(0, i) + "\n" + text.Substring(i + 1);
                int w = TextWidth(candidate, font);
                if (w < bestWidth)
                {
                    bestWidth = w;
                    best = candidate;
                }
            }
            return best;
        }
    }
}
