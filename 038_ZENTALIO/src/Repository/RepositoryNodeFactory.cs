/*
 * Builds the repository tree nodes for the common-assemblies root, for categories and for
 * assemblies, setting each node's caption and image indices.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.Repository {
    public class RepositoryNodeFactory { 

        public RepositoryNode CreateAssembliesNode() { // +
            RepositoryNode node = new RepositoryNode();
            node.Text = Properties.Resources.Repository_CommonAssemblies;
            node.SetImageIndex(4);
            return node;
        } // CreateAssembliesNode

        public RepositoryNode CreateCategoryNode(ICategoryItem category) { // +
            RepositoryNode node = new RepositoryNode(category);
            node.Text = category.Name;
            // A category ImageIndex of -1 falls back to the fixed pair 0 for the node image and 1
            // for the expanded image; any other value copies both indices from the category.
            if(category.ImageIndex == -1) { 
                node.SetImageIndex(0);
                node.ExpandedImageIndex = 1;
            } else { 
                node.SetImageIndex(category.ImageIndex);
                node.ExpandedImageIndex = category.ExpandedImageIndex;
            } // if
            return node;
        } // CreateCategoryNode

        public RepositoryNode CreateAssemblyNode(IAssemblyItem assembly) { // +
            RepositoryNode node = new RepositoryNode(assembly);
            // The caption gives name, assembly name, then role name in parentheses; Name "Core"
            // and AssemblyName "Core.dll" give "Core Core.dll (<role name>)".
            node.Text = string.Format("{0} {1} ({2})", assembly.Name, assembly.AssemblyName, Module.GetRoleName(assembly.Role));
            node.SetImageIndex(2);
            return node;
        } // CreateAssemblyNode
    } // RepositoryNodeFactory

}
