/*
 * Defines a member box that collects IQSO mentions, and maps each kind of tournament tree node to
 * the fixed list of actions it offers. GetActionState tests the node's type against a chain of
 * node classes and returns one of the static arrays. Any other node falls back to Properties
 * alone.
 */
using System;
using System.Collections.Generic;

using ZENTALIO.Actions;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Project;
using ZENTALIO.Forms.TreeUtils;
using ZENTALIO.TournamentTree;

namespace ZENTALIO.TournamentTree
{
	internal class MentionBox : MemberBox
	{
		/// <summary>
		/// Created with the box and never replaced, so callers add through Mentions rather than
		/// setting it.
		/// </summary>
		private Mentions mentions = new Mentions();

		public MentionBox(CustomMember member, IActionBox actionBox)
			: base(member, actionBox)
		{
		}

		public Mentions Mentions
		{
			get
			{
				return mentions;
			}
		}
	}

	internal class Mentions
	{
		private List<IQSO> mentions = new List<IQSO>();

		/// <summary>
		/// No duplicate check: adding the same QSO twice lists it twice.
		/// </summary>
		public void Add(IQSO qso)
		{
			mentions.Add(qso);
		}

		public int Count
		{
			get
			{
				return mentions.Count;
			}
		}

		public IQSO this[int index]
		{
			get
			{
				return mentions[index];
			}
		}

		/// <summary>
		/// Lists the count, then each QSO's Index: three QSOs with indexes 4, 7 and 9 give "[3]
		/// QSO: 4, 7, 9", and an empty list gives "[0] QSO: ".
		/// </summary>
		public override string ToString()
		{
			List<string> idxList = new List<string>(this.Count);
			for (int i = 0; i < mentions.Count; i++)
			{
				idxList.Add(mentions[i].Index.ToString());
			}
			return string.Format("[{0}] QSO: {1}", this.Count, string.Join(", ", idxList.ToArray()));
		}
	}
}

namespace ZENTALIO.TournamentTree
{
	internal class ActionScenario
	{
		/// <summary>
		/// Every call returns the same array instance, so writing into a returned array changes the
		/// actions of every later node of that kind.
		/// </summary>
		private static ActionEnum[] TOURNAMENT = new ActionEnum[]
		{
			ActionEnum.Statistics, 
			ActionEnum.Properties
		};

		private static ActionEnum[] MEMBERS = new ActionEnum[]
		{
			ActionEnum.AddFolder, 
			ActionEnum.AddMember,
			ActionEnum.ClearFolder,
			ActionEnum.Collapse,
			ActionEnum.Exclude,
			ActionEnum.Delete,
			ActionEnum.Expand,
			ActionEnum.Find,
			ActionEnum.OpenExplorer,
			ActionEnum.Actions,
			ActionEnum.SetCategoryFilter,
			ActionEnum.BatchJob,
			ActionEnum.Statistics,
			ActionEnum.Properties,
			ActionEnum.Reports,
			ActionEnum.ReportScores,
			ActionEnum.ReportClubChamp,
			ActionEnum.ReportMembers,
			ActionEnum.ReportMissingFiles
		};

		/// <summary>
		/// Same as MEMBERS plus AddFolderLink, which no other node kind gets.
		/// </summary>
		private static ActionEnum[] GROUP = new ActionEnum[]
		{
			ActionEnum.AddFolder, 
			ActionEnum.AddFolderLink,
			ActionEnum.AddMember,
			ActionEnum.ClearFolder,
			ActionEnum.Collapse,
			ActionEnum.Exclude,
			ActionEnum.Delete,
			ActionEnum.Expand,
			ActionEnum.Find,
			ActionEnum.OpenExplorer,
			ActionEnum.Actions,
			ActionEnum.SetCategoryFilter,
			ActionEnum.BatchJob,
			ActionEnum.Statistics,
			ActionEnum.Properties,
			ActionEnum.Reports,
			ActionEnum.ReportScores,
			ActionEnum.ReportClubChamp,
			ActionEnum.ReportMembers,
			ActionEnum.ReportMissingFiles
		};

