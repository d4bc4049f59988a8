/*
 * Represents the Members folder in the tournament tree: a system node with a resource caption,
 * edited through MembersProperties, whose children sort with groups ahead of members.
 */
using System;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Properties;

namespace ZENTALIO.TournamentTree
{
    public class MembersNode : CustomNode
    {
        #region Constructors
        public MembersNode(Members value, ObserverControl observer)
            : base(value, observer)
        {
        }
        #endregion Constructors

        #region GetPropertiesType
        protected override Type GetPropertiesType()
        {
            return typeof(MembersProperties);
        }
        #endregion GetPropertiesType

        #region Свойства
        public Members Target
        {
            get
            {
                return (Members)base.Target;
            }
        }
        #endregion Свойства

        #region GetIsSystem
        protected override bool GetIsSystem()
        {
            return true;
        }
        #endregion GetIsSystem

        #region Update
        protected override void Update()
        {
            base.Update();
            // Caption and image are set only when a Members target is present; with a null target
            // the base Update's result stands.
            if (Target != null)
            {
                Text = Resources.TournamentObserver_FolderMembers;
                SetImageIndex(1);
            }
        }
        #endregion Update

        /// <summary>
        /// Сравнение ветки по умолчанию
        /// </summary>
        protected override int DefaultComparison(System.Windows.Forms.TreeNode x, System.Windows.Forms.TreeNode y)
        {
            // Children of the same runtime type keep the base ordering. Between different types, a
            // Group target before a Member target returns -1 and every other mixed pair returns 1,
            // so Member then Group also yields 1 and groups come first.
            if (x.GetType().Equals(y.GetType()))
            {
                return base.DefaultComparison(x, y);
            }
            else
            {
                // Both nodes are cast to CustomNode, so every compared child must be one.
                if (((CustomNode)x).Target is Group && ((CustomNode)y).Target is Member)
                {
                    return -1;
                }
                return 1;
            }
        }
    }
}
