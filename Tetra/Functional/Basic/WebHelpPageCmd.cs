/*
 * Adds a menu command, shown only to users in the "Depot" role, that opens a fixed online help
 * page in the default handler.
 */
using System.Diagnostics;
using BELVEVEX.Base;

namespace Tetra.Functional.Basic
{
    public class WebHelpPageCmd : AbstractMenuCommand
    {
        public override bool IsVisible
        {
            get
            {
                try
                {
                    return TetraCPSRolesManagerSingleton.IsInRole("Depot");
                }
                catch
                {
                    // Any exception from the role check hides the command.
                    return false;
                }
            }
        }

        public override void Run()
        {
            if (!IsVisible)
            {
                return;
            }
            // Disposing only releases the Process object. The started browser keeps running.
            using (Process.Start(new ProcessStartInfo(@"http://helpwiki.example/twiki/bin/view/CPS/OnlineHelp/WebHome")))
            {
            }

        }
    }
}
