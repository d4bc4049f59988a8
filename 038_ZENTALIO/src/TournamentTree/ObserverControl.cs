/*
 * Shows one loaded tournament as a tree of nodes and turns tree gestures, context-menu items,
 * keys, dropped files and dispatched commands into edits of that tournament and its storage. Open
 * builds the tree through the node factory and registers the control with Dispatcher. Finalization
 * unregisters it, broadcasts the close and empties the tree. Edits follow one order: change the
 * tournament model, touch files through TournamentStorage, add or remove the matching tree node,
 * then force a save. The tournament field is the state most methods read, and the two search forms
 * are cached until the environment is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common.Win32;
using Common.XForms;
using Common.Exceptions;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Setup;
using ZENTALIO.Core.Storage;
using ZENTALIO.Forms;
using ZENTALIO.Forms.TreeUtils;
using ZENTALIO.Commands;

namespace ZENTALIO.TournamentTree
{
	public partial class ObserverControl : UserControl, ICommandProcessor
	{
		/// <summary>
		/// Creates every node the tree shows. It is set only in the constructor outside design
		/// mode, so it stays null when the designer hosts the control.
		/// </summary>
		private ObserverNodeFactory NodeFactory;
		/// <summary>
		/// Maps menu items to action kinds so popupMenu_BeforePopup can enable or disable all
		/// registered items in one call for the selected node.
		/// </summary>
		private Actions.ActionController actions;
		/// <summary>
		/// The open tournament, or null when nothing is open. IsEmpty, Modified, saving and many
		/// commands test it before they touch the model.
		/// </summary>
		private Tournament tournament;
		/// <summary>
		/// Cached search dialog, reused between searches until clearObserverEnvironment drops it on
		/// open or close, after which the next search builds a fresh one.
		/// </summary>
		private FindMemberForm findMemberForm;
		private FindMentionsForm findMentionsForm;
		/// <summary>
		/// addMemberFiles resets this to false and sets it when at least one file was copied into
		/// storage. copyTo reads it right after that call to decide whether a move may remove the
		/// original member.
		/// </summary>
		private bool memberFileCopied;

		/// <summary>
		/// Designer components are built first because the tree setup below configures the treeView
		/// they create. Tree setup and the action map are skipped in design mode.
		/// </summary>
		public ObserverControl()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				NodeFactory = new ObserverNodeFactory(this);

				initializeTreeView();
				initializeActions();
			}
		}

		/// <summary>
		/// Each Register ties one action kind to one menu item. Find is registered for both search
		/// items, so both share the Find action's enabled state.
		/// </summary>
		private void initializeActions()
		{
			actions = new Actions.ActionController();
			// The two submenus are registered as well. popupMenu_BeforePopup tests their enabled
			// state before it refills the custom report and custom action lists.
			actions.Register(Actions.Action.Create(Actions.ActionEnum.Reports, barSubItemReport));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.Actions, barSubItemAction));

			actions.Register(Actions.Action.Create(Actions.ActionEnum.AddFolder, barButtonAddNewFolder));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.AddFolderLink, barButtonAddFolderLink));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.AddMember, barButtonAddExistingMemberFile));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.AddModule, barButtonAddModule));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.AddNote, barButtonAddNote));

			actions.Register(Actions.Action.Create(Actions.ActionEnum.Open, barButtonOpen));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.Find, barButtonFindMember));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.Find, barButtonFindMentions));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.Delete, barButtonDelete));

			actions.Register(Actions.Action.Create(Actions.ActionEnum.OpenExplorer, barButtonOpenWithExplorer));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.OpenAssociateProgram, barButtonOpenWithAssociateProgram));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.MoveTo, barButtonMoveTo));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.CopyTo, barButtonCopyTo));

			actions.Register(Actions.Action.Create(Actions.ActionEnum.ClearFolder, barButtonClearFolder));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.SetCategoryFilter, barButtonSetCategoryFilter));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.Exclude, barButtonExclude));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.Expand, barButtonExpandAll));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.Collapse, barButtonCollapse));

			actions.Register(Actions.Action.Create(Actions.ActionEnum.Statistics, barButtonStatistics));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.Properties, barButtonProperties));

			actions.Register(Actions.Action.Create(Actions.ActionEnum.BatchJob, barButtonBatchJob));

			actions.Register(Actions.Action.Create(Actions.ActionEnum.ReportScores, barReportScores));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.ReportClubChamp, barReportClubChamp));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.ReportMembers, barReportMembers));
			actions.Register(Actions.Action.Create(Actions.ActionEnum.ReportMissingFiles, barReportMissings));
		}

		/// <summary>
		/// Entering the tree and changing its selection both call selectedNodeChanged. The activate
		/// message is therefore sent again when focus returns, even if the selection did not
		/// change.
		/// </summary>
		private void initializeTreeView()
		{
			Forms.TreeUtils.Helper.ExtendTreeView(treeView);
			treeView.Dock = DockStyle.Fill;
			// Node images come from ObserverImages. The menu's imageCollection is not used here.
			treeView.ImageList = ObserverImages.ImageList;

			treeView.Enter += delegate(object sender, System.EventArgs e) { selectedNodeChanged(); };
			treeView.AfterSelect += delegate(object sender, TreeViewEventArgs e) { selectedNodeChanged(); };
		}

		public Tournament Tournament
		{
			get { return tournament; }
		}

		/// <summary>
		/// The overloads without a file name leave the choice of file to TournamentStorage.
		/// saveTournament uses the parameterless save when the tournament has no FileName yet.
		/// </summary>
		private Tournament loadFromFile() { return TournamentStorage.CreateTournamentFromFile(); }
		private void saveToFile() { TournamentStorage.SaveTournamentToFile(tournament); }

		private Tournament loadFromFile(string fileName) { return TournamentStorage.CreateTournamentFromFile(fileName); }
		private void saveToFile(string fileName) { TournamentStorage.SaveTournamentToFile(tournament, fileName); }

		/// <summary>
		/// A null tournament is ignored and the current one stays open. An in-memory tournament
		/// opens with every member group expanded, while Open(string) expands only the first member
		/// level.
		/// </summary>
		public void Open(Tournament tournament)
		{
			if (tournament != null)
			{
				this.tournament = tournament;
				Open(CreateTreeOptions.ExpandAllMembers);
			}
		}

		/// <summary>
		/// The load result replaces the field before the null test. If the load returns null, the
		/// tree is not rebuilt and the control does not register with Dispatcher.
		/// </summary>
		public void Open(string fileName)
		{
			tournament = this.loadFromFile(fileName);

			if (tournament != null)
				Open(CreateTreeOptions.ExpandMembers);
		}

		/// <summary>
		/// Ensures the tournament's root folders exist before the tree is built. Afterwards the
		/// tree is enabled, the cached search forms are dropped so the next search creates new
		/// ones, and the control registers with Dispatcher to receive commands.
		/// </summary>
		private void Open(CreateTreeOptions options)
		{
			if (tournament != null)
			{
				TournamentStorage.EnsureTournamentRootFolders(tournament);
				createView(options);
			}

			treeView.Enabled = true;
			clearObserverEnvironment();

			Dispatcher.Register(this);
		}

        /// <summary>
        /// Does nothing when no tournament is open. The control unregisters first, then broadcasts
        /// the close while tournament is still set. Next the selected node gets an inactivate
        /// message, and only then are the tree, the field and the cached forms cleared.
        /// </summary>
        public void Finalization()
        {
            if (tournament != null)
            {
                Dispatcher.Unregister(this);

                processBroadcastCommand(new CommandCloseTournament(tournament));

                CustomNode node = getSelectedNode();

                if (node != null) // Emulate focus lost.
                    Messages.Dispatcher.SendInactivateMessage(node);

                treeView.Nodes.Clear();
                treeView.Enabled = false;
                tournament = null;

                clearObserverEnvironment();
            }
        }

		private void clearObserverEnvironment()
		{
			findMentionsForm = null;
			findMemberForm = null;
		}

		public bool IsEmpty
		{
			get { return tournament == null; }
		}

		/// <summary>
		/// Reads false and ignores writes when no tournament is open. Otherwise it passes straight
		/// through to the tournament's own Modified flag.
		/// </summary>
		public bool Modified
		{
			get
			{
				if (tournament == null)
					return false;
				else
					return tournament.Modified;
			}
			set
			{
				if (tournament != null)
					tournament.Modified = value;
			}
		}

		/// <summary>
		/// Returns true at once when nothing changed. Otherwise it asks the user: Yes returns
		/// saveTournament's result, No returns true without saving, and Cancel returns false, so
		/// the caller keeps the tournament open.
		/// </summary>
		public bool CanClose()
		{
			bool result = true;

			if (Modified)
			{
				DialogResult dlgResult = Common.XForms.Dialog.ConfirmDlg(string.Format(Properties.Resources.TournamentObserver_SaveChanges, tournament.Name));

				if (dlgResult == DialogResult.Yes)
					result = saveTournament();
				else
					result = (dlgResult != DialogResult.Cancel);
			}

			return result;
		}

		/// <summary>
		/// Saves to the tournament's FileName when one is set, otherwise through the parameterless
		/// save. Modified is cleared afterwards, and the method returns true on every path that
		/// returns.
		/// </summary>
		private bool saveTournament()
		{
			if (tournament != null)
			{
				if (!string.IsNullOrEmpty(tournament.FileName))
					saveToFile(tournament.FileName);
				else
					saveToFile();
			}

			Modified = false;
			
			return true;
		}

		/// <summary>
		/// Marks the tournament modified and saves it at once. Edits in this control call it right
		/// after changing the model, so Modified is false again when they finish.
		/// </summary>
		private void forcedSaveTournament()
		{
			Modified = true;
			saveTournament();
		}

		/// <summary>
		/// Writes only the setup through TournamentStorage and leaves the Modified flag untouched.
		/// </summary>
		internal void SaveSetup()
		{
			TournamentStorage.SaveTournamentSetup(tournament);
		}

		/// <summary>
		/// Must stay in step with the switch in ProcessCommand: a kind accepted here but missing
		/// from the switch is accepted and then does nothing.
		/// </summary>
		public bool IsSupportCommand(CommandKind kind)
		{
			return
				kind == CommandKind.Save ||
				kind == CommandKind.SaveAs ||

				kind == CommandKind.AddFolder ||
				kind == CommandKind.AddFolderLink ||
				kind == CommandKind.AddExistingItem ||
				kind == CommandKind.AddMember ||
				kind == CommandKind.AddModule ||
				kind == CommandKind.AddNote ||

				kind == CommandKind.Find ||
				kind == CommandKind.FindMember ||
				kind == CommandKind.FindMentions ||

				kind == CommandKind.Statistics ||

				kind == CommandKind.Delete ||
				kind == CommandKind.Exclude ||

				kind == CommandKind.Run;
		}

		/// <summary>
		/// AddExistingItem and AddMember both open the member file dialog, and Find and FindMember
		/// both run the member search. findMember presets a callsign only when the command is a
		/// CommandFindMember. SaveAs uses the parameterless save. The remaining cases act on the
		/// current tree selection.
		/// </summary>
		public void ProcessCommand(Command command)
		{
			switch (command.Kind)
			{
				case CommandKind.Save: saveTournament(); break;
				case CommandKind.SaveAs: saveToFile(); break;

				case CommandKind.AddFolder: addFolder(); break;
				case CommandKind.AddFolderLink: addFolderLink(); break;
				case CommandKind.AddExistingItem: addMember(); break;
				case CommandKind.AddMember: addMember(); break;
				case CommandKind.AddModule: addModule(); break;
				case CommandKind.AddNote: addNote(); break;

				case CommandKind.Find: findMember(command); break;
				case CommandKind.FindMember: findMember(command); break;
				case CommandKind.FindMentions: findMentions(); break;

				case CommandKind.Statistics: getStatistics(); break;

				case CommandKind.Delete: deleteSelectedNode(); break;
				case CommandKind.Exclude: excludeSelectedNode(); break;

				case CommandKind.Run: runSelectedNode(); break;
			}
		}

		/// <summary>
		/// Sends the activate message for the selected node. Nothing is sent when nothing is
		/// selected or the selection is not a CustomNode.
		/// </summary>
		private void selectedNodeChanged()
		{
			CustomNode node = getSelectedNode();

			if (node != null)
				Messages.Dispatcher.SendActivateMessage(node);
		}

		/// <summary>
		/// Returns null both when nothing is selected and when the selected node is a plain
		/// TreeNode rather than a CustomNode.
		/// </summary>
		private CustomNode getSelectedNode()
		{
			return treeView.SelectedNode as CustomNode;
		}

		/// <summary>
		/// A selected member or SWL member is replaced by its parent, so commands act on the folder
		/// that holds it. Any other node, or null, is returned unchanged, and a parent that is not
		/// a CustomNode comes back as null.
		/// </summary>
		private CustomNode getSelectedMemberContainerNode()
		{
			CustomNode node = getSelectedNode();

			if ((node is MemberNode) || (node is SWLMemberNode))
				node = node.Parent as CustomNode;

			return node;
		}

		/// <summary>
		/// Rebuilds the whole tree from the model between BeginUpdate and EndUpdate. EndUpdate sits
		/// in finally, so an unknown item type that throws does not leave the tree frozen. The
		/// tournament node gets, in order, members, SWL members, modules, notes and properties.
		/// </summary>
		private void createView(CreateTreeOptions options)
		{
			treeView.BeginUpdate();

			try
			{
				treeView.Nodes.Clear();

				TournamentNode tournamentNode = NodeFactory.CreateTournamentNode(tournament);

				treeView.Nodes.Add(tournamentNode);

				MembersNode membersNode = NodeFactory.CreateMembersNode(tournament.Members);
				tournamentNode.Nodes.Add(membersNode);
				createMembersView(membersNode, tournament.Members, NodeFactory);

				SWLMembersNode swlMembersNode = NodeFactory.CreateSWLMembersNode(tournament.SWLMembers);
				tournamentNode.Nodes.Add(swlMembersNode);
				createMembersView(swlMembersNode, tournament.SWLMembers, NodeFactory);

				ModulesNode modulesNode = NodeFactory.CreateModulesNode(tournament.Modules);
				tournamentNode.Nodes.Add(modulesNode);

				// Each module node is filled with its file nodes and then its parameters node
				// before it is attached to the modules node.
				for (int i = 0; i < tournament.Modules.Count; i++)
				{
					ModuleNode module = NodeFactory.CreateModuleNode(tournament.Modules[i]);
					createModuleFilesView(module, tournament.Modules[i].Files, NodeFactory);

					ModuleParamsNode moduleParams = NodeFactory.CreateModuleParamsNode(tournament.Modules[i].Parameters);
					module.Nodes.Add(moduleParams);

					modulesNode.Nodes.Add(module);
				}

				NotesNode notesNode = NodeFactory.CreateNotesNode(tournament.Notes);
				tournamentNode.Nodes.Add(notesNode);
				for (int i = 0; i < tournament.Notes.Count; i++)
					notesNode.Nodes.Add(NodeFactory.CreateNoteNode(tournament.Notes[i]));

				PropertiesNode propsNode = NodeFactory.CreatePropertiesNode(tournament.Properties);
				tournamentNode.Nodes.Add(propsNode);
				createSetupView(propsNode, tournament.Properties.Childs, NodeFactory);

				// Only the tournament node is expanded in every case. ExpandMembers opens one
				// level of members, ExpandAllMembers opens every nested group, and any other
				// option leaves the members collapsed.
				tournamentNode.Expand();

				if (options == CreateTreeOptions.ExpandMembers)
					membersNode.Expand();
				else if (options == CreateTreeOptions.ExpandAllMembers)
					membersNode.ExpandAll();
			}
			finally
			{
				treeView.EndUpdate();
			}
		}

		/// <summary>
		/// Walks a member collection depth first. Groups and SWL groups are attached and then
		/// filled recursively, while links, members and SWL members are leaves. The type tests run
		/// in order, so the first matching branch wins. Any other item type throws
		/// ArgumentOutOfRangeException with the type name, which aborts the rebuild.
		/// </summary>
		private void createMembersView(TreeNodeEx parent, CustomMembers members, ObserverNodeFactory nodeFactory)
		{
			for (int i = 0; i < members.Count; i++)
			{
				TreeNodeEx node;

				if (members[i] is Group)
				{
					node = nodeFactory.CreateGroupNode((Group)members[i]);

					// The group node is attached before its children are built, so the recursion
					// fills a node that is already part of the tree.
					parent.Nodes.Add(node);

					createMembersView((TreeNodeEx)node, ((Group)members[i]).Members, nodeFactory);
				}
				else if (members[i] is GroupLink)
				{
					node = nodeFactory.CreateGroupLinkNode((GroupLink)members[i]);

					parent.Nodes.Add(node);
				}
				else if (members[i] is Member)
				{
					node = nodeFactory.CreateMemberNode((Member)members[i]);

					parent.Nodes.Add(node);
				}
				else if (members[i] is SWLGroup)
				{
					node = nodeFactory.CreateSWLGroupNode((SWLGroup)members[i]);

					parent.Nodes.Add(node);

					createMembersView((TreeNodeEx)node, ((SWLGroup)members[i]).Members, nodeFactory);
				}
				else if (members[i] is SWLMember)
				{
					node = nodeFactory.CreateSWLMemberNode((SWLMember)members[i]);

					parent.Nodes.Add(node);
				}
				else
				{
					throw new ArgumentOutOfRangeException(members[i].GetType().ToString());
				}
			}
		}

		/// <summary>
		/// Module files are leaves: assemblies and code files each get their own node type. Any
		/// other file type throws with its type name.
		/// </summary>
		private void createModuleFilesView(TreeNodeEx parent, ModuleFiles moduleFiles, ObserverNodeFactory nodeFactory)
		{
			for (int i = 0; i < moduleFiles.Count; i++)
			{
				TreeNodeEx node;

				if (moduleFiles[i] is ModuleFileAssembly)
				{
					node = nodeFactory.CreateModuleFileAssemblyNode((ModuleFileAssembly)moduleFiles[i]);

					parent.Nodes.Add(node);
				}
				else if (moduleFiles[i] is ModuleFileCode)
				{
					node = nodeFactory.CreateModuleFileCodeNode((ModuleFileCode)moduleFiles[i]);

					parent.Nodes.Add(node);
				}
				else
				{
					throw new ArgumentOutOfRangeException(moduleFiles[i].GetType().ToString());
				}
			}
		}

		/// <summary>
		/// SetupGroup is tested before SetupElement, so a group is recursed into through Childs
		/// even if it would also pass the element test. Other element types throw.
		/// </summary>
		private void createSetupView(TreeNodeEx parent, SetupElements elements, ObserverNodeFactory nodeFactory)
		{
			for (int i = 0; i < elements.Count; i++)
			{
				TreeNodeEx node;

				if (elements[i] is SetupGroup)
				{
					node = nodeFactory.CreateSetupGroupNode((SetupGroup)elements[i]);

					parent.Nodes.Add(node);

					createSetupView((TreeNodeEx)node, ((SetupGroup)elements[i]).Childs, nodeFactory);
				}
				else if (elements[i] is SetupElement)
				{
					node = nodeFactory.CreateSetupItemNode((SetupElement)elements[i]);

					parent.Nodes.Add(node);
				}
				else
				{
					throw new ArgumentOutOfRangeException(elements[i].GetType().ToString());
				}
			}
		}

		/// <summary>
		/// Maps the four member-container node kinds to the collection that new items go into. The
		/// two root nodes hold their collection directly, while group nodes reach it through
		/// Target.Members. Any other node, or null, gives null, which the callers treat as nothing
		/// to do.
		/// </summary>
		private CustomMembers getNodeMembers(CustomNode node)
		{
			if (node is MembersNode)
				return ((MembersNode)node).Target;
			else if (node is GroupNode)
				return ((GroupNode)node).Target.Members;
			else if (node is SWLMembersNode)
				return ((SWLMembersNode)node).Target;
			else if (node is SWLGroupNode)
				return ((SWLGroupNode)node).Target.Members;
			else
				return null;
		}

		#region Automate
		/// <summary>
		/// Member roots and groups get a Group, and SWL roots and SWL groups get an SWLGroup. With
		/// any other selection, including a member inside a group, nothing happens.
		/// </summary>
		private void addFolder()
		{
			CustomNode node = getSelectedNode();

			if (node is MembersNode || node is GroupNode)
				addMembersFolder(node);
			else if (node is SWLMembersNode || node is SWLGroupNode)
				addSWLMembersFolder(node);
		}

		/// <summary>
		/// The group is created before the dialog but enters the model only if the dialog succeeds
		/// with a non-empty Folder that no sibling already uses. Then the folder is created on
		/// disk, the node is added, and the tournament is saved. The parent is sorted after the
		/// save and the new node is selected last.
		/// </summary>
		private void addMembersFolder(CustomNode parent)
		{
			Group item = tournament.ItemFactory.CreateGroup();
			GroupPropertiesForm form = new GroupPropertiesForm();
			form.ObjectInstance = item;

			if (form.Execute())
				if (!string.IsNullOrEmpty(item.Folder))
				{
					CustomMembers members = getNodeMembers(parent);

					if (members != null)
						if (!members.ContainRelativeFolder(item.Folder))
						{
							members.Add(item);
							TournamentStorage.EnsureFolder(item);

							GroupNode node = NodeFactory.CreateGroupNode(item);
							parent.Nodes.Add(node);

							parent.Expand();

							forcedSaveTournament();
							parent.Sort();
							treeView.SelectedNode = node;
						}
						else
						{
							// Raised before any change, so the model, disk and tree stay as they
							// were when the folder name is taken.
							throw new GuidedException(Properties.Resources.TournamentObserver_GroupFolderAlreadyExists);
						}
				}
		}

		/// <summary>
		/// Only a group node can hold a link. The selector lists the tournament's Members and marks
		/// the selected group as DisabledGroup. The link stores only the target's Uid, and
		/// following it later means searching the tree for that Uid. No folder is created on disk
		/// for a link.
		/// </summary>
		private void addFolderLink()
		{
			CustomNode node = getSelectedNode();

			if (node is GroupNode)
			{
				GroupSelectorForm form = new GroupSelectorForm();
				form.Groups = Tournament.Members;
				form.DisabledGroup = ((GroupNode)node).Target;

				if (form.Execute() && form.SelectedGroup != null)
				{
					CustomMembers members = getNodeMembers(node);

					if (members != null)
					{
						GroupLink item = tournament.ItemFactory.CreateGroupLink();
						item.LinkUid = form.SelectedGroup.Uid;
						members.Add(item);

						GroupLinkNode newnode = NodeFactory.CreateGroupLinkNode(item);

						node.Nodes.Add(newnode);
						node.Expand();

						forcedSaveTournament();
						node.Sort();
						treeView.SelectedNode = newnode;
					}
				}
			}
		}

		/// <summary>
		/// Same steps and rules as addMembersFolder, with an SWLGroup and an SWLGroupNode, edited
		/// through the same GroupPropertiesForm.
		/// </summary>
		private void addSWLMembersFolder(CustomNode parent)
		{
			SWLGroup item = tournament.ItemFactory.CreateSWLGroup();
			GroupPropertiesForm form = new GroupPropertiesForm();
			form.ObjectInstance = item;

			if (form.Execute())
				if (!string.IsNullOrEmpty(item.Folder))
				{
					CustomMembers members = getNodeMembers(parent);

					if (members != null)
						if (!members.ContainRelativeFolder(item.Folder))
						{
							members.Add(item);
							TournamentStorage.EnsureFolder(item);

							SWLGroupNode node = NodeFactory.CreateSWLGroupNode(item);
							parent.Nodes.Add(node);

							parent.Expand();

							forcedSaveTournament();
							parent.Sort();
							treeView.SelectedNode = node;
						}
						else
						{
							throw new GuidedException(Properties.Resources.TournamentObserver_GroupFolderAlreadyExists);
						}
				}
		}

		/// <summary>
		/// True only for exactly one file. The add methods select the new node only in that case.
		/// </summary>
		private bool isSingleFile(string[] files)
		{
			return (files.Length == 1);
		}

		/// <summary>
		/// Uses the container node, so with a member selected the files go into that member's
		/// folder. Several files may be chosen. Repainting is held off while they are added, and
		/// EndUpdate runs in finally even if a copy throws.
		/// </summary>
		private void addMember()
		{
			CustomNode node = getSelectedMemberContainerNode();

			if (node is MembersNode || node is GroupNode || node is SWLMembersNode || node is SWLGroupNode)
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = Properties.Resources.TournamentObserver_OpenCBRDlg_Filter;
				openFileDialog.Title = Properties.Resources.TournamentObserver_OpenCBRDlg_Title;
				openFileDialog.Multiselect = true;

				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					treeView.BeginUpdate();

					try
					{
						addMemberFiles(node, openFileDialog.FileNames);
					}
					finally
					{
						treeView.EndUpdate();
					}
				}
			}
		}

		/// <summary>
		/// For each file: a name new to the collection is copied and gets a new member. A name
		/// already present is either copied over without adding a member, if the user confirms, or
		/// skipped. Example: 'a.log' already present and confirmed gives updateItem false and
		/// copyItem true, so the file is overwritten and a CommandFileInvalidate is broadcast.
		/// </summary>
		private void addMemberFiles(CustomNode node, string[] fileNames)
		{
			// Reset on every call so copyTo sees only the result of this call.
			memberFileCopied = false;
			// A node that is not a member container gives null here, and the method returns with
			// memberFileCopied still false.
			CustomMembers members = getNodeMembers(node);

			if (members != null)
			{
				using (new WaitCursor())
				{
					bool modified = false;
					CustomNode newnode = null;

					foreach (var it in fileNames)
					{
						string fileName = TournamentStorage.GetFileName(it);
						// The upper-cased name without extension is shown in the overwrite prompt.
						// The same value is computed again below as the callsign fallback.
						string fileNameNwE = TournamentStorage.GetFileNameWithoutExtension(it).ToUpper();
						string invalidateKey = null;

						bool updateItem = true;
						bool copyItem = true;

						if (members.ContainRelativeFile(fileName))
						{
							if (Forms.Dialog.Confirm(string.Format(Properties.Resources.TournamentObserver_ConfirmOverwriteFile, fileNameNwE), it))
							{
								updateItem = false;
								copyItem = true;
							}
							else
							{
								updateItem = false;
								copyItem = false;
							}
						}

						if (copyItem)
						{
							// The key returned by the copy is kept for the overwrite case at the
							// end of the loop.
							invalidateKey = TournamentStorage.CopyItemFile(it, node.Target as ITournamentItem);
							// Set on any copy, even when no member is added for this file.
							memberFileCopied = true;
						}

						if (updateItem)
						{
							CustomMember item = null;

							// The collection is chosen by node kind: the root nodes add directly,
							// and group nodes add to Target.Members.
							if (node is MembersNode)
								item = ((MembersNode)node).Target.AddMember();
							else if (node is GroupNode)
								item = ((GroupNode)node).Target.Members.AddMember();
							else if (node is SWLMembersNode)
								item = ((SWLMembersNode)node).Target.AddMember();
							else if (node is SWLGroupNode)
								item = ((SWLGroupNode)node).Target.Members.AddMember();

							if (item != null)
							{
								// Callsign and e-mail come from the file's Cabrillo header when
								// one can be read. Without a header, both keep the values
								// AddMember gave them.
								CabrilloFileHeader header = CabrilloHelper.TryGetHeaderFromFile(it);

								if (header != null)
								{
									item.Callsign = header.GetTag(Core.Action.CabrilloTag.CALLSIGN);
									item.EMail = header.GetTag(Core.Action.CabrilloTag.EMAIL);
								}

								// Fallback when no callsign was found: 'team7.log' becomes
								// 'TEAM7'.
								if (string.IsNullOrEmpty(item.Callsign))
									item.Callsign = TournamentStorage.GetFileNameWithoutExtension(it).ToUpper();
								
								// Name is set to the callsign, and File keeps only the bare file
								// name, matching the copy that CopyItemFile placed in storage.
								item.Name = item.Callsign;
								item.File = fileName;

								// Only Member and SWLMember items get nodes. newnode holds the
								// last node created, for the single-file selection after the loop.
								if (item is Member)
									newnode = NodeFactory.CreateMemberNode((Member)item);
								else if (item is SWLMember)
									newnode = NodeFactory.CreateSWLMemberNode((SWLMember)item);

								if (newnode != null)
									node.Nodes.Add(newnode);

								modified = true;
							}

						}

						// Overwrite case only: the model is unchanged, so listeners are told about
						// the replaced file through a broadcast CommandFileInvalidate carrying the
						// copy's key.
						if (copyItem && !updateItem && !string.IsNullOrEmpty(invalidateKey))
							processBroadcastCommand(new CommandFileInvalidate(invalidateKey));
					}

					// Sorting, expanding and saving happen once after the loop, not per file. A
					// batch in which every file was overwritten or skipped leaves the tree as it
					// was and does not save.
					if (modified)
					{
						node.Sort();
						node.Expand();

						if (isSingleFile(fileNames))
							treeView.SelectedNode = newnode;

						forcedSaveTournament();
					}
				}
			}
		}
		#endregion

		#region Drag&Drop
		/// <summary>
		/// Accepts a drag that carries file paths, with whatever effect the source allows. Other
		/// data gets DragDropEffects.None, so a drop is not offered for it.
		/// </summary>
		private void treeView_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = (e.Data.GetDataPresent(DataFormats.FileDrop) ? e.AllowedEffect : DragDropEffects.None);
		}

		/// <summary>
		/// Files dropped on a member container become members, and files dropped on the notes node
		/// become notes. Any other target ignores the drop. This path calls the add methods without
		/// BeginUpdate.
		/// </summary>
		private void treeView_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				CustomNode node = getTargetNode(e);
				string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);

				if (node is MembersNode || node is GroupNode || node is SWLMembersNode || node is SWLGroupNode)
					addMemberFiles(node, fileNames);
				else if (node is NotesNode)
					addNoteFiles(node, fileNames);
			}
		}

		/// <summary>
		/// Drag coordinates are in screen space and must be converted to client coordinates before
		/// hit testing. A drop on a member is redirected to its parent folder, and a drop on empty
		/// space gives null.
		/// </summary>
		private CustomNode getTargetNode(DragEventArgs e)
		{
			TreeNode node = treeView.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y)));

			if (node is MemberNode)
				node = node.Parent;

			return node as CustomNode;
		}
		#endregion Drag&Drop

		#region Add Module
		/// <summary>
		/// Only the modules node accepts a new module. The module is added to the model, marked
		/// active and given a fresh folder on disk before the dialog's optional file is handled. A
		/// module without a file still gets its parameters node.
		/// </summary>
		private void addModule()
		{
			CustomNode node = getSelectedNode();

			if (node is ModulesNode)
			{
				ModuleDescriptor descriptor = new ModuleDescriptor();
				NewModuleForm form = new NewModuleForm();
				form.ObjectInstance = descriptor;

				if (form.Execute())
				{
					Module module = tournament.Modules.AddModule();
					module.Role = descriptor.Role;
					module.Kind = descriptor.Kind;
					// The folder name is generated, not taken from the dialog.
					module.Folder = Core.Project.Module.GetNewFolderName();
					module.Active = true;
					TournamentStorage.EnsureFolder(module);

					ModuleNode moduleNode = NodeFactory.CreateModuleNode(module);

					if (!string.IsNullOrEmpty(descriptor.FileName))
					{
						ModuleFile moduleFile = createModuleFile(descriptor);

						if (moduleFile != null)
						{
							// The source file is copied for Assembly, SourceCodeCSharp and
							// SourceCodeVB. CommonAssembly gets a ModuleFileAssembly entry, but
							// its file is not copied.
							if (isCopySourceFile(descriptor))
								TournamentStorage.CopyItemFile(descriptor.FileName, moduleNode.Target as ITournamentItem);

							// The file entry joins the module whether or not its file was copied.
							module.Files.Add(moduleFile);

							CustomNode node1 = createModuleFileNode(moduleFile);
							if (node1 != null)
							{
								moduleNode.Nodes.Add(node1);
								moduleNode.Expand();
							}
						}
					}

					// Added after the file node, matching createView's order of files first, then
					// parameters.
					CustomNode node2 = createModuleParamsNode(module);
					if (node2 != null)
						moduleNode.Nodes.Add(node2);

					node.Nodes.Add(moduleNode);

					node.Expand();

					forcedSaveTournament();
					node.Sort();
					treeView.SelectedNode = moduleNode;
				}
			}
		}
		#endregion Add Module

		#region Add Note
		/// <summary>
		/// Works from the notes node or from any note in it; addNoteFiles resolves a note to its
		/// parent.
		/// </summary>
		private void addNote()
		{
			CustomNode node = getSelectedNode();

			if (node is NotesNode || node is NoteNode)
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = Properties.Resources.TournamentObserver_OpenNoteDlg_Filter;
				openFileDialog.Title = Properties.Resources.TournamentObserver_OpenNoteDlg_Title;
				openFileDialog.Multiselect = true;

				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					treeView.BeginUpdate();

					try
					{
						addNoteFiles(node, openFileDialog.FileNames);
					}
					finally
					{
						treeView.EndUpdate();
					}
				}
			}
		}

		/// <summary>
		/// Applies the same overwrite rules as addMemberFiles, but duplicates are checked across
		/// all of the tournament's notes, and a note's Name and File are both the bare file name.
		/// If a note's parent is not a NotesNode, parent stays null and nothing is added.
		/// </summary>
		private void addNoteFiles(CustomNode node, string[] fileNames)
		{
			NotesNode parent = null;

			if (node is NotesNode)
				parent = (NotesNode)node;
			else if (node is NoteNode)
				parent = node.Parent as NotesNode;

			if (parent != null)
			{
				bool modified = false;
				CustomNode newnode = null;

				foreach (var it in fileNames)
				{
					string fileName = TournamentStorage.GetFileName(it);
					string invalidateKey = null;

					bool updateItem = true;
					bool copyItem = true;

					// The prompt below shows the full file name with its extension, unlike the
					// member prompt.
					if (tournament.Notes.ContainRelativeFile(fileName))
					{
						if (Forms.Dialog.Confirm(string.Format(Properties.Resources.TournamentObserver_ConfirmOverwriteNoteFile, fileName), it))
						{
							updateItem = false;
							copyItem = true;
						}
						else
						{
							updateItem = false;
							copyItem = false;
						}
					}

					if (copyItem)
						invalidateKey = TournamentStorage.CopyItemFile(it, parent.Target as ITournamentItem);

					if (updateItem)
					{
						Note item = tournament.Notes.AddNote();

						if (item != null)
						{
							item.Name = fileName;
							item.File = fileName;
							
							newnode = NodeFactory.CreateNoteNode(item);

							parent.Nodes.Add(newnode);

							modified = true;
						}

					}

					if (copyItem && !updateItem && !string.IsNullOrEmpty(invalidateKey))
						processBroadcastCommand(new CommandFileInvalidate(invalidateKey));
				}

				if (modified)
				{
					parent.Sort();
					parent.Expand();

					if (isSingleFile(fileNames))
						treeView.SelectedNode = newnode;

					forcedSaveTournament();
				}
			}
		}
		#endregion Add Note

		#region Find Member
		/// <summary>
		/// Creates the form on first use and returns the same instance until
		/// clearObserverEnvironment sets the field to null.
		/// </summary>
		private FindMemberForm getFindMemberForm()
		{
			if (findMemberForm == null)
				return (findMemberForm = new FindMemberForm());
			else
				return findMemberForm;
		}

		/// <summary>
		/// The form receives the selected node and the tournament on every call, so a reused form
		/// searches the current state. A chosen item is found in the tree by its ItemUid. If no
		/// node carries that Uid, a warning names its callsign and folder instead.
		/// </summary>
		private void findMember(Command command)
		{
			if (!IsEmpty)
			{
				FindMemberForm form = getFindMemberForm();
				
				form.TournamentNode = getSelectedNode();
				form.Tournament = Tournament;

				if (command is CommandFindMember)
					form.SetCallsign(((CommandFindMember)command).Callsign);

				if (form.Execute() && (form.SelectedItem != null))
				{
					TreeNode node = getTournamentItemNode(form.SelectedItem.ItemUid);

					if (node != null)
					{
						node.EnsureVisible();
						treeView.SelectedNode = node;
						treeView.Focus();
					}
					else
					{
						Forms.Dialog.WarningDlg(string.Format(Properties.Resources.TournamentObserver_MemberNotFound, form.SelectedItem.Callsign, form.SelectedItem.Folder));
					}
				}
			}
		}
		#endregion Find Member

		#region Find Mention
		private FindMentionsForm getFindMentionsForm()
		{
			if (findMentionsForm == null)
				return (findMentionsForm = new FindMentionsForm());
			else
				return findMentionsForm;
		}

		/// <summary>
		/// Same flow as findMember without a callsign preset. When the item is not in the tree, it
		/// shows the same member-not-found warning.
		/// </summary>
		private void findMentions()
		{
			if (!IsEmpty)
			{
				FindMentionsForm form = getFindMentionsForm();

				findMentionsForm.TournamentNode = getSelectedNode();
				findMentionsForm.Tournament = Tournament;

				if (form.Execute() && (form.SelectedItem != null))
				{
					TreeNode node = getTournamentItemNode(form.SelectedItem.ItemUid);

					if (node != null)
					{
						node.EnsureVisible();
						treeView.SelectedNode = node;
						treeView.Focus();
					}
					else
					{
						Forms.Dialog.WarningDlg(string.Format(Properties.Resources.TournamentObserver_MemberNotFound, form.SelectedItem.Callsign, form.SelectedItem.Folder));
					}
				}
			}
		}
		#endregion Find Mention

		/// <summary>
		/// Scans every node that Helper.GetNodes returns and gives back the first CustomNode whose
		/// target is an ITournamentItem with the given Uid. The cost grows with tree size. An empty
		/// tree or no match gives null.
		/// </summary>
		private TreeNode getTournamentItemNode(Guid itemUid)
		{
			if (treeView.Nodes.Count > 0)
			{
				TreeNode[] nodes = Forms.TreeUtils.Helper.GetNodes(treeView);

				foreach (var it in nodes)
					if (it is CustomNode)
						if (((CustomNode)it).Target is ITournamentItem)
							if ((((CustomNode)it).Target as ITournamentItem).Uid.Equals(itemUid))
								return it;
			}

			return null;
		}


		/// <summary>
		/// Any kind besides these three, CommonAssembly included, returns false.
		/// </summary>
		private bool isCopySourceFile(ModuleDescriptor descriptor)
		{
			return
				(descriptor.Kind == ModuleKindEnum.Assembly) ||
				(descriptor.Kind == ModuleKindEnum.SourceCodeCSharp) ||
				(descriptor.Kind == ModuleKindEnum.SourceCodeVB);
		}

		/// <summary>
		/// File keeps only the file name from the dialog's path, and Name copies it:
		/// 'C:\src\Rules.dll' gives 'Rules.dll' for both.
		/// </summary>
		private ModuleFile createModuleFile(ModuleDescriptor descriptor)
		{
			ModuleFile moduleFile = null;

			// Assembly and CommonAssembly map to an assembly entry, SourceCodeCSharp and
			// SourceCodeVB to a code entry. Any other kind gets no file entry and returns null.
			if ((descriptor.Kind == ModuleKindEnum.Assembly) ||
			(descriptor.Kind == ModuleKindEnum.CommonAssembly))
				moduleFile = new ModuleFileAssembly();
			else if ((descriptor.Kind == ModuleKindEnum.SourceCodeCSharp) ||
			(descriptor.Kind == ModuleKindEnum.SourceCodeVB))
				moduleFile = new ModuleFileCode();

			if (moduleFile != null)
			{
				moduleFile.File = TournamentStorage.GetFileName(descriptor.FileName);
				moduleFile.Name = moduleFile.File;
			}

			return moduleFile;
		}

		/// <summary>
		/// Returns null for any other ModuleFile subtype, and addModule then adds no file node.
		/// </summary>
		private CustomNode createModuleFileNode(ModuleFile file)
		{
			if (file is ModuleFileAssembly)
				return NodeFactory.CreateModuleFileAssemblyNode((ModuleFileAssembly)file);
			else if (file is ModuleFileCode)
				return NodeFactory.CreateModuleFileCodeNode((ModuleFileCode)file);
			else
				return null;
		}

		private CustomNode createModuleParamsNode(Module module)
		{
			return NodeFactory.CreateModuleParamsNode(module.Parameters);
		}

		#region Delete
		/// <summary>
		/// The two member root nodes are never deleted themselves; deleting one opens the
		/// clear-members flow instead. System nodes are left alone, and any other node is removed
		/// after a confirmation that names it.
		/// </summary>
		private void deleteSelectedNode()
		{
			CustomNode node = getSelectedNode();

			if (node == null)
				return;

			if (node is MembersNode)
			{
				clearSelectedNode();
			}
			else if (node is SWLMembersNode)
			{
				clearSelectedNode();
			}
			else
			{
				if (!node.IsSystem)
					if (Forms.Dialog.Confirm(string.Format(Properties.Resources.TournamentObserver_Confirm_DeleteItem, node.Text)))
						removeCustomNode(node);
			}
		}

		/// <summary>
		/// The model and storage change first, then the tree node goes, then the tournament is
		/// saved. TreeNode.Remove also takes the node's children out of the tree.
		/// </summary>
		private void removeCustomNode(CustomNode node)
		{
			if (node != null)
			{
				removeNode(node);
				node.Remove();

				forcedSaveTournament();
			}
		}

		/// <summary>
		/// Only nodes whose target is an ITournamentItem change anything: storage deletes the item,
		/// the item leaves the tournament, and CommandRemoveTournamentItem is broadcast. For other
		/// nodes the caller still removes the tree node.
		/// </summary>
		private void removeNode(CustomNode node)
		{
			ITournamentItem item = (node.Target as ITournamentItem);

			if (item != null)
			{
				TournamentStorage.DeleteItem(item);
				tournament.Remove(node.Target);

				processBroadcastCommand(new CommandRemoveTournamentItem(item));
			}
		}
		#endregion Delete

		#region Exclude
		/// <summary>
		/// Unlike delete, exclusion removes the item from the tournament and the tree but does not
		/// call TournamentStorage.DeleteItem and broadcasts nothing.
		/// </summary>
		private void excludeSelectedNode()
		{
			CustomNode node = getSelectedNode();

			if ((node != null) && !node.IsSystem)
			{
				if (Forms.Dialog.Confirm(string.Format(Properties.Resources.TournamentObserver_Confirm_ExcludeItem, node.Text)))
				{
					tournament.Remove(node.Target);
					node.Remove();
					
					forcedSaveTournament();
				}
			}
		}
		#endregion Exclude

		/// <summary>
		/// Works on the four container kinds. MembersOnly collects every member and SWL member at
		/// any depth and keeps the groups. WholeNode collects only direct children, so subfolders
		/// leave the tree together with their contents. Nothing happens when nothing is found or
		/// the confirmation, which shows the count, is declined.
		/// </summary>
		private void clearSelectedNode()
		{
			CustomNode node = getSelectedNode();

			if ((node is MembersNode) || (node is GroupNode) ||
				(node is SWLMembersNode) || (node is SWLGroupNode))
			{
				ClearMembersForm form = new ClearMembersForm();

				if (form.Execute())
				{
					CustomNode[] nodes = null;

					if ((node is MembersNode) || (node is SWLMembersNode) || (node is GroupNode) || (node is SWLGroupNode))
					{
						switch (form.Mode)
						{
							case DeleteNodeModeEnum.MembersOnly: 
								// Matching uses exact types through isTypesContain, so a subclass
								// of MemberNode would not be collected.
								nodes = getChildNodes(node, new Type[] { typeof(MemberNode), typeof(SWLMemberNode) }, true);
								break;
							
							case DeleteNodeModeEnum.WholeNode:
								nodes = getChildNodes(node, null, false);
								break;
						}
					}

					if (nodes != null && nodes.Length > 0)
						if (Forms.Dialog.Confirm(string.Format(Properties.Resources.TournamentObserver_Confirm_DeleteChildItems, nodes.Length)))
						{
							// Each node is removed from model, storage and tree in turn, with one
							// save after the loop.
							for (int i = 0; i < nodes.Length; i++)
							{
								removeNode(nodes[i]);
								nodes[i].Remove();
							}

							forcedSaveTournament();
						}
				}
			}
		}
		#region utils
		/// <summary>
		/// Collects descendants, or only direct children when recursive is false. The node itself
		/// is never included, and a null type list accepts every CustomNode.
		/// </summary>
		private CustomNode[] getChildNodes(CustomNode node, Type[] nodeTypes, bool recursive)
		{
			List<CustomNode> nodes = new List<CustomNode>();
			visitChildNodes(node, nodes, nodeTypes, recursive);

			return nodes.ToArray();
		}

		/// <summary>
		/// Pre-order traversal: a child is added before its own children, so the result follows
		/// tree order.
		/// </summary>
		private void visitChildNodes(CustomNode node, List<CustomNode> nodes, Type[] nodeTypes, bool recursive)
		{
			for (int i = 0; i < node.Nodes.Count; i++)
			{
				if (node.Nodes[i] is CustomNode)
				{
					if (nodeTypes == null || isTypesContain(nodeTypes, node.Nodes[i].GetType()))
						nodes.Add((CustomNode)node.Nodes[i]);
				}

				if (recursive)
					visitChildNodes((CustomNode)node.Nodes[i], nodes, nodeTypes, recursive);
			}
		}

		/// <summary>
		/// Exact type equality, not assignability.
		/// </summary>
		private bool isTypesContain(Type[] nodeTypes, Type type)
		{
			return Array.IndexOf(nodeTypes, type) >= 0;
		}
		#endregion utils

		#region processCommand
		/// <summary>
		/// Menu handlers below send their commands through Dispatcher instead of calling the
		/// private methods directly.
		/// </summary>
		private void processCommand(Command command)
		{
			Dispatcher.Process(command);
		}

		/// <summary>
		/// Used for results that other parts must see: opened items, reports, removals, file
		/// invalidations and the close.
		/// </summary>
		private void processBroadcastCommand(Command command)
		{
			Dispatcher.ProcessBroadcast(command);
		}
        #endregion processCommand

        #region barButtonHandler

        #region barButtonRun
        private void barButtonRun_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Run));
        }
        #endregion barButtonRun

        #region barButtonProperties
        /// <summary>
        /// Properties is broadcast instead of processed here; ProcessCommand has no Properties
        /// case.
        /// </summary>
        private void barButtonProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processBroadcastCommand(Command.GetCommand(CommandKind.Properties));
        }
        #endregion barButtonProperties

        #region addFolder
        private void barButtonAddNewFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.AddFolder));
        }
        #endregion addFolder

        #region addFolderLink
        private void barButtonAddFolderLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.AddFolderLink));
        }
        #endregion addFolderLink

        #region barButtonDelete
        private void barButtonDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Delete));
        }
        #endregion barButtonDelete

        #region barButtonExclude
        private void barButtonExclude_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Exclude));
        }
        #endregion barButtonExclude

        #region barButtonAddExistingMember
        private void barButtonAddExistingMember_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.AddMember));
        }
        #endregion barButtonAddExistingMember

        #region barButtonAddModule
        private void barButtonAddModule_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.AddModule));
        }
        #endregion barButtonAddModule

        #region barButtonAddNote
        private void barButtonAddNote_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.AddNote));
        }
        #endregion barButtonAddNote

        #region barButtonFindMember
        private void barButtonFindMember_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.FindMember));
        }
        #endregion barButtonFindMember

        #region barButtonFindMentions
        private void barButtonFindMentions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.FindMentions));
        }
        #endregion barButtonFindMentions

        #region barButtonOpenWithExplorer
        /// <summary>
        /// Opens the storage path of the selected item; openWithExplorer skips a null or empty
        /// path.
        /// </summary>
        private void barButtonOpenWithExplorer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CustomNode node = getSelectedNode();

            if (node != null)
                openWithExplorer(TournamentStorage.GetPath(node.Target as ITournamentItem));
        }
        #endregion barButtonOpenWithExplorer

        #region barButtonOpenWithAssociateProgram
        private void barButtonOpenWithAssociateProgram_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CustomNode node = getSelectedNode();

            if (node != null)
                openWithAssociateProgram(TournamentStorage.GetPath(node.Target as ITournamentItem));
        }
        #endregion barButtonOpenWithAssociateProgram

        #region Shared
        /// <summary>
        /// On Windows, a folder opens in a new window with the folder pane (/n,/e), and a file
        /// opens its folder with the file selected (/select).
        /// </summary>
        private void openWithExplorer(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                FileInfo pathInfo = new FileInfo(path);

                // Explorer is Windows' own; elsewhere the platform's opener shows the folder (a
                // file's own folder).
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    Forms.Helper.Open((pathInfo.Attributes & FileAttributes.Directory) != 0 ? path : pathInfo.DirectoryName);
                    return;
                }

                if ((pathInfo.Attributes & FileAttributes.Directory) != 0)
                    Process.Start("explorer.exe", string.Format("/n,/e,\"{0}\"", path));
                else
                    Process.Start("explorer.exe", string.Format("/select,\"{0}\"", path));
            }
        }

        private void openWithAssociateProgram(string path)
        {
            // The platform's opener hands the file to the program associated with its extension.
            if (!string.IsNullOrEmpty(path))
                Forms.Helper.Open(path);
        }
        #endregion Shared

        #region keyboard
        /// <summary>
        /// Delete and Return call the handlers directly and do not go through Dispatcher, unlike
        /// the menu items.
        /// </summary>
        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete: deleteSelectedNode(); break;
                case Keys.Return: openSelectedNode(); break;
            }
        }
        #endregion keyboard

        #region double click
        private void treeView_DoubleClick(object sender, System.EventArgs e)
        {
            openSelectedNode();
        }
        #endregion double click

        #region barButtonOpen
        private void barButtonOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openSelectedNode();
        }
        #endregion barButtonOpen

        #region Open handler
        /// <summary>
        /// Nodes whose CanOpen is false are ignored. A group link jumps to its target group in the
        /// tree. Any other item with an ITournamentItem target is broadcast as
        /// CommandOpenTournamentItem.
        /// </summary>
        private void openSelectedNode()
        {
            CustomNode node = getSelectedNode();

            if (node != null && node.CanOpen)
                if (node is GroupLinkNode)
                {
                    followToGroupLink(((GroupLinkNode)node).Target);
                }
                else
                {
                    ITournamentItem item = (node.Target as ITournamentItem);

                    if (item != null)
                        processBroadcastCommand(new CommandOpenTournamentItem(item));
                }
        }
        #endregion Open handler

        #region followLink
        /// <summary>
        /// If the linked group has no node in the tree, nothing happens and the selection stays.
        /// </summary>
        private void followToGroupLink(GroupLink groupLink)
        {
            TreeNode node = getTournamentItemNode(groupLink.LinkUid);

            if (node != null)
            {
                node.EnsureVisible();
                treeView.SelectedNode = node;
                treeView.Focus();
            }
        }
        #endregion

        #region barButtonRun
        /// <summary>
        /// Run on a member or a folder opens the scores report for the containing folder; other
        /// selections do nothing.
        /// </summary>
        private void runSelectedNode()
        {
            CustomNode node = getSelectedMemberContainerNode();

            if ((node is GroupNode) || (node is MembersNode) || (node is SWLGroupNode) || (node is SWLMembersNode))
                openReportHandler(ReportKind.Scores);
        }
        #endregion barButtonRun

        #region barReportMembers
        private void barReportMembers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openReportHandler(ReportKind.Members);
        }
        #endregion barReportMembers

        #region barReportScores
        private void barReportScores_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openReportHandler(ReportKind.Scores);
        }
        #endregion barReportScores

        #region barReportClubChamp
        private void barReportClubChamp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openReportHandler(ReportKind.ClubChamp);
        }
        #endregion barReportClubChamp

        #region barReportMissings
        private void barReportMissings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openReportHandler(ReportKind.MissingFiles);
        }
        #endregion barReportMissings

        #region barReportBugs
        private void barReportBugs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openReportHandler(ReportKind.Bugreport);
        }
        #endregion barReportBugs

        #region Report handlers
        /// <summary>
        /// The report targets the selected member's folder or the selected node itself, and nothing
        /// is sent unless that node's target is an ITournamentItem. customId is null for built-in
        /// kinds and holds the custom report's Identity for ReportKind.Custom.
        /// </summary>
        private void openReportHandler(ReportKind kind, string customId)
        {
            CustomNode node = getSelectedMemberContainerNode();

            if (node != null)
            {
                ITournamentItem item = (node.Target as ITournamentItem);

                if (item != null)
                {
                    CommandOpenReport command = new CommandOpenReport();

                    command.Descriptor.Kind = kind;
                    command.Descriptor.TournamentItem = item;
                    command.Descriptor.CustomId = customId;

                    processBroadcastCommand(command);
                }
            }
        }

        private void openReportHandler(ReportKind kind)
        {
            openReportHandler(kind, null);
        }
        #endregion Report handlers
        #region Action handlers
        /// <summary>
        /// Builds a descriptor from the item's Identity and lets the tournament's action site
        /// create the action. It does nothing without a tournament, an action site or a created
        /// action.
        /// </summary>
        private void openActionHandler(ICustomActionItem actionItem)
        {
            if (Tournament != null)
            {
                IActionSite site = Tournament.GetActionSite();

                if (site != null)
                {
                    CustomActionDescriptor descriptor = new CustomActionDescriptor();

                    descriptor.CustomId = actionItem.Identity;

                    ICustomAction action = site.ActionFactory.CreateCustomAction(descriptor);

                    if (action != null)
                        action.Execute();
                }
            }
        }
        #endregion Action handlers

        #region expand
        /// <summary>
        /// Expands only the selected node's subtree.
        /// </summary>
        private void barButtonExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CustomNode node = getSelectedNode();

            if (node != null)
                node.ExpandAll();
        }
        #endregion expand

        #region collapse
        private void barButtonCollapse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CustomNode node = getSelectedNode();

            if (node != null)
                node.Collapse();
        }
        #endregion collapse

        #region popupMenu_BeforePopup
        /// <summary>
        /// Menu contents are recomputed on every opening. ActionScenario decides which actions
        /// apply to the selected node, the custom lists are refilled only when their submenus are
        /// enabled, and the statistics caption names the tournament or a folder. With no selected
        /// node the popup is cancelled.
        /// </summary>
        private void popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CustomNode node = getSelectedNode();

            if (node != null)
            {
                actions.SetEnabled(ActionScenario.GetActionState(node));

                if (actions.IsEnabled(Actions.ActionEnum.Reports))
                {
                    // Cleared before filling, so captions from an earlier popup do not accumulate.
                    barListCustomReports.Strings.Clear();

                    ICustomReportItems items = getCustomReports();
                    
                    if (items != null)
                        foreach (ICustomReportItem it in items)
                            barListCustomReports.Strings.Add(it.Caption);
                }

                if (actions.IsEnabled(Actions.ActionEnum.Actions))
                {
                    barListCustomActions.Strings.Clear();

                    ICustomActionItems items = getCustomActions();
                    
                    if (items != null)
                        foreach (ICustomActionItem it in items)
                            barListCustomActions.Strings.Add(it.Caption);
                }

                if (node is TournamentNode)
                    barButtonStatistics.Caption = Properties.Resources.TournamentObserver_StatisticsOfTournament;
                else
                    barButtonStatistics.Caption = Properties.Resources.TournamentObserver_StatisticsOfFolder;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Null when there is no tournament or no action site; the callers treat null as an empty
        /// list.
        /// </summary>
        private ICustomReportItems getCustomReports()
        {
            if (Tournament != null)
            {
                IActionSite site = Tournament.GetActionSite();

                if (site != null)
                {
                    return site.ActionFactory.GetCustomReports();
                }
            }

            return null;
        }

        private ICustomActionItems getCustomActions()
        {
            if (Tournament != null)
            {
                IActionSite site = Tournament.GetActionSite();

                if (site != null)
                {
                    return site.ActionFactory.GetCustomActions();
                }
            }

            return null;
        }
        #endregion popupMenu_BeforePopup

        #region customReport
        /// <summary>
        /// Maps the clicked row back to a report by its caption text, not its index, using a list
        /// fetched again from the action site.
        /// </summary>
        private void barListCustomReports_ListItemClick(object sender, DevExpress.XtraBars.ListItemClickEventArgs e)
        {
            string caption = barListCustomReports.Strings[e.Index];
            if (!string.IsNullOrEmpty(caption))
            {
                ICustomReportItems items = getCustomReports();
                
                if (items != null)
                {
                    ICustomReportItem item = items.GetByCaption(caption);

                    if (item != null)
                        openReportHandler(ReportKind.Custom, item.Identity);
                }
            }
        }
        #endregion customReport
        #region customActions
        /// <summary>
        /// Same caption lookup as for custom reports, ending in openActionHandler.
        /// </summary>
        private void barListCustomActions_ListItemClick(object sender, DevExpress.XtraBars.ListItemClickEventArgs e)
        {
            string caption = barListCustomActions.Strings[e.Index];
            if (!string.IsNullOrEmpty(caption))
            {
                ICustomActionItems items = getCustomActions();

                if (items != null)
                {
                    ICustomActionItem item = items.GetByCaption(caption);

                    if (item != null)
                        openActionHandler(item);
                }
            }
        }
        #endregion customActions

        #region clearFolder
        private void barButtonClearFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            clearSelectedNode();
        }
        #endregion clearFolder

        #region setCategoryFilter
        private void barButtonSetCategoryFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            setCategoryFilter();
        }

        /// <summary>
        /// Offered only for the members root and groups. The filter goes to the selected group and
        /// every group below it at any depth. With the root selected only the groups below change.
        /// The confirmation shows bands and modes separated by a space. After the save, the
        /// selection is re-activated and CategoryFilterChanged is broadcast.
        /// </summary>
        private void setCategoryFilter()
        {
            CustomNode node = getSelectedNode();

            if (node is MembersNode || node is GroupNode)
            {
                SetCategoryFilterForm form = new SetCategoryFilterForm();

                if (form.Execute())
                {
                    CategoryBands bands = form.GetBands();
                    CategoryModes modes = form.GetModes();

                    if (Forms.Dialog.Confirm(string.Format(Properties.Resources.TournamentObserver_SetCategoryFilter, (bands.ToString() + " " + modes.ToString()))))
                    {
                        if (node is GroupNode)
                            setCategoryFilter(node, bands, modes);

                        CustomNode[] nodes = getChildNodes(node, new Type[] { typeof(GroupNode) }, true);
                        foreach (CustomNode node1 in nodes)
                            setCategoryFilter(node1, bands, modes);

                        forcedSaveTournament();
                        selectedNodeChanged();
                        processBroadcastCommand(Command.GetCommand(CommandKind.CategoryFilterChanged));
                    }
                }
            }
        }

        /// <summary>
        /// Assigns each filter's Value to the group's own CategoryBands and CategoryModes objects
        /// instead of replacing those objects.
        /// </summary>
        private void setCategoryFilter(CustomNode node, CategoryBands bands, CategoryModes modes)
        {
            if (node is GroupNode)
            {
                Group group = ((GroupNode)node).Target;

                if (group != null)
                {
                    group.CategoryBands.Value = bands.Value;
                    group.CategoryModes.Value = modes.Value;
                }
            }
        }
        #endregion setCategoryFilter

        #region barButtonStatistics
        private void barButtonStatistics_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            processCommand(Command.GetCommand(CommandKind.Statistics));
        }

        /// <summary>
        /// Statistics cover the selected folder, or the folder of a selected member, together with
        /// the whole tournament passed alongside.
        /// </summary>
        private void getStatistics()
        {
            StatForm.Execute(Tournament, getSelectedMemberContainerNode());
        }
        #endregion barButtonStatistics

        #region barButtonCategorize
        private void barButtonCategorize_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CategorizeForm.Execute(Tournament);
        }
        #endregion barButtonCategorize

        #region barButtonCreateMissingFile
        private void barButtonCreateMissingFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CreateMissingLog.Execute(Tournament);
        }
        #endregion barButtonCreateMissingFile

        #region barButtonBatchJob
        /// <summary>
        /// The completion message appears only when BatchJobForm.Execute returns true.
        /// </summary>
        private void barButtonBatchJob_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (BatchJobForm.Execute(Tournament, getSelectedNode()))
                Forms.Dialog.MessageDlg(Properties.Resources.TournamentObserver_BatchJobComplete, string.Empty);
        }
        #endregion barButtonBatchJob

        #region copy/move
        private void barButtonMoveTo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            copyTo(true);
        }

        private void barButtonCopyTo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            copyTo(false);
        }

        /// <summary>
        /// Only members and SWL members can be copied or moved, each among its own kind of groups,
        /// and the member's current group is disabled in the selector. The copy goes through
        /// addMemberFiles with the item's storage path, so it gets the same overwrite prompt and
        /// header reading as an import.
        /// </summary>
        private void copyTo(bool isMove)
        {
            CustomNode node = getSelectedNode();

            if ((node is MemberNode) || (node is SWLMemberNode))
            {
                GroupSelectorForm form = new GroupSelectorForm();
                if (node is MemberNode)
                    form.Groups = Tournament.Members;
                else
                    form.Groups = Tournament.SWLMembers;

                CustomNode selNode = getSelectedMemberContainerNode();
                if (selNode is GroupNode)
                    form.DisabledGroup = ((GroupNode)selNode).Target;
                else if (selNode is SWLGroupNode)
                    form.DisabledGroup = ((SWLGroupNode)selNode).Target;

                if (form.Execute() && form.SelectedGroup != null)
                {
                    // The target group is found in the tree by Uid; without a node nothing is
                    // copied.
                    CustomNode newNode = getTournamentItemNode(form.SelectedGroup.Uid) as CustomNode;

                    if (newNode != null)
                    {
                        string path = null;
                        if (node.Target is ITournamentItem)
                            path = TournamentStorage.GetPath((ITournamentItem)node.Target);

                        // Example: moving into a group that already holds the same file name, with
                        // the overwrite prompt declined, copies nothing. memberFileCopied stays
                        // false and the original member stays.
                        if (!string.IsNullOrEmpty(path))
                            addMemberFiles(newNode, new string[] { path });

                        // For a move, the original is removed only when the copy step copied its
                        // file, through removeCustomNode. That deletes its files and saves.
                        if (isMove && !string.IsNullOrEmpty(path) && memberFileCopied)
                            removeCustomNode(node);
                    }
                }
            }
        }
        #endregion
        #endregion barButtonHandler
	}
}
