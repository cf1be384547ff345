/*
 * Shows a dialog with two drop-down lists: the models, and the codeplug versions of the selected
 * model, which are refilled each time the model changes. The caller reads CpModel and CpVersion
 * after OK. Both are empty strings when nothing is selected, for example when no model has a
 * supported version.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;

namespace Pritatro.Common.Manager
{
    /// <summary>
    /// The plain model/version picker of File > New, used when the plug-in tree registers none: the
    /// models of the packs and, for the model chosen, its codeplug versions, newest first.
    /// </summary>
    public class NewCodeplugPicker : Form
    {
        #region Fields

        /// <summary>
        /// DropDownList limits the user to listed entries, so the Text that CpVersion returns is
        /// one of the listed versions or empty.
        /// </summary>
        private readonly ComboBox modelBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        private readonly ComboBox versionBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };

        #endregion

        #region Constructors

        public NewCodeplugPicker()
        {
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            Text = resource.GetString("__newcodeplug_form_label__Title");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(330, 150);
            // Each button's DialogResult closes the modal dialog with that result; AcceptButton
            // and CancelButton below tie the buttons to Enter and Esc.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 115) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(240, 115) };
            Controls.Add(new Label { Text = resource.GetString("__newcodeplug_form_label__ModelType"), Location = new Point(15, 10), AutoSize = true });
            modelBox.Location = new Point(15, 28);
            Controls.Add(modelBox);
            Controls.Add(new Label { Text = resource.GetString("__newcodeplug_form_label__Version"), Location = new Point(15, 60), AutoSize = true });
            versionBox.Location = new Point(15, 78);
            Controls.Add(versionBox);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            IModelHanlder handler = ModelHandlerFactorySingleton.GetInstance();
            foreach (string modelType in handler.AvailableModelList)
            {
                // A model with no supported codeplug versions is left out, so no model can be
                // picked that has an empty version list.
                if (handler.GetSupportedCpVersions(modelType).Length > 0)
                {
                    // The available list holds model types as strings, which must parse as
                    // invariant integers or the constructor throws; the IModel found becomes the
                    // item, shown by its Description.
                    modelBox.Items.Add(handler.GetModel(int.Parse(modelType, CultureInfo.InvariantCulture)));
                }
            }
            modelBox.DisplayMember = "Description";
            // Hooked before the first selection so that selecting index 0 fills the versions of
            // the first model at once; in the other order the version list would stay empty until
            // the user changed the model.
            modelBox.SelectedIndexChanged += ModelBox_SelectedIndexChanged;
            if (modelBox.Items.Count > 0)
            {
                modelBox.SelectedIndex = 0;
            }
        }

        #endregion

        #region Properties

        /// <summary>The model type chosen; empty when none.</summary>
        public string CpModel
        {
            get
            {
                IModel model = modelBox.SelectedItem as IModel;
                // Turns the model type back into a string, the form that GetSupportedCpVersions
                // and the caller take.
                return model == null ? string.Empty : model.ModelType.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The codeplug version chosen; empty when none.</summary>
        public string CpVersion
        {
            get { return versionBox.Text; }
        }

        #endregion

        #region Methods

        private void ModelBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so that versions of the previous model never stay in the list.
            versionBox.Items.Clear();
            string model = CpModel;
            if (model.Length == 0)
            {
                return;
            }
            versionBox.Items.AddRange(ModelHandlerFactorySingleton.GetInstance().GetSupportedCpVersions(model));
            if (versionBox.Items.Count > 0)
            {
                versionBox.SelectedIndex = 0;
            }
        }

        #endregion
    }
}
