/*
 * An options type with no members of its own that satisfies IEDIParserOptions.
 */
namespace ZENTALIO.Core.Action.EDI
{
    public class EDIParserOptions : IEDIParserOptions
    {
    }
}
