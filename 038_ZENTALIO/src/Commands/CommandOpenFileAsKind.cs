/*
 * Tells which kind a file is opened as; Empty is the default.
 */
namespace ZENTALIO.Commands
{
    public enum CommandOpenFileAsKind
    {
        Empty,
        File,
        DXCC,
        P150C,
        CTY,
        RussiaRegion,
        WAE,
        Tournament,
    }
}
