namespace Licensing.OfflineSupport
{
	partial class ExportRadioListForm
	{
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this._saveRadioInfoLstFileDialog = new System.Windows.Forms.SaveFileDialog();
			this._specifieldFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this._specifiedFolderRbt = new System.Windows.Forms.RadioButton();
			this.tbDirectory = new System.Windows.Forms.TextBox();
			this._backupDirectoryRbt = new System.Windows.Forms.RadioButton();
			this._conenctedRadiosRbt = new System.Windows.Forms.RadioButton();
			this._browseBtn = new System.Windows.Forms.Button();
			this._pleaseSelectLb = new System.Windows.Forms.Label();
			this._oKBtn = new System.Windows.Forms.Button();
			this._cancelBtn = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this._specifiedFolderRbt, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.tbDirectory, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this._backupDirectoryRbt, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this._conenctedRadiosRbt, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this._browseBtn, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this._pleaseSelectLb, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this._oKBtn, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this._cancelBtn, 1, 6);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 7;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(356, 154);
			this.tableLayoutPanel1.TabIndex = 9;
			// 
			// _specifiedFolderRbt
			// 
			this._specifiedFolderRbt.AutoSize = true;
			this._specifiedFolderRbt.Location = new System.Drawing.Point(15, 67);
			this._specifiedFolderRbt.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this._specifiedFolderRbt.Name = "_specifiedFolderRbt";
			this._specifiedFolderRbt.Size = new System.Drawing.Size(104, 17);
			this._specifiedFolderRbt.TabIndex = 3;
			this._specifiedFolderRbt.Text = "_Specified folder";
			this._specifiedFolderRbt.UseVisualStyleBackColor = true;
			this._specifiedFolderRbt.CheckedChanged += new System.EventHandler(this.radioInfomationSourceChecked);
			// 
			// tbDirectory
			// 
			this.tbDirectory.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tbDirectory.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.tableLayoutPanel1.SetColumnSpan(this.tbDirectory, 2);
			this.tbDirectory.Enabled = false;
			this.tbDirectory.Location = new System.Drawing.Point(10, 98);
			this.tbDirectory.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
			this.tbDirectory.Name = "tbDirectory";
			this.tbDirectory.ReadOnly = true;
			this.tbDirectory.Size = new System.Drawing.Size(263, 20);
			this.tbDirectory.TabIndex = 4;
			this.tbDirectory.Visible = false;
			this.tbDirectory.TextChanged += new System.EventHandler(this.tbDirectory_TextChanged);
			// 
			// _backupDirectoryRbt
			// 
			this._backupDirectoryRbt.AutoSize = true;
			this._backupDirectoryRbt.Location = new System.Drawing.Point(15, 44);
			this._backupDirectoryRbt.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this._backupDirectoryRbt.Name = "_backupDirectoryRbt";
			this._backupDirectoryRbt.Size = new System.Drawing.Size(111, 17);
			this._backupDirectoryRbt.TabIndex = 2;
			this._backupDirectoryRbt.Text = "_Backup directory";
			this._backupDirectoryRbt.UseVisualStyleBackColor = true;
			this._backupDirectoryRbt.CheckedChanged += new System.EventHandler(this.radioInfomationSourceChecked);
			// 
			// _conenctedRadiosRbt
			// 
			this._conenctedRadiosRbt.AutoSize = true;
			this._conenctedRadiosRbt.Checked = true;
			this._conenctedRadiosRbt.Location = new System.Drawing.Point(15, 21);
			this._conenctedRadiosRbt.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this._conenctedRadiosRbt.Name = "_conenctedRadiosRbt";
			this._conenctedRadiosRbt.Size = new System.Drawing.Size(114, 17);
			this._conenctedRadiosRbt.TabIndex = 1;
			this._conenctedRadiosRbt.TabStop = true;
			this._conenctedRadiosRbt.Text = "_Connected radios";
			this._conenctedRadiosRbt.UseVisualStyleBackColor = true;
			this._conenctedRadiosRbt.CheckedChanged += new System.EventHandler(this.radioInfomationSourceChecked);
			// 
			// _browseBtn
			// 
			this._browseBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._browseBtn.Location = new System.Drawing.Point(279, 97);
			this._browseBtn.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this._browseBtn.Name = "_browseBtn";
			this._browseBtn.Size = new System.Drawing.Size(74, 23);
			this._browseBtn.TabIndex = 5;
			this._browseBtn.Text = "_Browse";
			this._browseBtn.UseVisualStyleBackColor = true;
			this._browseBtn.Visible = false;
			this._browseBtn.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// _pleaseSelectLb
			// 
			this._pleaseSelectLb.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this._pleaseSelectLb, 3);
			this._pleaseSelectLb.Location = new System.Drawing.Point(10, 5);
			this._pleaseSelectLb.Margin = new System.Windows.Forms.Padding(10, 5, 0, 0);
			this._pleaseSelectLb.Name = "_pleaseSelectLb";
			this._pleaseSelectLb.Size = new System.Drawing.Size(194, 13);
			this._pleaseSelectLb.TabIndex = 0;
			this._pleaseSelectLb.Text = "_Please select radio information source:";
			// 
			// _oKBtn
			// 
			this._oKBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._oKBtn.Enabled = false;
			this._oKBtn.Location = new System.Drawing.Point(60, 126);
			this._oKBtn.Name = "_oKBtn";
			this._oKBtn.Size = new System.Drawing.Size(75, 23);
			this._oKBtn.TabIndex = 6;
			this._oKBtn.Text = "_OK";
			this._oKBtn.UseVisualStyleBackColor = true;
			this._oKBtn.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// _cancelBtn
			// 
			this._cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._cancelBtn.Location = new System.Drawing.Point(198, 126);
			this._cancelBtn.Name = "_cancelBtn";
			this._cancelBtn.Size = new System.Drawing.Size(75, 23);
			this._cancelBtn.TabIndex = 7;
			this._cancelBtn.Text = "_Cancel";
			this._cancelBtn.UseVisualStyleBackColor = true;
			this._cancelBtn.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ExportRadioListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(356, 154);
			this.Controls.Add(this.tableLayoutPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportRadioListForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_Export Radio Infomation List";
			this.Load += new System.EventHandler(this.ExportRadioListForm_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label _pleaseSelectLb;
		private System.Windows.Forms.TextBox tbDirectory;
		private System.Windows.Forms.Button _browseBtn;
		private System.Windows.Forms.Button _oKBtn;
		private System.Windows.Forms.Button _cancelBtn;
		private System.Windows.Forms.SaveFileDialog _saveRadioInfoLstFileDialog;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.FolderBrowserDialog _specifieldFolderBrowserDialog;
		private System.Windows.Forms.RadioButton _specifiedFolderRbt;
		private System.Windows.Forms.RadioButton _backupDirectoryRbt;
		private System.Windows.Forms.RadioButton _conenctedRadiosRbt;
	}
}
