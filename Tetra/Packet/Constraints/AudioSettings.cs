/*
 * Constraint callbacks for the audio profile table. One decides whether a row's state checkbox may
 * be edited, and the other two validate and label the record that the selected-profile reference
 * points at.
 */
namespace Tetra.Packet.Constraints
{
    using System;
    using BELVEVEX.DL.Interface;
    using System.Resources;

    using BELVEVEX.Tetra.PackManager;

    public static class AudioSettings
    {       

        /// <summary>
        /// Locks the checkbox only when this row's state is on and the row is the one
        /// audio_profile_selected points at, so the selected profile cannot be switched off.
        /// </summary>
        public static bool Editable_Constraint_ergo_audio_profiles_table_state(INode self)
        {
            IBoolField boolSelf = self as IBoolField;
            //Save state value in the This.tag for later using in GUI,in order to restore to application state after GUI refresh.
            self.Tag = boolSelf.Value;
            string path = self.FullName;
            // The row number is the text inside the first pair of brackets in the full name; for
            // example, a name ending "[2]/state" splits into the prefix, "2" and "/state", which
            // gives 2.
            string[] pathParts = path.Split(new Char[] { '[', ']' });
            int absIndex = Convert.ToInt32(pathParts[1]);
            IRefField selectedProfile_RefField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/audio_profile_selected") as IRefField;
            if (boolSelf.Value == true && selectedProfile_RefField.AbsIndex == absIndex)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static bool ValidSelRecord_Constraint_Audio_Profile_Default_Profile(INode self)
        {
            bool result = true;
            IRefField audioProfile_SelectedList = self as IRefField;
            IRecord selectedRecord = audioProfile_SelectedList.SelRecord;
            IBoolField selectedProfile_state = selectedRecord["state"] as IBoolField;
            // The selection counts as valid only while the selected profile's own state flag is
            // set.
            if (selectedProfile_state.Value == false)
            {
                result = false;
            }
            return result;
        }

        public static string SelRecordsAlias_Constraint_Audio_Profile_Default_Profile(INode self)
        {
            string selRecordAlias = string.Empty;
            IRefField audioProfile_SelectedList = self as IRefField;
            IRecord selectedRecord = audioProfile_SelectedList.SelRecord;
            IStrField selecordAlias_StrField = selectedRecord["alias"] as IStrField;
            // Record numbers are zero-based, so record 0 with the alias "Quiet" is shown as "User
            // Profile 1:Quiet".
            selRecordAlias = string.Format("User Profile {0}:{1}", selectedRecord.RecNum + 1, selecordAlias_StrField.Value);
            return selRecordAlias;
        }
    }
}
