using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;
using Tetra.Packet.Extension;

namespace BELVEVEX.CPService
{
    /// <summary>
    /// Lets the user pick accessories of the codeplug: the ones to overwrite when an import needs
    /// more rows than are free (exactly <see cref="SpaceNeeded"/> of them), or the ones to remove
    /// (at least one). After OK, <see cref="ListADDAgent"/> holds the picked accessories only.
    /// </summary>
    public class ImportRemoveADD : Form
    {
        public enum EnumFormStatus
        {
            OVERWRITE,
            REMOVE,
        }

        #region Fields
        private readonly CheckedListBox lstAgents = new CheckedListBox();
        private readonly Label lblHint = new Label();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();
        #endregion

        public ImportRemoveADD()
        {
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 300);
            lblHint.SetBounds(12, 8, 336, 36);
            lstAgents.SetBounds(12, 48, 336, 208);
            lstAgents.CheckOnClick = true;
            lstAgents.ItemCheck += (s, e) => BeginInvoke(new Action(UpdateOkButton));
            btnOk.Text = resource.GetString("__Common_Button_OK");
            btnOk.SetBounds(192, 266, 75, 24);
            btnOk.Click += OnOk;
            btnCancel.Text = resource.GetString("__Cancel");
            btnCancel.SetBounds(273, 266, 75, 24);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblHint, lstAgents, btnOk, btnCancel });
            CancelButton = btnCancel;
            ListADDAgent = new List<ADDAgent>();
        }

        #region Properties
        /// <summary>The accessories offered; after OK, the accessories picked.</summary>
        public List<ADDAgent> ListADDAgent { get; set; }

        public EnumFormStatus FormStatus { get; set; }

        /// <summary>How many accessories must be overwritten (OVERWRITE only).</summary>
        public int SpaceNeeded { get; set; }

        /// <summary>True when the rows are freed for MBC parameters rather than for descriptors.</summary>
        public bool IsMbcOverride { get; set; }
        #endregion

        /// <summary>True when the picked count fits the mode: exactly SpaceNeeded to overwrite, at least one to remove.</summary>
        public bool IsSelectionComplete(int checkedCount)
        {
            return FormStatus == EnumFormStatus.OVERWRITE ? checkedCount == SpaceNeeded : checkedCount > 0;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            Text = resource.GetString(FormStatus == EnumFormStatus.REMOVE ? "__ImportRemoveADD_Title_Remove" : "__ImportRemoveADD_Title_Overwrite");
            lblHint.Text = FormStatus == EnumFormStatus.REMOVE
                ? resource.GetString("__ImportRemoveADD_Hint_Remove")
                : string.Format(resource.GetString(IsMbcOverride ? "__ImportRemoveADD_Hint_OverwriteForMbc" : "__ImportRemoveADD_Hint_Overwrite"), SpaceNeeded);
            lstAgents.Items.Clear();
            foreach (ADDAgent agent in ListADDAgent)
            {
                lstAgents.Items.Add(agent);
            }
            UpdateOkButton();
        }

        private void UpdateOkButton()
        {
            btnOk.Enabled = IsSelectionComplete(lstAgents.CheckedItems.Count);
        }

        private void OnOk(object sender, EventArgs e)
        {
            ListADDAgent = lstAgents.CheckedItems.Cast<ADDAgent>().ToList();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
