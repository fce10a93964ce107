// Stand-in for the DevExpress WinForms controls (XtraEditors, XtraTab, LookAndFeel), which no
// registry serves. It is a stand-in, not the vendor's library: each control is a plain Windows Forms
// control with only the members this suite's code calls, written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings of a control; kept, not drawn (the controls use the system look).</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = "";
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.LookAndFeel;

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }

    /// <summary>Colours and font of a part of a control; applied where its Use flag is set.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>A group box with a caption (Text); Appearance is the body, AppearanceCaption the caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit() { }

        public void EndInit()
        {
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            else if (AppearanceCaption.Options.UseBackColor) BackColor = AppearanceCaption.BackColor;
            // A group box draws its caption in its own ForeColor and Font.
            if (AppearanceCaption.Options.UseForeColor) ForeColor = AppearanceCaption.ForeColor;
            else if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
            if (AppearanceCaption.Options.UseFont && AppearanceCaption.Font != null) Font = AppearanceCaption.Font;
        }
    }

    /// <summary>A list of items with check boxes; Items[i].CheckState reads and sets the box.</summary>
    public class CheckedListBoxControl : CheckedListBox
    {
        public new Controls.CheckedListBoxItemCollection Items { get; }

        public CheckedListBoxControl()
        {
            Items = new Controls.CheckedListBoxItemCollection(this);
        }

        internal ObjectCollection BaseItems => base.Items;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class CheckedListBoxItem
    {
        internal CheckedListBoxControl Owner;
        private CheckState state;

        public CheckedListBoxItem(object value) { Value = value; }

        public object Value { get; set; }

        public CheckState CheckState
        {
            get
            {
                int i = Owner == null ? -1 : Owner.BaseItems.IndexOf(this);
                return i < 0 ? state : Owner.GetItemCheckState(i);
            }
            set
            {
                state = value;
                int i = Owner == null ? -1 : Owner.BaseItems.IndexOf(this);
                if (i >= 0) Owner.SetItemCheckState(i, value);
            }
        }

        public override string ToString() => Value == null ? "" : Value.ToString();
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        private readonly CheckedListBoxControl owner;

        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }

        public int Count => owner.BaseItems.Count;

        public CheckedListBoxItem this[int index] => (CheckedListBoxItem)owner.BaseItems[index];

        public int Add(object value)
        {
            var item = value as CheckedListBoxItem ?? new CheckedListBoxItem(value);
            item.Owner = owner;
            CheckState state = item.CheckState;
            int i = owner.BaseItems.Add(item);
            owner.SetItemCheckState(i, state);
            return i;
        }

        public void Clear() => owner.BaseItems.Clear();

        public IEnumerator GetEnumerator() => owner.BaseItems.GetEnumerator();
    }
}

namespace DevExpress.XtraTab
{
    /// <summary>A page of an XtraTabControl; a page with PageVisible false is not shown.</summary>
    public class XtraTabPage : TabPage
    {
        internal XtraTabControl Owner;
        private bool pageVisible = true;

        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                Owner?.ShowOrHide(this);
            }
        }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>All pages in order, hidden ones included; indexes count hidden pages too.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl owner;
        internal readonly List<XtraTabPage> List = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count => List.Count;
        public XtraTabPage this[int index] => List[index];

        public void Add(XtraTabPage page)
        {
            page.Owner = owner;
            List.Add(page);
            owner.ShowOrHide(page);
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (var page in pages) Add(page);
        }

        public int IndexOf(XtraTabPage page) => List.IndexOf(page);

        public IEnumerator<XtraTabPage> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    /// <summary>A tab control whose pages can be hidden without being removed.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage current;
        private bool changing;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get; }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && value.PageVisible && base.TabPages.Contains(value)) SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get => TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        // Shows a visible page at its place among the shown ones, or takes a hidden page out.
        internal void ShowOrHide(XtraTabPage page)
        {
            bool shown = base.TabPages.Contains(page);
            if (page.PageVisible == shown) return;
            changing = true;
            try
            {
                if (shown)
                {
                    base.TabPages.Remove(page);
                }
                else
                {
                    int at = 0;
                    foreach (var p in TabPages.List)
                    {
                        if (p == page) break;
                        if (p.PageVisible) at++;
                    }
                    TabPage selected = SelectedTab;
                    base.TabPages.Insert(at, page);
                    if (selected != null) SelectedTab = selected;
                }
            }
            finally { changing = false; }
            RaiseIfChanged();
        }

        // A page added straight to Controls is registered as well, at the end of the order.
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage page && !TabPages.List.Contains(page))
            {
                page.Owner = this;
                TabPages.List.Add(page);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!changing) RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            XtraTabPage page = SelectedTabPage;
            if (page == current) return;
            XtraTabPage prev = current;
            current = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }
    }
}

// SDM_Form imports these namespaces without using a type from them; each needs one type to exist.
namespace DevExpress.XtraEditors.Repository
{
    internal static class NamespaceHolder { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class NamespaceHolder { }
}
