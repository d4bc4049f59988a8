namespace ZENTALIO.Repository
{
    /// <summary>
    /// The add-in catalogue, built once and shared.
    /// </summary>
    public static class RepositoryAssemblies
    {
        private static IAssembliesDescriptor descriptor;

        public static IRepositoryItems Items
        {
            get
            {
                if (descriptor == null)
                    descriptor = new AssembliesDescriptor();
                return descriptor.Items;
            }
        }
    }
}
