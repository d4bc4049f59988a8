/*
 * Picks the compiled help file for the help provider: the one for the current UI thread's language
 * next to the executable if it exists, otherwise the English one.
 */
using System.Threading;
using System.IO;
using Common.Help;
using Common;

namespace ZENTALIO.Forms
{
    public class HelpProviderFactory : Html10HelpProviderFactory
    {
	    public override string GetNameSpace(object sender)
        {
            // Current culture picks the file, e.g. Russian gives "ZENTALIO.ru.chm" beside the
            // executable.
            string helpFile = Engine.ResolveApplicationFile(
                string.Format("ZENTALIO.{0}.chm", Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName)
            );            
            if (File.Exists(helpFile))
            {
                return helpFile;
            }
            // Only the culture file is checked for existence; the English path is returned as is.
            return Engine.ResolveApplicationFile("ZENTALIO.en.chm");
        }
    }
}
