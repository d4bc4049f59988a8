/*
 * Implements IAssembliesDescriptor with a RepositoryItems collection created in the constructor,
 * so Items is never null.
 */
namespace ZENTALIO.Repository
{
    using ZENTALIO.Core.Project;

    /// <summary>
    /// Descriptor of assemblies
    /// </summary>
    public class AssembliesDescriptor : IAssembliesDescriptor
    {
        /// <summary>
        /// Nothing shown reassigns this field, so every read of Items returns the same collection.
        /// </summary>
        private IRepositoryItems items;

        public AssembliesDescriptor()
        {            
            items = new RepositoryItems();
        }

        #region IAssembliesDescriptor

        public IRepositoryItems Items
        {
            get { return items; }
        }

        #endregion
    }
}
