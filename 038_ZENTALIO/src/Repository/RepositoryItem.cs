using ZENTALIO.Core.Base;

namespace ZENTALIO.Repository
{
    public class RepositoryItem : IRepositoryItem, INamedObject
    {
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Starts empty, not null; the setter stores any value unchecked.
        /// </summary>
        private string name = string.Empty;

        /// <summary>
        /// The item is found by its name.
        /// </summary>
        public string Key
        {
            get { return name; }
        }

        /// <summary>
        /// Only an assembly that allows it can be chosen.
        /// </summary>
        public virtual bool Selectable
        {
            get { return false; }
        }
    }
}
