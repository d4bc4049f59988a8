/*
 * Root of a contest project. It holds the name, description, and the member, SWL member, module,
 * note and property collections built by its own item factory, and acts as its own Tournament with
 * no parent. GetActionSite builds the judging factories from the active action-factory module,
 * falling back to defaults, and fills a params object from the module's stored parameters. Lookup
 * by uid, removal, sorting and clearing are spread over the collections. File and folder names
 * come from TournamentStorage.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Storage;

namespace ZENTALIO.Core.Project
{
    public class Tournament : ITournamentItem, INamedObject, IRelativeFileItem
    {
        #region ITournamentItem Members

        /// <summary>
        /// Each instance gets a new Guid. The setter lets loading code replace it.
        /// </summary>
        private Guid uid = Guid.NewGuid();

        public Guid Uid
        {
            get { return uid; }
            set { uid = value; }
        }

        #endregion

        #region ctro

        public Tournament()
        {
            // The item factory is created here, on first access, bound to this tournament, before
            // any collection is built.
            members = ItemFactory.CreateMembers();
            swlMembers = ItemFactory.CreateSWLMembers();
            modules = ItemFactory.CreateModules();
            notes = ItemFactory.CreateNotes();
            properties = ItemFactory.CreateProperties();
        }

        #endregion

        #region factory

        private TournamentItemFactory itemFactory;

        public TournamentItemFactory ItemFactory
        {
            get { return itemFactory == null ? itemFactory = new TournamentItemFactory( this ) : itemFactory; }
        }

        #endregion

        #region action

        public IActionSite GetActionSite()
        {
            // A new site is built on each call. All three factories are bound to it after
            // Tournament is set, and the environment factory is used only to create the params,
            // not stored.
            ActionSite actionSite = new ActionSite();
            Module module = Modules.GetActiveModule(ModuleRoleEnum.ActionFactory);

            actionSite.Tournament = this;
            actionSite.ActionFactory = getActionFactory( module, actionSite );
            actionSite.SWLActionFactory = getSWLActionFactory( module, actionSite );

            IEnvironmentFactory environmentFactory = getEnvironmentFactory( module, actionSite );
            actionSite.ActionParams = getActionParams( environmentFactory, module );

            return actionSite;
        }

        private IActionFactory getActionFactory( Module module, IActionSite actionSite )
        {
            // Anything the module does not provide as this interface falls back to the default
            // factory. The same rule applies to the SWL and environment factories.
            IActionFactory result = ActionActivator.GetFactory( module, typeof( IActionFactory ) ) as IActionFactory;
            if( result == null )
                result = new DefaultActionFactory();
            result.Site = actionSite;
            return result;
        }

        private ISWLActionFactory getSWLActionFactory( Module module, IActionSite actionSite )
        {
            ISWLActionFactory result = ActionActivator.GetFactory( module, typeof( ISWLActionFactory ) ) as ISWLActionFactory;
            if( result == null )
                result = new DefaultSWLActionFactory();
            result.Site = actionSite;
            return result;
        }

        private IEnvironmentFactory getEnvironmentFactory( Module module, IActionSite actionSite )
        {
            IEnvironmentFactory result = ActionActivator.GetFactory( module, typeof( IEnvironmentFactory ) ) as IEnvironmentFactory;
            if( result == null )
                result = new DefaultEnvironmentFactory();
            result.Site = actionSite;
            return result;
        }

        private IActionParams getActionParams( IEnvironmentFactory environmentFactory, Module module )
        {
            IActionParams result = null;
            if( environmentFactory != null )
                result = environmentFactory.CreateActionParams();
            // Params are created first and then filled from the module's stored parameters.
            TournamentStorage.LoadModuleParams( module, result );
            return result;
        }

        #endregion

        #region ITournamentItem Members

        /// <summary>
        /// As the root item it has no parent, and setting one throws.
        /// </summary>
        ITournamentItem ITournamentItem.Parent
        {
            get { return null; }
            set { throw new InvalidOperationException( "Can't set root Parent element" ); }
        }

        Tournament ITournamentItem.Tournament
        {
            get { return this; }
            set { throw new InvalidOperationException( "Can't set root Tournament element" ); }
        }

        #endregion

        #region IRelativeFileItem Members

        string IRelativeFileItem.File
        {
            // The file path is always derived by storage from this tournament, never stored here.
            get { return TournamentStorage.GetTournamentFileName( this ); }
        }

        #endregion

        #region serializable

        private string fileName = string.Empty;
        public string FileName
        {
            get { return fileName; }
            set
            {
                // Folder name is recomputed only in this setter, so it follows each new FileName.
                fileName = value;
                folderName = TournamentStorage.GetTournamentFolderName( this );
            }
        }

        private string folderName = string.Empty;
        public string FolderName
        {
            get { return folderName; }
        }

        private string name = string.Empty;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        string description = string.Empty;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        Properties properties;
        public Properties Properties
        {
            get { return properties; }
        }

        Members members;
        public Members Members
        {
            get { return members; }
        }

        SWLMembers swlMembers;
        public SWLMembers SWLMembers
        {
            get { return swlMembers; }
        }

        Modules modules;
        public Modules Modules
        {
            get { return modules; }
        }

        Notes notes;
        public Notes Notes
        {
            get { return notes; }
        }

        public void Clear()
        {
            // Properties, uid, file name and the Modified flag are kept; only name, description
            // and the four item collections are reset.
            name = String.Empty;
            description = String.Empty;
            members.Clear();
            swlMembers.Clear();
            modules.Clear();
            notes.Clear();
        }

        /// <summary>
        /// An item inside a folder is taken from that folder; items of any other type are ignored
        /// without error.
        /// </summary>
        public void Remove( object item )
        {
            // The parent is checked before the type, so an item inside a Group or SWLGroup is
            // taken from that group's list. Otherwise the item's type picks the top-level list.
            ITournamentItem parent = item is TournamentItem ? ( (TournamentItem)item ).Parent : null;
            if( parent is Group )
                ( (Group)parent ).Members.Remove( (TournamentItem)item );
            else if( parent is SWLGroup )
                ( (SWLGroup)parent ).Members.Remove( (TournamentItem)item );
            else if( item is Member || item is Group || item is GroupLink )
                members.Remove( (TournamentItem)item );
            else if( item is SWLMember || item is SWLGroup )
                swlMembers.Remove( (TournamentItem)item );
            else if( item is Module )
                modules.Remove( (Module)item );
            else if( item is Note )
                notes.Remove( (Note)item );
        }

        public ITournamentItem GetItemByUid( Guid uid )
        {
            ITournamentItem result = null;
            // Search order is members, SWL members, modules, then notes, and the first hit wins.
            // Properties are not searched.
            result = members.GetItemByUid( uid ); if( result != null ) return result;
            result = swlMembers.GetItemByUid( uid ); if( result != null ) return result;
            result = modules.GetItemByUid( uid ); if( result != null ) return result;
            result = notes.GetItemByUid( uid ); if( result != null ) return result;
            return null;
        }

        public void Sort()
        {
            members.Sort();
            swlMembers.Sort();
            modules.Sort();
            notes.Sort();
        }

        /// <summary>
        /// Only stored here; nothing in this class sets it.
        /// </summary>
        private bool modified = false;
        public bool Modified
        {
            get { return modified; }
            set { modified = value; }
        }

        public string GetNoteFileName(string fileId)
        {
            Note n = Notes.GetNoteByFileId(fileId);
            // An empty string, not null, means no note matched.
            if (n == null) return string.Empty;
            return TournamentStorage.GetPath(n);
        }
            #endregion
    }
}
