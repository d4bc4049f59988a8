/*
 * Contracts for help: a factory hands out a provider per sender, and objects implementing
 * IHelpedObject supply their own topic keyword.
 */
namespace Common.Help
{
    public interface IHelpProvider
    {
        void ShowHelp(object sender);
        void ShowHelp(object sender, string helpKeyword);
    }

    public interface IHelpProviderFactory
    {
        string GetNameSpace(object sender);
        IHelpProvider GetHelpProvider(object sender);
    }

    public interface IHelpedObject
    {
        string GetHelpKeyword();
    }
}
