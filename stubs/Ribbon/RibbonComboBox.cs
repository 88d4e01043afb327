// Stand-in for the Ribbon control library (types in namespace System.Windows.Forms), which can't
// be had here. This file holds RibbonComboBox: a text box (read-only unless AllowTextEdit) with
// an arrow button; the arrow, or a click in a read-only box, opens a menu of the DropDownItems'
// Text with the selected one checked. Choosing an entry sets SelectedItem, which shows the
// item's Text in the box (TextBoxText), makes SelectedValue that item's Value and then raises
// DropDownItemClicked. Setting SelectedItem in code does the same; setting it to null empties
// the box and raises nothing. Clear() and Remove() of the selected item drop the selection and
// empty the box. A disabled combo does not open. The menu is also the view's ContextMenuStrip
// (its entries are named after the items).
using System.Drawing;

namespace System.Windows.Forms
{
    public class RibbonComboBox : RibbonItem
    {
        private const int ArrowWidth = 18;

        private readonly RibbonItemCollection dropDownItems;
        private RibbonItem selectedItem;
        private string textBoxText = "";
        private bool allowTextEdit = true;
        private int textBoxWidth = 120;
        private bool enabled = true;
        private ContextMenuStrip menu;

        public RibbonComboBox()
        {
            dropDownItems = new RibbonItemCollection(DropDownItemAdded, DropDownItemRemoved);
        }

        public bool AllowTextEdit
        {
            get { return allowTextEdit; }
            set
            {
                allowTextEdit = value;
                Changed();
            }
        }

        public string AltKey { get; set; }

        /// <summary>The text in the box.</summary>
        public string TextBoxText
        {
            get { return textBoxText; }
            set
            {
                textBoxText = value ?? "";
                if (HasView)
                    ((ComboView)View).Box.Text = textBoxText;
            }
        }

        public int TextBoxWidth
        {
            get { return textBoxWidth; }
            set
            {
                textBoxWidth = value;
                Changed();
            }
        }

        public string Value { get; set; }

        public RibbonElementSizeMode MaxSizeMode { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Changed();
            }
        }

        public object Tag { get; set; }

        public RibbonItemCollection DropDownItems
        {
            get { return dropDownItems; }
        }

        public RibbonItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                UpdateChecks();
                if (value == null)
                {
                    TextBoxText = "";
                    return;
                }
                TextBoxText = value.Text;
                RibbonItemEventHandler handler = DropDownItemClicked;
                if (handler != null)
                    handler(this, new RibbonItemEventArgs());
            }
        }

        /// <summary>The Value of the selected item (a RibbonButton), or null.</summary>
        public string SelectedValue
        {
            get
            {
                RibbonButton button = selectedItem as RibbonButton;
                return button == null ? null : button.Value;
            }
        }

        public event RibbonItemEventHandler DropDownItemClicked;

        internal override Control CreateView()
        {
            ComboView view = new ComboView(this);
            view.ContextMenuStrip = EnsureMenu();
            return view;
        }

        internal override void UpdateView()
        {
            ComboView view = (ComboView)View;
            view.Caption.Text = Text;
            view.Caption.Visible = Text.Length > 0;
            view.Box.ReadOnly = !allowTextEdit;
            view.Box.BackColor = SystemColors.Window;
            if (view.Box.Text != textBoxText)
                view.Box.Text = textBoxText;
            view.Enabled = enabled;
        }

        internal override Size Measure(int areaHeight)
        {
            ComboView view = (ComboView)View;
            int captionWidth = Text.Length > 0 ? RibbonLayout.TextWidth(Text, view.Font) + 4 : 0;
            int boxWidth = Math.Max(40, textBoxWidth);
            int height = view.Box.PreferredHeight;
            view.Caption.SetBounds(0, 0, captionWidth, height);
            view.Box.SetBounds(captionWidth, 0, boxWidth, height);
            view.Arrow.SetBounds(captionWidth + boxWidth, 0, ArrowWidth, height);
            return new Size(captionWidth + boxWidth + ArrowWidth, height);
        }

        internal override void OnDropDownItemChosen(RibbonItem child)
        {
            SelectedItem = child;
        }

        private ContextMenuStrip EnsureMenu()
        {
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                foreach (RibbonItem item in dropDownItems.List)
                    menu.Items.Add(item.MenuView);
                UpdateChecks();
            }
            return menu;
        }

        private void ShowMenu()
        {
            if (!enabled || dropDownItems.Count == 0)
                return;
            ContextMenuStrip strip = EnsureMenu();
            Control view = View;
            strip.Font = view.Font;
            strip.Show(view, new Point(0, view.Height));
        }

        private void UpdateChecks()
        {
            if (menu == null)
                return;
            foreach (RibbonItem item in dropDownItems.List)
            {
                if (item.HasMenuView)
                    item.MenuView.Checked = item == selectedItem;
            }
        }

        private void DropDownItemAdded(RibbonItem item)
        {
            item.DropDownOwner = this;
            if (menu != null)
            {
                menu.Items.Add(item.MenuView);
                item.MenuView.Checked = item == selectedItem;
            }
        }

        private void DropDownItemRemoved(RibbonItem item)
        {
            if (item.DropDownOwner == this)
                item.DropDownOwner = null;
            if (menu != null && item.HasMenuView)
                menu.Items.Remove(item.MenuView);
            if (item == selectedItem)
                SelectedItem = null;
        }

        private void BoxTextChanged(object sender, EventArgs e)
        {
            textBoxText = ((ComboView)View).Box.Text;
        }

        /// <summary>The WinForms controls that show a RibbonComboBox.</summary>
        private sealed class ComboView : Panel
        {
            public readonly Label Caption = new Label();
            public readonly TextBox Box = new TextBox();
            public readonly Button Arrow = new Button();

            public ComboView(RibbonComboBox owner)
            {
                Caption.UseMnemonic = false;
                Caption.TextAlign = ContentAlignment.MiddleLeft;
                Box.TextChanged += owner.BoxTextChanged;
                Box.MouseDown += (sender, e) =>
                {
                    if (e.Button == MouseButtons.Left && Box.ReadOnly)
                        owner.ShowMenu();
                };
                Arrow.TabStop = false;
                Arrow.FlatStyle = FlatStyle.Flat;
                Arrow.FlatAppearance.BorderColor = Color.Silver;
                Arrow.BackColor = Ribbon.PageColor;
                Arrow.Paint += ArrowPaint;
                Arrow.Click += (sender, e) => owner.ShowMenu();
                Controls.Add(Caption);
                Controls.Add(Box);
                Controls.Add(Arrow);
            }

            private void ArrowPaint(object sender, PaintEventArgs e)
            {
                int cx = Arrow.Width / 2;
                int cy = Arrow.Height / 2;
                Brush brush = Arrow.Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
                e.Graphics.FillPolygon(brush, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
            }
        }
    }
}
