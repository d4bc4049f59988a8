/*
 * A property wrapper over an SWLGroup. It lets Name, Description and Tag be edited and shows
 * Folder read-only, raising a change notification only when an edited value actually differs from
 * the stored one.
 */
using System;
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	public class SWLGroupProperties : CustomNodeProperties
	{
        private ZENTALIO.Core.Project.SWLGroup group
        {
            get
            {
                // Every property reads and writes through this cast, so the properties always
                // reflect the current state of the target group, not a copy.
                return (ZENTALIO.Core.Project.SWLGroup)Target;
            }
        }

        public string Name
        {
            get
            {
                return group.Name;
            }
            set
            {
                // Assigning the same name again neither writes nor calls RaiseChanged, so
                // redundant edits produce no change notification.
                if (!group.Name.Equals(value)) {
                    group.Name = value;
                    RaiseChanged();
                }
            }
        }

        /// <summary>
        /// Has no setter, so the folder can be viewed here but not edited.
        /// </summary>
        public string Folder
        {
            get
            {
                return group.Folder;
            }
        }

        public string Description
        {
            get
            {
                return group.Description;
            }
            set
            {
                // Same guard as Name: the description is written and RaiseChanged fires only when
                // the new text differs.
                if (!group.Description.Equals(value)) {
                    group.Description = value;
                    RaiseChanged();
                }
            }
        }

		/// <summary>
		/// Запасное поле
		/// </summary>
		public string Tag
		{
			get
			{
				return group.Tag;
			}
			set
			{
				// Same guard for the spare field: unchanged values leave the group untouched and
				// raise nothing.
				if (!group.Tag.Equals(value))
				{
					group.Tag = value;
					RaiseChanged();
				}
			}
		}

	}
}
