/*
 * Predicate that decides whether a given diagnose passes a filter.
 */
namespace ZENTALIO.Core.Diagnostics
{
    public interface IDiagnoseCondition
    {
        bool IsApprove(IDiagnose diag);
    }
}
