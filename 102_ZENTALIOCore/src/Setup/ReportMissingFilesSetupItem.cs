/*
 * A setup item holding the report mode for missing files, with a localized caption. The Mode
 * setter raises Changed only on a real change.
 */
namespace ZENTALIO.Core.Setup
{
    using System;
    using ZENTALIO.Core.Properties;

    public class ReportMissingFilesSetupItem : SetupItem
    {
        private ReportMissingFilesMode mode;

        public override string GetCaption()
        {
            return Resources.SetupItem_ReportMissingFiles_Label;
        }

        public override void Assign(ISetupItem item)
        {
            base.Assign(item);
            // For an item of another type, only the base values are copied.
            if (item is ReportMissingFilesSetupItem)
            {
                // Writes the field directly, so Assign does not raise Changed, unlike the Mode
                // setter.
                this.mode = ((ReportMissingFilesSetupItem)item).Mode;
            }
        }

        public ReportMissingFilesMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                // Setting the current value again raises nothing.
                if (!this.mode.Equals(value))
                {
                    this.mode = value;
                    RaiseChanged();
                }
            }
        }
    }
}
