using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;

#region documentation
/******************************************************************************/
// Description: Reset All button event handler for common Audio Tones/
// event_scale_factor setting.
/******************************************************************************/
#endregion

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// This is the event handler class for common Audio Tones/event_scale_factor
    /// "Reset All" button.
    /// </summary>
    public static class AudioTones_EventScaleFactor_ResetAll
    {

        /// <summary>
        /// This method acts as the event handler for the mobile "Reset All" button.
        /// </summary>
        /// <remarks>
        /// This method is called when the "Reset All" button is pressed.
        /// </remarks>
        public static void AudioTones_EventScaleFactor_ResetAllButton_mobile(object sender, BtnEventArgs e)
        {
            // Both public handlers share one implementation and differ only in the model value
            // they pass. That value is not read by the shared method.
            AudioTones_EventScaleFactor_ResetAllButton(e, (int)MODEL.M); 
        }

        /// <summary>
        /// This method acts as the event handler for the portable "Reset All" button.
        /// </summary>
        /// <remarks>
        /// This method is called when the "Reset All" button is pressed.
        /// </remarks>
        public static void AudioTones_EventScaleFactor_ResetAllButton_portable(object sender, BtnEventArgs e)
        {
            AudioTones_EventScaleFactor_ResetAllButton(e, (int)MODEL.P);
        }

        /// <summary>
        /// This method acts as the event handler for the common "Reset All" button.
        /// </summary>
        /// <remarks>
        /// This method is called when the "Reset All" button is pressed.
        /// It will loop on all possible speaker tones record instance
        /// and set the field "scale_factor" to its default value.
        /// </remarks>
        static void AudioTones_EventScaleFactor_ResetAllButton(BtnEventArgs e, int model)
        {
            //################### Get parameters
            IField field = e.BindingFields[0];
            IDLDocument document = e.Document;

            //################### Get Models of Speaker tone from Codeplug
            IRecSet modelsOfSpeaker = document.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/event_scale_factor") as IRecSet;
            // The record index is taken only from a two-level cursor. Any other shape leaves it at
            // -1, and the click is ignored.
            int recordIndex = -1;
            if (field.Cursor.Length == 2)
            {
                recordIndex = field.Cursor[0];
            }
            if (recordIndex == -1)
            {
                return;
            }

            // This assumes the selected record exists and has a "speaker" child. A missing child
            // ends the method without changes.
            IRecSet co = (modelsOfSpeaker[recordIndex] as IRecord).GetChild("speaker") as IRecSet;

            if (co != null)
            {
                // Only the events shown on screen are reset. Rows beyond that count keep their
                // values.
                int eventNumber = Tetra.Packet.Constraints.Audio.getDisplayOnGuiNum(co);
                for (int index = 0; index < eventNumber; index++ )
                {
                    IField temp = co[index, "scale_factor"];
                    if (temp != null)
                    {
                        var fldRange = temp as IRangeField;
                        if (fldRange != null)
                        {
                            // The document is marked modified before each assignment. When the
                            // loop sets nothing, it stays unmodified.
                            document.SetModifyFlag(); // Mark document dirty state
                            fldRange.Value = fldRange.Default;// Assign default value to field
                        }
                        else
                        {
                            // Any field that is not a range field is assumed to be a list field. A
                            // field of another type would throw here.
                            document.SetModifyFlag(); // Mark document dirty state
                            (temp as IListField).Value = (temp as IListField).Default;// Assign default value to field
                        }
                    }
                }
                
   
            }


        }
    }
}
