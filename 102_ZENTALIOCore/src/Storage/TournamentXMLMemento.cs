/*
 * Writes and reads one tournament's project tree as an XML document rooted at QSOTournament.
 * SaveToFile walks the tournament top-down, gives every element a Uid through addElement and every
 * container a Folder, and recurses through writeMembers for nested groups. LoadFromFile checks the
 * root, clears the tournament and rebuilds it, with readMembers recursing the same way. Element
 * names link the two halves: the writer's choice of Member, SWLMember, Group, SWLGroup, GroupLink,
 * ModuleFileCode or ModuleFileAssembly decides what the reader creates.
 */
using System;
using System.Xml;
using Common.Exceptions;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Properties;

namespace ZENTALIO.Core.Storage
{
	/// <summary>
	/// Keeps the project tree of a tournament in its XML file: the members with their groups and
	/// group links, the SWL members, the modules with their files and the notes. The settings
	/// and the modules' parameters have files of their own.
	/// </summary>
	public class TournamentXMLMemento
	{
		private Tournament tournament;

		public TournamentXMLMemento(Tournament tournament)
		{
			this.tournament = tournament;
		}

		#region save
		/// <summary>
		/// The whole document is built in memory and written by the single Save call at the end, so
		/// an exception thrown while building leaves the target file untouched.
		/// </summary>
		public void SaveToFile(string fileName)
		{
			XmlDocument document = new XmlDocument();
			document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", "yes"));
			XmlElement root = document.CreateElement("QSOTournament");
			document.AppendChild(root);
			root.SetAttribute("Version", "1");
			setUid(root, tournament.Uid);
			root.SetAttribute("Name", tournament.Name);
			root.SetAttribute("Description", tournament.Description);
			writeMembers(addContainer(root, "Members", tournament.Members.Uid, tournament.Members.Folder), tournament.Members);
			writeMembers(addContainer(root, "SWLMembers", tournament.SWLMembers.Uid, tournament.SWLMembers.Folder), tournament.SWLMembers);
			XmlElement modules = addContainer(root, "Modules", tournament.Modules.Uid, tournament.Modules.Folder);
			for (int i = 0; i < tournament.Modules.Count; i++)
			{
				Module module = tournament.Modules[i];
				XmlElement element = addElement(modules, "Module", module.Uid);
				element.SetAttribute("Role", module.Role.ToString());
				element.SetAttribute("Kind", module.Kind.ToString());
				element.SetAttribute("Folder", module.Folder);
				// XmlConvert writes "true" or "false", which matches the exact "true" test used
				// when reading Active back.
				element.SetAttribute("Active", XmlConvert.ToString(module.Active));
				for (int j = 0; j < module.Files.Count; j++)
				{
					ModuleFile file = module.Files[j];
					// The element name records the file's kind, and readModules uses it to choose
					// between AddCode and AddAssembly. Only code files carry a Description.
					XmlElement fileElement = addElement(element, file is ModuleFileCode ? "ModuleFileCode" : "ModuleFileAssembly", file.Uid);
					fileElement.SetAttribute("File", file.File);
					fileElement.SetAttribute("Name", file.Name);
					if (file is ModuleFileCode)
						fileElement.SetAttribute("Description", ((ModuleFileCode)file).Description);
				}
			}
			XmlElement notes = addContainer(root, "Notes", tournament.Notes.Uid, tournament.Notes.Folder);
			for (int i = 0; i < tournament.Notes.Count; i++)
			{
				Note note = tournament.Notes[i];
				XmlElement element = addElement(notes, "Note", note.Uid);
				element.SetAttribute("Name", note.Name);
				element.SetAttribute("Description", note.Description);
				element.SetAttribute("File", note.File);
				element.SetAttribute("FileId", note.FileId);
			}
			document.Save(fileName);
		}

		private static void setUid(XmlElement element, Guid uid)
		{
			element.SetAttribute("Uid", XmlConvert.ToString(uid));
		}

		private static XmlElement addElement(XmlElement parent, string name, Guid uid)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(name);
			setUid(element, uid);
			parent.AppendChild(element);
			return element;
		}

		private static XmlElement addContainer(XmlElement parent, string name, Guid uid, string folder)
		{
			XmlElement element = addElement(parent, name, uid);
			element.SetAttribute("Folder", folder);
			return element;
		}

