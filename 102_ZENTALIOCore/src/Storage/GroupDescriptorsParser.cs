/*
 * Turns indented text into a two-level list of GroupDescriptor items: an unindented line starts a
 * top-level group, and each following line that begins with whitespace becomes its child.
 */
using System;

namespace ZENTALIO.Core.Storage
{
    public class GroupDescriptorsParser
    {
        static string[] EOL = new string[] { Environment.NewLine };

        public GroupDescriptors Parse(string value)
        {
            GroupDescriptors result = new GroupDescriptors();
            if (!String.IsNullOrEmpty(value))
            {
                // The text is split on Environment.NewLine and empty lines are dropped; names are
                // trimmed. Deeper indentation still gives only one level, and an indented line
                // before any top-level line is added at top level.
                string[] lines = value.Split(EOL, StringSplitOptions.RemoveEmptyEntries);
                GroupDescriptor parent = null;
                GroupDescriptor child = null;

                for (int i = 0; i < lines.Length; i++)
                {
                    GroupDescriptor item = new GroupDescriptor(lines[i].Trim());
                    if (Char.IsWhiteSpace(lines[i], 0))
                        child = parent;
                    else
                    {
                        child = null;
                        parent = item;
                    }
                    appendChild(result, child, item);
                }
            }
            return result;
        }

        private void appendChild(GroupDescriptors descriptors, GroupDescriptor parent, GroupDescriptor node)
        {
            if (parent != null)
                parent.Childs.Add(node);
            else
                descriptors.Add(node);
        }
    }
}
