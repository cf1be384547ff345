/*
 * Windows Forms dialog that shows an exception's full ToString text in a fixed-size label. It
 * closes when OK is clicked, or when Enter is pressed, because OK is the accept button.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using Microsoft.Win32;

namespace Pritatro.CommonTool.CPSCore.StartUp
{
    public class ExceptionBox : Form
    {
        private Button btnOK;
        private System.ComponentModel.Container components;
        private Label lblException;
        private Exception m_ExceptionThrown;

        public ExceptionBox(Exception e)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The label text is set once from this exception, so later changes to the exception
            // object are not shown.
            m_ExceptionThrown = e;
            lblException.Text = e.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnOK = new Button();
            lblException = new Label();
            SuspendLayout();
            //
            // btnOK
            //
            btnOK.Location = new System.Drawing.Point(440, 152);
            btnOK.Name = "btnOK";
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            //
            // lblException
            //
            lblException.Location = new System.Drawing.Point(16, 8);
            lblException.Name = "lblException";
            lblException.Size = new System.Drawing.Size(336, 64);
            lblException.TabIndex = 1;
            lblException.Text = "label1";
            //
            // ExceptionBox
            //
            AcceptButton = btnOK;
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(522, 183);
            Controls.Add(lblException);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExceptionBox";
            Text = "ExceptionBox";
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Closing also ends ShowDialog when the form is shown modally.
        /// </summary>
        private void btnOK_Click(Object sender, EventArgs e)
        {
            Close();
        }
    }
}
