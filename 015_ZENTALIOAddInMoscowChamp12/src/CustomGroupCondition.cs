/*
 * Puts report members whose callsign passes Referee.IsMA, meaning it starts with "MA" in any
 * letter case, into one extra group "MA" and gives that group its caption; other members get no
 * extra group.
 */
using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.MoscowChamp12
{
    class CustomGroupCondition : IReportGroupCondition
    {
        #region IReportGroupCondition Members

        public string[] GetValues(object item)
        {
            IReportMemberItem itm = item as IReportMemberItem;

            if (itm != null && Referee.IsMA(itm.Callsign))
            {
                return new string[] { "MA" };
            }

            // Null means no extra group, which also covers items that are not IReportMemberItem.
            return null;
        }

        public string GetGroupCaption(string value)
        {
            if (value.Equals("MA"))
            {
                return "Отдельный зачёт: Участники (радиостанции) г. Москвы";
            }

            // Any other value gets an empty caption.
            return string.Empty;
        }

        #endregion
    }
}
