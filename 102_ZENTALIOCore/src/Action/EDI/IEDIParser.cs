/*
 * A parser for EDI logs that exposes EDI options beside the general parser options.
 */
namespace ZENTALIO.Core.Action.EDI
{
    public interface IEDIParser : IParser, IActionSiteItem
    {
        IEDIParserOptions EDIOptions { get; }
    }
}
