/*
 * Defines the tree node and the properties object for a project's Properties folder. The node
 * marks itself as a system node and names PropertiesProperties as its properties type. Each Update
 * sets the folder caption and icons. PropertiesProperties exposes the target's Folder as a
 * read-only value.
 */
namespace ZENTALIO.TournamentTree
{
    using System;
    using Core.Project;
    using Props;
    using Resources = Properties.Resources;

    public class PropertiesNode : CustomNode
    {
        public PropertiesNode(Properties value, ObserverControl observer)
            : base(value, observer)
        {
        }

        protected override bool GetIsSystem()
        {
            return true;
        }

        protected override Type GetPropertiesType()
        {
            return typeof(PropertiesProperties);
        }

        protected override void Update()
        {
            base.Update();
            // Caption and icons are applied only when a target is attached. The two indexes are
            // fixed positions for the collapsed and expanded states.
            if (Target != null)
            {
                Text = Resources.TournamentObserver_FolderProperties;
                CollapsedImageIndex = 12;
                ExpandedImageIndex = 13;
            }
        }

        private Properties Target
        {
            get { return (Properties) base.Target; }
        }
    }

    public class PropertiesProperties : CustomProperties
    {
        private Properties properties
        {
            get { return (Properties) this.Target; }
        }

        public string Folder
        {
            get { return this.properties.Folder; }
        }
    }
}
