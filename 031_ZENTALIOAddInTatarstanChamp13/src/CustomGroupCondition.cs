/*
 * Splits report members into two separate standings by callsign. Members whose call passes
 * Referee.Is4P go to "4P" and all others go to "DX", and GetGroupCaption turns each key into its
 * Russian heading.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.TatarstanChamp13
{
    class CustomGroupCondition : IReportGroupCondition
    {
        #region IReportExteral Members

        public string[] GetValues(object item)
        {
            if (item is IReportMemberItem)
            {
                if(Referee.Is4P((item as IReportMemberItem).Callsign))
                    return new string[] { "4P" };
                return new string[] { "DX" };
            }
            // Items that are not report members get no group values.
            return null;
        }

        public string GetGroupCaption(string value)
        {
            if (value.Equals("4P"))
            {
                return "Отдельный зачёт: Республика Татарстан (4P)";
            }
            else if (value.Equals("DX"))
            {
                return "Отдельный зачёт: Иногородние/иностранные участники (DX)";
            }
            // Any other key gets an empty caption.
            return string.Empty;
        }

        #endregion
    }
}
