using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios whose damaged flag is cleaned.
    /// </summary>
    public class CleanSelectRadioDlg : RWSelectRadioDlg<CleanDamagedRadioInfo>
    {
        public CleanSelectRadioDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_CleanDamagedFlag_Title");
        }
    }
}
