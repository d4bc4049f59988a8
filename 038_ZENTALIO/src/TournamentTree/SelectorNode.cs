/*
 * Tree node for a group, built through Create, which copies the group's name as the node text and
 * sets fixed collapsed and expanded image indexes; the group and a disabled flag stay readable
 * afterward.
 */
namespace ZENTALIO.TournamentTree
{
    using ZENTALIO.Forms.TreeUtils;
    using ZENTALIO.Core.Project;

    internal class SelectorNode : TreeNodeEx
    {
        private CustomGroup group;
        private bool isDisabled;

        public static SelectorNode Create(CustomGroup group, bool isDisabled)
        {
            var node = new SelectorNode();
            
            // group must not be null, because its Name is read first.
            node.Text = group.Name;
            node.CollapsedImageIndex = 2;
            node.ExpandedImageIndex = 3;

            node.group = group;
            // The flag is only stored; this class does not change the node's look because of it.
            node.isDisabled = isDisabled;

            return node;
        }

        public CustomGroup Group
        {
            get
            {
                return group;
            }
        }

        public bool IsDisabled
        {
            get
            {
                return isDisabled;
            }
        }
    }
}
