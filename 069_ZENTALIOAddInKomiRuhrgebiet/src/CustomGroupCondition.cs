/*
 * Sorts report entries into a Komi RDA group or a Ruhrgebiet DOK group, judged by the sent
 * exchange of the entry's first QSO. GetGroupCaption turns those two keys into display captions.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.KomiRuhrgebiet
{
    class CustomGroupCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            if (item is IReportMemberItem)
            {
                IActionBox box = ((IReportMemberItem)item).ActionBox;
                if (null != box && box.QSO.Count > 0)
                {
                    if (Helper.IsKomiRDA(box.QSO[0].Fields.SentExch)) return new string[] { "KomiRDA" };
                    if (Helper.IsRuhrDOK(box.QSO[0].Fields.SentExch)) return new string[] { "RuhrDOK" };
                }
            }
            // Null comes back for items that are not member items, for entries with no QSO and for
            // exchanges that fit neither group.
            return null;
        }

        public string GetGroupCaption(string value)
        {
            if (value.Equals("KomiRDA")) return "Komi RDA";
            if (value.Equals("RuhrDOK")) return "Ruhrgebiet DARC";
            // Any other key gets an empty caption.
            return string.Empty;
        }
    }
}
