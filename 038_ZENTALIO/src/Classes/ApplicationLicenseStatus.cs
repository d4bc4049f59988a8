/*
 * License states; Empty, the first member, is the default value.
 */
namespace ZENTALIO.Classes
{
    public enum ApplicationLicenseStatus
    {
        Empty,
        Valid,
        Expired
    }
}
