/*
 * Names the two check modes, Claim and Fight, that a check context reports.
 */
namespace ZENTALIO.Core.Action
{
    public enum ActionModeEnum
    {
        Claim,
        Fight			
    }
}
