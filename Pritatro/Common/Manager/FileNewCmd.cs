using System.Collections;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.DL.Interface;
using Pritatro.Common.LogUtility;
using Tetra.Functional.Util;

namespace Pritatro.Common.Manager
{
    /// <summary>
    /// File > New: the model and codeplug version are picked in the dialog registered at
    /// <see cref="ModelPickerPath"/> (a form with the properties CpModel and CpVersion; the built-in
    /// <see cref="NewCodeplugPicker"/> when none is), then a document with every field at its
    /// default opens in a new window.
    /// </summary>
    public class FileNewCmd : AbstractMenuCommand
    {
        /// <summary>The model/version picker of File > New (first item).</summary>
        public const string ModelPickerPath = "/Workspace/FileNew/ModelPicker";

        public override void Run()
        {
            IPlugInTreeNode node = PlugInTreeSingleton.PlugInTree.GetTreeNode(ModelPickerPath);
            ArrayList items = node == null ? null : node.BuildChildItems(this);
            Form picker = (items != null && items.Count > 0 ? items[0] as Form : null) ?? new NewCodeplugPicker();
            using (picker)
            {
                if (picker.ShowDialog(WorkbenchSingleton.Workbench) != DialogResult.OK)
                {
                    return;
                }
                dynamic choice = picker;
                string model = choice.CpModel;
                string version = choice.CpVersion;
                if (string.IsNullOrEmpty(model) || string.IsNullOrEmpty(version))
                {
                    return;
                }
                IDLDocument document = FileNewUtility.CreateDocument(version, model);
                LogManager.GetLogger("GUI_Logger").UserOperation("New codeplug, model {0} version {1}", model, version);
                WorkbenchSingleton.Workbench.ShowDocument(document);
            }
        }
    }
}