		/// <summary>
		/// Recurses into groups so that nested members become child elements of their group
		/// element. The type checks run in order: CustomMember first, then GroupLink, then
		/// CustomGroup. Items matching none of them are not written.
		/// </summary>
		private void writeMembers(XmlElement parent, CustomMembers members)
		{
			for (int i = 0; i < members.Count; i++)
			{
				TournamentItem item = members[i];
				if (item is CustomMember)
				{
					CustomMember member = (CustomMember)item;
					XmlElement element = addElement(parent, item is SWLMember ? "SWLMember" : "Member", item.Uid);
					element.SetAttribute("Name", member.Name);
					element.SetAttribute("Callsign", member.Callsign);
					element.SetAttribute("File", member.File);
					element.SetAttribute("EMail", member.EMail);
					element.SetAttribute("Encoding", member.Encoding);
					// TimeShift is written with XmlConvert and read back with int.TryParse; a
					// value that fails to parse loads as 0.
					element.SetAttribute("TimeShift", XmlConvert.ToString(member.TimeShift));
				}
				else if (item is GroupLink)
				{
					addElement(parent, "GroupLink", item.Uid).SetAttribute("LinkUid", XmlConvert.ToString(((GroupLink)item).LinkUid));
				}
				else if (item is CustomGroup)
				{
					CustomGroup group = (CustomGroup)item;
					XmlElement element = addElement(parent, item is SWLGroup ? "SWLGroup" : "Group", item.Uid);
					element.SetAttribute("Name", group.Name);
					element.SetAttribute("Folder", group.Folder);
					element.SetAttribute("Description", group.Description);
					element.SetAttribute("Tag", group.Tag);
					if (group is Group)
					{
						// The band category is stored as the integer value of its enum, for
						// example 3 is written as "3", and is cast back when loading.
						element.SetAttribute("CategoryBands", XmlConvert.ToString((int)((Group)group).CategoryBands.Value));
						element.SetAttribute("CategoryModes", ((Group)group).CategoryModes.ToXmlString());
						writeMembers(element, ((Group)group).Members);
					}
					else
					{
						writeMembers(element, ((SWLGroup)group).Members);
					}
				}
			}
		}
		#endregion

		#region load
		/// <summary>
		/// Replaces the tree of the tournament with the file's.
		/// </summary>
		public void LoadFromFile(string fileName)
		{
			// Clearing XmlResolver stops the parser from fetching any external resources the file
			// refers to.
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(fileName);
			XmlElement root = document.DocumentElement;
			// A malformed file, which makes Load throw, and a wrong root both stop before Clear,
			// so the tournament stays as it was. A failure after Clear, such as a bad Role, leaves
			// the tournament only partly rebuilt.
			if (root == null || root.Name != "QSOTournament")
			{
				throw new GuidedException(Resources.InvalidXMLStructureTournament);
			}
			tournament.Clear();
			tournament.Uid = getUid(root);
			tournament.Name = root.GetAttribute("Name");
			tournament.Description = root.GetAttribute("Description");
			// Containers are recognised by name, and any other child of the root is ignored. Each
			// container takes its Uid first, then its Folder.
			foreach (XmlElement element in elements(root))
			{
				switch (element.Name)
				{
					case "Members":
						readContainer(element, tournament.Members);
						// An empty or missing Folder attribute keeps the folder the container
						// already has.
						tournament.Members.Folder = folder(element, tournament.Members.Folder);
						readMembers(element, tournament.Members);
						break;
					case "SWLMembers":
						readContainer(element, tournament.SWLMembers);
						tournament.SWLMembers.Folder = folder(element, tournament.SWLMembers.Folder);
						readMembers(element, tournament.SWLMembers);
						break;
					case "Modules":
						readContainer(element, tournament.Modules);
						tournament.Modules.Folder = folder(element, tournament.Modules.Folder);
						readModules(element);
						break;
					case "Notes":
						readContainer(element, tournament.Notes);
						tournament.Notes.Folder = folder(element, tournament.Notes.Folder);
						// Every child element becomes a note, whatever its name.
						foreach (XmlElement child in elements(element))
						{
							Note note = tournament.Notes.AddNote();
							note.Uid = getUid(child);
							note.Name = child.GetAttribute("Name");
							note.Description = child.GetAttribute("Description");
							note.File = child.GetAttribute("File");
							note.FileId = child.GetAttribute("FileId");
						}
						break;
				}
			}
		}

		/// <summary>
		/// A missing or empty Uid gets a new Guid, so a file without Uids still loads but gets new
		/// ids on every load. A malformed value makes XmlConvert.ToGuid throw.
		/// </summary>
		private static Guid getUid(XmlElement element)
		{
			string value = element.GetAttribute("Uid");
			return string.IsNullOrEmpty(value) ? Guid.NewGuid() : XmlConvert.ToGuid(value);
		}

		private static void readContainer(XmlElement element, ITournamentItem container)
		{
			container.Uid = getUid(element);
		}

