namespace Tetra.Security
{
    partial class DongleLoginFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPsw = new System.Windows.Forms.TextBox();
            this.btnChangePsw = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.checkBoxRememberPsw = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.09924F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.90076F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Controls.Add(this.lblTips, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPsw, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnChangePsw, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblErrorMsg, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxRememberPsw, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.21053F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.78947F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(407, 206);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblTips, 4);
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTips.Location = new System.Drawing.Point(24, 15);
            this.lblTips.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(380, 35);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "Please input the password to login to the dongle in order to start the CPS.";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(24, 53);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Password:";
            // 
            // txtPsw
            // 
            this.txtPsw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPsw.Location = new System.Drawing.Point(89, 56);
            this.txtPsw.MaxLength = 20;
            this.txtPsw.Name = "txtPsw";
            this.txtPsw.Size = new System.Drawing.Size(168, 20);
            this.txtPsw.TabIndex = 7;
            this.txtPsw.UseSystemPasswordChar = true;
            this.txtPsw.TextChanged += new System.EventHandler(this.txtPwd_TextChanged);
            this.txtPsw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPwd_KeyDown);
            this.txtPsw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPwd_KeyPress);
            this.txtPsw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPwd_MouseDown);
            // 
            // btnChangePsw
            // 
            this.btnChangePsw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChangePsw.Location = new System.Drawing.Point(263, 160);
            this.btnChangePsw.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnChangePsw.Name = "btnChangePsw";
            this.btnChangePsw.Size = new System.Drawing.Size(106, 24);
            this.btnChangePsw.TabIndex = 5;
            this.btnChangePsw.Text = "Change Password";
            this.btnChangePsw.UseVisualStyleBackColor = true;
            this.btnChangePsw.Click += new System.EventHandler(this.btnChangePwd_Click);
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.Location = new System.Drawing.Point(175, 160);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 5, 10, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblErrorMsg, 4);
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(24, 116);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(91, 13);
            this.lblErrorMsg.TabIndex = 2;
            this.lblErrorMsg.Text = "[Retry Times Hint]";
            this.lblErrorMsg.Visible = false;
            // 
            // checkBoxRememberPsw
            // 
            this.checkBoxRememberPsw.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxRememberPsw, 2);
            this.checkBoxRememberPsw.Location = new System.Drawing.Point(24, 93);
            this.checkBoxRememberPsw.Name = "checkBoxRememberPsw";
            this.checkBoxRememberPsw.Size = new System.Drawing.Size(126, 17);
            this.checkBoxRememberPsw.TabIndex = 6;
            this.checkBoxRememberPsw.Text = "Remember Password";
            this.checkBoxRememberPsw.UseVisualStyleBackColor = true;
            // 
            // DongleLoginFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 206);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DongleLoginFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dongle Login";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnChangePsw;
        private System.Windows.Forms.CheckBox checkBoxRememberPsw;
        private System.Windows.Forms.TextBox txtPsw;
    }
}
