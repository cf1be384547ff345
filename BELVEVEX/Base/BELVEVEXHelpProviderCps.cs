using System.IO;
using System.Windows.Forms;
using Pritatro.Common.Communication.TetraUtility;

namespace BELVEVEX.Base
{
    /// <summary>
    /// Help provider of the program's dialogs: F1 opens the keyword's topic in the help shipped
    /// beside the program ("Help/CPSHelp.chm", or "Help/index.html").
    /// </summary>
    public class BELVEVEXHelpProviderCps : HelpProvider
    {
        public BELVEVEXHelpProviderCps()
        {
            string helpFolder = Path.Combine(FileSystem.BinDir, "Help");
            string chm = Path.Combine(helpFolder, "CPSHelp.chm");
            HelpNamespace = File.Exists(chm) ? chm : Path.Combine(helpFolder, "index.html");
        }
    }
}
