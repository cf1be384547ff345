namespace Tetra.RadioOperation
{
    partial class RWSelectRadioDlg<T>
    {

        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.DataGridView _radioSelDataGridView;
        private System.Windows.Forms.BindingSource _selectResultData;
        #region ClassDispose
        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion ClassDispose

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._selectResultData = new System.Windows.Forms.BindingSource(this.components);
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._radioSelDataGridView = new System.Windows.Forms.DataGridView();
            this.colIsSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._modelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._tei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._swVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this._selectResultData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioSelDataGridView)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnCancel.AutoSize = true;
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(655, 8);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(174, 23);
            this._btnCancel.TabIndex = 2;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnOK.AutoSize = true;
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOK.Location = new System.Drawing.Point(160, 8);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(174, 23);
            this._btnOK.TabIndex = 1;
            this._btnOK.Text = "Start Operation";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _radioSelDataGridView
            // 
            this._radioSelDataGridView.AllowUserToAddRows = false;
            this._radioSelDataGridView.AllowUserToDeleteRows = false;
            this._radioSelDataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._radioSelDataGridView.AutoGenerateColumns = false;
            this._radioSelDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._radioSelDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._radioSelDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsSelected,
            this.Column1,
            this._modelName,
            this._colSerialNumber,
            this._tei,
            this._swVer,
            this.Column2});
            this._radioSelDataGridView.DataSource = this._selectResultData;
            this._radioSelDataGridView.Location = new System.Drawing.Point(3, 3);
            this._radioSelDataGridView.Name = "_radioSelDataGridView";
            this._radioSelDataGridView.RowHeadersVisible = false;
            this._radioSelDataGridView.RowTemplate.Height = 24;
            this._radioSelDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._radioSelDataGridView.Size = new System.Drawing.Size(984, 321);
            this._radioSelDataGridView.TabIndex = 0;
            // 
            // colIsSelected
            // 
            this.colIsSelected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colIsSelected.DataPropertyName = "IsSelected";
            this.colIsSelected.FillWeight = 55F;
            this.colIsSelected.HeaderText = "Selected";
            this.colIsSelected.Name = "colIsSelected";
            this.colIsSelected.Width = 55;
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
            // _modelName
            // 
            this._modelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._modelName.DataPropertyName = "ModelName";
            this._modelName.HeaderText = "Model Name";
            this._modelName.Name = "_modelName";
            this._modelName.ReadOnly = true;
            this._modelName.Width = 85;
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
            // _tei
            // 
            this._tei.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._tei.DataPropertyName = "TEI";
            this._tei.HeaderText = "TEI";
            this._tei.Name = "_tei";
            this._tei.ReadOnly = true;
            this._tei.Width = 49;
            // 
            // _swVer
            // 
            this._swVer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._swVer.DataPropertyName = "RadioDisplayVersion";
            this._swVer.HeaderText = "Terminal Version";
            this._swVer.Name = "_swVer";
            this._swVer.ReadOnly = true;
            this._swVer.Width = 101;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "ErrMsg";
            this.Column2.HeaderText = "Applicable";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._radioSelDataGridView, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(990, 367);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this._btnOK, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnCancel, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 327);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(990, 40);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // RWSelectRadioDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 367);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RWSelectRadioDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Write Terminal";
            ((System.ComponentModel.ISupportInitialize)(this._selectResultData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioSelDataGridView)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn _modelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn _tei;
        private System.Windows.Forms.DataGridViewTextBoxColumn _swVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private BELVEVEX.Base.BELVEVEXHelpProviderCps helpProvider;
    }
}
