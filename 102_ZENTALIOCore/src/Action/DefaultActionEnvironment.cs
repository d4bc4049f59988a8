/*
 * Carries an action's context: a tournament item, a file name, a group tag and a time shift, each
 * a plain settable value.
 */
using System;

namespace ZENTALIO.Core.Action
{
    using ZENTALIO.Core.Project;

    public class DefaultActionEnvironment : BaseActionSiteItem, IActionEnvironment
    {
        ITournamentItem tournamentItem;
        string fileName;
        string groupTag;
        int timeShift;

        public ITournamentItem TournamentItem
        {
            get { return tournamentItem; }
            set { tournamentItem = value; }
        }

        public string FileName
        {
            // An unset or null value reads as an empty string, so callers need no null check;
            // GroupTag below works the same way.
            get { return fileName ?? string.Empty; }
            set { fileName = value; }
        }

        public string GroupTag
        {
            get { return groupTag ?? string.Empty; }
            set { groupTag = value; }
        }

        public int TimeShift
        {
            get { return timeShift; }
            set { timeShift = value; }
        }
    }
}
