/*
 * Menu command that is always visible and, when run, shows the ESN display dialog modally,
 * disposing it once closed.
 */
using BELVEVEX.Base;

namespace Tetra.RadioOperation
{
    public class ESNDisplayCmd : AbstractMenuCommand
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
            using (ESNDisplayDlg dlg = new ESNDisplayDlg())
            {
                dlg.ShowDialog();
            }
        }
    }
}
