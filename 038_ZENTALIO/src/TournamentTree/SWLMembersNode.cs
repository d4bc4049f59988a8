/*
 * Represents the SWLMembers folder in the tournament tree as a system node with a resource caption
 * and SWLMembersProperties for editing. Its child order places SWL groups ahead of SWL members.
 */
using System;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Properties;

namespace ZENTALIO.TournamentTree
{
    public class SWLMembersNode : CustomNode
    {
        #region Constructors
        public SWLMembersNode(SWLMembers value, ObserverControl observer)
            : base(value, observer)
        {
        }
        #endregion Constructors

        #region GetPropertiesType
        protected override Type GetPropertiesType()
        {
            return typeof(SWLMembersProperties);
        }
        #endregion GetPropertiesType

        #region Свойства
        public SWLMembers Target
        {
            get
            {
                return (SWLMembers)base.Target;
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
            // Only a present target gets the folder caption and image; otherwise the base Update's
            // text remains.
            if (Target != null)
            {
                Text = Resources.TournamentObserver_FolderSWLMembers;
                SetImageIndex(1);
            }
        }
        #endregion Update

        /// <summary>
        /// Сравнение ветки по умолчанию
        /// </summary>
        protected override int DefaultComparison(System.Windows.Forms.TreeNode x, System.Windows.Forms.TreeNode y)
        {
            // Same-type children use the base ordering. For mixed types, an SWLGroup target
            // against an SWLMember target returns -1 and any other pair returns 1. For example,
            // SWLMember then SWLGroup yields 1, which keeps groups first.
            if (x.GetType().Equals(y.GetType()))
            {
                return base.DefaultComparison(x, y);
            }
            else
            {
                // The casts require every compared child to be a CustomNode.
                if (((CustomNode)x).Target is SWLGroup && ((CustomNode)y).Target is SWLMember)
                {
                    return -1;
                }
                return 1;
            }
        }
    }
}
