using System;

namespace ZENTALIO.Wizards
{
	/// <summary>
	/// The scenes of a wizard in their order and the object its frames work on; a derived scenario
	/// may choose another next scene.
	/// </summary>
	public class WizardScenario : IWizardScenario
	{
		private WizardScenes scenes;
		private object objectInstance;

		public WizardScenario()
		{
			scenes = new WizardScenes(this);
		}

		public object ObjectInstance
		{
			get { return objectInstance; }
			set { objectInstance = value; }
		}

		public void Clear()
		{
			scenes.Clear();
		}

		public void Add(IWizardScene scene)
		{
			scenes.Add(scene);
		}

		public void AddRange(IWizardScene[] scenesRange)
		{
			scenes.AddRange(scenesRange);
		}

		public IWizardScene GetScene(Type frameType)
		{
			return scenes.GetScene(frameType);
		}

		public IWizardScene GetStartScene()
		{
			return scenes.GetStartScene();
		}

		public virtual IWizardScene GetNextScene(IWizardScene scene)
		{
			return scenes.GetNextScene(scene);
		}
	}
}
