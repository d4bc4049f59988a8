/*
 * Text view syntax settings; TextSyntaxEnum values are fixed explicitly from 0 to 7, so each name
 * keeps its number even if members are reordered.
 */
namespace ZENTALIO.Props
{
    using Common.SynEdit.Syntax;

    public enum TextSyntaxEnum
    {
        Text = 0,
        HTML = 1,
        Cabrillo = 2,
        ADIF = 3,
        EDI = 4,
        XML = 5,
        CSharp = 6,
        VB = 7
    }

    public interface ITextViewProperties
    {
        TextSyntaxEnum Syntax { get; set; }
        void SetSyntax(SyntaxLanguage syntaxLanguage);
        SyntaxLanguage SyntaxLanguage { get; set; }
    }
}
