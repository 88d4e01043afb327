// Stand-in for the Ribbon control library (types in namespace System.Windows.Forms), which can't
// be had here. This file holds RibbonTab (a tab button on the ribbon's strip plus a page that
// shows the tab's panels side by side) and RibbonPanel (a framed group of items with its caption
// below them). A panel lays its items out in columns: a large button, a separator or a hosted
// control takes a whole column; other items (check boxes, labels, text and combo boxes, item
// groups, medium and compact buttons) are stacked up to three to a column.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    public class RibbonTab
    {
        private readonly RibbonPanelCollection panels;
        private string name;
        private string text = "";

        public RibbonTab()
        {
            panels = new RibbonPanelCollection(this);
            Page = new Panel();
            Page.BackColor = Ribbon.PageColor;
            TabButton = new Button();
            TabButton.UseMnemonic = false;
            TabButton.TabStop = false;
            TabButton.FlatStyle = FlatStyle.Flat;
            TabButton.FlatAppearance.BorderSize = 1;
            TabButton.Click += TabButtonClick;
            SetSelected(false);
        }

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                TabButton.Name = value ?? "";
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                TabButton.Text = text;
                RibbonLayout.Request(Page);
            }
        }

        public RibbonPanelCollection Panels
        {
            get { return panels; }
        }

        internal Ribbon Owner { get; set; }

        /// <summary>The tab's button on the ribbon's strip.</summary>
        internal Button TabButton { get; private set; }

        /// <summary>The page that shows the tab's panels while the tab is chosen.</summary>
        internal Panel Page { get; private set; }

        internal void SetSelected(bool selected)
        {
            TabButton.BackColor = selected ? Ribbon.PageColor : Ribbon.StripColor;
            TabButton.FlatAppearance.BorderColor = selected ? Color.DarkGray : Ribbon.StripColor;
            Page.Visible = selected;
        }

        /// <summary>Places the panels side by side on a page of the given height.</summary>
        internal void Arrange(int pageHeight)
        {
            int x = 2;
            int panelHeight = Math.Max(0, pageHeight - 3);
            foreach (RibbonPanel panel in panels.List)
            {
                int w = panel.Arrange(panelHeight);
                panel.View.SetBounds(x, 1, w, panelHeight);
                x += w + 2;
            }
        }

        private void TabButtonClick(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.SelectTab(this);
        }
    }

    public class RibbonPanelCollection
    {
        private readonly List<RibbonPanel> panels = new List<RibbonPanel>();
        private readonly RibbonTab owner;

        internal RibbonPanelCollection(RibbonTab owner)
        {
            this.owner = owner;
        }

        internal List<RibbonPanel> List
        {
            get { return panels; }
        }

        public void Add(RibbonPanel panel)
        {
            if (panel == null)
                throw new ArgumentNullException("panel");
            panels.Add(panel);
            owner.Page.Controls.Add(panel.View);
            RibbonLayout.Request(owner.Page);
        }
    }

    public class RibbonPanel
    {
        private const int CaptionHeight = 15;
        private const int Top = 3;
        private const int Gap = 4;
        private const int Side = 5;

        private readonly RibbonItemCollection items;
        private readonly Label caption;
        private string name;
        private string text = "";
        private EventHandler buttonMoreClick;

        public RibbonPanel()
        {
            View = new Panel();
            View.Paint += ViewPaint;
            caption = new Label();
            caption.UseMnemonic = false;
            caption.AutoSize = false;
            caption.TextAlign = ContentAlignment.MiddleCenter;
            caption.ForeColor = Color.DimGray;
            caption.BackColor = Color.FromArgb(236, 238, 241);
            View.Controls.Add(caption);
            items = new RibbonItemCollection(ItemAdded, ItemRemoved);
        }

        public bool ButtonMoreVisible { get; set; }

        public RibbonItemCollection Items
        {
            get { return items; }
        }

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                View.Name = value ?? "";
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                caption.Text = text;
                RibbonLayout.Request(View);
            }
        }

        /// <summary>Declared for the designer; the stand-in shows no "more" button.</summary>
        public event EventHandler ButtonMoreClick
        {
            add { buttonMoreClick += value; }
            remove { buttonMoreClick -= value; }
        }

        /// <summary>The framed control that shows the panel on its tab's page.</summary>
        internal Panel View { get; private set; }

        /// <summary>Places the items and the caption for the given height and returns the
        /// panel's width.</summary>
        internal int Arrange(int height)
        {
            int areaHeight = Math.Max(20, height - CaptionHeight - Top - 2);
            int x = Side;
            List<RibbonItem> column = new List<RibbonItem>(3);
            foreach (RibbonItem item in items.List)
            {
                if (item.FillsColumn)
                {
                    x = PlaceColumn(column, x, areaHeight);
                    Size size = item.Measure(areaHeight);
                    int h = Math.Min(size.Height, areaHeight);
                    item.Place(new Rectangle(x, Top + (areaHeight - h) / 2, size.Width, h));
                    x += size.Width + Gap;
                }
                else
                {
                    column.Add(item);
                    if (column.Count == 3)
                        x = PlaceColumn(column, x, areaHeight);
                }
            }
            x = PlaceColumn(column, x, areaHeight);
            int contentWidth = x - Gap + Side;
            int width = Math.Max(contentWidth, RibbonLayout.TextWidth(text, caption.Font) + 12);
            int shift = (width - contentWidth) / 2;
            if (shift > 0)
            {
                foreach (RibbonItem item in items.List)
                    item.View.Left += shift;
            }
            caption.SetBounds(1, height - CaptionHeight - 1, width - 3, CaptionHeight);
            return width;
        }

        /// <summary>Stacks the pending items in one column, spread over the area's height.</summary>
        private static int PlaceColumn(List<RibbonItem> column, int x, int areaHeight)
        {
            if (column.Count == 0)
                return x;
            int slot = areaHeight / column.Count;
            int columnWidth = 0;
            for (int i = 0; i < column.Count; i++)
            {
                Size size = column[i].Measure(areaHeight);
                int h = Math.Min(size.Height, slot);
                column[i].Place(new Rectangle(x, Top + i * slot + (slot - h) / 2, size.Width, h));
                columnWidth = Math.Max(columnWidth, size.Width);
            }
            column.Clear();
            return x + columnWidth + Gap;
        }

        private void ItemAdded(RibbonItem item)
        {
            View.Controls.Add(item.View);
            RibbonLayout.Request(View);
        }

        private void ItemRemoved(RibbonItem item)
        {
            if (item.HasView)
                View.Controls.Remove(item.View);
            RibbonLayout.Request(View);
        }

        private void ViewPaint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Silver, 0, 0, View.Width - 2, View.Height - 1);
        }
    }
}
