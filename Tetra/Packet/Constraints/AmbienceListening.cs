using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static class AmbienceListening
    {
        #region Radio_Sounds.Editable_Constraint_Ambience_Listening

        /// <summary>
        /// This method checks for the whether Ambience_Listening files are editable or not
        /// </summary>
        /// <param name="self">The node on which the constraint has been applied.</param>
        /// <returns>true, if the files are editable</returns>
        public static bool Editable_Constraint_Ambience_Listening(INode self)
        {
            // Files are locked only when hot_mic exists and is set; a missing field leaves them
            // editable.
            var hot_mic = self.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/hot_mic") as IBoolField;
            if (hot_mic != null)
            {
                if (hot_mic.Value)
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        #endregion
    }
}
