namespace ZENTALIO.Core.Project
{
    using System;
    using ZENTALIO.Core.Base;

    ///<summary>
    ///Represents the custom group
    ///</summary>
    public class CustomGroup : TournamentItem, INamedObject, IRelativeFolderItem
    {
        string name;
        string folder;
        string description;
        string tag;

        ///<summary>
        ///The name of the group
        ///</summary>
        public string Name
        {
            // The getters in this class never return null. An unset value reads as an empty
            // string.
            get { return name ?? String.Empty; }
            set { name = value; }
        }

        ///<summary>
        ///The folder of the group
        ///</summary>
        public string Folder
        {
            get { return folder ?? String.Empty; }
            set { folder = value; }
        }

        ///<summary>
        ///The description of the group
        ///</summary>
        public string Description
        {
            get { return description ?? String.Empty; }
            set { description = value; }
        }

        ///<summary>
        ///Gets or sets the group tag 
        ///</summary>
        public string Tag
        {
            get { return tag ?? String.Empty; }
            set { tag = value; }
        }
    }

    ///<summary>
    ///Represents the custom SWL group
    ///</summary>
    public class SWLGroup : CustomGroup
    {
        ///<summary>
        ///Members of group
        ///</summary>
        SWLMembers swlMembers;

        ///<summary>
        ///Constructor
        ///</summary>
        public SWLGroup()
        {
            swlMembers = createMembers();
        }

        ///<summary>
        ///Creates member collection
        ///</summary>
        private SWLMembers createMembers()
        {
            SWLMembers members = new SWLMembers();
            // Makes the group the holder, so members added later take this group as Parent and its
            // Tournament as of the time they are added.
            members.Holder = this;
            return members;
        }

        ///<summary>
        ///Gets the group members
        ///</summary>
        public SWLMembers Members
        {
            get { return swlMembers; }
        }
    }
}
