/*
 * Adds no members; only the type distinguishes it from Identity.
 */
#region


#endregion

namespace ZENTALIO.Core.Refbook.DXCC
{
    public class DxccIdentity : Identity
    {

    }
}
