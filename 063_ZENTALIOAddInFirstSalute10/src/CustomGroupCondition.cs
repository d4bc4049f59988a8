/*
 * Builds a separate report standing. A member whose callsign Referee.isR3E accepts gets the single
 * group value "R3E", which GetGroupCaption turns into a caption. All other items get no group.
 */
namespace ZENTALIO.AddIn.FirstSalute10
{
    using System;
    using ZENTALIO.Core;
    using ZENTALIO.Core.Action;

    public class CustomGroupCondition : IReportGroupCondition
    {
        /// <summary>
        /// Вывести в "особом зачете" каждый списываемый позывной из Орловской области
        /// </summary>
        public string[] GetValues(Object item)
        {
            if ((item is IReportMemberItem) && Referee.isR3E(((IReportMemberItem)item).Callsign))
            {
                return new String[] { "R3E" };
            }

            // Items that are not report members, or whose callsign fails isR3E, get null rather
            // than an empty array.
            return null;
        }

        public string GetGroupCaption(string value)
        {
            if (value.Equals("R3E"))
            {
                return "Отдельный зачёт: Орловская область";
            }

            // Any value other than "R3E" yields an empty caption.
            return String.Empty;
        }
    }
}
