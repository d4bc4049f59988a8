/*
 * Tree node for a ModuleFileCode item: it can always be opened, uses ModuleFileCodeProperties for
 * its properties, and on each update shows the item's name with an image chosen by its language.
 */
using System;
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	public class ModuleFileCodeNode : CustomNode
	{
		public ModuleFileCodeNode(ModuleFileCode value, ObserverControl observer) : base(value, observer)
		{
		}

		protected override Type GetPropertiesType()
		{
			return typeof(ModuleFileCodeProperties);
		}

		private ModuleFileCode Target { get { return (ModuleFileCode)base.Target; } }

		protected override bool GetCanOpen()
		{
			return true;
		}

		protected override void Update()
		{
			base.Update();

			// A null target leaves the text and image as the base update set them.
			if (Target != null)
			{
				Text = Target.Name;
				// Image indices point into the tree's image list: 6 for C#, 7 for
				// VB, 10 for any other language.
				switch (Target.Language)
				{
					case ModuleLanguageEnum.CSharp: 
						SetImageIndex(6);
						break;
					case ModuleLanguageEnum.VB:
						SetImageIndex(7);
						break;
					default:
						SetImageIndex(10);
						break;
				}
			}
		}
	}
}
