/*
 * Appends ".htm" unless it is already there: "intro" becomes "intro.htm", while "intro.HTM"
 * becomes "intro.HTM.htm" because the check is case-sensitive.
 */
using System;

namespace Common.Help
{
    public static class Html10HelpUtils
    {
        public static string CheckHelpKeyword(string helpKeyword)
        {
            return (!helpKeyword.EndsWith(".htm"))?helpKeyword + ".htm":helpKeyword;
        }
    }
}
