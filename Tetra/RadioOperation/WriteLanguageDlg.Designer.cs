namespace Tetra.RadioOperation
{
    partial class WriteLanguageDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_infoProvider != null)
                {
                    _infoProvider.Dispose();
                    _infoProvider = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._dataGridView = new System.Windows.Forms.DataGridView();
            this._colIsSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colTEI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colRadioVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colLanguages = new BELVEVEX.Controls.DataGridViewCheckBoxComboBoxExColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._selectedResultBindingData = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbLanguagesWarning = new System.Windows.Forms.Label();
            this._chkAlignChTr = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._btnUnselAll = new System.Windows.Forms.Button();
            this._btnSelAll = new System.Windows.Forms.Button();
            this._btnOk = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._chkPowerOff = new System.Windows.Forms.CheckBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxComboBoxColumn1 = new BELVEVEX.Controls.DataGridViewCheckBoxComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedResultBindingData)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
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
            this.Column1,
            this._colModelName,
            this._colSerialNumber,
            this._colTEI,
            this._colRadioVersion,
            this._colLanguages,
            this.Column2});
            this._dataGridView.DataSource = this._selectedResultBindingData;
            this._dataGridView.Location = new System.Drawing.Point(3, 3);
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.RowTemplate.Height = 24;
            this._dataGridView.Size = new System.Drawing.Size(984, 319);
            this._dataGridView.TabIndex = 2;
            // 
            // _colIsSelected
            // 
            this._colIsSelected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._colIsSelected.DataPropertyName = "IsSelected";
            this._colIsSelected.FillWeight = 55F;
            this._colIsSelected.HeaderText = "Selected";
            this._colIsSelected.Name = "_colIsSelected";
            this._colIsSelected.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._colIsSelected.Width = 55;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Column1.DataPropertyName = "RadioDisplayName";
            this.Column1.FillWeight = 40F;
            this.Column1.HeaderText = "Port";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 51;
            // 
            // _colModelName
            // 
            this._colModelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._colModelName.DataPropertyName = "ModelName";
            this._colModelName.HeaderText = "Model Name";
            this._colModelName.Name = "_colModelName";
            this._colModelName.ReadOnly = true;
            this._colModelName.Width = 85;
            // 
            // _colSerialNumber
            // 
            this._colSerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._colSerialNumber.DataPropertyName = "SerialNumber";
            this._colSerialNumber.HeaderText = "Serial Number";
            this._colSerialNumber.Name = "_colSerialNumber";
            this._colSerialNumber.ReadOnly = true;
            this._colSerialNumber.Width = 90;
            // 
            // _colTEI
            // 
            this._colTEI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._colTEI.DataPropertyName = "TEI";
            this._colTEI.HeaderText = "TEI";
            this._colTEI.Name = "_colTEI";
            this._colTEI.ReadOnly = true;
            this._colTEI.Width = 49;
            // 
            // _colRadioVersion
            // 
            this._colRadioVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._colRadioVersion.DataPropertyName = "RadioDisplayVersion";
            this._colRadioVersion.HeaderText = "Terminal Version";
            this._colRadioVersion.Name = "_colRadioVersion";
            this._colRadioVersion.ReadOnly = true;
            this._colRadioVersion.Width = 101;
            // 
            // _colLanguages
            // 
            this._colLanguages.DataPropertyName = "SelLanString";
            this._colLanguages.HeaderText = "Languages";
            this._colLanguages.Name = "_colLanguages";
            this._colLanguages.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._colLanguages.Width = 200;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "ErrMsg";
            this.Column2.HeaderText = "Applicable";
            this.Column2.Name = "Column2";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbLanguagesWarning, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._chkAlignChTr, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._dataGridView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._chkPowerOff, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(990, 453);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lbLanguagesWarning
            // 
            this.lbLanguagesWarning.AutoSize = true;
            this.lbLanguagesWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLanguagesWarning.ForeColor = System.Drawing.Color.Blue;
            this.lbLanguagesWarning.Location = new System.Drawing.Point(3, 325);
            this.lbLanguagesWarning.Name = "lbLanguagesWarning";
            this.lbLanguagesWarning.Size = new System.Drawing.Size(984, 13);
            this.lbLanguagesWarning.TabIndex = 9;
            this.lbLanguagesWarning.Text = "Warning ..........................................";
            // 
            // _chkAlignChTr
            // 
            this._chkAlignChTr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._chkAlignChTr.AutoSize = true;
            this._chkAlignChTr.Checked = true;
            this._chkAlignChTr.CheckState = System.Windows.Forms.CheckState.Checked;
            this._chkAlignChTr.Location = new System.Drawing.Point(3, 398);
            this._chkAlignChTr.Name = "_chkAlignChTr";
            this._chkAlignChTr.Size = new System.Drawing.Size(245, 17);
            this._chkAlignChTr.TabIndex = 5;
            this._chkAlignChTr.Text = "Align Control Head and Transceiver Language";
            this._chkAlignChTr.UseVisualStyleBackColor = true;
            this._chkAlignChTr.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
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
            this.tableLayoutPanel2.Controls.Add(this._btnOk, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnCancel, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 419);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(990, 34);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // _btnUnselAll
            // 
            this._btnUnselAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnUnselAll.AutoSize = true;
            this._btnUnselAll.Location = new System.Drawing.Point(283, 5);
            this._btnUnselAll.Name = "_btnUnselAll";
            this._btnUnselAll.Size = new System.Drawing.Size(175, 23);
            this._btnUnselAll.TabIndex = 3;
            this._btnUnselAll.Text = "Deselect All";
            this._btnUnselAll.UseVisualStyleBackColor = true;
            this._btnUnselAll.Click += new System.EventHandler(this._btnUnselAll_Click);
            // 
            // _btnSelAll
            // 
            this._btnSelAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnSelAll.AutoSize = true;
            this._btnSelAll.Location = new System.Drawing.Point(36, 5);
            this._btnSelAll.Name = "_btnSelAll";
            this._btnSelAll.Size = new System.Drawing.Size(175, 23);
            this._btnSelAll.TabIndex = 2;
            this._btnSelAll.Text = "Select All";
            this._btnSelAll.UseVisualStyleBackColor = true;
            this._btnSelAll.Click += new System.EventHandler(this._btnSelAll_Click);
            // 
            // _btnOk
            // 
            this._btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnOk.AutoSize = true;
            this._btnOk.Location = new System.Drawing.Point(530, 5);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(175, 23);
            this._btnOk.TabIndex = 0;
            this._btnOk.Text = "Start Operation";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnCancel.AutoSize = true;
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(778, 5);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(175, 23);
            this._btnCancel.TabIndex = 1;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _chkPowerOff
            // 
            this._chkPowerOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._chkPowerOff.AutoSize = true;
            this._chkPowerOff.Location = new System.Drawing.Point(3, 357);
            this._chkPowerOff.Name = "_chkPowerOff";
            this._chkPowerOff.Size = new System.Drawing.Size(244, 17);
            this._chkPowerOff.TabIndex = 4;
            this._chkPowerOff.Text = "Power Off Terminal after Operation Successful";
            this._chkPowerOff.UseVisualStyleBackColor = true;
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
            // WriteLanguageDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 453);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WriteLanguageDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Languages";
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedResultBindingData)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView _dataGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.BindingSource _selectedResultBindingData;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private BELVEVEX.Controls.DataGridViewCheckBoxComboBoxColumn dataGridViewCheckBoxComboBoxColumn1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.CheckBox _chkPowerOff;
        private System.Windows.Forms.Button _btnSelAll;
        private System.Windows.Forms.Button _btnUnselAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _colIsSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colTEI;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colRadioVersion;
        private BELVEVEX.Controls.DataGridViewCheckBoxComboBoxExColumn _colLanguages;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.CheckBox _chkAlignChTr;
        private System.Windows.Forms.Label lbLanguagesWarning;
    }
}
