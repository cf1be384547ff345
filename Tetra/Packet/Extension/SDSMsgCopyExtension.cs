/*
 * Erases stored SDS message arrays in a copy destination when the source and destination disagree
 * on the secure_sds_storage feature flag. PreCheck compares the two flags and keeps the result in
 * an instance field. The two-document AfterCopy then resets every field under six fixed
 * message-array paths through a visitor. Because the decision is held on the instance, PreCheck
 * must run before AfterCopy on the same object. The per-node hook and the overloads taking copy
 * groups change nothing.
 */
using BELVEVEX.DL.Interface;
using System.Collections.Generic;

using Tetra.ProfileHandler;

namespace Tetra.Packet.Extension
{
    public class SDSMsgCopyExtension : ICopyExtension
    {
        private class ResetVisitor : Visitor
        {
            public override void VisitField(IField field)
            {
                field.Reset();
            }
        }

        private static readonly string[] SDS_MESSAGES_ARRAY =
        {
            "/cp_all_t/cp_call_block/fixed_struct/in_msg_info_array",
            "/cp_all_t/cp_call_block/fixed_struct/co_msg_info_array",
            "/cp_all_t/cp_call_block/fixed_struct/in_msg_header_array",
            "/cp_all_t/cp_call_block/fixed_struct/co_msg_header_array",
            "/cp_all_t/cp_call_block/fixed_struct/in_msg_list_header_array",
            "/cp_all_t/cp_call_block/fixed_struct/co_msg_list_header_array"
        };
        
        /// <summary>
        /// Written only by PreCheck and read by AfterCopy; it keeps the last result until PreCheck
        /// runs again.
        /// </summary>
        private bool bEarseSDSMessage;

        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc)
        {
            bEarseSDSMessage = IfNeedEarseSDSMessage(sourceDoc, desDoc);
            return true;
        }

        public bool OnCopy(INode sourceNode, INode desNode)
        {
            return true;
        }

        public void AfterCopy(IDLDocument soureDoc, IDLDocument desDoc)
        {
            if (bEarseSDSMessage)
            {
                EarseSDSMessages(desDoc);
            }
        }

        public void AfterCopy(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            if (sourceDoc != null && desDoc != null)
            {

            }
        }

        private static bool IfNeedEarseSDSMessage(IDLDocument sourceDoc, IDLDocument desDoc)
        {
            IField sourceField = sourceDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/secure_sds_storage");
            IField destField = desDoc.Root.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/secure_sds_storage");
            if (destField == null)
            {
                // With no flag in the destination nothing is erased, whatever the source holds; a
                // missing source flag counts as unchecked.
                return false;
            }
            // XOR erases only when the flags differ: source checked and destination unchecked
            // gives true, while both checked or both unchecked gives false.
            return IsFieldChecked(sourceField) ^ IsFieldChecked(destField);
        }

        private static void EarseSDSMessages(IDLDocument desDoc)
        {
            foreach (string fieldPath in SDS_MESSAGES_ARRAY)
            {
                INode node = desDoc.Root.GetNode(fieldPath);
                // Paths absent from the destination are skipped.
                if (node != null)
                {
                    using (ResetVisitor v = new ResetVisitor())
                    {
                        node.Accept(v);
                    }
                }
            }
        }

        private static bool IsFieldChecked(IField flagField)
        {
            if (flagField == null)
            {
                return false;
            }
            IBoolField boolField = flagField as IBoolField;
            if (boolField != null)
            {
                return boolField.Value;
            }
            // Non-boolean flags count as checked if their raw byte array holds any non-zero byte,
            // so {0,0} is unchecked and {0,4} checked; a null or non-byte value is unchecked.
            byte[] byteArray = flagField.CPValue as byte[];
            if (byteArray == null)
            {
                return false;
            }
            foreach (byte b in byteArray)
            {
                if (b != 0)
                {
                    return true;
                }
            }
            return false;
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
