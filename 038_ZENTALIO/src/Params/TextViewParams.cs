/*
 * Editor settings whose only changed default turns current-line highlighting on.
 */
namespace ZENTALIO.Params
{
    using Common.Registry;


    internal class TextViewParams : SynEditorParams
    {
        protected override bool GetDefaultHighlightCurrentLine()
        {
            return true;
        }
    }
}
