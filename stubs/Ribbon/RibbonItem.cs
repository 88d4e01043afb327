// Stand-in for the Ribbon control library (types in namespace System.Windows.Forms), which can't
// be had here. This file holds RibbonItem, the base of everything that sits on a ribbon panel,
// the item collection (RibbonItemCollection), the arguments of a drop-down choice and the enums
// the program sets. Every item shows itself as an ordinary WinForms control (its view, made when
// it is first placed on a panel) and, when it sits in another item's drop-down, as a menu item.
// Property changes made after construction are pushed to the view and the ribbon is laid out
// again.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonElementSizeMode
    {
        DropDown,
        Compact,
        Medium,
        Large
    }

    public enum RibbonArrowDirection
    {
        Left
    }

    public enum RibbonButtonStyle
    {
        Normal,
        DropDown,
        SplitDropDown,
        DropDownListItem
    }

    /// <summary>Arguments of DropDownItemClicked. The program reads nothing from them.</summary>
    public class RibbonItemEventArgs : EventArgs
    {
    }

    public abstract class RibbonItem
    {
        public enum RibbonItemTextAlignment
        {
            Center
        }

        /// <summary>Declared once here, so RibbonButton.RibbonItemEventHandler and
        /// RibbonComboBox.RibbonItemEventHandler name the same delegate.</summary>
        public delegate void RibbonItemEventHandler(object sender, RibbonItemEventArgs e);

        private string name;
        private string text = "";
        private bool isChecked;
        private Control view;
        private ToolStripMenuItem menuView;

        internal RibbonItem()
        {
        }

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                Changed();
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                string newText = value ?? "";
                if (newText == text)
                    return;
                text = newText;
                OnTextSet();
            }
        }

        /// <summary>One storage for RibbonCheckBox.Checked and ((RibbonItem)x).Checked.</summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (value == isChecked)
                    return;
                isChecked = value;
                Changed();
            }
        }

        /// <summary>The item whose DropDownItems hold this item, or null.</summary>
        internal RibbonItem DropDownOwner { get; set; }

        /// <summary>The control that shows the item on its panel (made on first use).</summary>
        internal Control View
        {
            get
            {
                if (view == null)
                {
                    view = CreateView();
                    view.Name = name ?? "";
                    UpdateView();
                }
                return view;
            }
        }

        internal bool HasView
        {
            get { return view != null; }
        }

        /// <summary>The menu item that shows this item inside its owner's drop-down.</summary>
        internal ToolStripMenuItem MenuView
        {
            get
            {
                if (menuView == null)
                {
                    menuView = new ToolStripMenuItem();
                    menuView.Click += MenuViewClick;
                    menuView.MouseEnter += MenuViewMouseEnter;
                    UpdateMenuView(menuView);
                }
                return menuView;
            }
        }

        internal bool HasMenuView
        {
            get { return menuView != null; }
        }

        /// <summary>True when the item takes the whole height of a panel column.</summary>
        internal virtual bool FillsColumn
        {
            get { return false; }
        }

        /// <summary>Text for the ribbon's tool tip on the view, or null.</summary>
        internal virtual string ToolTipText
        {
            get { return null; }
        }

        internal abstract Control CreateView();

        /// <summary>Copies the item's state to its view (called only when the view exists).</summary>
        internal abstract void UpdateView();

        /// <summary>Size of the view; areaHeight is the height a full-column item gets.</summary>
        internal abstract Size Measure(int areaHeight);

        internal virtual void Place(Rectangle bounds)
        {
            View.Bounds = bounds;
        }

        internal virtual void UpdateMenuView(ToolStripMenuItem item)
        {
            item.Name = name ?? "";
            item.Text = text.Replace("&", "&&");
        }

        internal virtual void OnTextSet()
        {
            Changed();
        }

        /// <summary>Called when the user picks a child from this item's drop-down.</summary>
        internal virtual void OnDropDownItemChosen(RibbonItem child)
        {
        }

        internal virtual void OnMenuMouseEnter()
        {
        }

        /// <summary>Sets Checked from the view without pushing it back.</summary>
        internal void SetCheckedFromView(bool value)
        {
            isChecked = value;
        }

        /// <summary>Pushes the state to the view and menu item and asks for a new layout.</summary>
        internal void Changed()
        {
            if (view != null)
            {
                view.Name = name ?? "";
                UpdateView();
                RibbonLayout.Request(view);
            }
            if (menuView != null)
                UpdateMenuView(menuView);
        }

        private void MenuViewClick(object sender, EventArgs e)
        {
            if (DropDownOwner != null)
                DropDownOwner.OnDropDownItemChosen(this);
        }

        private void MenuViewMouseEnter(object sender, EventArgs e)
        {
            OnMenuMouseEnter();
        }
    }

    /// <summary>Items of a panel, of an item group or of a drop-down. The owner is told of every
    /// item added and removed.</summary>
    public class RibbonItemCollection
    {
        private readonly List<RibbonItem> items = new List<RibbonItem>();
        private readonly Action<RibbonItem> added;
        private readonly Action<RibbonItem> removed;

        internal RibbonItemCollection(Action<RibbonItem> added, Action<RibbonItem> removed)
        {
            this.added = added;
            this.removed = removed;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public RibbonItem this[int index]
        {
            get { return items[index]; }
        }

        internal List<RibbonItem> List
        {
            get { return items; }
        }

        public void Add(RibbonItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            items.Add(item);
            added(item);
        }

        public void Remove(RibbonItem item)
        {
            if (item != null && items.Remove(item))
                removed(item);
        }

        public void Clear()
        {
            RibbonItem[] old = items.ToArray();
            items.Clear();
            foreach (RibbonItem item in old)
                removed(item);
        }
    }
}
