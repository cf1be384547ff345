using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Tetra.RadioOperation
{
    public partial class CloseCPForm
    {
        private IContainer components;
        private Label lblNote;
        private CheckedListBox chListBoxDocument;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox saveCPCheckBox;
        private Button btnClose;
        private Button btnCancel;
        private Label lblCPSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblNote = new Label();
            chListBoxDocument = new CheckedListBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            btnCancel = new Button();
            btnClose = new Button();
            saveCPCheckBox = new CheckBox();
            lblCPSave = new Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblNote
            // 
            lblNote.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(lblNote, 2);
            lblNote.ForeColor = SystemColors.ActiveCaptionText;
            lblNote.Location = new Point(3, 342);
            lblNote.Name = "lblNote";
            lblNote.Size = new Size(40, 13);
            lblNote.TabIndex = 4;
            lblNote.Tag = " ";
            lblNote.Text = "lblNote";
            // 
            // chListBoxDocument
            // 
            chListBoxDocument.CheckOnClick = true;
            tableLayoutPanel1.SetColumnSpan(chListBoxDocument, 2);
            chListBoxDocument.Dock = DockStyle.Fill;
            chListBoxDocument.FormattingEnabled = true;
            chListBoxDocument.Location = new Point(3, 3);
            chListBoxDocument.Name = "chListBoxDocument";
            chListBoxDocument.Size = new Size(578, 336);
            chListBoxDocument.TabIndex = 3;
            chListBoxDocument.ItemCheck += new ItemCheckEventHandler(chListBoxDocument_ItemCheck);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(chListBoxDocument, 0, 0);
            tableLayoutPanel1.Controls.Add(btnCancel, 1, 4);
            tableLayoutPanel1.Controls.Add(btnClose, 0, 4);
            tableLayoutPanel1.Controls.Add(saveCPCheckBox, 0, 3);
            tableLayoutPanel1.Controls.Add(lblNote, 0, 1);
            tableLayoutPanel1.Controls.Add(lblCPSave, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.Size = new Size(584, 462);
            tableLayoutPanel1.TabIndex = 6;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top;
            btnCancel.AutoSize = true;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(388, 435);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Top;
            btnClose.AutoSize = true;
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Enabled = false;
            btnClose.Location = new Point(96, 435);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(100, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "OK";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // saveCPCheckBox
            // 
            saveCPCheckBox.AutoSize = true;
            saveCPCheckBox.Location = new Point(3, 405);
            saveCPCheckBox.Name = "saveCPCheckBox";
            saveCPCheckBox.Size = new Size(112, 17);
            saveCPCheckBox.TabIndex = 5;
            saveCPCheckBox.Text = "saveCPCheckBox";
            saveCPCheckBox.UseVisualStyleBackColor = true;
            // 
            // lblCPSave
            // 
            lblCPSave.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(lblCPSave, 2);
            lblCPSave.ForeColor = Color.Blue;
            lblCPSave.Location = new Point(3, 372);
            lblCPSave.Name = "lblCPSave";
            lblCPSave.Size = new Size(56, 13);
            lblCPSave.TabIndex = 4;
            lblCPSave.Text = "lblCPSave";
            // 
            // CloseCPForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(584, 462);
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(300, 200);
            Name = "CloseCPForm";
            Text = "CloseCPForm";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
