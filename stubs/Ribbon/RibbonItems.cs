// Stand-in for the Ribbon control library (types in namespace System.Windows.Forms), which can't
// be had here. This file holds the smaller ribbon items, each shown as a plain WinForms control:
// RibbonCheckBox (a CheckBox; Checked is the one RibbonItem.Checked), RibbonTextBox (a TextBox
// whose text is both Text and TextBoxText; it raises TextBoxTextChanged and TextBoxKeyDown, Enter
// included), RibbonLabel (a Label), RibbonItemGroup (its items in a row), RibbonHost (shows its
// HostedControl, which the ribbon moves into the host at layout time) and RibbonSeparator (a gap
// with a thin line).
using System.Drawing;

namespace System.Windows.Forms
{
    public class RibbonCheckBox : RibbonItem
    {
        internal override Control CreateView()
        {
            CheckBox box = new CheckBox();
            box.UseMnemonic = false;
            box.AutoSize = false;
            box.CheckedChanged += BoxCheckedChanged;
            return box;
        }

        internal override void UpdateView()
        {
            CheckBox box = (CheckBox)View;
            box.Text = Text;
            box.Checked = Checked;
        }

        internal override Size Measure(int areaHeight)
        {
            return new Size(RibbonLayout.TextWidth(Text, View.Font) + 24, 20);
        }

        private void BoxCheckedChanged(object sender, EventArgs e)
        {
            SetCheckedFromView(((CheckBox)View).Checked);
        }
    }

    public class RibbonTextBox : RibbonItem
    {
        private const int BoxWidth = 120;

        private string toolTip;
        private bool updating;

        /// <summary>The text in the box; the same as Text.</summary>
        public string TextBoxText
        {
            get { return Text; }
            set { Text = value; }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                Changed();
            }
        }

        public event EventHandler TextBoxTextChanged;

        public event KeyEventHandler TextBoxKeyDown;

        internal override string ToolTipText
        {
            get { return toolTip; }
        }

        internal override Control CreateView()
        {
            EditBox box = new EditBox();
            box.TextChanged += BoxTextChanged;
            box.KeyDown += BoxKeyDown;
            return box;
        }

        internal override void UpdateView()
        {
            TextBox box = (TextBox)View;
            if (box.Text != Text)
            {
                updating = true;
                try
                {
                    box.Text = Text;
                }
                finally
                {
                    updating = false;
                }
            }
        }

        internal override Size Measure(int areaHeight)
        {
            return new Size(BoxWidth, ((TextBox)View).PreferredHeight);
        }

        internal override void OnTextSet()
        {
            // Typed text is already in the box, so only a text set in code goes to the view.
            if (!updating)
                base.OnTextSet();
            RaiseTextBoxTextChanged();
        }

        private void RaiseTextBoxTextChanged()
        {
            EventHandler handler = TextBoxTextChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void BoxTextChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            string typed = ((TextBox)View).Text;
            if (typed == Text)
                return;
            // Set through Text so that the property and the box agree; the box already shows it.
            updating = true;
            try
            {
                Text = typed;
            }
            finally
            {
                updating = false;
            }
        }

