/*
 * Boolean setup item whose element name is its localized resource label, so GetElementName and
 * GetLabel return the same string.
 */
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Setup
{
    public class ApprovePartnerMistakesSetupItem : BaseBoolSetupItem
    {
        public override string GetElementName()
        {
            return GetLabel();
        }

        public static string GetLabel()
        {
            return Properties.Resources.SetupItem_ApprovePartnerMistakes_Label;
        }
    }
}
