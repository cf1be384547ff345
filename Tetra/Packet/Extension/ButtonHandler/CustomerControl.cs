using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;

namespace Tetra.Packet.Extension.ButtonHandler
{
    /// <summary>
    /// The button a field view shows for a layout button node: a click calls the customer handler
    /// named in the layout with the document and the fields the button is bound to. The handler
    /// reaches the view through <see cref="Control.Parent"/>.
    /// </summary>
    public class CustomerControl : UserControl
    {
        #region Fields
        private readonly Button button = new Button();
        private readonly ButtonEventHandler handler;
        private readonly IDLDocument document;
        private readonly IList<IField> bindingFields;
        #endregion

        public CustomerControl(string text, ButtonEventHandler handler, IDLDocument document, IList<IField> bindingFields)
        {
            this.handler = handler;
            this.document = document;
            this.bindingFields = bindingFields ?? new List<IField>();
            button.Text = text;
            button.Dock = DockStyle.Fill;
            button.Enabled = handler != null;
            button.Click += OnButtonClick;
            Controls.Add(button);
            Height = button.Height;
        }

        /// <summary>Runs the handler as a click would.</summary>
        public void PerformClick()
        {
            if (handler != null)
            {
                handler(this, new BtnEventArgs(document, bindingFields));
            }
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            PerformClick();
        }
    }
}
