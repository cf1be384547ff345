namespace Tetra.RadioOperation.GetHwCFG
{
    partial class GetHwIdConfigDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases all resources used by the dialog.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Scope = "member", Target = "#Dispose()  (IntrospectionTargetMember)")]
        public new void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _infoProvider != null)
            {
                _infoProvider.Dispose();
                _infoProvider = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this._selectedBindSource = new System.Windows.Forms.BindingSource(this.components);
            this._btnClose = new System.Windows.Forms.Button();
            this._dataGridView = new System.Windows.Forms.DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._usbNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colTEI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colRadioVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HwId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FlashID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LCD_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HW_ConfigSet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._selectedBindSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnClose.Location = new System.Drawing.Point(123, 386);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(97, 23);
            this._btnClose.TabIndex = 8;
            this._btnClose.Text = "Close";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dataGridView.AutoGenerateColumns = false;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._usbNumber,
            this._colModelName,
            this._colSerialNumber,
            this._colTEI,
            this._colRadioVersion,
            this.HwId,
            this.FlashID,
            this.LCD_ID,
            this.HW_ConfigSet});
            this._dataGridView.DataSource = this._selectedBindSource;
            this._dataGridView.Location = new System.Drawing.Point(3, 12);
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.RowTemplate.Height = 24;
            this._dataGridView.Size = new System.Drawing.Size(820, 359);
            this._dataGridView.TabIndex = 9;
            // 
            // _usbNumber
            // 
            this._usbNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._usbNumber.DataPropertyName = "RadioDisplayName";
            this._usbNumber.FillWeight = 40F;
            this._usbNumber.HeaderText = "Port";
            this._usbNumber.Name = "_usbNumber";
            this._usbNumber.ReadOnly = true;
            this._usbNumber.Width = 51;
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
            // HwId
            // 
            this.HwId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.HwId.DataPropertyName = "hardWareId";
            this.HwId.HeaderText = "Hardware ID";
            this.HwId.Name = "HwId";
            this.HwId.ReadOnly = true;
            this.HwId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HwId.Width = 85;
            // 
            // FlashID
            // 
            this.FlashID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FlashID.DataPropertyName = "flashId";
            this.FlashID.HeaderText = "Flash ID";
            this.FlashID.Name = "FlashID";
            this.FlashID.ReadOnly = true;
            this.FlashID.Visible = false;
            // 
            // LCD_ID
            // 
            this.LCD_ID.DataPropertyName = "lcdID";
            this.LCD_ID.HeaderText = "LCD ID";
            this.LCD_ID.Name = "LCD_ID";
            this.LCD_ID.ReadOnly = true;
            this.LCD_ID.Visible = false;
            // 
            // HW_ConfigSet
            // 
            this.HW_ConfigSet.DataPropertyName = "hardwareConfigSet";
            this.HW_ConfigSet.HeaderText = "HardwareConfigSet";
            this.HW_ConfigSet.Name = "HW_ConfigSet";
            this.HW_ConfigSet.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HW_ConfigSet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HW_ConfigSet.Width = 105;
            // 
            // GetHwIdConfigDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 421);
            this.Controls.Add(this._dataGridView);
            this.Controls.Add(this._btnClose);
            this.Name = "GetHwIdConfigDlg";
            this.Text = "Get Hardware Configuration Dialog";
            ((System.ComponentModel.ISupportInitialize)(this._selectedBindSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.BindingSource _selectedBindSource;
        private System.Windows.Forms.DataGridView _dataGridView;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.DataGridViewTextBoxColumn _usbNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colTEI;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colRadioVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn HwId;
        private System.Windows.Forms.DataGridViewTextBoxColumn FlashID;
        private System.Windows.Forms.DataGridViewTextBoxColumn LCD_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn HW_ConfigSet;

    }
}
