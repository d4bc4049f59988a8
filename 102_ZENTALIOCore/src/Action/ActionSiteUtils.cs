namespace ZENTALIO.Core.Action
{
    /// <summary>
    /// Helpers a check reaches through its site: the tournament's note files and the kind of
    /// total the factory makes.
    /// </summary>
    public class ActionSiteUtils : IActionSiteUtils
    {
        private IActionSite site;

        public ActionSiteUtils(IActionSite site)
        {
            this.site = site;
        }

        /// <summary>
        /// The note file of the tournament with the given id; an unknown id gives an empty list.
        /// </summary>
        public IActionNoteFile GetNoteFile(string fileId)
        {
            return new ActionNoteFile(site.Tournament.GetNoteFileName(fileId));
        }

        public TotalKindEnum GetTotalKind()
        {
            return site.ActionFactory.CreateTotal().Kind;
        }

        /// <summary>
        /// The name of the score that is combined with the points: "Mult" when they are
        /// multiplied, "Extra" when they are added.
        /// </summary>
        public static string GetExtraScoreName(IActionSite site)
        {
            if (site != null && site.Utils.GetTotalKind() == TotalKindEnum.Multiplication)
                return "Mult";
            return "Extra";
        }
    }
}
