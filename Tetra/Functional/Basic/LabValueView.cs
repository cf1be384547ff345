/*
 * Lab-only panel that reads and writes one document field's CP value by field path. Get and Set
 * are enabled only while the typed path resolves through Document.Root. Get packs a dirty
 * document, then shows the CP value, as 0X-prefixed hex for byte arrays, and the BinCPValue bytes.
 * Set packs in the same way, parses the text into the CP value's existing type, stores it, marks
 * the document modified and notifies the active child window. Every action uses the active child
 * window's document as it is when the action runs, and problems appear in the red warning label.
 */
using System;
using Pritatro.Common.LogUtility;
using System.Windows.Forms;
using Tetra.Functional.Constants;
using BELVEVEX.Gui;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Controller;
using BELVEVEX.ComFeature.Basic;

namespace Tetra.Functional.Basic
{
    public class LabValueView : OutputView
    {
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TextBox txtBinValue;
        private System.Windows.Forms.Label lbBinValue;
        private System.Windows.Forms.TextBox txtCpValue;
        private System.Windows.Forms.Label lbCpValue;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.TextBox txtFieldPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbWarning;

        /// <summary>
        /// The handlers are wired here; InitializeComponent creates Get and Set disabled.
        /// </summary>
        public LabValueView()
        {
            InitializeComponent();
            btnGet.Click += new EventHandler(btnGet_Click);
            btnSet.Click += new EventHandler(btnSet_Click);
            txtFieldPath.TextChanged += new EventHandler(txtFieldPath_TextChanged);
            txtCpValue.TextChanged += new EventHandler(txtCpValue_TextChanged);
        }
        #region Override Methods

        /// <summary>
        /// Visible only for users in the Lab role, and even then hidden when the parent view is
        /// itself a lab view.
        /// </summary>
        public override void Init(BELVEVEX.Controller.IChildWindow parent)
        {
            base.Init(parent);
            if (TetraCPSRolesManagerSingleton.IsInRole("Lab") == true)
            {
                if (base.ParentView != null)
                {
                    this.Visible = (base.ParentView.IsLabView != true);
                }
                else
                {
                    this.Visible = true;
                }
            }
            else
            {
                this.Visible = false;
            }
        }

        #endregion

        #region Control event handlers

        /// <summary>
        /// Editing the CP value clears the bin value and the warning, so neither describes an older
        /// value.
        /// </summary>
        void txtCpValue_TextChanged(object sender, EventArgs e)
        {
            txtBinValue.Text = string.Empty;

            lbWarning.Text = string.Empty;
        }

