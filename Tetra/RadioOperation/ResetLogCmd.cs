/*
 * A menu command shown only to users in the "Lab" role, with any failure of the role check treated
 * as not visible; Run opens the reset-log radio selection dialog modally and disposes it
 * afterwards.
 */
namespace Tetra.RadioOperation {
    public class ResetLogCmd : BELVEVEX.Base.AbstractMenuCommand {
        #region AbstractMenuCommand
        public override bool IsVisible {
            get {
                try {
                    return BELVEVEX.Base.TetraCPSRolesManagerSingleton.IsInRole("Lab");
                } catch { return false; }
            }
        }
        public override void Run() {
            using (ResetLogSelectRadioDlg dlg = new ResetLogSelectRadioDlg()) {
                dlg.ShowDialog();
            }
        }

        #endregion

    }

}
