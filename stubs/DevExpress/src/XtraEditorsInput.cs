// Stand-in for DevExpress's WinForms suite (DevExpress.XtraEditors): button, spin, date and time,
// combo, radio, checked list, progress, group and split editors built on the System.Windows.Forms
// controls they resemble.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public bool SaveLiteral { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public char PlaceHolder { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

    /// <summary>A text editor with buttons at its right; a click raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();

        public event ButtonPressedEventHandler ButtonClick;

        public ButtonEdit()
        {
            buttonPanel.Dock = DockStyle.Right;
            buttonPanel.AutoSize = true;
            buttonPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPanel.Margin = Padding.Empty;
            buttonPanel.Padding = Padding.Empty;
            Controls.Add(buttonPanel);
            // Only Add, AddRange and Clear on Buttons rebuild the shown buttons, because
            // ChangingList hides just those; Remove, Insert, the indexer or a later Caption change
            // leave the buttons as they were, whereas DevExpress updates the editor on any change
            // to its buttons.
            Properties.Buttons.Changed += delegate { fillButtons(); };
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemButtonEdit(this);
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        private void fillButtons()
        {
            buttonPanel.Controls.Clear();
            foreach (EditorButton editorButton in Properties.Buttons)
            {
                EditorButton pressed = editorButton;
                Button button = new Button();
                // Every button shows its Caption or "..." and is built even when Visible or
                // Enabled is false; DevExpress draws a glyph for each Kind and hides buttons that
                // are not visible.
                button.Text = string.IsNullOrEmpty(editorButton.Caption) ? "..." : editorButton.Caption;
                button.Width = 22;
                button.Height = Math.Max(12, ClientSize.Height);
                button.Margin = Padding.Empty;
                button.Click += delegate { OnButtonClick(new ButtonPressedEventArgs(pressed)); };
                buttonPanel.Controls.Add(button);
            }
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        public void PerformClick(EditorButton button)
        {
            OnButtonClick(new ButtonPressedEventArgs(button));
        }
    }

    /// <summary>An editor whose drop-down holds a control.</summary>
    public class PopupContainerEdit : ButtonEdit
    {
        public new RepositoryItemPopupContainerEdit Properties
        {
            get { return (RepositoryItemPopupContainerEdit)base.Properties; }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemPopupContainerEdit(this);
        }
    }

    /// <summary>A numeric editor: Value, EditValue and the spin properties map to a NumericUpDown.</summary>
    public class SpinEdit : NumericUpDown
    {
        private readonly RepositoryItemSpinEdit properties;

        public event EventHandler EditValueChanged;

        public SpinEdit()
        {
            properties = new RepositoryItemSpinEdit(this);
            Maximum = decimal.MaxValue;
            Minimum = decimal.MinValue;
        }

        public RepositoryItemSpinEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = value == null ? 0 : Convert.ToDecimal(value); }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (EditValueChanged != null)
                EditValueChanged(this, e);
        }
    }

    /// <summary>A date editor: EditValue is the picked DateTime.</summary>
    public class DateEdit : DateTimePicker
    {
        private readonly RepositoryItemDateEdit properties;

        public event EventHandler EditValueChanged;

        public DateEdit()
        {
            properties = CreateProperties();
            Format = DateTimePickerFormat.Short;
        }

        protected virtual RepositoryItemDateEdit CreateProperties()
        {
            return new RepositoryItemDateEdit(this);
        }

        public RepositoryItemDateEdit Properties
        {
            get { return properties; }
        }

        public DateTime DateTime
        {
            get { return Value; }
            set { Value = value; }
        }

        public virtual object EditValue
        {
            get { return Value; }
            // Any value that is not a DateTime, null included, is ignored and the old date stays,
            // while a DevExpress DateEdit takes null as no date.
            set { if (value is DateTime) Value = (DateTime)value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (EditValueChanged != null)
                EditValueChanged(this, e);
        }
    }

    /// <summary>A time editor: the date picker with up/down buttons showing the time of day.</summary>
    public class TimeEdit : DateEdit
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
        }

        public DateTime Time
        {
            get { return Value; }
            set { Value = value; }
        }
    }

    /// <summary>A drop-down list; its items are the Properties' items.</summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;

        public event EventHandler EditValueChanged;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return DropDownStyle == ComboBoxStyle.DropDownList ? SelectedItem : Text; }
            set
            {
                int index = value == null ? -1 : Items.IndexOf(value);
                if (index >= 0 || DropDownStyle == ComboBoxStyle.DropDownList)
                    SelectedIndex = index;
                else
                    Text = value.ToString();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // EditValueChanged is raised only when the selected index changes, not while text is
            // typed into an editable combo, where DevExpress raises it as the text changes.
            if (EditValueChanged != null)
                EditValueChanged(this, e);
        }
    }

    /// <summary>A panel of radio buttons, one per item; EditValue is the checked item's value.</summary>
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup properties;
        private int selectedIndex = -1;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public RadioGroup()
        {
            properties = new RepositoryItemRadioGroup(this);
            // As in ButtonEdit, only Add, AddRange and Clear on Items rebuild the radio buttons,
            // and other list changes stay unseen until one of those runs, unlike DevExpress, which
            // shows every change to its items.
            properties.Items.Changed += delegate { fillButtons(); };
        }

        public RepositoryItemRadioGroup Properties
        {
            get { return properties; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value)
                    return;
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++)
                    ((RadioButton)Controls[i]).Checked = i == value;
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);
                if (EditValueChanged != null)
                    EditValueChanged(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return selectedIndex >= 0 && selectedIndex < properties.Items.Count ? properties.Items[selectedIndex].Value : null; }
            set { SelectedIndex = properties.Items.FindIndex(delegate (RadioGroupItem item) { return Equals(item.Value, value); }); }
        }

        private void fillButtons()
        {
            Controls.Clear();
            int height = Math.Max(1, properties.Items.Count);
            for (int i = 0; i < properties.Items.Count; i++)
            {
                int index = i;
                RadioButton button = new RadioButton();
                button.Text = properties.Items[i].Description;
                button.AutoSize = true;
                button.Location = new Point(4, 2 + i * Math.Max(20, (Height - 4) / height));
                button.Checked = i == selectedIndex;
                button.CheckedChanged += delegate { if (button.Checked) SelectedIndex = index; };
                Controls.Add(button);
            }
        }
    }

    /// <summary>A checked list whose items carry a value and a check state.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private readonly CheckedListBoxItemCollection items;

        public new event Controls.ItemCheckEventHandler ItemCheck;

        public CheckedListBoxControl()
        {
            items = new CheckedListBoxItemCollection(this);
        }

        public new CheckedListBoxItemCollection Items
        {
            get { return items; }
        }

        internal ObjectCollection BaseItems
        {
            get { return base.Items; }
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            BeginInvoke((MethodInvoker)delegate
            {
                if (ItemCheck != null && ice.Index < items.Count)
                    ItemCheck(this, new Controls.ItemCheckEventArgs(ice.Index, GetItemCheckState(ice.Index)));
            });
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedListBoxItemCollection
    {
        private readonly CheckedListBoxControl owner;
        private readonly List<CheckedListBoxItem> items = new List<CheckedListBoxItem>();

        internal CheckedListBoxItemCollection(CheckedListBoxControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public CheckedListBoxItem this[int index]
        {
            get { return items[index]; }
        }

        public int Add(object value, bool isChecked)
        {
            CheckedListBoxItem item = new CheckedListBoxItem(owner, value);
            items.Add(item);
            int index = owner.BaseItems.Add(item);
            owner.SetItemChecked(index, isChecked);
            return index;
        }

        public int Add(object value)
        {
            return Add(value, false);
        }

        public void Clear()
        {
            items.Clear();
            owner.BaseItems.Clear();
        }

        public void BeginUpdate()
        {
            owner.BeginUpdate();
        }

        public void EndUpdate()
        {
            owner.EndUpdate();
        }
    }

    /// <summary>A progress bar: Position is its value, its bounds the Properties' Minimum and Maximum.</summary>
    public class ProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemProgressBar properties;

        public ProgressBarControl()
        {
            properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties
        {
            get { return properties; }
        }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public object EditValue
        {
            get { return Position; }
            set { Position = value == null ? Minimum : Convert.ToInt32(value); }
        }
    }

    /// <summary>A progress bar that runs without a known end.</summary>
    public class MarqueeProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemMarqueeProgressBar properties;

        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            properties = new RepositoryItemMarqueeProgressBar(this);
        }

        public RepositoryItemMarqueeProgressBar Properties
        {
            get { return properties; }
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitGroupPanel : Panel
    {
    }

    /// <summary>Two panels side by side (Horizontal) or one above the other, with a splitter between.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { if (value > 0) SplitterDistance = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, DropDown, OK, Delete, Plus, Minus, Redo, Undo, SpinUp, SpinDown, SpinLeft, SpinRight, Search, Clear }
    public enum SpinStyles { Vertical, Horizontal }
    public enum ProgressViewStyle { Solid, Broken }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Visible = true;
            Enabled = true;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
    }

    /// <summary>A list that tells its editor when it changes.</summary>
    public class ChangingList<T> : List<T>
    {
        public event EventHandler Changed;

        public new void Add(T item)
        {
            base.Add(item);
            OnChanged();
        }

        public new void AddRange(IEnumerable<T> items)
        {
            base.AddRange(items);
            OnChanged();
        }

        public new void Clear()
        {
            base.Clear();
            OnChanged();
        }

        protected void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class EditorButtonCollection : ChangingList<EditorButton>
    {
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; private set; }
        public CheckState State { get; private set; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class RadioGroupItem
    {
        public RadioGroupItem() { }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : ChangingList<RadioGroupItem>
    {
    }

    public class ListBoxItem
    {
        public ListBoxItem(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.ToString();
        }
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        private readonly CheckedListBoxControl owner;

        internal CheckedListBoxItem(CheckedListBoxControl owner, object value) : base(value)
        {
            this.owner = owner;
        }

        public CheckState CheckState
        {
            get
            {
                int index = owner.BaseItems.IndexOf(this);
                return index < 0 ? CheckState.Unchecked : owner.GetItemCheckState(index);
            }
            set
            {
                int index = owner.BaseItems.IndexOf(this);
                if (index >= 0)
                    owner.SetItemCheckState(index, value);
            }
        }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();

        public RepositoryItemButtonEdit() : base(null) { }

        public RepositoryItemButtonEdit(TextBox owner) : base(owner) { }

        public EditorButtonCollection Buttons
        {
            get { return buttons; }
        }

        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupContainerEdit(TextBox owner) : base(owner) { }

        public bool ShowPopupCloseButton { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        private readonly MaskProperties mask = new MaskProperties();
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();

        public RepositoryItemSpinEdit(NumericUpDown owner) : base(owner) { }

        private NumericUpDown Spin { get { return (NumericUpDown)Owner; } }

        public MaskProperties Mask { get { return mask; } }
        public EditorButtonCollection Buttons { get { return buttons; } }
        /// <summary>
        /// SpinStyle is only stored, so the up/down buttons stay vertical even for Horizontal,
        /// which in DevExpress gives left/right buttons.
        /// </summary>
        public SpinStyles SpinStyle { get; set; }

        public decimal Increment
        {
            get { return Spin.Increment; }
            set { Spin.Increment = value; }
        }

        public bool IsFloatValue
        {
            get { return Spin.DecimalPlaces > 0; }
            set { Spin.DecimalPlaces = value ? 2 : 0; }
        }

        public decimal MaxValue
        {
            get { return Spin.Maximum; }
            set { Spin.Maximum = value; }
        }

        public decimal MinValue
        {
            get { return Spin.Minimum; }
            set { Spin.Minimum = value; }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private readonly MaskProperties mask = new MaskProperties();

        public RepositoryItemDateEdit() : base(null) { }

        public RepositoryItemDateEdit(DateTimePicker owner) : base(owner)
        {
            VistaTimeProperties = this;
        }

        public EditorButtonCollection Buttons { get { return buttons; } }
        public MaskProperties Mask { get { return mask; } }
        /// <summary>
        /// DisplayFormat and EditFormat are only stored; the date stays in the picker's short
        /// format, while DevExpress shows and edits it with their FormatString.
        /// </summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public RepositoryItemDateEdit VistaTimeProperties { get; private set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemDateEdit
    {
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private TextEditStyles textEditStyle;

        public RepositoryItemComboBox(ComboBox owner) : base(owner) { }

        private ComboBox Combo { get { return (ComboBox)Owner; } }

        public EditorButtonCollection Buttons { get { return buttons; } }

        public ComboBoxItemCollection Items
        {
            get { return new ComboBoxItemCollection(Combo); }
        }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                // HideTextEditor gives the same drop-down list as DisableTextEditor here; in that
                // style DevExpress hides the text box altogether.
                Combo.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }
    }

    /// <summary>The items of a combo box, changed in one update.</summary>
    public class ComboBoxItemCollection
    {
        private readonly ComboBox combo;

        internal ComboBoxItemCollection(ComboBox combo)
        {
            this.combo = combo;
        }

        public int Count { get { return combo.Items.Count; } }
        public object this[int index] { get { return combo.Items[index]; } }
        public int Add(object item) { return combo.Items.Add(item); }
        public void AddRange(object[] items) { combo.Items.AddRange(items); }
        public void Clear() { combo.Items.Clear(); }
        public int IndexOf(object item) { return combo.Items.IndexOf(item); }
        public void BeginUpdate() { combo.BeginUpdate(); }
        public void EndUpdate() { combo.EndUpdate(); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();

        public RepositoryItemRadioGroup(Control owner) : base(owner) { }

        public RadioGroupItemCollection Items { get { return items; } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int minimum;
        private int maximum = 100;

        public RepositoryItemProgressBar() : base(null) { }

        public RepositoryItemProgressBar(ProgressBar owner) : base(owner) { }

        private ProgressBar Bar { get { return Owner as ProgressBar; } }

        public int Minimum
        {
            get { return Bar != null ? Bar.Minimum : minimum; }
            set { minimum = value; if (Bar != null) Bar.Minimum = value; }
        }

        public int Maximum
        {
            get { return Bar != null ? Bar.Maximum : maximum; }
            set { maximum = value; if (Bar != null) Bar.Maximum = value; }
        }

        public int Step
        {
            get { return Bar != null ? Bar.Step : 1; }
            set { if (Bar != null) Bar.Step = value; }
        }

        /// <summary>
        /// ShowTitle is only stored and no text is drawn on the bar, while DevExpress shows the
        /// progress as text when it is set.
        /// </summary>
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public RepositoryItemMarqueeProgressBar(ProgressBar owner) : base(owner) { }

        public bool ShowTitle { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private readonly List<ImageComboBoxItem> items = new List<ImageComboBoxItem>();

        public RepositoryItemImageComboBox() : base(null) { }

        public EditorButtonCollection Buttons { get { return buttons; } }
        public List<ImageComboBoxItem> Items { get { return items; } }
        public object SmallImages { get; set; }
    }
}