        /// <summary>
        /// Re-resolves the path on every change and enables Get and Set only when GetField finds a
        /// field; the shown values and the warning are cleared either way.
        /// </summary>
        void txtFieldPath_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFieldPath.Text))
            {
                btnSet.Enabled = btnGet.Enabled = false;
            }
            else
            {
                IField field = Document.Root.GetField(txtFieldPath.Text);

                btnSet.Enabled = btnGet.Enabled = (field != null);
            }

            txtCpValue.Text = string.Empty;
            txtBinValue.Text = string.Empty;

            lbWarning.Text = string.Empty;
        }

        void btnSet_Click(object sender, EventArgs e)
        {
            txtBinValue.Text = string.Empty;

            // Packing a dirty document first brings the field's CP value up to date before it is
            // checked and compared; PackDocument also clears undo and redo.
            if (Document.IsDocumentDirty()) PackDocument(Document);

            IField field = Document.Root.GetField(txtFieldPath.Text);

            if (field.CPValue == null)
            {
                lbWarning.Text = "Can't set CP Value, the original CP Value is Null!";
                return;
            }

            object value;

            try
            {
                // Byte arrays take hex text with an optional 0X prefix, the form btnGet_Click
                // shows, and it must decode to the current array's length. Other types go through
                // Convert.ChangeType to the current value's type, e.g. "12" becomes an Int32 when
                // the CP value is an int.
                if (field.CPValue is byte[])
                {
                    string hex = txtCpValue.Text.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                    if (hex.StartsWith("0X", StringComparison.Ordinal))
                    {
                        hex = hex.Substring(2);
                    }

                    byte[] bytes;
                    Pritatro.Common.Communication.TetraUtility.DataCvt.ConvertHexStringToByteArray(hex, out bytes);

                    if (bytes.Length != (field.CPValue as byte[]).Length)
                    {
                        lbWarning.Text = "Can't set CP Value, length of array not match!";
                        return;
                    }

                    value = bytes;
                }
                else
                {
                    value = Convert.ChangeType(txtCpValue.Text, field.CPValue.GetType());
                }
            }
            catch
            {
                // Any parse or conversion failure is reported as a type mismatch.
                lbWarning.Text = "Can't set CP Value, type not match!";
                return;
            }

            // Returns without marking the document when the value is unchanged; Equals compares
            // byte arrays by reference, so a newly parsed array always counts as a change.
            if (field.CPValue == value || field.CPValue.Equals(value)) return;

            field.CPValue = value;

            lbWarning.Text = string.Empty;

            Document.SetModifyFlag();
            field.Transform.UnPack(field);

            // With user input logging on, the change is written to Test_Logger as a
            // TestUtil.SetValue line.
            if (BELVEVEX.Gui.LogUserInput.Enabled)
            {
                LogManager.GetLogger("Test_Logger").Debug(string.Format(@" <Code> TestUtil.SetValue(doc, ""{0}"", ""{1}"", ""{2}"", ""{3}""); </Code>", field.FullName, "CPValue", value, field.StrValue));
            }

            WorkbenchSingleton.Workbench.ActiveChildWindow.NotifyContentChange();
        }
        void btnGet_Click(object sender, EventArgs e)
        {
            IField field = Document.Root.GetField(txtFieldPath.Text);

            if (Document.IsDocumentDirty()) PackDocument(Document);

            if (field.CPValue == null)
            {
                lbWarning.Text = "CP Value is Null!";
                return;
            }

            if (field.CPValue is byte[])
            {
                txtCpValue.Text = @"0X" + Pritatro.Common.Communication.TetraUtility.DataCvt.ConvertByteArrayToHexString(field.CPValue as byte[]);
            }
            else
            {
                txtCpValue.Text = field.CPValue.ToString();
            }

            if (field.BinCPValue != null)
            {
                // BitConverter.ToString writes dash-separated hex pairs, e.g. {0x0A, 0xFF} becomes
                // 0A-FF.
                txtBinValue.Text = BitConverter.ToString(field.BinCPValue);
            }


            lbWarning.Text = string.Empty;
        }

        #endregion

        #region Private Methods and Properties

        private IDLDocument Document
        {
            get
            {
                return WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
            }
        }

        private void PackDocument(IDLDocument Document)
        {
            UiFeatureUtil.PackWholeDocument(Document);

            Document.ClearUndoRedo();
        }

        #endregion

        private void InitializeComponent()
        {
            this.lbWarning = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFieldPath = new System.Windows.Forms.TextBox();
            this.btnGet = new System.Windows.Forms.Button();
            this.txtCpValue = new System.Windows.Forms.TextBox();
            this.lbCpValue = new System.Windows.Forms.Label();
            this.txtBinValue = new System.Windows.Forms.TextBox();
            this.lbBinValue = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Field Path:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFieldPath
            // 
            this.txtFieldPath.Location = new System.Drawing.Point(89, 36);
            this.txtFieldPath.Name = "txtFieldPath";
            this.txtFieldPath.Size = new System.Drawing.Size(850, 20);
            this.txtFieldPath.TabIndex = 1;
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(89, 123);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 23);
            this.btnGet.TabIndex = 2;
            this.btnGet.Text = "Get";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Enabled = false;
            // 
            // txtCpValue
            // 
            this.txtCpValue.Location = new System.Drawing.Point(89, 82);
            this.txtCpValue.Name = "txtCpValue";
            this.txtCpValue.Size = new System.Drawing.Size(211, 20);
            this.txtCpValue.TabIndex = 4;
            // 
            // lbCpValue
            // 
            this.lbCpValue.AutoSize = true;
            this.lbCpValue.Location = new System.Drawing.Point(26, 85);
            this.lbCpValue.Name = "lbCpValue";
            this.lbCpValue.Size = new System.Drawing.Size(54, 13);
            this.lbCpValue.TabIndex = 3;
            this.lbCpValue.Text = "CP Value:";
            this.lbCpValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtBinValue
            // 
            this.txtBinValue.ReadOnly = true;
            this.txtBinValue.Location = new System.Drawing.Point(375, 82);
            this.txtBinValue.Name = "textBox3";
            this.txtBinValue.Size = new System.Drawing.Size(564, 20);
            this.txtBinValue.TabIndex = 6;
            // 
            // lbBinValue
            // 
            this.lbBinValue.AutoSize = true;
            this.lbBinValue.Location = new System.Drawing.Point(314, 85);
            this.lbBinValue.Name = "lbBinValue";
            this.lbBinValue.Size = new System.Drawing.Size(55, 13);
            this.lbBinValue.TabIndex = 5;
            this.lbBinValue.Text = "Bin Value:";
            this.lbBinValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(225, 123);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 7;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Enabled = false;
            // 
            // lbWarning
            // 
            this.lbWarning.AutoSize = true;
            this.lbWarning.Location = new System.Drawing.Point(26, 161);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(57, 13);
            this.lbWarning.TabIndex = 8;
            this.lbWarning.Text = "";
            this.lbWarning.ForeColor = System.Drawing.Color.Red;
            // 
            // LabValueView
            // 
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.txtBinValue);
            this.Controls.Add(this.lbBinValue);
            this.Controls.Add(this.txtCpValue);
            this.Controls.Add(this.lbCpValue);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.txtFieldPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbWarning);
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(1005, 287);
            this.UseVisualStyleBackColor = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
