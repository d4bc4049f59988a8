/*
 * A named node of a group tree. Each descriptor gets its child collection in the constructor, so
 * Childs is never null. Name reads as empty while unset or after being set to null.
 */
namespace ZENTALIO.Core.Storage
{
    public class GroupDescriptor
    {
        private string name;
        private GroupDescriptors childs;

        public GroupDescriptor()
        {
            this.childs = new GroupDescriptors();
        }

        public GroupDescriptor(string name)
            : this()
        {
            this.name = name;
        }

        public string Name
        {
            get { return this.name ?? string.Empty; }
            set { this.name = value; }
        }

        public GroupDescriptors Childs
        {
            get { return this.childs; }
        }
    }
}
