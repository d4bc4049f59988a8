/*
 * Chooses between requesting a license and entering one.
 */
namespace ZENTALIO.Licensing
{
    public enum LicensingMode
    {
        LicenseRequest,
        EnterLicense
    }
}
