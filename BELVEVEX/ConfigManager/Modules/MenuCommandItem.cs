using System;
using System.Collections;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Constant;
using BELVEVEX.ResourceManager;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace BELVEVEX.ConfigManager.Modules
{
    /// <summary>
    /// Menu item of the plug-in tree: its text is the label's language string, a click runs its
    /// command, and its state (visible, enabled, checked) follows an <see cref="AbstractMenuCommand"/>.
    /// </summary>
    public class MenuCommandItem : ToolStripMenuItem, IStatusUpdate
    {
        #region Constructors

        public MenuCommandItem(string id, string label, ICommand command, ArrayList subItems)
        {
            Name = id;
            Text = string.IsNullOrEmpty(label) ? id : ResourceServiceSingleton.LanguageResource().GetString(label);
            Command = command;
            if (subItems != null)
            {
                foreach (object subItem in subItems)
                {
                    ToolStripItem toolStripItem = subItem as ToolStripItem;
                    if (toolStripItem != null)
                    {
                        DropDownItems.Add(toolStripItem);
                    }
                }
            }
            DropDownOpening += OnDropDownOpening;
        }

        #endregion

        #region Properties

        /// <summary>The command run by a click (null for a plain sub-menu).</summary>
        public ICommand Command { get; private set; }

        #endregion

        #region Methods

        public void UpdateStatus()
        {
            AbstractMenuCommand menuCommand = Command as AbstractMenuCommand;
            if (menuCommand != null)
            {
                Visible = menuCommand.IsVisible;
                Enabled = menuCommand.IsEnabled;
                Checked = menuCommand.IsChecked;
            }
        }

        /// <summary>
        /// A shortcut key runs the command only while it is enabled now: the state is brought up to
        /// date first (otherwise it is only refreshed when the menu opens).
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            if (ShortcutKeys != Keys.None && keyData == ShortcutKeys)
            {
                UpdateStatus();
            }
            return base.ProcessCmdKey(ref m, keyData);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Command == null)
            {
                return;
            }
            try
            {
                LogManager.GetLogger("GUI_Logger").UserOperation("Menu [{0}] clicked", Name);
                Command.Run();
            }
            catch (CCustomException ex)
            {
                CustomExceptionHandler.ProcessErroMsg(ex);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, "Unknown Error:{0}", Name);
                new CMsgDialog("APPLICATION_ERROR").ShowWithSendmail(Owner, MessageBoxIcon.Error);
            }
        }

        private void OnDropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in DropDownItems)
            {
                IStatusUpdate status = item as IStatusUpdate;
                if (status != null)
                {
                    status.UpdateStatus();
                }
            }
        }

        #endregion
    }
}
