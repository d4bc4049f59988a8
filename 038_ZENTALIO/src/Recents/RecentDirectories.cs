/*
 * Recent list of directory items; its Identity is always the fixed string "Directory".
 */
namespace ZENTALIO.Recents
{
    using ZENTALIO.Core.Base;
    using ZENTALIO.Commands;

    public class RecentDirectories : Recent<RecentDirectoryItem>
    {
        #region IRecentStorageItem

        public override string Identity
        {
            get
            {
                return "Directory";
            }
        }

        #endregion
    }
}
