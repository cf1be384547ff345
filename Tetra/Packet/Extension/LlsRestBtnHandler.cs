/*
 * Restores one local-language string row to its factory text. The row number of the button's
 * record indexes the lls record set; message is copied from default_message and add_trailing_space
 * is set to true.
 */
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;

namespace Tetra.Packet.Extension
{
    public static class LlsRestBtnHandler
    {
        #region Event handlers.

        public static void ResetEventHandler(object sender, BtnEventArgs e)
        {
            IDLDocument document = e.Document;
            int recIndex = (e.BindingFields[0].Parent as IRecord).RecNum;
            IRecSet recSetLls = document.Root.GetNode("/cp_all_t/cp_ergo_block/ergo_data/local_language/lls") as IRecSet;

            // A missing record set or an index past its end returns before the document is marked
            // modified; for example, row 5 when TotalNum is 5.
            if (recSetLls == null || recSetLls.TotalNum <= recIndex)
            {
                return;
            }

            // The modify flag is set once the index is valid, even if neither field exists in the
            // row.
            document.SetModifyFlag();

            //Reset LLS string to factory default value.
            IStrField message = recSetLls[recIndex]["message"] as IStrField;
            IStrField defaultMessage = recSetLls[recIndex]["default_message"] as IStrField;

            if (message != null && defaultMessage != null)
            {
                message.Value = defaultMessage.Value;
            }

            //Reset LLS trailing space to true.
            IBoolField trailingSpace = recSetLls[recIndex]["add_trailing_space"] as IBoolField;
            if (trailingSpace != null)
            {
                trailingSpace.Value = true;
            }
        }

        #endregion Event handlers.
    }
}