        private void BoxKeyDown(object sender, KeyEventArgs e)
        {
            KeyEventHandler handler = TextBoxKeyDown;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>A one-line box that passes Enter on to KeyDown.</summary>
        private sealed class EditBox : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                if ((keyData & Keys.KeyCode) == Keys.Return)
                    return true;
                return base.IsInputKey(keyData);
            }
        }
    }

    public class RibbonLabel : RibbonItem
    {
        public int LabelWidth { get; set; }

        public RibbonElementSizeMode MaxSizeMode { get; set; }

        internal override Control CreateView()
        {
            Label label = new Label();
            label.UseMnemonic = false;
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        internal override void UpdateView()
        {
            View.Text = Text;
        }

        internal override Size Measure(int areaHeight)
        {
            return new Size(RibbonLayout.TextWidth(Text, View.Font) + 4, 20);
        }
    }

    public class RibbonItemGroup : RibbonItem
    {
        private const int Gap = 3;

        private readonly RibbonItemCollection items;

        public RibbonItemGroup()
        {
            items = new RibbonItemCollection(ItemAdded, ItemRemoved);
        }

        public RibbonItemCollection Items
        {
            get { return items; }
        }

        public RibbonElementSizeMode MaxSizeMode { get; set; }

        internal override Control CreateView()
        {
            Panel panel = new Panel();
            foreach (RibbonItem item in items.List)
                panel.Controls.Add(item.View);
            return panel;
        }

        internal override void UpdateView()
        {
        }

        internal override Size Measure(int areaHeight)
        {
            int width = 0;
            int height = 0;
            foreach (RibbonItem item in items.List)
            {
                Size size = item.Measure(areaHeight);
                width += size.Width + Gap;
                height = Math.Max(height, size.Height);
            }
            return new Size(Math.Max(0, width - Gap), height);
        }

        internal override void Place(Rectangle bounds)
        {
            base.Place(bounds);
            int x = 0;
            foreach (RibbonItem item in items.List)
            {
                Size size = item.Measure(bounds.Height);
                int h = Math.Min(size.Height, bounds.Height);
                item.Place(new Rectangle(x, (bounds.Height - h) / 2, size.Width, h));
                x += size.Width + Gap;
            }
        }

        private void ItemAdded(RibbonItem item)
        {
            if (HasView)
                View.Controls.Add(item.View);
            RibbonLayout.Request(HasView ? View : null);
        }

        private void ItemRemoved(RibbonItem item)
        {
            if (HasView && item.HasView)
                View.Controls.Remove(item.View);
            RibbonLayout.Request(HasView ? View : null);
        }
    }

    public class RibbonHost : RibbonItem
    {
        private Control hostedControl;

        /// <summary>The control shown inside the host. The designer also adds it to the form
        /// afterwards; the ribbon moves it back into the host whenever it lays itself out.</summary>
        public Control HostedControl
        {
            get { return hostedControl; }
            set
            {
                if (hostedControl != null)
                    hostedControl.ParentChanged -= HostedParentChanged;
                hostedControl = value;
                if (hostedControl != null)
                    hostedControl.ParentChanged += HostedParentChanged;
                AdoptHostedControl();
                Changed();
            }
        }

        internal override bool FillsColumn
        {
            get { return true; }
        }

        internal override Control CreateView()
        {
            return new Panel();
        }

        internal override void UpdateView()
        {
        }

        internal override Size Measure(int areaHeight)
        {
            if (hostedControl == null)
                return new Size(100, areaHeight);
            return new Size(hostedControl.Width, Math.Min(hostedControl.Height, areaHeight));
        }

        internal override void Place(Rectangle bounds)
        {
            base.Place(bounds);
            if (hostedControl != null && hostedControl.Parent == View)
                hostedControl.SetBounds(0, 0, bounds.Width, bounds.Height);
        }

        /// <summary>Moves the hosted control into the host's view (once the view is on a
        /// panel).</summary>
        internal void AdoptHostedControl()
        {
            if (hostedControl == null || !HasView || View.Parent == null || hostedControl.Parent == View)
                return;
            View.Controls.Add(hostedControl);
            hostedControl.Location = Point.Empty;
        }

        /// <summary>When something else takes the hosted control (the designer's
        /// Controls.Add on the form), the ribbon takes it back once it is safe to do so.</summary>
        private void HostedParentChanged(object sender, EventArgs e)
        {
            if (!HasView || hostedControl == null || hostedControl.Parent == View)
                return;
            Control c = View;
            while (c != null && !(c is Ribbon))
                c = c.Parent;
            if (c != null && c.IsHandleCreated)
                c.BeginInvoke(new MethodInvoker(((Ribbon)c).RequestLayout));
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        internal override bool FillsColumn
        {
            get { return true; }
        }

        internal override Control CreateView()
        {
            Panel line = new Panel();
            line.Paint += LinePaint;
            return line;
        }

        internal override void UpdateView()
        {
        }

        internal override Size Measure(int areaHeight)
        {
            return new Size(7, areaHeight);
        }

        private void LinePaint(object sender, PaintEventArgs e)
        {
            Control line = (Control)sender;
            int x = line.Width / 2;
            e.Graphics.DrawLine(Pens.Silver, x, 2, x, line.Height - 3);
        }
    }
}
