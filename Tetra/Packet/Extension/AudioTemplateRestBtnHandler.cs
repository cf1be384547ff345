/*
 * Handles a button press that resets the audio template at the bound field's first cursor
 * position, after the user confirms a Yes/No warning. It builds a template engine for the button's
 * document and checks that the entry is editable. It then shows the localized warning and resets
 * the template only on Yes.
 */
namespace Tetra.Packet.Extension
{
    public static class AudioTemplateRestBtnHandler
    {
        public static void ResetEventHandler(object sender, BELVEVEX.Gui.BtnEventArgs e)
        {
            var document = e.Document;
            var field = e.BindingFields[0];

            // A null or empty cursor means there is no selected entry, so nothing happens.
            if (field.Cursor != null && field.Cursor.Length > 0)
            {
                var template = Tetra.AudioTemplate.AudioTemplateHandlerFactory.CreateTemplateEngine(document);
                if (template.IsEditable(field.Cursor[0]))
                {
                    var dlgText = BELVEVEX.ResourceManager.ResourceServiceSingleton.LanguageResource().GetString("__audio_template_msg_reset_warning");
                    var dialog = new BELVEVEX.Base.CMsgDialog(dlgText);
                    // The workbench is the dialog's owner window; any answer other than Yes leaves
                    // the template unchanged.
                    if (dialog.Show(BELVEVEX.Base.WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        template.ResetAudioTemplate(field.Cursor[0]);
                    }
                }
            }
        }
    }
}
