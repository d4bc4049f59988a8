using System;
using System.Collections;
using System.Collections.Generic;

namespace ZENTALIO.Core.Refbook
{
	/// <summary>
	/// One prefix of an entity. Its relevance to a callsign is the length of the prefix when the
	/// callsign starts with it, else 0, so the longest matching prefix wins.
	/// </summary>
	public class Identity : IIdentity
	{
		private IIdentities owner;
		private string prefix;

		public IIdentities Owner
		{
			get { return owner; }
			set { owner = value; }
		}

		public string Prefix
		{
			get { return prefix ?? string.Empty; }
			set { prefix = value; }
		}

		public virtual int GetRelevance(string callsign)
		{
			if (string.IsNullOrEmpty(callsign) || Prefix.Length == 0)
				return 0;
			return callsign.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase) ? Prefix.Length : 0;
		}
	}

	/// <summary>
	/// The prefixes of one entity.
	/// </summary>
	public class Identities : IIdentities
	{
		private IEntity owner;
		private List<IIdentity> items = new List<IIdentity>();

		public Identities(IEntity owner)
		{
			this.owner = owner;
		}

		public IEntity Owner
		{
			get { return owner; }
		}

		public IIdentity this[int index]
		{
			get { return items[index]; }
		}

		public int Count
		{
			get { return items.Count; }
		}

		public void Add(IIdentity item)
		{
			item.Owner = this;
			items.Add(item);
		}

		/// <summary>
		/// Longest prefixes first.
		/// </summary>
		public void Sort()
		{
			items.Sort(delegate(IIdentity x, IIdentity y) { return y.Prefix.Length.CompareTo(x.Prefix.Length); });
		}

		public int GetRelevance(string callsign)
		{
			IIdentity identity = GetRelevanceIdentity(callsign);
			return identity != null ? identity.GetRelevance(callsign) : 0;
		}

		public IIdentity GetRelevanceIdentity(string callsign)
		{
			IIdentity result = null;
			int max = 0;
			foreach (IIdentity item in items)
			{
				int relevance = item.GetRelevance(callsign);
				if (relevance > max)
				{
					max = relevance;
					result = item;
				}
			}
			return result;
		}

		public bool ContainsPrefix(string prefix)
		{
			foreach (IIdentity item in items)
			{
				if (item.Prefix.Equals(prefix, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		public IEnumerator<IIdentity> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>
	/// The entities of one reference book.
	/// </summary>
	public class Entities
	{
		private List<IEntity> items = new List<IEntity>();

		public IEntity this[int index]
		{
			get { return items[index]; }
		}

		public int Count
		{
			get { return items.Count; }
		}

		public void Add(IEntity entity)
		{
			items.Add(entity);
		}

		public void Clear()
		{
			items.Clear();
		}
	}
}
