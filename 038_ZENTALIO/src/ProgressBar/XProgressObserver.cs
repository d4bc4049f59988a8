/*
 * Connects a DevExpress bar edit item to the progress system: Initialize registers this observer
 * with Progress, and Finalization unregisters it. Progress updates go into the item's EditValue,
 * and Show and Hide switch its visibility and raise VisibilityChanged. After each change, DoEvents
 * processes pending window messages so the bar can repaint during long work on the UI thread.
 * EditItem must be set before Initialize, which uses it without a null check; the other members do
 * nothing when it is null.
 */
using DevExpress.XtraBars;
using ZENTALIO.Core.Base;
using System;

namespace ZENTALIO.ProgressBar
{
    public class XProgressObserver : IProgressObserver
    {
        BarEditItem editItem;
        public BarEditItem EditItem
        {
            get { return editItem; }
            set { editItem = value; }
        }

        #region IProgressObserver Members

        public void Initialize()
        {
            Progress.RegisterObserver(this);

            // The value is zeroed before hiding, so the bar does not show an old value when it is
            // next made visible.
            editItem.EditValue = 0;

            Hide();
        }
        public void Finalization()
        {
            Progress.UnregisterObserver(this);
        }

        public void Reset()
        {
            if (editItem != null)
            {
                editItem.EditValue = 0;
                Show();
            }
        }

        public void Show()
        {
            if (editItem != null)
            {
                editItem.Visibility = BarItemVisibility.Always;
                // Listeners are notified before DoEvents runs, so they can react in the same
                // message pump.
                fireVisibilityChanged();
                System.Windows.Forms.Application.DoEvents();
            }
        }
        public void Hide()
        {
            if (editItem != null)
            {
                editItem.Visibility = BarItemVisibility.Never;
                fireVisibilityChanged();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        public bool Visible
        {
            get
            {
                // Returns false when no item is assigned.
                return editItem != null && editItem.Visibility == BarItemVisibility.Always;
            }
        }

        public void ProgressChanged(ProgressEventArgs e)
        {
            if (editItem != null)
            {
                // e.Percent is stored as the edit value without any scaling.
                editItem.EditValue = e.Percent;
                System.Windows.Forms.Application.DoEvents();
            }
        }

        public event EventHandler VisibilityChanged;
        private void fireVisibilityChanged()
        {
            if (VisibilityChanged != null)
            {
                VisibilityChanged(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
