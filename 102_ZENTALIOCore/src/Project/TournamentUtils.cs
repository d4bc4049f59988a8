using System.Collections.Generic;
using ZENTALIO.Core.Base;

namespace ZENTALIO.Core.Project {
	/// <summary>
	/// A collection of utilities to get some data from tournament.
	/// </summary>
	public static class TournamentUtils {
		/// <summary>
		/// Gets the path of the item in the tournament in array of strings which represents every nested group name.
		/// </summary>
		/// <param name="item">Any item in tournament.</param>
		/// <returns>Path of the item in array of strings</returns>
		public static string[] GetMemberPath(ITournamentItem item) {
			return internalGetMemberPath(item, false, false);
		}

		/// <summary>
		/// Gets the path of the item in the tournament in array of strings which represents every nested group name.
		/// </summary>
		/// <param name="item">Any item in tournament.</param>
		/// <param name="fullPath">If true item name will be added to path</param>
		/// <returns>Path of the item in array of strings</returns>
		public static string[] GetMemberPath(ITournamentItem item, bool fullPath) {
			return internalGetMemberPath(item, fullPath, false);
		}

		/// <summary>
		/// Gets the path of the item in the tournament in array of strings which represents every nested group name 
		/// with reverse order.
		/// </summary>
		/// <param name="item">Any item in tournament.</param>
		/// <returns>Reverse path of the item in array of strings</returns>
		public static string[] GetMemberPathReverse(ITournamentItem item) {
			return internalGetMemberPath(item, false, true);
		}

		/// <summary>
		/// Gets the path of the item in the tournament in array of strings which represents every nested group name 
		/// with reverse order.
		/// </summary>
		/// <param name="item">Any item in tournament.</param>
		/// <param name="fullPath">If true item name will be added to path</param>
		/// <returns>Reverse path oof the item in array of strings</returns>
		public static string[] GetMemberPathReverse(ITournamentItem item, bool fullPath) {
			return internalGetMemberPath(item, fullPath, true);
		}

		/// <summary>
		/// A null item gives an empty array.
		/// </summary>
		private static string[] internalGetMemberPath(ITournamentItem item, bool fullPath, bool reverse) {
			if (item == null) {
				return new string[0];
			}
			List<string> ret = new List<string>();
			// The item's own name is added only when fullPath is set and the item is an
			// INamedObject. Otherwise it is skipped without error.
			if (fullPath && item is INamedObject) {
				ret.Add(((INamedObject)item).Name);
			}
			// Walks up while the parent is a CustomGroup and stops at the first non-group
			// ancestor. Names are collected innermost first. For item X in group B inside group A,
			// the result is ["B","A"], or ["X","B","A"] with fullPath. Reverse turns it outermost
			// first.
			for (ITournamentItem current = item.Parent; current is CustomGroup; current = current.Parent) {
				ret.Add(((CustomGroup)current).Name);
			}
			if (reverse) {
				ret.Reverse();
			}
			return ret.ToArray();
		}

		/// <summary>
		/// Gets all members in one array to use at catalog view.
		/// </summary>
		/// <param name="tournamentItem">Source tournament item.</param>
		public static CustomMember[] GetMembers(ITournamentItem tournamentItem) {
			// Any other item type returns null, not an empty array, so callers must check for
			// null.
			if (tournamentItem is Group) {
				return getGroupMembers((Group)tournamentItem);
			}
			else if (tournamentItem is Members) {
				return ((Members)tournamentItem).ToCustomArray();
			}
			else if (tournamentItem is SWLGroup) {
				return ((SWLGroup)tournamentItem).Members.ToCustomArray();
			}
			else if (tournamentItem is SWLMembers) {
				return ((SWLMembers)tournamentItem).ToCustomArray();
			}
			return null;
		}

		private static CustomMember[] getGroupMembers(Group group) {
			List<Group> groups = new List<Group>();
			groups.Add(group);
			// Only direct members of this group are checked for links. Links inside linked groups
			// are not followed. Unknown uids and targets that are not groups are skipped.
			for (int i = 0; i < group.Members.Count; i++) {
				if (group.Members[i] is GroupLink) {
					Group lg = group.Tournament.GetItemByUid(((GroupLink)group.Members[i]).LinkUid) as Group;
					if (lg != null) {
						groups.Add(lg);
					}
				}
			}
			
			List<CustomMember> members = new List<CustomMember>();
			// The group's own members come first, then each linked group's members in link order.
			// A member reached twice is listed twice.
			for (int i = 0; i < groups.Count; i++) {
				CustomMember[] arr = (groups[i]).Members.ToArray();
				for (int j = 0; j < arr.Length; j++) {
					members.Add(arr[j]);
				}
			}
			return members.ToArray();
		}
	}
}
