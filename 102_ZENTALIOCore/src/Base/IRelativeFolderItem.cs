/*
 * An item that exposes a folder path string.
 */
namespace ZENTALIO.Core.Base
{
    public interface IRelativeFolderItem
    {
        string Folder { get; }
    }
}
