/*
 * Opens write-only entry dialogs for three fields of a table row: a link key, a PIN, or a WLAN
 * profile password. Each handler takes the record that owns the button's first bound field. It
 * builds a localized title from a format string, a field label and the one-based row number. It
 * then shows the dialog with the string field and the GuiField currently selected in the
 * right-hand view that contains the sender. The sender must therefore be a CustomerControl whose
 * parent is an IRightViewControl.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using Tetra.Packet.Constraints;
using Tetra.Packet.Extension.ButtonHandler;

namespace Tetra.Packet.Extension
{
    public static class WriteOnlyButtonHandler
    {
        #region Event handlers.

        public static void LinkKeyButtonHandler(Object sender, BtnEventArgs e)
        {
            // When ZeonUtility identifies the codeplug as Zeon, the button does nothing.
            if (ZeonUtility.IsZeonCodeplug(e.Document))
            {
                return;
            }
            IRecord record = e.BindingFields[0].Parent as IRecord;
            // RecNum is zero-based and the title shows it plus one, so the first row reads as 1.
            int index = record.RecNum + 1;

            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            string title = string.Format(resource.GetString("__Title_Readonly_Field_Array"), resource.GetString("freon_portable_T36300040"), index);

            IStrField strfld=record["linkKey"] as IStrField;
            GuiField winGuiFld = ((sender as CustomerControl).Parent as IRightViewControl).CurrGuiField;
            using (FieldWriteOnlyDlg dlg = new FieldWriteOnlyDlg(title, strfld, winGuiFld))
            {
                dlg.ShowDialog(sender as IWin32Window);
            }
        }

        public static void PinButtonHandler(Object sender, BtnEventArgs e)
        {
            IRecord record = e.BindingFields[0].Parent as IRecord;
            int index = record.RecNum + 1;

            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            string title = string.Format(resource.GetString("__Title_Readonly_Field_Array"), resource.GetString("freon_portable_T36300050"), index);

            IStrField strfld = record["pin"] as IStrField;
            GuiField winGuiFld = ((sender as CustomerControl).Parent as IRightViewControl).CurrGuiField;
            using (FieldWriteOnlyDlg dlg = new FieldWriteOnlyDlg(title, strfld, winGuiFld))
            {
                dlg.ShowDialog(sender as IWin32Window);
            }
        }

        public static void PasswordButtonHandler(Object sender, BtnEventArgs e)
        {
            IDLDocument document = e.Document;
            IRecord record = e.BindingFields[0].Parent as IRecord;

            // The security type is read from the provision_network_list entry at the same index as
            // this row, using the zero-based RecNum.
            IListField securityTypeFld = document.Root.GetField(string.Format("/cp_all_t/cp_conn_block/conn_data/rw/wlan_data/network_profiles/provision_network_list[{0}]/security_type",record.RecNum)) as IListField;

            // A security type of 3 skips the dialog; a missing field does not.
            if(securityTypeFld!=null && securityTypeFld.Value == 3)
            {
                return;
            }

            int index = record.RecNum + 1;
            IResourceService resource = ResourceServiceSingleton.LanguageResource();
            string title = string.Format(resource.GetString("__Title_Readonly_Field_Array"), resource.GetString("wolverine_T73800030"), index);

            IStrField strfld = record["password"] as IStrField;
            GuiField winGuiFld = ((sender as CustomerControl).Parent as IRightViewControl).CurrGuiField;
            // Passwords use FieldWriteOnlyChars rather than FieldWriteOnlyDlg.
            using (FieldWriteOnlyChars dlg = new FieldWriteOnlyChars(title, strfld, winGuiFld))
            {
                dlg.ShowDialog(sender as IWin32Window);
            }

            // The modify flag is set after the dialog closes, whatever the user chose; the link
            // key and PIN handlers do not set it.
            document.SetModifyFlag();
        }
        #endregion
    }
}
