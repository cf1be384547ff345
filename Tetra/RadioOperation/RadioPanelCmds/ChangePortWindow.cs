/*
 * Shows a fixed-size dialog where the user picks a new port name from a drop-down list. The caller
 * fills the list through FillPortNames before showing the form and then reads the choice through
 * GetNewPortName. When the form is shown with ShowDialog, the Change and Cancel buttons close it
 * with a result of OK or Cancel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Tetra.RadioOperation.RadioPanelCmds
{
    public class ChangePortWindow : Form
    {
        private IContainer components;

        private ComboBox cbPortNumber;
        private Label lText;
        private Button bChangePort;
        private Button bCancel;

        public ChangePortWindow()
        {
            this.InitializeComponent();
        }

        public void FillPortNames(string[] portNames)
        {
            cbPortNumber.DataSource = portNames;
        }

        public string GetNewPortName()
        {
            // Needs a filled list, because SelectedItem is null when no name was supplied.
            return cbPortNumber.SelectedItem.ToString();
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean all using resource.
        /// </summary>
        /// <param name="disposing">true if managed resource should be disposed，otherwise false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for Designer support - Do NOT modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbPortNumber = new System.Windows.Forms.ComboBox();
            this.lText = new System.Windows.Forms.Label();
            this.bChangePort = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbPortNumber
            // 
            this.cbPortNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortNumber.FormattingEnabled = true;
            this.cbPortNumber.Location = new System.Drawing.Point(135, 37);
            this.cbPortNumber.Name = "cbPortNumber";
            this.cbPortNumber.Size = new System.Drawing.Size(171, 21);
            this.cbPortNumber.Sorted = true;
            this.cbPortNumber.TabIndex = 0;
            // 
            // lText
            // 
            this.lText.AutoSize = true;
            this.lText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lText.Location = new System.Drawing.Point(12, 45);
            this.lText.Name = "lText";
            this.lText.Size = new System.Drawing.Size(82, 13);
            this.lText.TabIndex = 1;
            this.lText.Text = "New Port Name";
            // 
            // bChangePort
            // 
            this.bChangePort.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bChangePort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bChangePort.Location = new System.Drawing.Point(80, 99);
            this.bChangePort.Name = "bChangePort";
            this.bChangePort.Size = new System.Drawing.Size(75, 23);
            this.bChangePort.TabIndex = 2;
            this.bChangePort.Text = "Change";
            this.bChangePort.UseVisualStyleBackColor = true;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.Location = new System.Drawing.Point(161, 99);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // ChangePortWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 153);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bChangePort);
            this.Controls.Add(this.lText);
            this.Controls.Add(this.cbPortNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePortWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Port";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
