/*
 * Boolean setup item whose value starts from the overridable GetDefaultValue and is shown as the
 * localized yes or no string. Setting Value raises the change notification only when the value
 * actually changes, while Assign copies the value without raising it.
 */
#region

using System;
using ZENTALIO.Core.Properties;

#endregion

namespace ZENTALIO.Core.Setup
{
    public class BaseBoolSetupItem : SetupItem
    {
        private bool value;

        public BaseBoolSetupItem()
        {
            // GetDefaultValue is virtual and called here, so a subclass override runs before that
            // subclass's own constructor body.
            value = GetDefaultValue();
        }

        public bool Value
        {
            get { return value; }
            set
            {
                if (!this.value.Equals(value))
                {
                    this.value = value;
                    RaiseChanged();
                }
            }
        }

        public override void Assign(ISetupItem item)
        {
            base.Assign(item);
            if (item is BaseBoolSetupItem)
            {
                value = ((BaseBoolSetupItem)item).Value;
            }
        }

        #region BaseSetupItem Members

        public virtual bool GetDefaultValue ()
        {
            return false;
        }

        public override string GetElementValue()
        {
            if (!Value)
            {
                return Resources.String_No;
            }
            return Resources.String_Yes;
        }

        #endregion
    }
}
