using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;

#region documentation

/******************************************************************************/
// Description: Reset Entry button event handler for common Audio Tones/
// event_scale_factor setting.
/******************************************************************************/

#endregion

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// This is the event handler class for Audio Tones/event_scale_factor Reset Entry
    /// button.
    /// </summary>
    public static class AudioTones_EventScaleFactor_ResetEntry
    {
        /// <summary>
        /// This method acts as the event handler for the "Reset Entry" button.
        /// </summary>
        /// <remarks>
        /// This method is called when the "Reset Entry" button is pressed.
        /// It will set the field "scale_factor" to its default value.
        /// </remarks>
        public static void AudioTones_EventScaleFactor_ResetEntryButton(object sender, BtnEventArgs e)
        {
            // The bound field's parent record is assumed to be an INoneRecSet. The cast throws
            // when it is not.
            var nonRecSet = (INoneRecSet)(e.BindingFields[0].Parent as IRecord);
            var fld = nonRecSet["scale_factor"];
            
            // When the record has no "scale_factor" field, the document is not marked modified.
            if (fld != null)
            {
                var fldRange = fld as IRangeField;
                if (fldRange != null)
                {
                    e.Document.SetModifyFlag(); // Mark document dirty state
                    fldRange.Value = fldRange.Default;// Assign default value to field
                }
                else
                {
                    // Any field that is not a range field is treated as a list field. Any other
                    // type throws a null reference.
                    e.Document.SetModifyFlag(); // Mark document dirty state
                    (fld as IListField).Value = (fld as IListField).Default;// Assign default value to field
                }
            }
        }
    }
}
