// Stand-in for DevExpress's WinForms suite (DevExpress.XtraEditors): forms, buttons, labels and
// editors built on the System.Windows.Forms controls they resemble.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel(UserLookAndFeel.Default);

        public UserLookAndFeel LookAndFeel
        {
            get { return lookAndFeel; }
        }
    }

    public class SimpleButton : Button
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel(UserLookAndFeel.Default);
        private ToolTipController toolTipController;

        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return lookAndFeel; }
        }

        public AppearanceObject Appearance { get; private set; }
        public BorderStyles ButtonStyle { get; set; }

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set { toolTipController = value; }
        }

        public ImageLocation ImageLocation
        {
            get { return ImageAlign == ContentAlignment.MiddleCenter ? ImageLocation.MiddleCenter : ImageLocation.Default; }
            // Only MiddleCenter round-trips here: every other ImageLocation sets a middle-left
            // image and reads back as Default, while the DevExpress property returns the value
            // that was set.
            set { ImageAlign = value == ImageLocation.MiddleCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft; }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
        public ToolTipController ToolTipController { get; set; }

        public new LabelAutoSizeMode AutoSizeMode
        {
            get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; }
            // Horizontal and Vertical only turn AutoSize on and read back as Default, whereas
            // DevExpress keeps the chosen mode and grows the label in that direction only.
            set { AutoSize = value != LabelAutoSizeMode.None; }
        }
    }

    /// <summary>A single-line text editor; EditValue is its text.</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;

        public TextEdit()
        {
            properties = CreateProperties();
        }

        protected virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
        }

        public virtual object EditValue
        {
            // EditValue is always the text in this stub, so an int set in comes back as its string
            // and null comes back as an empty string; DevExpress keeps the object that was set,
            // null included.
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        public ToolTipController ToolTipController { get; set; }

        public new BorderStyles BorderStyle
        {
            get { return properties.BorderStyle; }
            set { properties.BorderStyle = value; }
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            base.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemMemoEdit(this);
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }
    }

    /// <summary>A check box; with a RadioGroupIndex it unchecks the others of its group.</summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit()
        {
            properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool && (bool)value; }
        }

        public ToolTipController ToolTipController { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (Control c in Parent.Controls)
                {
                    CheckEdit other = c as CheckEdit;
                    if (other != null && other != this && other.Properties.RadioGroupIndex == properties.RadioGroupIndex)
                        other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // A checked radio item stays checked when clicked again.
            if (Checked && properties.RadioGroupIndex >= 0)
            {
                base.OnClick(EventArgs.Empty);
                Checked = true;
                return;
            }
            base.OnClick(e);
        }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Cache = new GraphicsCache(graphics);
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            Index = index;
            State = state;
        }

        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public AppearanceObject Appearance { get; private set; }
        public Rectangle Bounds { get; private set; }
        public object Item { get; private set; }
        public int Index { get; private set; }
        public DrawItemState State { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>A list box whose DrawItem handlers may paint the items themselves.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            Appearance = new AppearanceObject(this);
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        public AppearanceObject Appearance { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }

        public new event ListBoxDrawItemEventHandler DrawItem;

        public string GetItemText(int index)
        {
            return index >= 0 && index < Items.Count ? GetItemText(Items[index]) : string.Empty;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count) return;
            e.DrawBackground();
            ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(e.Graphics, Appearance, e.Bounds, Items[e.Index], e.Index, e.State);
            if (DrawItem != null)
                DrawItem(this, args);
            if (!args.Handled)
                TextRenderer.DrawText(e.Graphics, GetItemText(e.Index), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = Font.Height + 4;
            base.OnMeasureItem(e);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum CheckStyles { Standard, Radio, UserDefined }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor; each one is applied to the editor that owns them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly Control owner;

        public RepositoryItem(Control owner)
        {
            this.owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        protected Control Owner { get { return owner; } }

        public AppearanceObject Appearance { get; private set; }
        public bool AutoHeight { get; set; }

        public string Name { get; set; }

        public string AccessibleDescription
        {
            get { return owner == null ? null : owner.AccessibleDescription; }
            set { if (owner != null) owner.AccessibleDescription = value; }
        }

        public string AccessibleName
        {
            get { return owner == null ? null : owner.AccessibleName; }
            set { if (owner != null) owner.AccessibleName = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private BorderStyles borderStyle;
        private readonly TextBox settings = new TextBox();

        public RepositoryItemTextEdit() : this(null) { }

        public RepositoryItemTextEdit(TextBox owner) : base(owner) { }

        /// <summary>The editor's text box; an item in a grid keeps its settings on a box of its own.</summary>
        private TextBox Edit { get { return (TextBox)Owner ?? settings; } }

        /// <summary>
        /// The mask is only stored: no input is checked or formatted against it, unlike DevExpress,
        /// which applies the mask while the user types.
        /// </summary>
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();

        public bool ReadOnly
        {
            get { return Edit.ReadOnly; }
            set { Edit.ReadOnly = value; }
        }

        /// <summary>
        /// This prompt is only stored and nothing draws it, while DevExpress shows it in an editor
        /// that has no value.
        /// </summary>
        public string NullValuePrompt { get; set; }

        public int MaxLength
        {
            get { return Edit.MaxLength; }
            set { Edit.MaxLength = value; }
        }

        public char PasswordChar
        {
            get { return Edit.PasswordChar; }
            set { Edit.PasswordChar = value; }
        }

        public CharacterCasing CharacterCasing
        {
            get { return Edit.CharacterCasing; }
            set { Edit.CharacterCasing = value; }
        }

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                // Every style but NoBorder gives the same 3D border here, whereas DevExpress
                // paints each BorderStyles value its own way.
                Edit.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public RepositoryItemMemoEdit(TextBox owner) : base(owner) { }

        private TextBox Memo { get { return (TextBox)Owner; } }

        public bool WordWrap
        {
            get { return Memo.WordWrap; }
            set { Memo.WordWrap = value; }
        }

        public ScrollBars ScrollBars
        {
            get { return Memo.ScrollBars; }
            set { Memo.ScrollBars = value; }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public RepositoryItemCheckEdit(CheckBox owner) : base(owner)
        {
            RadioGroupIndex = -1;
        }

        public string Caption
        {
            get { return Owner.Text; }
            set { Owner.Text = value; }
        }

        public CheckStyles CheckStyle { get; set; }
        public object DisplayValueChecked { get; set; }
        public object DisplayValueGrayed { get; set; }
        public object DisplayValueUnchecked { get; set; }
        public int RadioGroupIndex { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows an error icon beside a control, as the WinForms ErrorProvider does.</summary>
    public class DXErrorProvider : Component
    {
        private readonly ErrorProvider provider = new ErrorProvider();

        public DXErrorProvider() { }

        public DXErrorProvider(IContainer container)
        {
            container.Add(this);
        }

        public ContainerControl ContainerControl
        {
            get { return provider.ContainerControl; }
            set { provider.ContainerControl = value; }
        }

        private readonly System.Collections.Generic.Dictionary<Control, string> errors = new System.Collections.Generic.Dictionary<Control, string>();

        public string GetError(Control control)
        {
            string text;
            return errors.TryGetValue(control, out text) ? text : string.Empty;
        }

        /// <summary>
        /// Mono's error provider puts its icon into the control's parent, which a tab control
        /// refuses; the error of a tab page is kept without an icon.
        /// </summary>
        public void SetError(Control control, string text)
        {
            errors[control] = text ?? string.Empty;
            if (!(control.Parent is TabControl))
                provider.SetError(control, text);
        }

        private void ClearErrors(bool force)
        {
            errors.Clear();
            provider.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) provider.Dispose();
            base.Dispose(disposing);
        }
    }
}
