/*
 * A list of custom action items in which Caption and Identity are each unique, compared ignoring
 * case. Add enforces this and silently ignores null. The two lookups scan in insertion order and
 * return the first match, or null when nothing matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZENTALIO.Core.Action
{
	public class CustomActionItems : ICustomActionItems
	{
		private List<ICustomActionItem> actions;

		public CustomActionItems()
		{
			actions = new List<ICustomActionItem>();
		}

		public int Count
		{
			get { return actions.Count; }
		}

		public ICustomActionItem this[int index]
		{
			get { return actions[index]; }
		}

		public IEnumerator<ICustomActionItem> GetEnumerator()
		{
			// Casting the list's enumerator boxes it so it can be returned through the interface.
			return (IEnumerator<ICustomActionItem>) actions.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Add(ICustomActionItem action)
		{
			if (action != null)
			{
				// Caption is checked before Identity, so an item that duplicates both is reported
				// as a caption clash. For example, with "Main" stored, adding "MAIN" throws.
				if (GetByCaption(action.Caption) != null)
				{
					throw new ArgumentException(string.Format("CustomAction with Caption '{0}' already exists", action.Caption));
				}
				if (GetByIdentity(action.Identity) != null)
				{
					throw new ArgumentException(string.Format("CustomAction with Identity '{0}' already exists", action.Identity));
				}
				actions.Add(action);
			}
		}

		public void Clear()
		{
			actions.Clear();
		}

		public ICustomActionItem GetByCaption(string caption)
		{
			for (int i = 0; i < actions.Count; i++)
			{
				// A null caption argument matches nothing and gives null.
				if (actions[i].Caption.Equals(caption, StringComparison.OrdinalIgnoreCase)) return actions[i];
			}
			return null;
		}

		public ICustomActionItem GetByIdentity(string identity)
		{
			for (int i = 0; i < actions.Count; i++)
			{
				if (actions[i].Identity.Equals(identity, StringComparison.OrdinalIgnoreCase)) return actions[i];
			}
			return null;
		}
	}
}
