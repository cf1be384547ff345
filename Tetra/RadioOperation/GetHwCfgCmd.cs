/*
 * Adds a menu command, shown only to the Lab role, that opens the hardware configuration dialog
 * modally and disposes of it once it closes.
 */
using System.Windows.Forms;
using BELVEVEX.Base;
using Tetra.RadioOperation.GetHwCFG;
using Tetra.FeatureRepository;

namespace Tetra.RadioOperation
{
    class GetHwCfgCmd : AbstractMenuCommand
    {
        public override bool IsVisible
        {
            get
            {
                // A failing role check hides the command.
                try
                {
                    return TetraCPSRolesManagerSingleton.IsInRole("Lab");
                }
                catch
                {
                    return false;
                }
            }
        }

        public override void Run()
        {
            using (GetHwIdConfigDlg dlg = new GetHwIdConfigDlg())
            {
                dlg.ShowDialog();
            }
        }
    }
}
