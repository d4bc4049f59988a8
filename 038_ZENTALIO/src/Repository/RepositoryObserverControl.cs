/*
 * Builds a tree of the shared add-in catalogue on Open and clears it on Close. Selecting a node
 * records its item and raises SelectionChanged. A double-click or Enter raises SelectAndExit, but
 * only when that item is selectable and a handler is attached.
 */
using System;
using System.Windows.Forms;

namespace ZENTALIO.Repository
{
	/// <summary>
	/// The add-in catalogue as a tree: its categories and their assemblies. Double-click or Enter
	/// on a selectable assembly chooses it.
	/// </summary>
	public class RepositoryObserverControl : UserControl
	{
		private readonly TreeView treeView = new TreeView();
		private IRepositoryItem selectedItem;

		public event EventHandler SelectionChanged;
		public event EventHandler SelectAndExit;

		public RepositoryObserverControl()
		{
			treeView.Dock = DockStyle.Fill;
			treeView.HideSelection = false;
			treeView.AfterSelect += delegate
			{
				RepositoryNode node = treeView.SelectedNode as RepositoryNode;
				// Nodes that are not a RepositoryNode leave no selected item.
				selectedItem = node == null ? null : node.Target;
				if (SelectionChanged != null)
					SelectionChanged(this, EventArgs.Empty);
			};
			treeView.NodeMouseDoubleClick += delegate { selectAndExit(); };
			treeView.KeyDown += delegate (object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
					selectAndExit();
			};
			Controls.Add(treeView);
		}

		/// <summary>
		/// The item chosen last; it stays after the tree is closed.
		/// </summary>
		public IRepositoryItem SelectedItem
		{
			get { return selectedItem; }
		}

		public void Open()
		{
			RepositoryNodeFactory factory = new RepositoryNodeFactory();
			treeView.ImageList = RepositoryObserverImages.ImageList;
			// BeginUpdate and EndUpdate bracket the rebuild so the tree is drawn once; the old
			// nodes are cleared first so a repeated Open does not duplicate the catalogue.
			treeView.BeginUpdate();
			treeView.Nodes.Clear();
			RepositoryNode root = factory.CreateAssembliesNode();
			treeView.Nodes.Add(root);
			foreach (IRepositoryItem item in RepositoryAssemblies.Items)
				root.Nodes.Add(createNode(factory, item));
			root.ExpandAll();
			treeView.EndUpdate();
		}

		private RepositoryNode createNode(RepositoryNodeFactory factory, IRepositoryItem item)
		{
			ICategoryItem category = item as ICategoryItem;
			// Any item that is not a category is cast to IAssemblyItem, which throws for another
			// kind; categories recurse, so nested categories keep their depth.
			if (category == null)
				return factory.CreateAssemblyNode((IAssemblyItem)item);
			RepositoryNode node = factory.CreateCategoryNode(category);
			foreach (IRepositoryItem child in category.Childs)
				node.Nodes.Add(createNode(factory, child));
			return node;
		}

		public void Close()
		{
			treeView.Nodes.Clear();
		}

		private void selectAndExit()
		{
			if (SelectedItem != null && SelectedItem.Selectable && SelectAndExit != null)
				SelectAndExit(this, EventArgs.Empty);
		}
	}
}
