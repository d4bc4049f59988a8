/*
 * Tree node bound to a target object, with an optional property adapter and with command
 * forwarding to its ObserverControl. Subclasses pick the adapter type and refresh text and image
 * in Update. A Changed event from the adapter marks the observer modified and runs Update again.
 * Children can be reordered with any comparison, or by text by default.
 */
using System;
using System.Windows.Forms;
using ZENTALIO.Core.Base;
using ZENTALIO.Forms.TreeUtils;
using ZENTALIO.Props;
using ZENTALIO.Commands;
using ZENTALIO.Forms;

namespace ZENTALIO.TournamentTree
{
	public class CustomNode : TreeNodeEx, IPropertiesProvider, ICommandProcessor
	{
		private ObserverControl observer;
		private object target;
		private ICustomProperties properties;
		
		/// <summary>
		/// SetTarget runs virtual overrides such as Update before a subclass constructor body
		/// executes. Those overrides may therefore rely only on the target and on base state.
		/// </summary>
		public CustomNode(object target, ObserverControl observer)
		{
			this.observer = observer;
			this.SetTarget(target);
		}

		public ObserverControl Observer
		{
			get { return observer; }
		}
		
		public object Target
		{
			get { return target; }
		}

		public void SetTarget(object target)
		{
			this.target = target;
			// Each call builds a new adapter, which is attached to the target only if it is a
			// CustomProperties.
			createProperties();
			if (this.PropertiesAdapter is CustomProperties)
			{
				((CustomProperties)this.PropertiesAdapter).Attach(target);
			}
			this.Update();
		}

		public virtual ICustomProperties PropertiesAdapter
		{
			get { return properties; }
		}

		private void createProperties()
		{
			this.properties = this.GetProperties();
			if (this.properties != null) this.properties.Changed += new EventHandler((c, e) => this.PropertiesChanged());
		}

		protected virtual Type GetPropertiesType()
		{
			return null;
		}

		protected virtual ICustomProperties GetProperties()
		{			
			Type type = GetPropertiesType();
			// The type needs a public parameterless constructor. If there is no type, or the type
			// does not implement ICustomProperties, the result is null.
			if (type != null && typeof(ICustomProperties).IsAssignableFrom(type)) return (ICustomProperties)Activator.CreateInstance(type);
			return null;
		}

		protected virtual void PropertiesChanged()
		{
			this.SetObserverModified();
			this.Update();
		}

		protected virtual void SetObserverModified()
		{
			if (this.observer != null) this.observer.Modified = true;
		}

		protected virtual void Update()
		{
		}

		#region Sorting

		public bool IsSystem
		{
			get { return this.GetIsSystem(); }
		}

		protected virtual bool GetIsSystem()
		{
			return false;
		}

		#endregion

		public bool CanOpen
		{
			get 
			{
				return this.GetCanOpen();
			}
		}

		protected virtual bool GetCanOpen()
		{
			return false;
		}

		#region ICommandProcessor Members

		public virtual void ProcessCommand(Command command)
		{
			// With no observer, commands are dropped and IsSupportCommand reports false.
			if (this.observer != null) ((ICommandProcessor)this.observer).ProcessCommand(command);
		}

		public virtual bool IsSupportCommand(CommandKind kind)
		{
			return (this.observer != null && ((ICommandProcessor)this.observer).IsSupportCommand(kind));
		}

		#endregion

		public void Sort( Comparison<TreeNode> comparison )
		{
			int count = this.Nodes.Count;
			if( count > 0 )
			{
				// The node collection has no sort of its own, so children are copied out, sorted
				// and re-added. Array.Sort is not stable, so nodes with equal keys may change
				// places.
				TreeNode[] target = new TreeNode[count];
				this.Nodes.CopyTo( target, 0 );
				Array.Sort<TreeNode>( target, comparison );
				this.Nodes.Clear();
				this.Nodes.AddRange( target );
			}
		}
		public void Sort()
		{
			this.Sort( DefaultComparison );
		} 
		protected virtual int DefaultComparison( TreeNode x, TreeNode y )
		{
			// Culture-sensitive text comparison, so "Group 10" sorts before "Group 2".
			return x.Text.CompareTo( y.Text );
		}
	}

}