		private static string folder(XmlElement element, string defaultFolder)
		{
			string value = element.GetAttribute("Folder");
			return string.IsNullOrEmpty(value) ? defaultFolder : value;
		}

		/// <summary>
		/// Only element nodes are kept; text, whitespace and comment nodes are skipped.
		/// </summary>
		private static System.Collections.Generic.List<XmlElement> elements(XmlElement parent)
		{
			System.Collections.Generic.List<XmlElement> result = new System.Collections.Generic.List<XmlElement>();
			foreach (XmlNode node in parent.ChildNodes)
			{
				if (node is XmlElement)
					result.Add((XmlElement)node);
			}
			return result;
		}

		private void readModules(XmlElement parent)
		{
			foreach (XmlElement element in elements(parent))
			{
				Module module = tournament.Modules.AddModule();
				module.Uid = getUid(element);
				// Parsing ignores case, but a missing or unknown name throws, which aborts the
				// whole load.
				module.Role = (ModuleRoleEnum)Enum.Parse(typeof(ModuleRoleEnum), element.GetAttribute("Role"), true);
				module.Kind = (ModuleKindEnum)Enum.Parse(typeof(ModuleKindEnum), element.GetAttribute("Kind"), true);
				module.Folder = element.GetAttribute("Folder");
				// Only the exact text "true" activates a module, so "True" or "1" reads as
				// inactive.
				module.Active = element.GetAttribute("Active") == "true";
				foreach (XmlElement child in elements(element))
				{
					// Any child element not named ModuleFileCode is treated as an assembly file.
					ModuleFile file = child.Name == "ModuleFileCode" ? (ModuleFile)module.Files.AddCode() : module.Files.AddAssembly();
					file.Uid = getUid(child);
					file.File = child.GetAttribute("File");
					file.Name = child.GetAttribute("Name");
					if (file is ModuleFileCode)
						((ModuleFileCode)file).Description = child.GetAttribute("Description");
				}
			}
		}

		/// <summary>
		/// Mirrors writeMembers and recurses through nested groups. Member and SWLMember both go
		/// through AddMember, so the collection, not the element name, decides which kind of member
		/// is created.
		/// </summary>
		private void readMembers(XmlElement parent, CustomMembers members)
		{
			foreach (XmlElement element in elements(parent))
			{
				TournamentItem item;
				switch (element.Name)
				{
					case "Member":
					case "SWLMember":
						CustomMember member = members.AddMember();
						member.Name = element.GetAttribute("Name");
						member.Callsign = element.GetAttribute("Callsign");
						member.File = element.GetAttribute("File");
						member.EMail = element.GetAttribute("EMail");
						member.Encoding = element.GetAttribute("Encoding");
						int timeShift;
						// A missing or non-numeric TimeShift gives 0; for example "-3" gives -3.
						member.TimeShift = int.TryParse(element.GetAttribute("TimeShift"), out timeShift) ? timeShift : 0;
						item = member;
						break;
					case "GroupLink":
						GroupLink link = (GroupLink)members.Add(typeof(GroupLink));
						// LinkUid has no fallback: if it is empty or malformed, ToGuid throws.
						link.LinkUid = XmlConvert.ToGuid(element.GetAttribute("LinkUid"));
						item = link;
						break;
					case "Group":
					case "SWLGroup":
						// A Group element requires the collection to be Members, and an SWLGroup
						// element requires SWLMembers; otherwise the cast throws
						// InvalidCastException.
						CustomGroup group = element.Name == "Group" ? (CustomGroup)((Members)members).AddGroup() : ((SWLMembers)members).AddGroup();
						group.Name = element.GetAttribute("Name");
						group.Folder = element.GetAttribute("Folder");
						group.Description = element.GetAttribute("Description");
						group.Tag = element.GetAttribute("Tag");
						if (group is Group)
						{
							int bands;
							// A missing or non-numeric CategoryBands keeps the group's current
							// bands, and an empty CategoryModes keeps its current modes.
							if (int.TryParse(element.GetAttribute("CategoryBands"), out bands))
								((Group)group).CategoryBands.Value = (Action.CategoryBandEnum)bands;
							if (element.GetAttribute("CategoryModes").Length > 0)
								((Group)group).CategoryModes.FromXmlString(element.GetAttribute("CategoryModes"));
							readMembers(element, ((Group)group).Members);
						}
						else
						{
							readMembers(element, ((SWLGroup)group).Members);
						}
						item = group;
						break;
					default:
						// An unknown element is skipped before the Uid line below, so it creates
						// nothing.
						continue;
				}
				// All three cases share this step; a group receives its Uid only after its nested
				// members have been read.
				item.Uid = getUid(element);
			}
		}
		#endregion
	}
}
