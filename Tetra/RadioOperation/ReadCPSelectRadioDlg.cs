using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios whose codeplug is read.
    /// </summary>
    public class ReadCPSelectRadioDlg : RWSelectRadioDlg<RadioInfoBase>
    {
        public ReadCPSelectRadioDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ReadTerminal_Title");
        }
    }
}
