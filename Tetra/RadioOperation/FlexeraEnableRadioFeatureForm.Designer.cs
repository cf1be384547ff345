namespace Tetra.RadioOperation {
    partial class FlexeraEnableRadioFeatureForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing) {
                _infoProvider.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._btnOk = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._selectedResultBindingData = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._dataGridView = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._btnUnselAll = new System.Windows.Forms.Button();
            this._btnSelAll = new System.Windows.Forms.Button();
            this._alignFeaturesBtn = new System.Windows.Forms.Button();
            this.chbPowerOff = new System.Windows.Forms.CheckBox();
            this.licenseInformationGroupBox = new System.Windows.Forms.GroupBox();
            this.enableSellingFeatureProperties = new Tetra.FeatureRepository.SellingFeatureUserControl.EnableSellingFeatureProperties();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxComboBoxColumn1 = new BELVEVEX.Controls.DataGridViewCheckBoxComboBoxColumn();
            this._colIsSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._colPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colTEI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colRadioVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colSaleFeatures = new BELVEVEX.Controls.DataGridViewCheckBoxComboBoxExColumn();
            this._applicationInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._selectedResultBindingData)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.licenseInformationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnOk
            // 
            this._btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnOk.AutoSize = true;
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.Location = new System.Drawing.Point(371, 3);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(148, 30);
            this._btnOk.TabIndex = 0;
            this._btnOk.Text = "Apply";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._btnCancel.AutoSize = true;
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(563, 3);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(148, 30);
            this._btnCancel.TabIndex = 1;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._dataGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chbPowerOff, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.licenseInformationGroupBox, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 9);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.94444F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.05556F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(714, 505);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dataGridView.AutoGenerateColumns = false;
            this._dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colIsSelected,
            this._colPort,
            this._colModelName,
            this._colSerialNumber,
            this._colTEI,
            this._colRadioVersion,
            this._colSaleFeatures,
            this._applicationInfo});
            this._dataGridView.DataSource = this._selectedResultBindingData;
            this._dataGridView.Location = new System.Drawing.Point(3, 197);
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.RowTemplate.Height = 24;
            this._dataGridView.Size = new System.Drawing.Size(708, 213);
            this._dataGridView.TabIndex = 4;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this._btnUnselAll, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnSelAll, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnCancel, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnOk, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this._alignFeaturesBtn, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 436);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(714, 69);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // _btnUnselAll
            // 
            this._btnUnselAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnUnselAll.AutoSize = true;
            this._btnUnselAll.Location = new System.Drawing.Point(193, 3);
            this._btnUnselAll.Name = "_btnUnselAll";
            this._btnUnselAll.Size = new System.Drawing.Size(148, 30);
            this._btnUnselAll.TabIndex = 3;
            this._btnUnselAll.Text = "Deselect All";
            this._btnUnselAll.UseVisualStyleBackColor = true;
            this._btnUnselAll.Click += new System.EventHandler(this._btnUnselAll_Click);
            // 
            // _btnSelAll
            // 
            this._btnSelAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._btnSelAll.AutoSize = true;
            this._btnSelAll.Location = new System.Drawing.Point(3, 3);
            this._btnSelAll.Name = "_btnSelAll";
            this._btnSelAll.Size = new System.Drawing.Size(148, 30);
            this._btnSelAll.TabIndex = 2;
            this._btnSelAll.Text = "Select All";
            this._btnSelAll.UseVisualStyleBackColor = true;
            this._btnSelAll.Click += new System.EventHandler(this._btnSelAll_Click);
            // 
            // _alignFeaturesBtn
            // 
            this._alignFeaturesBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._alignFeaturesBtn.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this._alignFeaturesBtn, 2);
            this._alignFeaturesBtn.Enabled = false;
            this._alignFeaturesBtn.Location = new System.Drawing.Point(3, 39);
            this._alignFeaturesBtn.Name = "_alignFeaturesBtn";
            this._alignFeaturesBtn.Size = new System.Drawing.Size(237, 30);
            this._alignFeaturesBtn.TabIndex = 6;
            this._alignFeaturesBtn.Text = "_Align Features to the First Selected Row";
            this._alignFeaturesBtn.UseVisualStyleBackColor = true;
            this._alignFeaturesBtn.Click += new System.EventHandler(this.AlignFeaturesBtn_Click);
            // 
            // chbPowerOff
            // 
            this.chbPowerOff.AutoSize = true;
            this.chbPowerOff.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbPowerOff.Location = new System.Drawing.Point(3, 416);
            this.chbPowerOff.Name = "chbPowerOff";
            this.chbPowerOff.Size = new System.Drawing.Size(173, 17);
            this.chbPowerOff.TabIndex = 3;
            this.chbPowerOff.Text = "Power off radio after completed";
            this.chbPowerOff.UseVisualStyleBackColor = true;
            // 
            // licenseInformationGroupBox
            // 
            this.licenseInformationGroupBox.Controls.Add(this.enableSellingFeatureProperties);
            this.licenseInformationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseInformationGroupBox.Location = new System.Drawing.Point(3, 3);
            this.licenseInformationGroupBox.Name = "licenseInformationGroupBox";
            this.licenseInformationGroupBox.Size = new System.Drawing.Size(708, 188);
            this.licenseInformationGroupBox.TabIndex = 5;
            this.licenseInformationGroupBox.TabStop = false;
            this.licenseInformationGroupBox.Text = "_License Information";
            // 
            // enableSellingFeatureProperties
            // 
            this.enableSellingFeatureProperties.AutoSize = true;
            this.enableSellingFeatureProperties.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.enableSellingFeatureProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enableSellingFeatureProperties.FeatureReporitory = null;
            this.enableSellingFeatureProperties.Location = new System.Drawing.Point(3, 16);
            this.enableSellingFeatureProperties.Margin = new System.Windows.Forms.Padding(0);
            this.enableSellingFeatureProperties.Name = "enableSellingFeatureProperties";
            this.enableSellingFeatureProperties.Size = new System.Drawing.Size(702, 169);
            this.enableSellingFeatureProperties.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ModelName";
            this.dataGridViewTextBoxColumn1.HeaderText = "Model Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "TEI";
            this.dataGridViewTextBoxColumn2.HeaderText = "TEI";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "RadioVersion";
            this.dataGridViewTextBoxColumn3.HeaderText = "Radio Version";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewCheckBoxComboBoxColumn1
            // 
            this.dataGridViewCheckBoxComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewCheckBoxComboBoxColumn1.DataPropertyName = "SelLanString";
            this.dataGridViewCheckBoxComboBoxColumn1.HeaderText = "Language";
            this.dataGridViewCheckBoxComboBoxColumn1.Name = "dataGridViewCheckBoxComboBoxColumn1";
            this.dataGridViewCheckBoxComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _colIsSelected
            // 
            this._colIsSelected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colIsSelected.DataPropertyName = "IsSelected";
            this._colIsSelected.FillWeight = 55F;
            this._colIsSelected.HeaderText = "Selected";
            this._colIsSelected.Name = "_colIsSelected";
            this._colIsSelected.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _colPort
            // 
            this._colPort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colPort.DataPropertyName = "RadioDisplayName";
            this._colPort.FillWeight = 40F;
            this._colPort.HeaderText = "Port";
            this._colPort.Name = "_colPort";
            this._colPort.ReadOnly = true;
            // 
            // _colModelName
            // 
            this._colModelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colModelName.DataPropertyName = "ModelName";
            this._colModelName.HeaderText = "Model Name";
            this._colModelName.Name = "_colModelName";
            this._colModelName.ReadOnly = true;
            // 
            // _colSerialNumber
            // 
            this._colSerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colSerialNumber.DataPropertyName = "SerialNumber";
            this._colSerialNumber.HeaderText = "Serial Number";
            this._colSerialNumber.Name = "_colSerialNumber";
            this._colSerialNumber.ReadOnly = true;
            // 
            // _colTEI
            // 
            this._colTEI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colTEI.DataPropertyName = "TEI";
            this._colTEI.HeaderText = "TEI";
            this._colTEI.Name = "_colTEI";
            this._colTEI.ReadOnly = true;
            // 
            // _colRadioVersion
            // 
            this._colRadioVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colRadioVersion.DataPropertyName = "RadioDisplayVersion";
            this._colRadioVersion.HeaderText = "Terminal Version";
            this._colRadioVersion.Name = "_colRadioVersion";
            this._colRadioVersion.ReadOnly = true;
            // 
            // _colSaleFeatures
            // 
            this._colSaleFeatures.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colSaleFeatures.DataPropertyName = "SelectedFeatureString";
            this._colSaleFeatures.HeaderText = "Features";
            this._colSaleFeatures.Name = "_colSaleFeatures";
            this._colSaleFeatures.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _applicationInfo
            // 
            this._applicationInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._applicationInfo.DataPropertyName = "ErrMsg";
            this._applicationInfo.HeaderText = "Applicable";
            this._applicationInfo.Name = "_applicationInfo";
            this._applicationInfo.ReadOnly = true;
            this._applicationInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FlexeraEnableRadioFeatureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 523);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlexeraEnableRadioFeatureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Feature Enable";
            this.Load += new System.EventHandler(this.FlexeraEnableRadioFeatureForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this._selectedResultBindingData)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.licenseInformationGroupBox.ResumeLayout(false);
            this.licenseInformationGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.BindingSource _selectedResultBindingData;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private BELVEVEX.Controls.DataGridViewCheckBoxComboBoxColumn dataGridViewCheckBoxComboBoxColumn1;
        private System.Windows.Forms.CheckBox chbPowerOff;
        private System.Windows.Forms.Button _btnUnselAll;
        private System.Windows.Forms.Button _btnSelAll;
        private System.Windows.Forms.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _colIsSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colTEI;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colRadioVersion;
        private BELVEVEX.Controls.DataGridViewCheckBoxComboBoxExColumn _colSaleFeatures;
        private System.Windows.Forms.DataGridViewTextBoxColumn _applicationInfo;
        private System.Windows.Forms.GroupBox licenseInformationGroupBox;
        private Tetra.FeatureRepository.SellingFeatureUserControl.EnableSellingFeatureProperties enableSellingFeatureProperties;
        private System.Windows.Forms.Button _alignFeaturesBtn;
    }
}