		/// <summary>
		/// Shared by SWL members and SWL group nodes; compared with MEMBERS it lacks
		/// SetCategoryFilter and ReportMissingFiles, and lists Statistics before BatchJob.
		/// </summary>
		private static ActionEnum[] SWL_MEMBERS = new ActionEnum[]
		{
			ActionEnum.AddFolder, 
			ActionEnum.AddMember,
			ActionEnum.ClearFolder,
			ActionEnum.Collapse,
			ActionEnum.Exclude,
			ActionEnum.Delete,
			ActionEnum.Expand,
			ActionEnum.Find,
			ActionEnum.OpenExplorer,
			ActionEnum.Actions,
			ActionEnum.Statistics,
			ActionEnum.BatchJob,
			ActionEnum.Properties,
			ActionEnum.Reports,
			ActionEnum.ReportScores,
			ActionEnum.ReportClubChamp,
			ActionEnum.ReportMembers
		};


		/// <summary>
		/// The Modules folder can add, expand and collapse modules but offers no Delete, unlike a
		/// single ModuleNode.
		/// </summary>
		private static ActionEnum[] MODULES = new ActionEnum[]
		{
			ActionEnum.AddModule, 
			ActionEnum.Collapse,
			ActionEnum.Expand,
			ActionEnum.OpenExplorer,
			ActionEnum.Properties
		};

		private static ActionEnum[] MODULE = new ActionEnum[]
		{
			ActionEnum.Delete,
			ActionEnum.Properties
		};

		private static ActionEnum[] MODULE_FILE_ASSEMBLY = new ActionEnum[]
		{
			ActionEnum.Open,
			ActionEnum.Properties
		};
		
		private static ActionEnum[] GROUP_LINK = new ActionEnum[]
		{
			ActionEnum.Open, 
			ActionEnum.Delete,
			ActionEnum.Properties
		};

		/// <summary>
		/// Shared by MemberNode and SWLMemberNode; only members and notes offer
		/// OpenAssociateProgram, and only members offer CopyTo and MoveTo.
		/// </summary>
		private static ActionEnum[] MEMBER = new ActionEnum[]
		{
			ActionEnum.Open,
			ActionEnum.AddMember, 
			ActionEnum.Delete,
			ActionEnum.Find,
			ActionEnum.OpenExplorer,
			ActionEnum.OpenAssociateProgram,
			ActionEnum.Exclude,
			ActionEnum.Actions,
			ActionEnum.CopyTo,
			ActionEnum.MoveTo,
			ActionEnum.Statistics,
			ActionEnum.Properties
		};

		private static ActionEnum[] NOTES = new ActionEnum[]
		{
			ActionEnum.AddNote,
			ActionEnum.Collapse,
			ActionEnum.Expand,
			ActionEnum.Actions,
			ActionEnum.OpenExplorer,
			ActionEnum.Properties
		};
		
		private static ActionEnum[] NOTE = new ActionEnum[]
		{
			ActionEnum.Open,
			ActionEnum.AddNote,
			ActionEnum.Delete,
			ActionEnum.Actions,
			ActionEnum.OpenExplorer,
			ActionEnum.OpenAssociateProgram,
			ActionEnum.Exclude,
			ActionEnum.Properties
		};

		private static ActionEnum[] DEFAULT = new ActionEnum[]
		{
			ActionEnum.Properties
		};


		/// <summary>
		/// The first matching test wins, so if one of these node classes derives from another,
		/// moving a test changes which array that node gets.
		/// </summary>
		internal static ActionEnum[] GetActionState(CustomNode node)
		{
			if (node is TournamentNode)
			{
				return TOURNAMENT;
			}
			else if (node is MembersNode)
			{
				return MEMBERS;
			}
			else if (node is GroupNode)
			{
				return GROUP;
			}
			else if ((node is SWLMembersNode) || (node is SWLGroupNode))
			{
				return SWL_MEMBERS;
			}
			else if ((node is MemberNode) || (node is SWLMemberNode))
			{
				return MEMBER;
			}
			else if (node is GroupLinkNode)
			{
				return GROUP_LINK;
			}
			else if (node is ModulesNode)
			{
				return MODULES;
			}
			else if (node is ModuleNode)
			{
				return MODULE;
			}
			else if (node is ModuleFileAssemblyNode)
			{
				return MODULE_FILE_ASSEMBLY;
			}
			else if (node is NotesNode)
			{
				return NOTES;
			}
			else if (node is NoteNode)
			{
				return NOTE;
			}
			else
			{
				// Any node type not listed, including a null node, gets Properties only.
				return DEFAULT;
			}
		}
	}
}
