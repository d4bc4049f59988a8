/*
 * Builds a regional standings report that splits participants by the KDA code their log sends, and
 * writes each group's scores as plain text or HTML. UNRegionGroupCondition maps a report member to
 * its KDA through Referee.GetKDA. ReportUNRegionScores names that type as its custom grouping, so
 * the base report can create it. Both the text and HTML outputs walk CustomGroupValues in order,
 * collect the matching score items for each value, and print a caption followed by the scores.
 */
using System;
using System.Text;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.UNDXContest
{
    internal class UNRegionGroupCondition : IReportGroupCondition
    {
        /// <summary>
        /// Yields at most one group value per member: the KDA taken from the member's log. It
        /// returns null rather than an empty array when the item is not a report member or its log
        /// carries no KDA-shaped sent exchange.
        /// </summary>
        public string[] GetValues(object item)
        {
            IReportMemberItem memberItem = item as IReportMemberItem;
            if (memberItem != null)
            {
                string kda = Referee.GetKDA(
                    memberItem.ActionBox);
                if (!string.IsNullOrEmpty(kda))
                {
                    return new string[] { kda };
                }
            }

            return null;
        }

        /// <summary>
        /// For the value "A12" the caption reads "KDA: A12".
        /// </summary>
        public string GetGroupCaption(string value)
        {
            return string.Format("KDA: {0}", value);
        }
    }
    
    internal class ReportUNRegionScores : DefaultReportScores
    {
        public static readonly string REPORT_NAME = "Зачет среди областей Республики Казахстан";

        /// <summary>
        /// Turns off the summary, continent and country sections, so the report holds only the KDA
        /// grouping.
        /// </summary>
        protected override void DefineOptions(
            ReportOptions options)
        {
            options.ShowSummary = false;
            options.ShowContinentDetail = false;
            options.ShowCountryDetail = false;
            options.ShowCustomDetail = true;
        }

        /// <summary>
        /// The base report builds its custom grouping from this type, which is how
        /// CreateCustomGroupCondition produces a UNRegionGroupCondition.
        /// </summary>
        protected override Type GetCustomGroupConditionType()
        {
            return typeof(UNRegionGroupCondition);
        }

        public override string GetText()
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine(
                string.Format("{0}: \"{1}\"",
                REPORT_NAME,
                GetFolderNamePath()));

            // There are two distinct empty cases: no scored participants at all, or participants
            // present but none of them yielding a group value.
            if (Scores.Count > 0)
            {
                if (CustomGroupValues != null && CustomGroupValues.Length > 0)
                {
                    IReportGroupCondition customGroupCondition =
                        CreateCustomGroupCondition();

                    // If no condition can be created, the output holds only the header line.
                    if (customGroupCondition != null)
                    {
                        foreach (string customGroupValue in CustomGroupValues)
                        {
                            IReportScoreItem[] items = AsScoreItems(
                                GetGroupItems(Scores, customGroupCondition, customGroupValue));

                            // A blank line separates each group from the block before it.
                            builder.AppendLine(string.Empty);
                            builder.AppendLine(customGroupCondition.GetGroupCaption(customGroupValue));
                            WriteTextScores(builder, items);
                        }
                    }
                }
                else
                {
                    builder.AppendLine("'UN' participants not found.");
                }
            }
            else
            {
                builder.AppendLine("Participants not found.");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Mirrors GetText step for step, with each heading wrapped in h1 tags and the scores
        /// written through WriteHtmlScores.
        /// </summary>
        protected override string GetHtmlBody()
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine(
                string.Format("<h1>{0}: \"{1}\"</h1><br>",
                REPORT_NAME,
                GetFolderNamePath()));
            
            if (Scores.Count > 0)
            {
                if (CustomGroupValues != null && CustomGroupValues.Length > 0)
                {
                    IReportGroupCondition customGroupCondition =
                        CreateCustomGroupCondition();

                    if (customGroupCondition != null)
                    {
                        foreach (string customGroupValue in CustomGroupValues)
                        {
                            IReportScoreItem[] items = AsScoreItems(
                                GetGroupItems(Scores, customGroupCondition, customGroupValue));

                            builder.AppendLine(
                                string.Format("<h1>{0}</h1><br>",
                                customGroupCondition.GetGroupCaption(customGroupValue)));
                            
                            WriteHtmlScores(builder, items);
                        }
                    }
                }
                else
                {
                    builder.AppendLine("<h1>'UN' participants not found.</h1>");
                }
            }
            else
            {
                builder.AppendLine("<h1>Participants not found.</h1>");
            }
            
            return builder.ToString();
        }
    }
}
