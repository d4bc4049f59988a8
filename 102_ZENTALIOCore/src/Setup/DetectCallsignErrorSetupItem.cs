/*
 * Boolean setup item for callsign error detection that defaults to on. Its element name is the
 * localized label, which GetLabel also exposes statically so it can be read without an instance.
 */
#region

using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Properties;

#endregion

namespace ZENTALIO.Core.Setup
{
    public class DetectCallsignErrorSetupItem : BaseBoolSetupItem
    {
        #region BaseBoolSetupItem members

        public override bool GetDefaultValue ()
        {
            return true;
        }

        #endregion

        #region BaseSetupItem members

        public override string GetElementName()
        {
            return GetLabel();
        }

        public static string GetLabel()
        {
            return Resources.SetupItem_DetectCallsignError_Label;
        }
        #endregion
    }
}
