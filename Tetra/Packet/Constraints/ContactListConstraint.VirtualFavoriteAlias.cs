using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    public static partial class ContactListConstraint
    {
        #region Virtual favorite alias
        private const string FAVORITE_ELEMENTS_PATH = "/cp_all_t/cp_call_block/fixed_struct/dynamic_favorite_elements_list";
        private const string VIRTUAL_CONTACT_LIST_PATH = "/cp_all_t/cp_contact_block/fixed_struct/virtual_contact_list";

        /// <summary>
        /// Gives each favorite element that points at a contact the alias of that contact (empty
        /// when it points at none), so the favorites show the contact list's current aliases.
        /// Elements of other kinds (talkgroups) keep theirs.
        /// </summary>
        public static void Construct_virtual_favorite_alias(IDLDocument doc)
        {
            IRecSet favorites = doc == null ? null : ((INode)doc.Root).GetSet(FAVORITE_ELEMENTS_PATH) as IRecSet;
            if (favorites == null)
            {
                return;
            }
            foreach (IRecord element in favorites)
            {
                IRefField index = element["index"] as IRefField;
                IStrField alias = element["alias"] as IStrField;
                if (index == null || alias == null || index.RecSetPath != VIRTUAL_CONTACT_LIST_PATH)
                {
                    continue;
                }
                IStrField contactAlias = index.SelRecord == null ? null : index.SelRecord["alias"] as IStrField;
                string value = contactAlias == null ? string.Empty : contactAlias.Value;
                if (alias.Value != value)
                {
                    alias.Value = value;
                }
            }
        }
        #endregion
    }
}
