/*
 * Builds the tree nodes that wrap project objects such as the tournament, members, groups, SWL
 * members and groups, modules and their files and parameters, notes, properties and setup
 * elements. Each Create method takes one project object and returns the matching node type. The
 * factory holds a single ObserverControl, given once to the constructor, and passes that same
 * instance into every node it makes. So all nodes from one factory report to the same observer.
 * The factory keeps no other state, so its methods can be called in any order and as often as
 * needed. Each call returns a new node object and never reuses an earlier one.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
    class ObserverNodeFactory
    {
        /// <summary>
        /// Set once in the constructor and shared by every node this factory creates.
        /// </summary>
        ObserverControl observer;

        public ObserverNodeFactory(ObserverControl observer)
        {
            this.observer = observer;
        }


        #region Create methods

        /// <summary>
        /// The tournament passed in becomes the node's wrapped object, and the observer is attached
        /// to it.
        /// </summary>
        public TournamentNode CreateTournamentNode(Tournament tournament)
        {
            return new TournamentNode(tournament, observer);
        }

        public MembersNode CreateMembersNode(Members members)
        {
            return new MembersNode(members, observer);
        }

        public GroupNode CreateGroupNode(Group group)
        {
            return new GroupNode(group, observer);
        }

        public GroupLinkNode CreateGroupLinkNode(GroupLink groupLink)
        {
            return new GroupLinkNode(groupLink, observer);
        }

        public MemberNode CreateMemberNode(Member member)
        {
            return new MemberNode(member, observer);
        }

        public SWLMembersNode CreateSWLMembersNode(SWLMembers members)
        {
            return new SWLMembersNode(members, observer);
        }

        public SWLGroupNode CreateSWLGroupNode(SWLGroup group)
        {
            return new SWLGroupNode(group, observer);
        }

        public SWLMemberNode CreateSWLMemberNode(SWLMember member)
        {
            return new SWLMemberNode(member, observer);
        }

        public ModulesNode CreateModulesNode(Modules modules)
        {
            return new ModulesNode(modules, observer);
        }

        public ModuleNode CreateModuleNode(Module module)
        {
            return new ModuleNode(module, observer);
        }

        /// <summary>
        /// Assembly files and code files of a module get different node types.
        /// </summary>
        public ModuleFileAssemblyNode CreateModuleFileAssemblyNode(ModuleFileAssembly fileAssembly)
        {
            return new ModuleFileAssemblyNode(fileAssembly, observer);
        }

        public ModuleFileCodeNode CreateModuleFileCodeNode(ModuleFileCode fileCode)
        {
            return new ModuleFileCodeNode(fileCode, observer);
        }

        public ModuleParamsNode CreateModuleParamsNode(ModuleParams moduleParams)
        {
            return new ModuleParamsNode(moduleParams, observer);
        }

        /// <summary>
        /// Despite the parameter name, this takes a Notes collection and wraps it in a NotesNode.
        /// </summary>
        public NotesNode CreateNotesNode(Notes reports)
        {
            return new NotesNode(reports, observer);
        }

        public NoteNode CreateNoteNode(Note report)
        {
            return new NoteNode(report, observer);
        }

        public PropertiesNode CreatePropertiesNode(Core.Project.Properties properties)
        {
            return new PropertiesNode(properties, observer);
        }

        /// <summary>
        /// Setup types come from Core.Setup, not from Core.Project like the others.
        /// </summary>
        public SetupGroupNode CreateSetupGroupNode(Core.Setup.SetupGroup setupGroup)
        {
            return new SetupGroupNode(setupGroup, observer);
        }

        /// <summary>
        /// A SetupElement is wrapped in a SetupItemNode.
        /// </summary>
        public SetupItemNode CreateSetupItemNode(Core.Setup.SetupElement setupItem)
        {
            return new SetupItemNode(setupItem, observer);
        }

        #endregion
    }
}
