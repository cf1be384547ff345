using BELVEVEX.DL.Interface;

namespace Tetra.DL.Feature
{
    /// <summary>
    /// The user profiles (/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile): per profile, the
    /// TMO and DMO sub-address entries of each talkgroup.
    /// </summary>
    public static class UserProfile
    {
        private const string USER_PROFILE_PATH = "/cp_all_t/cp_ergo_block/ergo_data/ro/user_profile";

        /// <summary>
        /// For the TMO talkgroup whose programmed_entry is <paramref name="programmedEntry"/>: when
        /// the talkgroup is not programmed, its sub-address entries in every user profile go back
        /// to their defaults, so no profile keeps sub-addresses of a talkgroup that is gone.
        /// </summary>
        public static void Override_TMO_SubAddresses(INode programmedEntry)
        {
            IListField programmed = programmedEntry as IListField;
            IRecord talkgroup = programmedEntry == null ? null : programmedEntry.Parent as IRecord;
            if (programmed == null || talkgroup == null || programmed.Value > 0)
            {
                return;
            }
            IRecSet profiles = programmedEntry.GetNode(USER_PROFILE_PATH) as IRecSet;
            if (profiles == null)
            {
                return;
            }
            foreach (IRecord profile in profiles)
            {
                INode subAddress = profile.GetNode(string.Format("sub_address_type/tmo_sub_address[{0}]", talkgroup.RecNum));
                INode entries = subAddress == null ? null : subAddress.GetChild("entry");
                if (entries == null)
                {
                    continue;
                }
                foreach (INode entry in entries.Children)
                {
                    foreach (IField field in entry is IField ? new[] { (IField)entry } : entry.FieldList)
                    {
                        field.Reset();
                    }
                }
            }
        }
    }
}
