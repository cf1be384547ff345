namespace Tetra.RadioOperation {
    public partial class ResetLogSelectRadioDlg {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton _rbErase;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button _btnOk;
        private System.Windows.Forms.Button _btnUnselAll;
        private System.Windows.Forms.Button _btnSelAll;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.DataGridView _dataGridView;
        private System.Windows.Forms.BindingSource _selectedBindSource;
        private System.Windows.Forms.RadioButton _rbGenerate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn _usbNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn _modelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn _tei;
        private System.Windows.Forms.DataGridViewTextBoxColumn _radioVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndAddress;
        private BELVEVEX.Controls.DataGridViewEditboxButtonColumn _exportTo;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._rbErase = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._btnOk = new System.Windows.Forms.Button();
            this._btnUnselAll = new System.Windows.Forms.Button();
            this._btnSelAll = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._dataGridView = new System.Windows.Forms.DataGridView();
            this._selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._usbNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._modelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._tei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._radioVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._exportTo = new BELVEVEX.Controls.DataGridViewEditboxButtonColumn();
            this._selectedBindSource = new System.Windows.Forms.BindingSource(this.components);
            this._rbGenerate = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedBindSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 399F));
            this.tableLayoutPanel1.Controls.Add(this._rbErase, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._dataGridView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._rbGenerate, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(849, 339);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // _rbErase
            // 
            this._rbErase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._rbErase.AutoSize = true;
            this._rbErase.Location = new System.Drawing.Point(453, 270);
            this._rbErase.Name = "_rbErase";
            this._rbErase.Size = new System.Drawing.Size(104, 17);
            this._rbErase.TabIndex = 3;
            this._rbErase.Text = "Erase Reset Log";
            this._rbErase.UseVisualStyleBackColor = true;
            this._rbErase.CheckedChanged += new System.EventHandler(this._rbErase_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this._btnOk, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnUnselAll, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnSelAll, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnCancel, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 303);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(843, 33);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // _btnOk
            // 
            this._btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnOk.AutoSize = true;
            this._btnOk.Location = new System.Drawing.Point(430, 5);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(190, 23);
            this._btnOk.TabIndex = 6;
            this._btnOk.Text = "Start Operation";
            this._btnOk.UseVisualStyleBackColor = true;
            this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // _btnUnselAll
            // 
            this._btnUnselAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnUnselAll.AutoSize = true;
            this._btnUnselAll.Location = new System.Drawing.Point(220, 5);
            this._btnUnselAll.Name = "_btnUnselAll";
            this._btnUnselAll.Size = new System.Drawing.Size(190, 23);
            this._btnUnselAll.TabIndex = 5;
            this._btnUnselAll.Text = "Deselect All";
            this._btnUnselAll.UseVisualStyleBackColor = true;
            this._btnUnselAll.Click += new System.EventHandler(this._btnUnselAll_Click);
            // 
            // _btnSelAll
            // 
            this._btnSelAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnSelAll.AutoSize = true;
            this._btnSelAll.Location = new System.Drawing.Point(10, 5);
            this._btnSelAll.Name = "_btnSelAll";
            this._btnSelAll.Size = new System.Drawing.Size(190, 23);
            this._btnSelAll.TabIndex = 4;
            this._btnSelAll.Text = "Select All";
            this._btnSelAll.UseVisualStyleBackColor = true;
            this._btnSelAll.Click += new System.EventHandler(this._btnSelAll_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnCancel.AutoSize = true;
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(641, 5);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(190, 23);
            this._btnCancel.TabIndex = 7;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.AllowUserToResizeRows = false;
            this._dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dataGridView.AutoGenerateColumns = false;
            this._dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._selected,
            this._usbNumber,
            this._modelName,
            this.SerialNumber,
            this._tei,
            this._radioVer,
            this.StartAddress,
            this.EndAddress,
            this._exportTo});
            this.tableLayoutPanel1.SetColumnSpan(this._dataGridView, 2);
            this._dataGridView.DataSource = this._selectedBindSource;
            this._dataGridView.Location = new System.Drawing.Point(3, 3);
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.RowTemplate.Height = 24;
            this._dataGridView.Size = new System.Drawing.Size(843, 251);
            this._dataGridView.TabIndex = 0;
            // 
            // _selected
            // 
            this._selected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._selected.DataPropertyName = "IsSelected";
            this._selected.FillWeight = 68.28144F;
            this._selected.HeaderText = "Selected";
            this._selected.Name = "_selected";
            this._selected.Width = 55;
            // 
            // _usbNumber
            // 
            this._usbNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._usbNumber.DataPropertyName = "RadioDisplayName";
            this._usbNumber.FillWeight = 106.803F;
            this._usbNumber.HeaderText = "Port";
            this._usbNumber.Name = "_usbNumber";
            this._usbNumber.ReadOnly = true;
            this._usbNumber.Width = 51;
            // 
            // _modelName
            // 
            this._modelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._modelName.DataPropertyName = "ModelName";
            this._modelName.FillWeight = 78.24787F;
            this._modelName.HeaderText = "Model Name";
            this._modelName.Name = "_modelName";
            this._modelName.ReadOnly = true;
            this._modelName.Width = 85;
            // 
            // SerialNumber
            // 
            this.SerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.SerialNumber.DataPropertyName = "SerialNumber";
            this.SerialNumber.FillWeight = 21.78399F;
            this.SerialNumber.HeaderText = "Serial Name";
            this.SerialNumber.Name = "SerialNumber";
            this.SerialNumber.ReadOnly = true;
            this.SerialNumber.Width = 82;
            // 
            // _tei
            // 
            this._tei.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._tei.DataPropertyName = "TEI";
            this._tei.FillWeight = 21.78399F;
            this._tei.HeaderText = "TEI";
            this._tei.Name = "_tei";
            this._tei.ReadOnly = true;
            this._tei.Width = 49;
            // 
            // _radioVer
            // 
            this._radioVer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._radioVer.DataPropertyName = "RadioDisplayVersion";
            this._radioVer.FillWeight = 21.78399F;
            this._radioVer.HeaderText = "Terminal Version";
            this._radioVer.Name = "_radioVer";
            this._radioVer.ReadOnly = true;
            this._radioVer.Width = 101;
            // 
            // StartAddress
            // 
            this.StartAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.StartAddress.DataPropertyName = "StartAddress";
            this.StartAddress.HeaderText = "Start Address";
            this.StartAddress.Name = "StartAddress";
            this.StartAddress.ReadOnly = true;
            this.StartAddress.Width = 87;
            // 
            // EndAddress
            // 
            this.EndAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.EndAddress.DataPropertyName = "EndAddress";
            this.EndAddress.HeaderText = "End Address";
            this.EndAddress.Name = "EndAddress";
            this.EndAddress.ReadOnly = true;
            this.EndAddress.Width = 85;
            // 
            // _exportTo
            // 
            this._exportTo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._exportTo.BtnClickHandler = null;
            this._exportTo.ButtonCaption = "";
            this._exportTo.DataPropertyName = "FileNameToExport";
            this._exportTo.FillWeight = 78.26409F;
            this._exportTo.HeaderText = "Export To";
            this._exportTo.Name = "_exportTo";
            this._exportTo.WidithScale = 1F;
            // 
            // _rbGenerate
            // 
            this._rbGenerate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._rbGenerate.AutoSize = true;
            this._rbGenerate.Checked = true;
            this._rbGenerate.Location = new System.Drawing.Point(3, 270);
            this._rbGenerate.Name = "_rbGenerate";
            this._rbGenerate.Size = new System.Drawing.Size(146, 17);
            this._rbGenerate.TabIndex = 2;
            this._rbGenerate.TabStop = true;
            this._rbGenerate.Text = "FlashReport of Reset Log";
            this._rbGenerate.UseVisualStyleBackColor = true;
            this._rbGenerate.CheckedChanged += new System.EventHandler(this._rbGenerate_CheckedChanged);
            // 
            // ResetLogSelectRadioDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 339);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ResetLogSelectRadioDlg";
            this.Text = "ResetLogSelectRadioDlg";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedBindSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
