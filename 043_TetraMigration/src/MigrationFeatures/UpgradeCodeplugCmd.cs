using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;

namespace Tetra.MigrationFeatures
{
    /// <summary>
    /// Menu command File > Upgrade codeplug: picks codeplug files and upgrades them to a newer
    /// codeplug version in <see cref="MigrationCodeplugForm"/>.
    /// </summary>
    public class UpgradeCodeplugCmd : AbstractMenuCommand
    {
        public override void Run()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Filter = ResourceServiceSingleton.LanguageResource().GetString("__Functional_MigrationCPFrm_FileFilter");
                if (dialog.ShowDialog(WorkbenchSingleton.Workbench as IWin32Window) != DialogResult.OK)
                {
                    return;
                }
                using (MigrationCodeplugForm form = new MigrationCodeplugForm(dialog.FileNames, null))
                {
                    form.ShowDialog(WorkbenchSingleton.Workbench as IWin32Window);
                }
            }
        }
    }
}
