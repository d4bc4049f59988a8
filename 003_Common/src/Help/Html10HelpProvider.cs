/*
 * Shows topics from a compiled HTML help file whose path is held in NameSpace, taking the topic
 * from the sender or from an explicit keyword.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Common.Help
{
    public class Html10HelpProvider : IHelpProvider
    {
        private string nameSpace = String.Empty;
        public string NameSpace
        {
            get { return nameSpace; }
            set { nameSpace = value; }
        }

        public void ShowHelp(object sender)
        {
            // A null sender is ignored without error; any other sender must implement
            // IHelpedObject, or a GuidedException naming its type is thrown.
            if (!ReferenceEquals(sender, null))
            {
                if (sender is IHelpedObject)
                    ShowHelp(sender, ((IHelpedObject)sender).GetHelpKeyword());
                else
                    throw new Exceptions.GuidedException(String.Format("Нет справки для объекта: '{0}'", sender.GetType().ToString()));
            }
        }

        public void ShowHelp(object sender, string helpKeyword)
        {
            if (!ReferenceEquals(sender, null))
            {
                // File.Exists resolves a relative path against the current directory, and a sender
                // that is not a Control is passed on as a null parent.
                if (File.Exists(nameSpace))
                    System.Windows.Forms.Help.ShowHelp(sender as Control, nameSpace, HelpNavigator.Topic, Html10HelpUtils.CheckHelpKeyword(helpKeyword));
                else
                    throw new Exceptions.GuidedException(String.Format("Файл справки не найден: '{0}'", nameSpace));
            }
        }
    }
}
