/*
 * Ordered list of wizard scenes owned by one scenario, where adding a scene sets its Scenario to
 * that owner. Navigation is by position in the list. The start scene is the first one marked
 * IsStart, or the first added if none is marked. The next scene is the one that follows, unless
 * the current scene is marked as finish or is the last.
 */
using System;
using System.Collections.Generic;

namespace ZENTALIO.Wizards
{
	public class WizardScenes
    {
		private List<IWizardScene> scenes;
		private IWizardScenario owner;

		public WizardScenes(IWizardScenario scenario)
		{
			scenes = new List<IWizardScene>();
			this.owner = scenario;
		}

		public void Clear()
		{
			scenes.Clear();	
		}

		public void Add(IWizardScene scene)
		{
			scene.Scenario = owner;
			scenes.Add(scene);
		}

		public void AddRange(IWizardScene[] scenesRange)
		{
			for (int i = 0; i < scenesRange.Length; i++)
				Add(scenesRange[i]);
		}

		public int Count { get { return scenes.Count; } }

		#region GetScene, IndexOf
		public int GetSceneIndex(IWizardScene scene)
		{
			return scenes.IndexOf(scene);
		}

		/// <summary>
		/// Returns the index of the first scene whose FrameType matches, or -1 if none does.
		/// </summary>
		public int GetSceneIndex(Type frameType)
		{
			for (int i = 0; i < scenes.Count; i++)
			{
				if (scenes[i].FrameType.Equals(frameType))
					return i;
			}
			return -1;
		}

		public IWizardScene GetScene(Type frameType)
		{
			int scIndex = GetSceneIndex(frameType);
			if (scIndex >= 0)
				return scenes[scIndex];
			else
				return null;
		}

		public IWizardScene GetStartScene()
		{
			if (scenes.Count > 0)
			{
				for (int i = 0; i < scenes.Count; i++)
				{
					if (scenes[i].IsStart)
						return scenes[i];
				}
				return scenes[0];
			}
			else
				return null;
		}

		public IWizardScene GetNextScene(IWizardScene scene)
		{
			if ((scene != null) && !scene.IsFinish)
			{
				int scIndex = GetSceneIndex(scene);
				// For a scene not in the list, IndexOf gives -1, so the first scene is returned;
				// for the last scene, the result is null.
				if (scIndex < scenes.Count - 1)
					return scenes[scIndex + 1];
				else
					return null;
			}
			else
				return null;
		}
        #endregion
    }
}
