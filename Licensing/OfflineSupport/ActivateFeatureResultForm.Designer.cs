using System.Windows.Forms;
using System.Drawing;

namespace Licensing.OfflineSupport
{
    partial class ActivateFeatureResultForm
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
            this.failedTips = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lstViewMessage = new System.Windows.Forms.ListView();
            this.copyToClipboard = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // failedTips
            // 
            this.failedTips.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.failedTips.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.failedTips, 2);
            this.failedTips.Location = new System.Drawing.Point(3, 7);
            this.failedTips.Name = "failedTips";
            this.failedTips.Size = new System.Drawing.Size(556, 26);
            this.failedTips.TabIndex = 2;
            this.failedTips.Text = "_CPS failed to activate the following features due to insufficient license count" +
                " or a network connection issue. Please check your entitlements and try again.";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.failedTips, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lstViewMessage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.copyToClipboard, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.closeBtn, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(585, 326);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lstViewMessage
            // 
            this.lstViewMessage.AllowColumnReorder = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lstViewMessage, 2);
            this.lstViewMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewMessage.FullRowSelect = true;
            this.lstViewMessage.GridLines = true;
            this.lstViewMessage.Location = new System.Drawing.Point(3, 43);
            this.lstViewMessage.Name = "lstViewMessage";
            this.lstViewMessage.ShowItemToolTips = true;
            this.lstViewMessage.Size = new System.Drawing.Size(579, 250);
            this.lstViewMessage.TabIndex = 3;
            this.lstViewMessage.UseCompatibleStateImageBehavior = false;
            this.lstViewMessage.View = System.Windows.Forms.View.Details;
            // 
            // copyToClipboard
            // 
            this.copyToClipboard.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.copyToClipboard.AutoSize = true;
            this.copyToClipboard.Location = new System.Drawing.Point(73, 299);
            this.copyToClipboard.Name = "copyToClipboard";
            this.copyToClipboard.Size = new System.Drawing.Size(145, 23);
            this.copyToClipboard.TabIndex = 4;
            this.copyToClipboard.Text = "saveAll";
            this.copyToClipboard.UseVisualStyleBackColor = true;
            this.copyToClipboard.Click += new System.EventHandler(this.saveAllToFileBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.closeBtn.AutoSize = true;
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Location = new System.Drawing.Point(366, 299);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(145, 23);
            this.closeBtn.TabIndex = 5;
            this.closeBtn.Text = "close";
            this.closeBtn.UseVisualStyleBackColor = true;
            // 
            // ActivateFeatureResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeBtn;
            this.ClientSize = new System.Drawing.Size(585, 326);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateFeatureResultForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Activation Failed Features";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Label failedTips;
        private TableLayoutPanel tableLayoutPanel1;
        private ListView lstViewMessage;
        private Button copyToClipboard;
        private Button closeBtn;



    }
}
