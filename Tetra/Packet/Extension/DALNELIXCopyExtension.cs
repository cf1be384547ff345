/*
 * Clears two menu flags in the destination after a copy, based on the destination's own flags.
 * Only the two-argument AfterCopy changes data. The PreCheck and OnCopy members return true, the
 * three-argument AfterCopy does nothing, and the source document is never read.
 */
using BELVEVEX.DL.Interface;
using Tetra.ProfileHandler;
using System.Windows.Forms;
using Tetra.Packet.Constraints;
using System.Collections.Generic;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// For documents that have the dalnelix_portable flag field, hides the new messages and
    /// contacts menu entries when the soft keypad for the editor is off.
    /// </summary>
    public class DALNELIXCopyExtension : ICopyExtension
    {
        /// <summary>
        /// Returns true for any input, null included, so this extension does not block the copy.
        /// </summary>
        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc)
        {
            if (sourceDoc == null)
            {
            }

            return true;
        }

        /// <summary>
        /// Leaves both nodes untouched and returns true for each node pair.
        /// </summary>
        public bool OnCopy(INode sourceNode, INode desNode)
        {
            if (sourceNode == null)
            {
            }

            return true;
        }

        /// <summary>
        /// desDoc must be non-null because its Root is read without a check.
        /// </summary>
        public void AfterCopy(IDLDocument soureDoc, IDLDocument desDoc)
        {
            // This checks only that the flag field exists, not whether it is set.
            if (!(desDoc.Root.GetField("/cp_all_t/special_radio_feature/dalnelix_portable") is IBoolField))
            {
                return;
            }
            // If this field is missing or is not a bool field, both menu flags stay unchanged.
            // Only an explicit false value leads to the reset.
            IBoolField softKey = desDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/soft_keypad_for_editor") as IBoolField;
            if (softKey != null && !softKey.Value)
            {
                // Each menu flag is handled on its own, so a document with only one of the two
                // fields still gets that one set to false.
                IBoolField showField = desDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/messages_new") as IBoolField;
                IBoolField contactField = desDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/contacts_new") as IBoolField;
                if (showField != null)
                {
                    showField.Value = false;
                }
                if (contactField != null)
                {
                    contactField.Value = false;
                }
            }
            
        }

        /// <summary>
        /// The copyGroups overloads ignore the group list and change nothing.
        /// </summary>
        public void AfterCopy(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            if (sourceDoc != null && desDoc != null)
            {
            }
        }

        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            if (sourceDoc != null && desDoc != null)
            {
            }

            return true;
        }

    }
}
