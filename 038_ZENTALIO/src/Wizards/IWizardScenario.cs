/*
 * Set of wizard scenes holding a target object; it yields the start scene and the scene that
 * follows a given one.
 */
namespace ZENTALIO.Wizards
{
    public interface IWizardScenario
    {
        object ObjectInstance { get; set; }

        void Clear();

        void Add(IWizardScene scene);
        void AddRange(IWizardScene[] scenesRange);

        IWizardScene GetStartScene();

        IWizardScene GetNextScene(IWizardScene scene);
    }
}
