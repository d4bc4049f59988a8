/*
 * Hooks named for stages of a check: after construction, before a fight, and around each QSO.
 */
namespace ZENTALIO.Core.Action
{
    public interface ICustomReferee : IActionSiteItem
    {
        void AfterConstruction();

        void BeforeFight(IActionBox fighterActionBox);

        void BeforeProcessingQSO(IQSO fighter);

        void BeforeProcessingFighter(IQSO fighter);

        void AfterProcessingQSO(IQSO fighter);
    }
}
