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
    }
}
