/*
 * Tree node for the Modules collection: it shows a fixed resource caption and image index 5,
 * reports itself as a system node, and names ModulesProperties as its properties type.
 */
using System;
using System.Windows.Forms;

using ZENTALIO.Actions;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Project;
using ZENTALIO.Classes;
using ZENTALIO.Commands;
using ZENTALIO.Forms.TreeUtils;
using ZENTALIO.Properties;
using ZENTALIO.Repository;
using ZENTALIO.Views;

namespace ZENTALIO.TournamentTree
{
	public class ModulesNode : CustomNode
	{
		public ModulesNode(Modules value, ObserverControl observer)
			: base(value, observer)
		{
		}
		protected override Type GetPropertiesType()
		{
			return typeof(ModulesProperties);
		}
		private new Modules Target
		{
			get
			{
				return (Modules)base.Target;
			}
		}
		protected override bool GetIsSystem()
		{
			return true;
		}
		protected override void Update()
		{
			base.Update();
			// Text and image are refreshed only when the node still has a Modules target;
			// otherwise only base.Update runs.
			if (Target != null)
			{
				this.Text = ZENTALIO.Properties.Resources.TournamentObserver_FolderModules;
				this.SetImageIndex(5);
			}
		}
	}
}
