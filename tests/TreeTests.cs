/*
 * Tests that drive the tournament tree through an ObserverControl: each one builds a tournament,
 * selects a tree node, and issues a command or clicks a context-menu item. A timer answers the
 * modal form that the action opens. run then saves the project, and the test reads it back with
 * TournamentStorage.CreateTournamentFromFile and checks what was kept. run holds the shared
 * select–answer–save sequence, which command and menu trigger in their two ways. all and
 * everything flatten the node and control trees that the lookups search, pick fills the open-file
 * dialog, and edit writes properties the way the Properties grid does.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENTALIO.Commands;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;
using ZENTALIO.TournamentTree;

namespace ZENTALIO.Tests
{
    /// <summary>
    /// The Tournament Explorer's commands on a tournament made by the test, then the saved project
    /// read back.
    /// </summary>
    public class TreeTests
    {
        /// <summary>
        /// Date field of the QSO lines that the tests pass to AddInCheck.Log.
        /// </summary>
        const string D = "2026-05-09";

        /// <summary>
        /// Runs the command on the named node; answer handles the modal form it opens.
        /// </summary>
        private static void command<T>(ObserverControl observer, string node, CommandKind kind, Action<T> answer, bool thenConfirm = false) where T : Form
        {
            // The command is processed without naming a node, so it acts on the node that run
            // selects just before it calls this action.
            run(observer, node, () => observer.ProcessCommand(Command.GetCommand(kind)), answer, thenConfirm);
        }

        /// <summary>
        /// Clicks the item of the tree's context menu that has the caption; a confirmation that
        /// follows gets the reply.
        /// </summary>
        internal static void menu<T>(ObserverControl observer, string node, string caption, Action<T> answer, bool thenConfirm = false, DialogResult reply = DialogResult.Yes) where T : Form
        {
            // The tree's own context menu is used, so the items offered are those the real tree
            // builds.
            TreeView tree = ProjectTests.find<TreeView>(observer, "treeView");
            run(observer, node, () =>
            {
                // The strip is shown before the search so that its Opening handlers run and the
                // items exist when find looks for them.
                tree.ContextMenuStrip.Show(tree, System.Drawing.Point.Empty);
                ToolStripItem item = find(tree.ContextMenuStrip.Items, caption);
                // The menu is closed before the click, so the item's handler, and any modal form
                // it opens, run with no menu still open.
                tree.ContextMenuStrip.Close();
                // If find returned null because no item has the caption, this throws a
                // NullReferenceException and fails the test.
                item.PerformClick();
            }, answer, thenConfirm, reply);
        }

        /// <summary>
        /// The menu item with the caption, looked for in the submenus too (opening them fills them).
        /// </summary>
        private static ToolStripItem find(ToolStripItemCollection items, string caption)
        {
            // The loop runs over an array copy, so opening submenus during the search cannot
            // change the sequence being enumerated.
            foreach (ToolStripItem item in items.Cast<ToolStripItem>().ToArray())
            {
                // The match is on the exact text, depth first: an item's submenu is searched
                // before its next sibling, and the first match wins.
                if (item.Text == caption)
                    return item;
                ToolStripDropDownItem submenu = item as ToolStripDropDownItem;
                if (submenu != null && submenu.HasDropDownItems)
                {
                    // A submenu is shown before it is searched and hidden afterwards, whether or
                    // not the caption was found in it.
                    submenu.ShowDropDown();
                    ToolStripItem found = find(submenu.DropDownItems, caption);
                    submenu.HideDropDown();
                    if (found != null)
                        return found;
                }
            }
            // null means no item at this level or below has the caption.
            return null;
        }

        /// <summary>
        /// Selects the node, runs act while a timer answers the forms it opens, then saves; every
        /// command and menu action ends with this save.
        /// </summary>
        private static void run<T>(ObserverControl observer, string node, Action act, Action<T> answer, bool thenConfirm, DialogResult reply = DialogResult.Yes) where T : Form
        {
            TreeView tree = ProjectTests.find<TreeView>(observer, "treeView");
            // Nodes are searched in pre-order across all roots; the first node with the text is
            // used, and First throws if there is none.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(all).First(n => n.Text == node);
            // A WinForms Timer ticks on the UI thread, so it keeps firing inside the message loop
            // of the modal form that act is blocked on.
            Timer timer = new Timer { Interval = 50 };
            bool answered = false;
            // answer runs only once; after that, a later MessageDialogForm gets reply, but only
            // when thenConfirm is set.
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                Form confirmation = Application.OpenForms.OfType<Common.XForms.MessageDialogForm>().FirstOrDefault();
                // A form can be in OpenForms before it is shown, so the handler waits until it is
                // Visible before answering it.
                if (!answered && form != null && form.Visible)
                {
                    answered = true;
                    answer(form);
                }
                else if (answered && thenConfirm && confirmation != null && confirmation.Visible)
                    confirmation.DialogResult = reply;
            };
            // The timer starts before act because act does not return until every modal form it
            // opens is closed.
            timer.Start();
            act();
            // The timer stops before the save, so no form shown during the save gets answered.
            timer.Stop();
            // The project is saved after every action, so the file read back next reflects it.
            observer.ProcessCommand(Command.GetCommand(CommandKind.Save));
        }

        /// <summary>
        /// The node itself comes first, then each child's subtree in order; this pre-order decides
        /// which duplicate text First picks.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<TreeNode> all(TreeNode node)
        {
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(all));
        }

        /// <summary>
        /// Name and Folder are both set to the given name, and the group joins the tournament's
        /// members before TournamentStorage.EnsureFolder is called with it.
        /// </summary>
        private static Group folder(Tournament tournament, string name)
        {
            Group group = tournament.ItemFactory.CreateGroup();
            group.Folder = group.Name = name;
            tournament.Members.Add(group);
            TournamentStorage.EnsureFolder(group);
            return group;
        }

        /// <summary>
        /// One member, UA3AA, and an empty folder "Single".
        /// </summary>
        private static Tournament ua3aaAndAFolder()
        {
            // The log's QSO line has UA3AA working UA3BB on 14000 CW.
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] {
                AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001") }, null);
            // The callsign is set directly on the created member, and the tree nodes are later
            // found by this text.
            tournament.Members.ToArray()[0].Callsign = "UA3AA";
            folder(tournament, "Single");
            return tournament;
        }

        /// <summary>
        /// ProgramTests.RunProgram is run with an empty action before the control is created and
        /// opened on the tournament.
        /// </summary>
        internal static ObserverControl open(Tournament tournament)
        {
            ProgramTests.RunProgram(main => { });
            ObserverControl observer = new ObserverControl();
            observer.Open(tournament);
            return observer;
        }

        [Fact]
        public void ANewFolderIsSavedWithTheProject()
        {
            // The tournament starts with no members, so the new folder is expected at Members[0].
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new string[0], null);
            ObserverControl observer = open(tournament);
            // AddFolder on the Members node opens GroupPropertiesForm; the folder name is typed
            // into it and OK is clicked.
            command<GroupPropertiesForm>(observer, "Members", CommandKind.AddFolder, form =>
            {
                ProjectTests.find<TextBox>(form, "textEditFolder").Text = "Single";
                ProjectTests.find<Button>(form, "buttonOk").PerformClick();
            });
            Tournament opened = TournamentStorage.CreateTournamentFromFile(tournament.FileName);
            Assert.Equal("Single", ((Group)opened.Members[0]).Folder);
        }

        [Fact]
        public void DeletedMembersAreGoneFromTheSavedProjectInAFolderToo()
        {
            // Two top-level logs here, and a third, UA3CC, is added inside a folder; the deletes
            // remove one member from each level.
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] {
                AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001"),
                AddInCheck.Log("UA3BB", "14000 CW " + D + " 1200 UA3BB 599 001 UA3AA 599 001") }, null);
            tournament.Members.ToArray()[0].Callsign = "UA3AA";
            tournament.Members.ToArray()[1].Callsign = "UA3BB";
            Group single = folder(tournament, "Single");
            AddInCheck.add(tournament, single.Members, new[] { AddInCheck.Log("UA3CC", "14000 CW " + D + " 1200 UA3CC 599 001 UA3BB 599 001") });
            single.Members.ToCustomArray()[0].Callsign = "UA3CC";
            ObserverControl observer = open(tournament);
            // Each delete asks for confirmation, and that MessageDialogForm is the form answered
            // with Yes.
            command<Common.XForms.MessageDialogForm>(observer, "UA3AA", CommandKind.Delete, form => form.DialogResult = DialogResult.Yes);
            command<Common.XForms.MessageDialogForm>(observer, "UA3CC", CommandKind.Delete, form => form.DialogResult = DialogResult.Yes);
            Tournament opened = TournamentStorage.CreateTournamentFromFile(tournament.FileName);
            // Only UA3BB is expected here, so UA3CC is gone from the folder and the folder itself
            // does not show up in this list.
            Assert.Equal(new[] { "UA3BB" }, opened.Members.ToArray().Select(m => m.Callsign).ToArray());
        }
    
        [Fact]
        public void AModuleNamingAnAddInIsSavedAndItsFactoryComesFromThatAddIn()
        {
            // The tournament is read back from its file before it is opened, so the command acts
            // on a loaded project.
            Tournament tournament = TournamentStorage.CreateTournamentFromFile(AddInCheck.Create("ZENTALIO.AddIn.Default", new string[0], null).FileName);
            ObserverControl observer = open(tournament);
            command<Forms.NewModuleForm>(observer, "Modules", CommandKind.AddModule, form =>
            {
                ProjectTests.find<CheckBox>(form, "checkEditCommonAssembly").Checked = true;
                // The file name ends in .dll, while the check at the end expects the assembly name
                // without the extension.
                ProjectTests.find<TextBox>(form, "buttonEditFileName").Text = "ZENTALIO.AddIn.A1A.dll";
                ProjectTests.find<Button>(form, "buttonOk").PerformClick();
            });
            Tournament opened = TournamentStorage.CreateTournamentFromFile(tournament.FileName);
            Assert.Equal("ZENTALIO.AddIn.A1A", opened.GetActionSite().ActionFactory.GetType().Assembly.GetName().Name);
        }
    
        [Fact]
        public void AFolderLinkToAnotherFolderIsSaved()
        {
            // Unlike the folder helper, these groups are never passed to
            // TournamentStorage.EnsureFolder.
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new string[0], null);
            Group single = tournament.ItemFactory.CreateGroup();
            single.Folder = single.Name = "Single";
            Group multi = tournament.ItemFactory.CreateGroup();
            multi.Folder = multi.Name = "Multi";
            tournament.Members.Add(single);
            tournament.Members.Add(multi);
            ObserverControl observer = open(tournament);
            // The link is added on the Multi node and pointed at Single, which is chosen in
            // GroupSelectorForm's own tree.
            command<GroupSelectorForm>(observer, "Multi", CommandKind.AddFolderLink, form =>
            {
                TreeView groups = ProjectTests.find<TreeView>(form, "treeView");
                groups.SelectedNode = groups.Nodes.Cast<TreeNode>().SelectMany(all).First(n => n.Text == "Single");
                ProjectTests.find<Button>(form, "simpleButtonOk").PerformClick();
            });
            Tournament opened = TournamentStorage.CreateTournamentFromFile(tournament.FileName);
            // Multi was added second, so it is Members[1], and the link is expected as its first
            // member.
            GroupLink link = (GroupLink)((Group)opened.Members[1]).Members[0];
            Assert.Equal("Single", link.GetLinkedGroup().Folder);
        }

        [Fact]
        public void AnExcludedMemberLeavesTheProjectButNotTheDisk()
        {
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new[] {
                AddInCheck.Log("UA3AA", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001") }, null);
            Member member = tournament.Members.ToArray()[0];
            member.Callsign = "UA3AA";
            // The log's path is read before the exclusion, so the file can still be checked after
            // the member leaves the project.
            string file = TournamentStorage.GetPath(member);
            ObserverControl observer = open(tournament);
            command<Common.XForms.MessageDialogForm>(observer, "UA3AA", CommandKind.Exclude, form => form.DialogResult = DialogResult.Yes);
            Assert.Empty(TournamentStorage.CreateTournamentFromFile(tournament.FileName).Members.ToArray());
            Assert.True(System.IO.File.Exists(file));
        }
    
        [Fact]
        public void ClearingAFolderOfItsMembersKeepsItsSubfolders()
        {
            Tournament tournament = ua3aaAndAFolder();
            ObserverControl observer = open(tournament);
            // Delete on the Members node opens ClearMembersForm; with thenConfirm set, the
            // confirmation that follows gets the default reply, Yes.
            command<ClearMembersForm>(observer, "Members", CommandKind.Delete, form =>
            {
                ProjectTests.find<CheckBox>(form, "checkEditMembersOnly").Checked = true;
                ProjectTests.find<Button>(form, "simpleButtonOk").PerformClick();
            }, true);
            Tournament opened = TournamentStorage.CreateTournamentFromFile(tournament.FileName);
            Assert.Empty(opened.Members.ToArray());
            // The member list is empty, yet Members[0] is still the Single folder.
            Assert.Equal("Single", ((Group)opened.Members[0]).Folder);
        }
    
        [Fact]
        public void AMemberMovedToAFolderIsSavedThere()
        {
            Tournament tournament = ua3aaAndAFolder();
            ObserverControl observer = open(tournament);
            menu<GroupSelectorForm>(observer, "UA3AA", "Move To", form =>
            {
                TreeView groups = ProjectTests.find<TreeView>(form, "treeView");
                groups.SelectedNode = groups.Nodes.Cast<TreeNode>().SelectMany(all).First(n => n.Text == "Single");
                ProjectTests.find<Button>(form, "simpleButtonOk").PerformClick();
            });
            // A second save follows the one run has already made.
            observer.ProcessCommand(Command.GetCommand(CommandKind.Save));
            Tournament opened = TournamentStorage.CreateTournamentFromFile(tournament.FileName);
            Assert.Equal(new[] { "UA3AA" }, ((Group)opened.Members[0]).Members.ToArray().Select(m => m.Callsign).ToArray());
            // No member may remain whose parent is the top-level member list.
            Assert.Empty(opened.Members.ToArray().Where(m => m.Parent == opened.Members));
        }
    
        [Fact]
        public void AMemberNotMovedOverItsCopyKeepsItsLog()
        {
            Tournament tournament = ua3aaAndAFolder();
            string log = TournamentStorage.GetPath(tournament.Members.ToArray()[0]);
            ObserverControl observer = open(tournament);
            Action<GroupSelectorForm> single = form =>
            {
                TreeView groups = ProjectTests.find<TreeView>(form, "treeView");
                groups.SelectedNode = groups.Nodes.Cast<TreeNode>().SelectMany(all).First(n => n.Text == "Single");
                ProjectTests.find<Button>(form, "simpleButtonOk").PerformClick();
            };
            // Copy To puts a copy of UA3AA into Single first, so the later Move To finds it
            // already there.
            menu(observer, "UA3AA", "Copy To", single);
            // The copy is there already; the user declines to overwrite it.
            menu(observer, "UA3AA", "Move To", single, true, DialogResult.No);
            Tournament opened = TournamentStorage.CreateTournamentFromFile(tournament.FileName);
            // The declined move leaves UA3AA at the top level.
            Assert.Equal(new[] { "UA3AA" }, opened.Members.ToArray().Where(m => m.Parent == opened.Members).Select(m => m.Callsign).ToArray());
            Assert.True(System.IO.File.Exists(log));
        }

        [Fact]
        public void ACategoryFilterSetOnAFolderIsSaved()
        {
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new string[0], null);
            folder(tournament, "Single");
            ObserverControl observer = open(tournament);
            menu<SetCategoryFilterForm>(observer, "Single", "Set Category Filter", form =>
            {
                // The band list is a CheckedListBoxControl inside the form's categoryBandEditor
                // control.
                DevExpress.XtraEditors.CheckedListBoxControl bands = ProjectTests.find<DevExpress.XtraEditors.CheckedListBoxControl>(ProjectTests.find<Control>(form, "categoryBandEditor"), "checkedListBox");
                for (int i = 0; i < bands.Items.Count; i++)
                    if (ZENTALIO.Core.Action.CategoryBandEnum.HF20M.Equals(bands.Items[i].Value))
                        bands.Items[i].CheckState = CheckState.Checked;
                ProjectTests.find<Button>(form, "simpleButtonOk").PerformClick();
            }, true);
            Tournament opened = TournamentStorage.CreateTournamentFromFile(tournament.FileName);
            Assert.True(((Group)opened.Members[0]).CategoryBands.Contains(ZENTALIO.Core.Action.CategoryBandEnum.HF20M));
        }
    
        [Fact]
        public void CategorizingPutsEachLogIntoTheFolderOfItsCategory()
        {
            // A fresh temp folder, named with a Guid in N format, keeps runs from sharing files;
            // the output goes to a sibling folder ending in -out.
            string source = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zentalio-categorize-" + Guid.NewGuid().ToString("N"));
            string destination = source + "-out";
            System.IO.Directory.CreateDirectory(source);
            // Only this log gets a CATEGORY line, placed before its NAME: line; ua3bb.log has none
            // and is expected under UNKNOWN.
            System.IO.File.WriteAllText(System.IO.Path.Combine(source, "ua3aa.log"), AddInCheck.Log("UA3AA").Replace("NAME:", "CATEGORY: SINGLE-OP\r\nNAME:"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(source, "ua3bb.log"), AddInCheck.Log("UA3BB"));
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new string[0], null);
            ObserverControl observer = open(tournament);
            menu<CategorizeForm>(observer, "Members", "Categorize", form =>
            {
                ProjectTests.find<TextBox>(form, "buttonEditSource").Text = source;
                ProjectTests.find<TextBox>(form, "buttonEditDestination").Text = destination;
                ProjectTests.find<DevExpress.XtraEditors.RadioGroup>(form, "radioGroupMode").EditValue = "P";
                ProjectTests.find<Button>(form, "simpleButtonStart").PerformClick();
                // The form is closed after Start is clicked, so the menu action returns and run
                // can save.
                form.Close();
            });
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(destination, "SINGLE-OP", "ua3aa.log")));
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(destination, "UNKNOWN", "ua3bb.log")));
        }
    
        /// <summary>
        /// Picks the file in the platform's open-file dialog.
        /// </summary>
        internal static void pick(Form dialog, string file)
        {
            // The dialog's controls are flattened first, because the file-name box and the Open
            // button sit at different depths of nesting.
            Control[] all = dialog.Controls.Cast<Control>().SelectMany(everything).ToArray();
            // The first editable drop-down combo box is taken as the file-name box.
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            // Ampersands are stripped so that a mnemonic in the caption, such as "&Open", still
            // matches "Open".
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        }

        internal static System.Collections.Generic.IEnumerable<Control> everything(Control control)
        {
            // Same pre-order as all: the control itself, then each child's subtree.
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(everything));
        }

        [Fact]
        public void ANoteAndAnSwlLogAddedFromFilesAreSaved()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zentalio-files-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string note = System.IO.Path.Combine(folder, "rules.txt");
            string swl = System.IO.Path.Combine(folder, "r3swl.log");
            System.IO.File.WriteAllText(note, "Rules of the contest");
            System.IO.File.WriteAllText(swl, AddInCheck.Log("R3SWL", "14000 CW " + D + " 1200 UA3AA 599 001 UA3BB 599 001"));
            Tournament tournament = AddInCheck.Create("ZENTALIO.AddIn.Default", new string[0], null);
            ObserverControl observer = open(tournament);
            // T is Form here, so the first visible open form is answered as the file dialog.
            menu<Form>(observer, "Notes", "Add Note", dialog => pick(dialog, note));
            menu<Form>(observer, "SWL members", "Add Existing Member File", dialog => pick(dialog, swl));
            observer.ProcessCommand(Command.GetCommand(CommandKind.Save));
            Tournament opened = TournamentStorage.CreateTournamentFromFile(tournament.FileName);
            // The note is read back as the bare file name, not the full temp path it was picked
            // from.
            Assert.Equal("rules.txt", opened.Notes[0].File);
            Assert.Equal("R3SWL", opened.SWLMembers.ToArray().Single().Callsign);
        }
    
        /// <summary>
        /// Sets a property of the named node as the Properties panel's grid does.
        /// </summary>
        private static void edit(ObserverControl observer, string node, string property, object value)
        {
            TreeView tree = ProjectTests.find<TreeView>(observer, "treeView");
            // The node is cast to CustomNode to reach its PropertiesAdapter, which is the object
            // the Properties grid shows.
            object properties = ((CustomNode)tree.Nodes.Cast<TreeNode>().SelectMany(all).First(n => n.Text == node)).PropertiesAdapter;
            // The value goes through the property descriptor, as the grid does; an unknown
            // property name gives null here and the call throws.
            System.ComponentModel.TypeDescriptor.GetProperties(properties)[property].SetValue(properties, value);
        }

        [Fact]
        public void EditsInTheNodesPropertiesAreSaved()
        {
            Tournament tournament = ua3aaAndAFolder();
            ObserverControl observer = open(tournament);
            edit(observer, "UA3AA", "EMail", "ua3aa@example.org");
            edit(observer, "UA3AA", "TimeShift", 60);
            edit(observer, "Single", "Description", "Single operator");
            // The first module's node text is read from the ModulesNode under the first root node,
            // so the test does not need that name in advance.
            edit(observer, tree(observer).Nodes[0].Nodes.Cast<TreeNode>().First(n => n is ModulesNode).Nodes[0].Text, "Active", false);
            observer.ProcessCommand(Command.GetCommand(CommandKind.Save));
            Tournament opened = TournamentStorage.CreateTournamentFromFile(tournament.FileName);
            Assert.Equal("ua3aa@example.org", opened.Members.ToArray()[0].EMail);
            Assert.Equal(60, opened.Members.ToArray()[0].TimeShift);
            // UA3AA was created first, so the Single folder is Members[1].
            Assert.Equal("Single operator", ((Group)opened.Members[1]).Description);
            Assert.False(opened.Modules[0].Active);
        }

        private static TreeView tree(ObserverControl observer)
        {
            // Finds the tree control by its name, as the other helpers here do.
            return ProjectTests.find<TreeView>(observer, "treeView");
        }
    }
}
