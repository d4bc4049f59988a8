/*
 * A tree node that carries an IRepositoryItem and can reorder its own children, either with a
 * supplied comparison or by comparing their Text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZENTALIO.Repository
{
    public class RepositoryNode : Forms.TreeUtils.TreeNodeEx
    {
        private IRepositoryItem target;

        public RepositoryNode() 
        {
        }

        public RepositoryNode(IRepositoryItem target) : this()
		{
            this.target = target;
		}

        public IRepositoryItem Target { get { return target; } }

		#region Sort
		/// <summary>
		/// Сортировка по произвольному критерию
		/// </summary>
		public void Sort(Comparison<TreeNode> comparison)
		{
			int count = this.Nodes.Count;
			if (count > 0)
			{
				// Only direct children are sorted: they are copied out, sorted, then re-added
				// after Clear. Array.Sort is not stable, so nodes that compare equal may swap
				// places.
				TreeNode[] tmp = new TreeNode[count];
				this.Nodes.CopyTo(tmp, 0);
				Array.Sort(tmp, comparison);
				this.Nodes.Clear();
				this.Nodes.AddRange(tmp);
			}
		}

		/// <summary>
		/// Сортировка по критерию по умолчанию
		/// </summary>
		public void Sort()
		{
            this.Sort(new Comparison<TreeNode>(DefaultComparison));
		}

        /// <summary>
        /// Сравнение по умолчанию
        /// </summary>
		protected virtual int DefaultComparison(TreeNode x, TreeNode y)
		{
			// Compares Text with the current culture's string rules; subclasses may override this
			// order.
			return x.Text.CompareTo(y.Text);
		}
		#endregion Sort
    }
}
