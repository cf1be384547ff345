/*
 * After a copy into a document that has the commerical_portable boolean field, turns off each
 * listed boolean feature that fails CommonConstraintUtil.CheckAllIsOnlyInAPACMCC. Every other hook
 * accepts the copy and changes nothing.
 */
using BELVEVEX.DL.Interface;
using Tetra.Packet.Constraints;
using Tetra.ProfileHandler;
using System.Collections.Generic;

namespace Tetra.Packet.Extension
{
    public class CommericalCopyExtension : ICopyExtension
    {
        /// <summary>
        /// Paths of the boolean fields that are rechecked, and cleared when the check fails, after
        /// copying.
        /// </summary>
        private static readonly string[] Commerical_APAC_LIMTION_FIELDS =
        {
            "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/packet_data",
            "/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/packet_data",
            "/cp_all_t/cp_pei_block/pei_data/tnp1_enabled",
            "/cp_all_t/cp_ergo_block/ergo_data/ro/menu_cfg/setup_data_setup"
        };

        #region ICopyExtension Members

        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc)
        {
            return true;
        }

        public bool OnCopy(INode sourceNode, INode desNode)
        {
            return true;
        }

        public void AfterCopy(IDLDocument soureDoc, IDLDocument desDoc)
        {
            // Only the field's presence as an IBoolField is tested here, not its value.
            if (desDoc.Root.GetField("/cp_all_t/special_radio_feature/commerical_portable") is IBoolField == false) return;

            foreach (string fieldpath in Commerical_APAC_LIMTION_FIELDS)
            {
                IBoolField field = desDoc.Root.GetField(fieldpath) as IBoolField;
                if (field != null)
                {
                    bool isoked = CommonConstraintUtil.CheckAllIsOnlyInAPACMCC(field);
                    // A field that passes the check keeps its copied value; only a failing one is
                    // set to false.
                    if (!isoked) field.Value = isoked;
                }
            }
        }

        /// <summary>
        /// This group-aware overload does nothing, so these fields are adjusted only through the
        /// two-argument AfterCopy.
        /// </summary>
        public void AfterCopy(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
        }

        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            return true;
        }

        #endregion
    }
}
