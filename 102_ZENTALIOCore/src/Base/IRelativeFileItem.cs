/*
 * An item that exposes a file path string.
 */
namespace ZENTALIO.Core.Base
{
    public interface IRelativeFileItem
    {
        string File { get; }     
    }
}
