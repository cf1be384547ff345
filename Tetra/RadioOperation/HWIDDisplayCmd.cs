/*
 * Adds a menu command, visible to every user, that opens the hardware ID display dialog modally
 * and disposes of it when it closes.
 */
using BELVEVEX.Base;
using Tetra.FeatureRepository;

namespace Tetra.RadioOperation
{
    public class HWIDDisplayCmd : AbstractMenuCommand
    {
        public override bool IsVisible
        {
            get
            {
                return true;
            }
        }

        public override void Run()
        {
            using (HWIDDisplayDlg dlg = new HWIDDisplayDlg())
            {
                dlg.ShowDialog();
            }
        }
    }
}
