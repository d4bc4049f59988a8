/*
 * Repository entry describing one assembly: its name, module role, description, URL and whether it
 * can be selected.
 */
namespace ZENTALIO.Repository
{
    using ZENTALIO.Core.Base;
    using ZENTALIO.Core.Project;

    /// <summary>
    /// Description for assembly
    /// </summary>
    public interface IAssemblyItem : IRepositoryItem, INamedObject
    {
        string AssemblyName { get; set; }

        ModuleRoleEnum Role { get; set; }

        string Description { get; set; }

        string Url { get; set; }

        bool IsSelectable { get; set; }
    }
}
