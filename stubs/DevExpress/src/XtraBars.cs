// Stand-in for DevExpress's WinForms suite (DevExpress.XtraBars): a bar manager whose bars, menus,
// status bar and popup menus are System.Windows.Forms tool strips built from the bars' item links.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Imitates DevExpress.XtraBars with WinForms tool strips. BarManager.EndInit gives each item
    /// in Items its manager and, if Form is set, turns each bar into a ToolStrip. MainMenu becomes
    /// a MenuStrip and StatusBar a StatusStrip, each filled from its links by Links.Fill and added
    /// to the dock control of its side, or else to the form. Each item keeps the tool strip items
    /// it has created and applies its caption, state, image and shortcut to all of them again
    /// whenever one of these properties changes. A click raises the item's ItemClick and then the
    /// manager's. Sub-menus, popup menus and the MDI list rebuild their items when they open.
    /// </summary>
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarButtonStyle { Default, Check, DropDown }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarStaticItemSize { None, Content, Spring }

    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }

    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);

        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }

    public class LinkPersistInfo : BarItemLink
    {
        public LinkPersistInfo(BarItem item) : base(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) : base(item, beginGroup) { }

        /// <summary>
        /// The keyTip, visible and mostRecentlyUsed arguments are ignored in this stub, unlike
        /// DevExpress, where a link created with visible false is hidden.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string keyTip, bool beginGroup, bool visible, bool mostRecentlyUsed, int width)
            : base(item, beginGroup)
        {
            if ((userDefines & BarLinkUserDefines.Width) != 0 && width > 0 && item is BarEditItem)
                ((BarEditItem)item).Width = width;
        }
    }

    /// <summary>
    /// Builds tool strip items for a list of item links, a separator before each group that
    /// follows a shown item and shows an item itself.
    /// </summary>
    internal static class Links
    {
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool inMenu)
        {
            target.Clear();
            bool shown = false, group = false;
            foreach (BarItemLink link in links)
            {
                group |= link.BeginGroup;
                foreach (ToolStripItem item in link.Item.CreateItems(link, inMenu))
                {
                    if (item.Available && group && shown)
                        target.Add(new ToolStripSeparator());
                    if (item.Available)
                    {
                        shown = true;
                        group = false;
                    }
                    target.Add(item);
                }
            }
        }
    }

    public class BarItem : Component
    {
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        private string caption = string.Empty;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private int imageIndex = -1;
        private Image glyph;
        private BarShortcut shortcut = BarShortcut.Empty;

        public event ItemClickEventHandler ItemClick;

        public BarManager Manager { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public string ShortcutKeyDisplayString { get; set; }
        /// <summary>
        /// This appearance has no owner, so its settings never reach the tool strip items, unlike
        /// DevExpress, where they change how the item is drawn.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; Update(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Update(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Update(); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; Update(); }
        }

        public Image Glyph
        {
            get { return glyph; }
            set { glyph = value; Update(); }
        }

        public BarShortcut ItemShortcut
        {
            get { return shortcut; }
            set { shortcut = value ?? BarShortcut.Empty; Update(); }
        }

        public void PerformClick()
        {
            OnClick(null);
        }

        protected virtual void OnClick(BarItemLink link)
        {
            if (ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(this, link));
            if (Manager != null)
                Manager.RaiseItemClick(this, link);
        }

        internal Image GetImage()
        {
            if (glyph != null)
                return glyph;
            ImageCollection images = Manager == null ? null : Manager.Images as ImageCollection;
            return images != null && imageIndex >= 0 && imageIndex < images.Images.Count ? images.Images[imageIndex] : null;
        }

        internal virtual IEnumerable<ToolStripItem> CreateItems(BarItemLink link, bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += delegate { OnClick(link); };
            return new ToolStripItem[] { Track(item) };
        }

        protected ToolStripItem Track(ToolStripItem item)
        {
            views.Add(item);
            Apply(item);
            return item;
        }

        protected void Update()
        {
            foreach (ToolStripItem item in views)
                Apply(item);
        }

        /// <summary>A button pressed down or an item checked shows checked.</summary>
        protected virtual bool IsChecked
        {
            get { return false; }
        }

        protected virtual void Apply(ToolStripItem item)
        {
            item.Text = caption;
            item.ToolTipText = string.IsNullOrEmpty(Hint) ? caption : Hint;
            item.Enabled = enabled;
            item.Visible = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
            item.Image = GetImage();
            // Glyphs are blank placeholders here, so tool bars show the caption beside them.
            item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null && shortcut.Key != Keys.None && ToolStripManager.IsValidShortcut(shortcut.Key))
                menuItem.ShortcutKeys = shortcut.Key;
            if (menuItem != null)
                menuItem.Checked = IsChecked;
            else if (item is ToolStripButton)
                ((ToolStripButton)item).Checked = IsChecked;
        }
    }

    public class BarButtonItem : BarItem
    {
        private bool down;

        public BarButtonItem() { }

        public BarButtonItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
        }

        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }

        public bool Down
        {
            get { return down; }
            set { down = value; Update(); }
        }

        protected override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check)
                Down = !down;
            base.OnClick(link);
        }

        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, bool inMenu)
        {
            if (ButtonStyle != BarButtonStyle.DropDown || DropDownControl == null || inMenu)
                return base.CreateItems(link, inMenu);
            ToolStripSplitButton button = new ToolStripSplitButton();
            button.ButtonClick += delegate { OnClick(link); };
            button.DropDown = DropDownControl.CreateStrip();
            return new ToolStripItem[] { Track(button) };
        }

        protected override bool IsChecked
        {
            get { return down; }
        }
    }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Update();
                if (CheckedChanged != null)
                    CheckedChanged(this, new ItemClickEventArgs(this, null));
            }
        }

        protected override void OnClick(BarItemLink link)
        {
            Checked = !isChecked;
            base.OnClick(link);
        }

        protected override bool IsChecked
        {
            get { return isChecked; }
        }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; }
        public int Width { get; set; }

        /// <summary>
        /// Width is not applied to the label in this stub, unlike DevExpress, where it sets the
        /// item's width when AutoSize is None.
        /// </summary>
        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, bool inMenu)
        {
            ToolStripStatusLabel label = new ToolStripStatusLabel();
            label.Spring = AutoSize == BarStaticItemSize.Spring;
            label.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            return new ToolStripItem[] { Track(label) };
        }
    }

    /// <summary>
    /// An item that shows an editor; a progress bar editor shows as a tool strip progress bar.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object editValue;

        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; Update(); }
        }

        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, bool inMenu)
        {
            // Any editor other than a progress bar shows here as a label holding EditValue's text,
            // unlike DevExpress, which hosts the editor itself in the bar.
            ToolStripItem item = Edit is RepositoryItemProgressBar ? (ToolStripItem)new ToolStripProgressBar() : new ToolStripLabel();
            if (Width > 0)
                item.AutoSize = false;
            if (Width > 0)
                item.Width = Width;
            return new ToolStripItem[] { Track(item) };
        }

        protected override void Apply(ToolStripItem item)
        {
            ToolStripProgressBar bar = item as ToolStripProgressBar;
            if (bar == null)
            {
                base.Apply(item);
                if (editValue != null)
                    item.Text = editValue.ToString();
                return;
            }
            bar.Visible = Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime;
            RepositoryItemProgressBar edit = (RepositoryItemProgressBar)Edit;
            bar.Minimum = edit.Minimum;
            bar.Maximum = Math.Max(edit.Minimum, edit.Maximum);
            int value = editValue == null ? bar.Minimum : Convert.ToInt32(editValue);
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
        }
    }

    public class BarSubItem : BarItem
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        public event EventHandler Popup;

        public List<BarItemLink> LinksPersistInfo
        {
            get { return links; }
        }

        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            // Filled at once too, so that the items' shortcut keys work before the menu is opened.
            Links.Fill(item.DropDownItems, links, true);
            if (item.DropDownItems.Count == 0)
                item.DropDownItems.Add(new ToolStripSeparator());
            item.DropDownOpening += delegate
            {
                if (Popup != null)
                    Popup(this, EventArgs.Empty);
                Links.Fill(item.DropDownItems, links, true);
            };
            return new ToolStripItem[] { Track(item) };
        }
    }

    /// <summary>
    /// A list of strings shown as menu items; a click raises ListItemClick with the string's index.
    /// </summary>
    public class BarListItem : BarItem
    {
        private readonly StringCollection strings = new StringCollection();

        public event ListItemClickEventHandler ListItemClick;

        public StringCollection Strings
        {
            get { return strings; }
        }

        public bool ShowNumbers { get; set; }

        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, bool inMenu)
        {
            List<ToolStripItem> items = new List<ToolStripItem>();
            for (int i = 0; i < strings.Count; i++)
            {
                int index = i;
                ToolStripMenuItem item = new ToolStripMenuItem(ShowNumbers ? (i + 1) + " " + strings[i] : strings[i]);
                item.Enabled = Enabled;
                item.Click += delegate
                {
                    if (ListItemClick != null)
                        ListItemClick(this, new ListItemClickEventArgs(index));
                };
                items.Add(item);
            }
            return items;
        }
    }

    /// <summary>
    /// A menu under its caption that lists the MDI children of the manager's form when it opens,
    /// one item each; a click activates the child.
    /// </summary>
    public class BarMdiChildrenListItem : BarItem
    {
        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            item.DropDownItems.Add(new ToolStripSeparator());
            item.DropDownOpening += delegate
            {
                item.DropDownItems.Clear();
                Form form = Manager == null ? null : Manager.Form as Form;
                foreach (Form child in form == null ? new Form[0] : form.MdiChildren)
                {
                    Form target = child;
                    ToolStripMenuItem window = new ToolStripMenuItem(child.Text);
                    window.Checked = child == form.ActiveMdiChild;
                    window.Click += delegate { target.Activate(); };
                    item.DropDownItems.Add(window);
                }
            };
            return new ToolStripItem[] { Track(item) };
        }
    }

    /// <summary>
    /// These options are stored but never read in this stub, unlike DevExpress, where they change
    /// how the bar is laid out and drawn.
    /// </summary>
    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; }
        public bool UseWholeRow { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool DrawSizeGrip { get; set; }
    }

    public class Bar
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        private readonly OptionsBar options = new OptionsBar();
        private bool visible = true;
        internal ToolStrip Strip;

        public Bar() { }

        public Bar(BarManager manager, string name)
        {
            BarName = name;
            manager.Bars.Add(this);
        }

        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public int Offset { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public bool FloatVertical { get; set; }

        public OptionsBar OptionsBar
        {
            get { return options; }
        }

        public List<BarItemLink> LinksPersistInfo
        {
            get { return links; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Strip != null)
                    Strip.Visible = value;
            }
        }
    }

    [Flags]
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
    }

    /// <summary>
    /// Holds the bars and items of a form; on EndInit each bar becomes a tool strip (the main menu a
    /// menu strip, the status bar a status strip) in the dock control of its side.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private readonly List<Bar> bars = new List<Bar>();
        private readonly List<BarItem> items = new List<BarItem>();
        private readonly List<BarDockControl> dockControls = new List<BarDockControl>();
        private readonly List<RepositoryItem> repositoryItems = new List<RepositoryItem>();

        public event ItemClickEventHandler ItemClick;

        public BarManager() { }

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<Bar> Bars { get { return bars; } }
        public List<BarItem> Items { get { return items; } }
        public List<BarDockControl> DockControls { get { return dockControls; } }
        public List<RepositoryItem> RepositoryItems { get { return repositoryItems; } }
        public Control Form { get; set; }
        public object Images { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// The customization and docking switches are stored but never read in this stub, unlike
        /// DevExpress, where they let the user customize and drag bars.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool DockingEnabled { get; set; }
        /// <summary>
        /// Not read in this stub: hints show as WinForms tool tips through ToolTipText, while
        /// DevExpress shows them through this controller.
        /// </summary>
        public ToolTipController ToolTipController { get; set; }
        public Docking.DockManager DockManager { get; set; }

        internal void RaiseItemClick(BarItem item, BarItemLink link)
        {
            if (ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(item, link));
        }

        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            control.ContextMenuStrip = menu == null ? null : menu.CreateStrip();
        }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (BarItem item in items)
                item.Manager = this;
            if (Form == null)
                return;
            List<Bar> ordered = new List<Bar>(bars);
            ordered.Sort(delegate (Bar a, Bar b) { return a.DockRow != b.DockRow ? b.DockRow.CompareTo(a.DockRow) : b.DockCol.CompareTo(a.DockCol); });
            foreach (Bar bar in ordered)
            {
                ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
                strip.Name = bar.BarName;
                strip.Visible = bar.Visible;
                bar.Strip = strip;
                Links.Fill(strip.Items, bar.LinksPersistInfo, false);
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                strip.Dock = side;
                BarDockControl dock = dockControls.Find(delegate (BarDockControl c) { return c.Dock == side; });
                (dock ?? Form).Controls.Add(strip);
                Form form = Form as Form;
                if (bar == MainMenu && form != null)
                    form.MainMenuStrip = (MenuStrip)strip;
            }
        }
    }

    /// <summary>
    /// A context menu built from its links each time it opens; BeforePopup may cancel it.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;

        public PopupMenu() { }

        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public List<BarItemLink> LinksPersistInfo
        {
            get { return links; }
        }

        internal ContextMenuStrip CreateStrip()
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            strip.Items.Add(new ToolStripSeparator());
            strip.Opening += delegate (object sender, CancelEventArgs e)
            {
                if (BeforePopup != null)
                    BeforePopup(this, e);
                if (e.Cancel)
                    return;
                foreach (BarItemLink link in links)
                {
                    if (link.Item.Manager == null)
                        link.Item.Manager = Manager;
                }
                Links.Fill(strip.Items, links, true);
                e.Cancel = strip.Items.Count == 0;
                if (!e.Cancel && Popup != null)
                    Popup(this, EventArgs.Empty);
            };
            return strip;
        }

        public void ShowPopup(Point point)
        {
            CreateStrip().Show(point);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
