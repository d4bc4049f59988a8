namespace ZENTALIO.Props
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using DevExpress.XtraEditors.Controls;
    using ZENTALIO.Core.Action;

    /// <summary>
    /// CategoryBandEditor implementation.
    /// </summary>
    public partial class CategoryBandEditor : UserControl
    {
        #region Members

        /// <summary>
        /// CheckedChanged event storage.
        /// </summary>
        private EventHandler checkedChangedHandler;

        /// <summary>
        /// Editor service storage.
        /// </summary>
        private IWindowsFormsEditorService editorService;

        #endregion

        #region Class Constructors

        /// <summary>
        /// Initializes a new instance of the CategoryBandEditor class.
        /// </summary>
        public CategoryBandEditor()
        {
            // The designer file gives the list a fixed 211x180 size; at run time it is docked to
            // fill the drop-down instead.
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                this.checkedListBox.Dock = DockStyle.Fill;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Checked Changedl event.
        /// </summary>
        public event EventHandler CheckedChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.checkedChangedHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.checkedChangedHandler -= value;
            }
        }

        #endregion

        #region Event fired

        /// <summary>
        /// Fires CheckedChanged event.
        /// </summary>
        private void fireCheckedChanged()
        {
            if (this.checkedChangedHandler != null)
            {
                EventHandler handler = this.checkedChangedHandler;
                // The sender is this editor and the event args are null, so handlers must not read
                // e; they read the current selection through GetValue.
                handler(this, null);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Editor service property.
        /// </summary>
        /// <value>The editor service value.</value>
        public IWindowsFormsEditorService EditorService
        {
            get
            {
                return this.editorService;
            }

            set
            {
                this.editorService = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="bands">The bands parameterl.</param>
        public void SetValue(CategoryBands bands)
        {
            this.loadControl(bands);
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <returns>Returns value.</returns>
        public CategoryBands GetValue()
        {
            // The result is a new set holding only checked items, in enum declaration order;
            // Unknown never appears because it is never listed.
            CategoryBands value = new CategoryBands();

            for (int i = 0; i < this.checkedListBox.Items.Count; i++)
            {
                if (this.checkedListBox.Items[i].CheckState == CheckState.Checked)
                {
                    // The cast relies on loadControl having added each item with a
                    // CategoryBandEnum as its value.
                    value.Add((CategoryBandEnum)((ListBoxItem)this.checkedListBox.Items[i]).Value);
                }
            }

            return value;
        }

        /// <summary>
        /// Loads the control.
        /// </summary>
        /// <param name="categoryBands">The categoryBands.</param>
        private void loadControl(CategoryBands categoryBands)
        {
            // Updates are batched so the list repaints once, and EndUpdate in finally unlocks it
            // even if an add throws.
            this.checkedListBox.Items.BeginUpdate();

            try
            {
                this.checkedListBox.Items.Clear();

                // Every enum value except Unknown is listed and checked when the set contains it;
                // a null set throws at Contains.
                CategoryBandEnum[] bands = (CategoryBandEnum[])Enum.GetValues(typeof(CategoryBandEnum));

                foreach (CategoryBandEnum value in bands)
                {
                    if (value != CategoryBandEnum.Empty)
                    {
                        this.checkedListBox.Items.Add(value, categoryBands.Contains(value));
                    }
                }
            }
            finally
            {
                this.checkedListBox.Items.EndUpdate();
            }
        }
        #endregion

        /// <summary>
        /// Processes keyboard action.
        /// </summary>
        /// <param name="sender">Control responsible for event.</param>
        /// <param name="e">Keyboard event parameter.</param>
        private void checkedListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // EditorService must be assigned before the user presses Return, or this call
                // throws NullReferenceException.
                this.editorService.CloseDropDown();
            }
        }

        /// <summary>
        /// The item check handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">e parameter.</param>
        private void checkedListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Raised for every item toggle.
            this.fireCheckedChanged();
        }
    }
}
