/*
 * A dialog that shows the groups of a member collection as a tree and lets the user choose one.
 * The caller sets Groups and DisabledGroup before the form loads its controls. LoadControls then
 * builds a node for every group, recursing through nested Group and SWLGroup members, and expands
 * the whole tree. Selecting a node, or entering the tree, records the choice and enables OK only
 * for an enabled group node. Double-click or Enter accepts that choice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Common.Exceptions;
using Common.XForms;
using ZENTALIO.Forms.TreeUtils;
using DevExpress.XtraEditors;
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	public class GroupSelectorForm : ZENTALIO.Forms.BaseForm
	{
		private System.ComponentModel.IContainer components;
		private TreeView treeView;
		private SimpleButton simpleButtonOk;
		private SimpleButton simpleButtonCancel;
		
		private ZENTALIO.Core.Project.CustomMembers groups;
		private ZENTALIO.Core.Project.CustomGroup disabledGroup;

        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
            base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupSelectorForm));
			this.treeView = new System.Windows.Forms.TreeView();
			this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			//
			// treeView
			//
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.HideSelection = false;
			this.treeView.Name = "treeView";
			this.treeView.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
			this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
			//
			// simpleButtonOk
			//
			resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
			this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButtonOk.Name = "simpleButtonOk";
			//
			// simpleButtonCancel
			//
			resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			//
			// GroupSelectorForm
			//
			this.AcceptButton = this.simpleButtonOk;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.simpleButtonCancel;
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOk);
			this.Controls.Add(this.treeView);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GroupSelectorForm";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.ResumeLayout(false);

		}

		public GroupSelectorForm()
		{
			InitializeComponent();
			// In the designer, the tree extensions and selection handlers are not attached.
			if (!isDesignMode)
			{
				this.initialize();
			}
		}

		private void initialize()
		{
			Forms.TreeUtils.Helper.ExtendTreeView(treeView);
			treeView.ImageList = ObserverImages.ImageList;
			treeView.Enter += delegate(object sender, EventArgs e)
			{
				this.selectedNodeChanged();
			};
			treeView.AfterSelect += delegate(object sender, TreeViewEventArgs e)
			{
				this.selectedNodeChanged();
			};
		}

		public ZENTALIO.Core.Project.CustomMembers Groups
		{
			get
			{
				return groups;
			}
			set
			{
				groups = value;
			}
		}

		public ZENTALIO.Core.Project.CustomGroup DisabledGroup
		{
			get
			{
				return disabledGroup;
			}
			set
			{
				disabledGroup = value;
			}
		}

		/// <summary>
		/// The group chosen last; kept apart from the tree, whose selection Mono drops when the
		/// closed dialog's tree loses its handle.
		/// </summary>
		public ZENTALIO.Core.Project.CustomGroup SelectedGroup
		{
			get
			{
				return this.selectedGroup;
			}
		}

		private ZENTALIO.Core.Project.CustomGroup selectedGroup;

		private ZENTALIO.Core.Project.CustomGroup getSelectedGroup()
		{
			if ((treeView.SelectedNode is SelectorNode) && (!((SelectorNode)treeView.SelectedNode).IsDisabled))
			{
				return ((SelectorNode)treeView.SelectedNode).Group;
			}
			return null;
		}

		protected override void LoadControls()
		{
			base.LoadControls();
			createView();
		}

		private void createView()
		{
			// Without Groups the tree stays empty and the OK state is left as the designer set it.
			if (groups == null) return;
			createGroupsView(null, groups);
			treeView.ExpandAll();
			setActionsState();
		}

		private void createGroupsView(TreeNodeEx parent, ZENTALIO.Core.Project.CustomMembers members)
		{
			for (int i = 0; i < members.Count; i++)
			{
				// Members that are not CustomGroup are skipped, along with anything nested under
				// them.
				if (members[i] is ZENTALIO.Core.Project.CustomGroup)
				{
					// The disabled group still gets a node, and the recursion below still adds its
					// nested groups, which stay selectable.
					SelectorNode node = SelectorNode.Create(
						(ZENTALIO.Core.Project.CustomGroup)members[i], members[i].Equals(this.DisabledGroup));
					if (parent != null)
					{
						parent.Nodes.Add(node);
					}
					else
					{
						treeView.Nodes.Add(node);
					}
					ZENTALIO.Core.Project.CustomMembers nested = null;
					if (members[i] is ZENTALIO.Core.Project.Group)
					{
						nested = ((ZENTALIO.Core.Project.Group)members[i]).Members;
					}
					else if (members[i] is ZENTALIO.Core.Project.SWLGroup)
					{
						nested = ((ZENTALIO.Core.Project.SWLGroup)members[i]).Members;
					}
					// A CustomGroup that is neither Group nor SWLGroup becomes a leaf.
					if (nested != null)
					{
						createGroupsView(node, nested);
					}
				}
			}
		}
		
		private void setActionsState()
		{
			simpleButtonOk.Enabled = this.getSelectedGroup() != null;
		}

		private void selectedNodeChanged()
		{
			// Recording only while visible stops the selection events raised as the closed
			// dialog's tree is torn down from clearing selectedGroup.
			if (this.Visible)
				this.selectedGroup = this.getSelectedGroup();
			setActionsState();
		}

		private void treeView_DoubleClick(object sender, EventArgs e)
		{
			this.selectAndExit();
		}

		private void treeView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.selectAndExit();
			}
		}

		private void selectAndExit()
		{
			// Enter or double-click on a disabled or non-group node does nothing; otherwise
			// setting DialogResult closes the modal dialog with OK.
			if (this.getSelectedGroup() != null)
			{
				DialogResult = DialogResult.OK;
			}
		}
	}
}
