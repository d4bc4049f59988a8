/*
 * A group item whose member list is created in the constructor with the group as its holder. Its
 * band and mode category lists are created empty on first read whenever none has been assigned.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.Core.Project
{
    public class Group : CustomGroup
    {
        #region fields

        Members members;
        CategoryBands categotyBands;
        CategoryModes categotyModes;

        #endregion
        
        #region ctro

        public Group()
        {
            members = createMembers();
        }

        #endregion

        #region impl

        private Members createMembers()
        {
            Members result = new Members();
            // Tournament.Remove takes items whose parent is a Group out of this Members list
            // rather than the top-level one.
            result.Holder = this;
            return result;
        }

        #endregion
        
        #region serializable

        public Members Members
        {
            get { return members; }
        }

        /// <summary>
        /// may not exist in Group, but exists in log model
        /// </summary>
        public CategoryBands CategoryBands
        {
            // Assigning null is allowed: the next read creates a fresh empty list. The same holds
            // for the modes list.
            get { return categotyBands ?? ( categotyBands = new CategoryBands() ); }
            set { categotyBands = value; }
        }

        /// <summary>
        /// may not exist in Group, but exists in log model
        /// </summary>
        public CategoryModes CategoryModes
        {
            get { return categotyModes ?? ( categotyModes = new CategoryModes() ); }
            set { categotyModes = value; }
        }

        #endregion
    }
}
