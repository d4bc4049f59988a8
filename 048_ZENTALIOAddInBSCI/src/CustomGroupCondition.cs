/*
 * Sorts report members into the "BlackSea" and "BSCC" groups and captions those groups. GetValues
 * maps the member's callsign to a CTY entity, classifies it with Membership using the sent
 * exchange of the member's first QSO, and returns both group slots.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.BSCI
{
    public class CustomGroupCondition : IReportGroupCondition
    {
        #region IReportGroupCondition Members

        /// <summary>
        /// Gives null for non-members, unknown callsigns, an empty log or no matching group.
        /// Otherwise one slot can stay empty: a BSCC member outside the prefix list gives { "",
        /// "BSCC" }.
        /// </summary>
        public string[] GetValues(object item)
        {
            if (item is IReportMemberItem)
            {
                var cty = CTY.GetEntity(((IReportMemberItem)item).Callsign);
                if (cty != null)
                {
                    var fighter = ((IReportMemberItem)item).ActionBox;
                    if (fighter != null && fighter.QSO.Count > 0)
                    {
                        var member = Membership.Create(cty, fighter.QSO[0].Fields.SentExch);

                        var group1 = string.Empty;
                        var group2 = string.Empty;

                        if (member.IsBSCountry)
                            group1 = "BlackSea";

                        // Kept in its own slot, so a club member in a Black Sea country
                        // ends up in both "BlackSea" and "BSCC".
                        if (member.IsBSCC)
                            group2 = "BSCC";


                        if (!string.IsNullOrEmpty(group1) || !string.IsNullOrEmpty(group2))
                            return new string[] { group1, group2 };
                    }
                }
            }


            return null;
        }

        public string GetGroupCaption(string value)
        {
            if (value.Equals("BlackSea")) return "BlackSea Countries";
            if (value.Equals("BSCC")) return "BSCC Members";

            // Any other key gets an empty caption, and that includes an empty slot.
            return string.Empty;
        }

        #endregion
    }
}
