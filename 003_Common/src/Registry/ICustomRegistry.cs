/*
 * Declares methods that return an IRegistryKey for the application, for forms, for one form, for
 * recents and for an arbitrary object.
 */
using System.Windows.Forms;

namespace Common.Registry
{
    public interface ICustomRegistry
    {
        IRegistryKey GetApplicationKey();
        IRegistryKey GetFormsKey();
        IRegistryKey GetFormKey(Form form);
        IRegistryKey GetRecentsKey();
        IRegistryKey GetObjectKey(object sender);
    }
}
