/*
 * Adds a password column, bound to each row's UserPassword property, to the radio selection grid.
 * While shown, the password is masked as asterisks of the same length. While edited, the text box
 * uses the system password character.
 */
using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Selection of the radios to authenticate, with a (masked) password cell per radio.
    /// </summary>
    public class AuthenticateSelectRadioDlg : RWSelectRadioDlg<UnknownRadioInfoBase>
    {
        private const char PasswordChar = '*';

        public AuthenticateSelectRadioDlg()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Authenticate_Title");
        }

        /// <summary>Adds the password column to the dialog's grid.</summary>
        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
            // UpdateGUIElementStr may run again on the same grid; this guard keeps the column and
            // both handlers from being added twice.
            if (gridView.Columns.Contains("UserPassword"))
            {
                return;
            }
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = "UserPassword";
            column.DataPropertyName = "UserPassword";
            column.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_Authenticate_Password");
            gridView.Columns.Add(column);
            gridView.CellFormatting += delegate(object sender, DataGridViewCellFormattingEventArgs e)
            {
                if (gridView.Columns[e.ColumnIndex].Name == "UserPassword" && e.Value is string)
                {
                    // For example, "abc" is shown as "***"; setting FormattingApplied stops any
                    // further formatting of the real value.
                    e.Value = new string(PasswordChar, ((string)e.Value).Length);
                    e.FormattingApplied = true;
                }
            };
            gridView.EditingControlShowing += delegate(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                TextBox box = e.Control as TextBox;
                if (box != null)
                {
                    // The editing TextBox can be reused for other text columns, so the flag is set
                    // on every edit, turning masking off outside the password column.
                    box.UseSystemPasswordChar = gridView.CurrentCell != null && gridView.Columns[gridView.CurrentCell.ColumnIndex].Name == "UserPassword";
                }
            };
        }
    }
}
