/*
 * Adds no members; it only gives CustomFileViewProperties a distinct type name.
 */
namespace ZENTALIO.Props
{
    public class FileViewControlProperties : CustomFileViewProperties
    {
    }
}
