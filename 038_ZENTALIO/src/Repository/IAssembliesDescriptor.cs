namespace ZENTALIO.Repository
{
    /// <summary>
    /// Descriptor of assemblies
    /// </summary>
    public interface IAssembliesDescriptor
    {
        /// <summary>
        /// The repository items that describe assemblies.
        /// </summary>
        IRepositoryItems Items { get; }
    }
}
