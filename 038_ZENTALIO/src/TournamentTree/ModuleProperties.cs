/*
 * Property adapter over a Module target, exposing role, kind and folder as read-only and Active as
 * read-write.
 */
namespace ZENTALIO.TournamentTree
{
    using ZENTALIO.Core.Project;
    using ZENTALIO.Props;

    public class ModuleProperties : CustomProperties
    {
        private Module module
        {
            // Target must be a Module, because every property casts it when accessed.
            get { return (Module)Target; }
        }

        public ModuleRoleEnum Role
        {
            get
            {
                return module.Role;
            }
        }

        public ModuleKindEnum Kind
        {
            get
            {
                return module.Kind;
            }
        }

        public string Folder
        {
            get
            {
                return module.Folder;
            }
        }

        public bool Active
        {
            get
            {
                return module.Active;
            }
            set
            {
                // Assigning the current value does nothing; only a real change updates the module
                // and calls RaiseChanged, so setting true on an active module raises nothing.
                if ( module.Active != value )
                {
                    module.Active = value;
                    RaiseChanged();
                }
            }
        }
    }
}
