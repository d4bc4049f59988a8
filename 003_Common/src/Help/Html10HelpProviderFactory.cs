/*
 * Creates a new help provider on each request and points it at the file name chosen by the
 * overridable GetNameSpace.
 */
namespace Common.Help
{
    public class Html10HelpProviderFactory : IHelpProviderFactory
    {
        public virtual string GetNameSpace(object sender)
        {
            // The sender is ignored here, and the relative name is resolved later against the
            // current directory.
            return "help.chm";
        }

        public virtual IHelpProvider GetHelpProvider(object sender)
        {
            Html10HelpProvider provider = new Html10HelpProvider();
            provider.NameSpace = GetNameSpace(sender);
            return provider;
        }
    }
}
