/*
 * Menu command shown only to users in the "Lab" role; running it opens TestFdtDlg modally and
 * disposes it when closed.
 */
using Tetra.RadioOperation.TestFDT;
using Tetra.Comm.Interfaces;
using BELVEVEX.Base;

namespace Tetra.RadioOperation {
    class TestFDTCmd : AbstractMenuCommand {
        public override bool IsVisible {
            get {
                // Any exception from the role check hides the command instead of propagating.
                try {
                    if (!TetraCPSRolesManagerSingleton.IsInRole("Lab"))
                        return false;
                    else
                        return true;

                } catch {
                    return false;
                }
            }
        }

        public override void Run() {
            using (TestFdtDlg dlg = new TestFdtDlg()) {
                dlg.ShowDialog();
            }
        }
    }
}
