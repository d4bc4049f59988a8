using System;
using System.Collections.Generic;
using ZENTALIO.Core.Base;

namespace ZENTALIO.Core.Project
{
	/// <summary>
	/// A container of logs and of the groups that hold further logs.
	/// </summary>
	public class CustomMembers : TournamentContainer<TournamentItem>
	{
		public virtual CustomMember AddMember()
		{
			return (CustomMember)Add(typeof(Member));
		}

		/// <summary>
		/// Every log of the container and of the groups nested in it, in tree order; group links
		/// are not followed.
		/// </summary>
		public CustomMember[] ToCustomArray()
		{
			List<CustomMember> result = new List<CustomMember>();
			collect(this, result);
			return result.ToArray();
		}

		private static void collect(CustomMembers members, List<CustomMember> result)
		{
			for (int i = 0; i < members.Count; i++)
			{
				if (members[i] is CustomMember)
					result.Add((CustomMember)members[i]);
				else if (members[i] is Group)
					collect(((Group)members[i]).Members, result);
				else if (members[i] is SWLGroup)
					collect(((SWLGroup)members[i]).Members, result);
			}
		}
	}

	/// <summary>
	/// The participants' logs: members, groups and links to groups.
	/// </summary>
	public class Members : CustomMembers, IRelativeFolderItem
	{
		private string folder;

		public string Folder
		{
			// Only the tournament's own collection names a folder; a group's collection lies in
			// the group's folder.
			get { return Holder != null ? String.Empty : folder ?? "Members"; }
			set { folder = value; }
		}

		public Group AddGroup()
		{
			return (Group)Add(typeof(Group));
		}

		/// <summary>
		/// Every participant's log of the container and of its nested groups.
		/// </summary>
		public Member[] ToArray()
		{
			return Array.ConvertAll(ToCustomArray(), m => (Member)m);
		}
	}

	/// <summary>
	/// The listeners' logs and their groups.
	/// </summary>
	public class SWLMembers : CustomMembers, IRelativeFolderItem
	{
		private string folder;

		public string Folder
		{
			get { return Holder != null ? String.Empty : folder ?? "SWL"; }
			set { folder = value; }
		}

		public override CustomMember AddMember()
		{
			return (CustomMember)Add(typeof(SWLMember));
		}

		public SWLGroup AddGroup()
		{
			return (SWLGroup)Add(typeof(SWLGroup));
		}

		public SWLMember[] ToArray()
		{
			return Array.ConvertAll(ToCustomArray(), m => (SWLMember)m);
		}
	}

	/// <summary>
	/// A link to a group that stands elsewhere in the tree, found by its Uid.
	/// </summary>
	public class GroupLink : TournamentItem, INamedObject
	{
		private Guid linkUid;

		public Guid LinkUid
		{
			get { return linkUid; }
			set { linkUid = value; }
		}

		public CustomGroup GetLinkedGroup()
		{
			return Tournament == null ? null : Tournament.GetItemByUid(linkUid) as CustomGroup;
		}

		/// <summary>
		/// The linked group's name, or empty when the group is gone.
		/// </summary>
		public string GetName()
		{
			CustomGroup group = GetLinkedGroup();
			return group == null ? String.Empty : group.Name;
		}

		public string Name
		{
			get { return GetName(); }
		}

		/// <summary>
		/// The names of the linked group and of the groups above it, from the top, joined by "\".
		/// </summary>
		public string GetFolderPath()
		{
			CustomGroup group = GetLinkedGroup();
			return group == null ? String.Empty : String.Join("\\", TournamentUtils.GetMemberPathReverse(group, true));
		}
	}
}
