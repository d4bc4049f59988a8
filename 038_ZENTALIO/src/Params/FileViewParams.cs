/*
 * Editor settings whose defaults turn on line numbers and current-line highlighting.
 */
namespace ZENTALIO.Params
{
    using Common.Registry;


    internal class FileViewParams : SynEditorParams
    {
        protected override bool GetDefaultShowLineNumbers()
        {
            return true;
        }

        protected override bool GetDefaultHighlightCurrentLine()
        {
            return true;
        }
    }
}
