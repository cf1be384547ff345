using BELVEVEX.ResourceManager;
using Tetra.RadioOperation.GetHwCFG;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// The hardware ids (with flash id, LCD id and hardware configuration) of the attached
    /// radios.
    /// </summary>
    public class HWIDDisplayDlg : GetHwIdConfigDlg
    {
        public HWIDDisplayDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_HWIDDisplay_Title");
        }
    }
}
