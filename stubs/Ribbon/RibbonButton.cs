// Stand-in for the Ribbon control library (types in namespace System.Windows.Forms), which can't
// be had here. This file holds RibbonButton (and RibbonDescriptionMenuItem, a button with one
// more designer property). A button is shown as a WinForms Button: large (the default size mode)
// takes a panel column's full height, medium and compact are one row high; images are ignored.
// Styles: Normal (the default, also when the button has DropDownItems) raises Click; DropDown
// opens a menu of its DropDownItems; SplitDropDown raises Click from its body and opens the menu
// from its arrow part (the right edge, or the bottom strip of a large button). Choosing a menu
// entry raises that child's own Click, then the parent's DropDownItemClicked. The second press
// of a mouse double-click raises DoubleClick instead of a second Click. The menu is also the
// Button's ContextMenuStrip (its entries are named after the child items).
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// A click's meaning is settled at the left mouse press and used at the click.
    /// PushButton.OnMouseDown records whether the press is the second of a double-click and whether
    /// it fell in the arrow part of a SplitDropDown. OnClick takes and clears both flags and passes
    /// them to ViewClicked, which raises DoubleClick, opens the menu, or raises Click. A click from
    /// the keyboard or PerformClick arrives with cleared flags, so it raises Click, or opens the
    /// menu of a DropDown button. EnsureMenu builds the menu once, and later additions to or
    /// removals from DropDownItems edit it in place.
    /// </summary>
    public class RibbonButton : RibbonItem
    {
        private const int ArrowZone = 14;
        private const int RowHeight = 24;

        private readonly RibbonItemCollection dropDownItems;
        private RibbonElementSizeMode maxSizeMode = RibbonElementSizeMode.Large;
        private RibbonButtonStyle style = RibbonButtonStyle.Normal;
        private string toolTip;
        private ContextMenuStrip menu;

        public RibbonButton()
        {
            dropDownItems = new RibbonItemCollection(DropDownItemAdded, DropDownItemRemoved);
        }

        public string Value { get; set; }

        public object Tag { get; set; }

        public Image Image { get; set; }

        public Image LargeImage { get; set; }

        public Image SmallImage { get; set; }

        public RibbonElementSizeMode MaxSizeMode
        {
            get { return maxSizeMode; }
            set
            {
                maxSizeMode = value;
                Changed();
            }
        }

        public RibbonButtonStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                Changed();
            }
        }

        public RibbonItemTextAlignment TextAlignment { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                Changed();
            }
        }

        public string AltKey { get; set; }

        public RibbonArrowDirection DropDownArrowDirection { get; set; }

        public bool DrawDropDownIconsBar { get; set; }

        public bool DropDownResizable { get; set; }

        public RibbonItemCollection DropDownItems
        {
            get { return dropDownItems; }
        }

        public event EventHandler Click;

        public event EventHandler DoubleClick;

        public event MouseEventHandler MouseEnter;

        public event RibbonItemEventHandler DropDownItemClicked;

        internal override bool FillsColumn
        {
            get { return maxSizeMode == RibbonElementSizeMode.Large; }
        }

        internal override string ToolTipText
        {
            get { return toolTip; }
        }

        /// <summary>True when the button shows a menu of its DropDownItems.</summary>
        private bool HasMenu
        {
            get
            {
                return (style == RibbonButtonStyle.DropDown || style == RibbonButtonStyle.SplitDropDown)
                    && dropDownItems.Count > 0;
            }
        }

        internal override Control CreateView()
        {
            return new PushButton(this);
        }

        internal override void UpdateView()
        {
            PushButton button = (PushButton)View;
            Font font = button.Font;
            string shown = Text;
            if (FillsColumn)
                shown = RibbonLayout.TwoLines(shown, font, 60);
            button.Text = shown;
            button.ContextMenuStrip = HasMenu ? EnsureMenu() : null;
            button.Invalidate();
        }

        internal override Size Measure(int areaHeight)
        {
            PushButton button = (PushButton)View;
            if (button.Text != (FillsColumn ? RibbonLayout.TwoLines(Text, button.Font, 60) : Text))
                UpdateView();
            int textWidth = RibbonLayout.TextWidth(button.Text, button.Font);
            if (FillsColumn)
                return new Size(Math.Max(44, textWidth + 14), areaHeight);
            int arrow = HasMenu ? 2 * ArrowZone : 0;
            return new Size(textWidth + 14 + arrow, RowHeight);
        }

        internal override void UpdateMenuView(ToolStripMenuItem item)
        {
            base.UpdateMenuView(item);
            item.ToolTipText = toolTip;
        }

        internal override void OnDropDownItemChosen(RibbonItem child)
        {
            RibbonButton button = child as RibbonButton;
            if (button != null)
                button.RaiseClick();
            RibbonItemEventHandler handler = DropDownItemClicked;
            if (handler != null)
                handler(this, new RibbonItemEventArgs());
        }

        internal override void OnMenuMouseEnter()
        {
            RaiseMouseEnter(Point.Empty);
        }

        private void RaiseClick()
        {
            EventHandler handler = Click;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void RaiseMouseEnter(Point location)
        {
            MouseEventHandler handler = MouseEnter;
            if (handler != null)
                handler(this, new MouseEventArgs(MouseButtons.None, 0, location.X, location.Y, 0));
        }

        /// <summary>Called by the view for a click on it (mouse, keyboard or PerformClick).</summary>
        private void ViewClicked(bool onArrow, bool secondOfDouble)
        {
            if (secondOfDouble)
            {
                EventHandler handler = DoubleClick;
                if (handler != null)
                    handler(this, EventArgs.Empty);
                return;
            }
            if (HasMenu && (style == RibbonButtonStyle.DropDown || onArrow))
            {
                ShowMenu();
                return;
            }
            RaiseClick();
        }

        private ContextMenuStrip EnsureMenu()
        {
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                menu.ShowItemToolTips = true;
                foreach (RibbonItem item in dropDownItems.List)
                    menu.Items.Add(item.MenuView);
            }
            return menu;
        }

        private void ShowMenu()
        {
            ContextMenuStrip strip = EnsureMenu();
            Control view = View;
            strip.Font = view.Font;
            strip.Show(view, new Point(0, view.Height));
        }

        private void DropDownItemAdded(RibbonItem item)
        {
            item.DropDownOwner = this;
            if (menu != null)
                menu.Items.Add(item.MenuView);
            Changed();
        }

        private void DropDownItemRemoved(RibbonItem item)
        {
            if (item.DropDownOwner == this)
                item.DropDownOwner = null;
            if (menu != null && item.HasMenuView)
                menu.Items.Remove(item.MenuView);
            Changed();
        }

        /// <summary>The WinForms button that shows a RibbonButton.</summary>
        private sealed class PushButton : Button
        {
            private readonly RibbonButton owner;
            private int lastPressTime;
            private bool pressOnArrow;
            private bool pressIsSecond;

            public PushButton(RibbonButton owner)
            {
                this.owner = owner;
                UseMnemonic = false;
                TabStop = false;
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderColor = Color.Silver;
                FlatAppearance.MouseOverBackColor = Color.FromArgb(220, 232, 246);
                FlatAppearance.MouseDownBackColor = Color.FromArgb(190, 212, 240);
                BackColor = Ribbon.PageColor;
            }

            /// <summary>The arrow part of a split button, in client coordinates.</summary>
            private Rectangle ArrowRectangle
            {
                get
                {
                    if (!owner.HasMenu)
                        return Rectangle.Empty;
                    if (owner.FillsColumn)
                        return new Rectangle(0, Height - ArrowZone, Width, ArrowZone);
                    return new Rectangle(Width - ArrowZone, 0, ArrowZone, Height);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    int now = Environment.TickCount;
                    pressIsSecond = e.Clicks > 1
                        || (lastPressTime != 0 && unchecked(now - lastPressTime) <= SystemInformation.DoubleClickTime);
                    lastPressTime = pressIsSecond ? 0 : now;
                    pressOnArrow = owner.style == RibbonButtonStyle.SplitDropDown && ArrowRectangle.Contains(e.Location);
                }
                base.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                pressOnArrow = false;
                pressIsSecond = false;
            }

            protected override void OnClick(EventArgs e)
            {
                bool onArrow = pressOnArrow;
                bool second = pressIsSecond;
                pressOnArrow = false;
                pressIsSecond = false;
                base.OnClick(e);
                owner.ViewClicked(onArrow, second);
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
                owner.RaiseMouseEnter(IsHandleCreated ? PointToClient(MousePosition) : Point.Empty);
            }

            protected override void OnPaint(PaintEventArgs pevent)
            {
                base.OnPaint(pevent);
                Rectangle arrow = ArrowRectangle;
                if (arrow.IsEmpty)
                    return;
                Graphics g = pevent.Graphics;
                if (owner.style == RibbonButtonStyle.SplitDropDown)
                {
                    if (owner.FillsColumn)
                        g.DrawLine(Pens.Silver, 3, arrow.Top, Width - 4, arrow.Top);
                    else
                        g.DrawLine(Pens.Silver, arrow.Left, 3, arrow.Left, Height - 4);
                }
                int cx = arrow.Left + arrow.Width / 2;
                int cy = arrow.Top + arrow.Height / 2;
                Brush brush = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
                g.FillPolygon(brush, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
            }
        }
    }

    /// <summary>A menu entry with a description; the program configures one but never shows it.</summary>
    public class RibbonDescriptionMenuItem : RibbonButton
    {
        public Rectangle DescriptionBounds { get; set; }
    }
}
