/*
 * Named geographic areas, mostly Russian and former-USSR ones; values count from zero, so Russia
 * is 0.
 */
namespace ZENTALIO.Core.Refbook.CTY
{
    public enum Area
    {
        Russia,

        Russia_European,

        Russia_Asiatic,

        SNG,

        ExUSSR,

        Georgia,

        Belarus,

        Kazakhstan,

        Lithuania,

        Ukraine,

        Mongolia,

        UK,

        Greece,

        NorthAmerica
    }
}
