/*
 * Plugs contest-specific behaviour into the default action framework by overriding its hooks: the
 * referee type, the parser's exchange format, the total kind (set to Adding) and the score-report
 * type. The report type in turn supplies a group condition that places each participant under a
 * category group and a district group. The category comes from the first QSO's sent exchange, and
 * the district comes from a region lookup on the callsign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.Jaldavan
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }
        protected override void PrepareParser(ICabrilloParser parser)
        {
            // QSO lines carry RST and one exchange field each way.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
        }
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
        protected override Type GetReportScoresType()
        {
            return typeof(ReportScores);
        }
    }

    class ReportScores : ZENTALIO.Core.Action.Reporting.DefaultReportScores
    {
        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }
    }
    /// <summary>
    /// Участники сгруппированы по Категории и по округу
    /// </summary>
    class CustomGroupCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            // Items that are not report members fall through to the null return at the end.
            IReportMemberItem reportItem = item as IReportMemberItem;
            if (reportItem != null)
            {
                List<string> values = new List<string>();
                string category;
                // The category is read only from the first QSO, so a log with no QSOs gets no
                // category group; a SentExch of "3" yields "Category: 3".
                if (reportItem.ActionBox.QSO.Count > 0)
                {
                    category = reportItem.ActionBox.QSO[0].Fields.SentExch;
                    values.Add(string.Format("Category: {0}", category));
                }

                // When the callsign lookup returns null, no district is added, so the array may
                // hold only the category or be empty.
                var info = ZENTALIO.Core.Refbook.RussiaRegion.Region.GetEntityWithCheck(reportItem.Callsign);
                if (info != null)
                {
                    values.Add(info.District.Name);
                }
                
                return values.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Group values are already display text, so each caption is the value unchanged.
        /// </summary>
        public string GetGroupCaption(string value)
        {
            return value;
        }
    }
}
