/*
 * Layouts of RST, Exch and Exch2 columns a Cabrillo parser option can select.
 */
namespace ZENTALIO.Core.Action
{
    public enum CabrilloExchFormatEnum
    {
        Default,
        RstExch,
        RstExchExch2,
        ExchExch2,
        Exch,
    }
}
