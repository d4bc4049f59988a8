/*
 * Sorts files into a destination folder by categorize mode and returns a text protocol; Clear
 * resets it.
 */
namespace ZENTALIO.Core.Action.Categorize
{
    public interface ICategorizer : IActionSiteItem
    {
        void Clear();
        void CategorizeFile(string fileName, string destinationFolder, CategorizeMode categorizeMode);
        string GetProtocol();
    }
}
