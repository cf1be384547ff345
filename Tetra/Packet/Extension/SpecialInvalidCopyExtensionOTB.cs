/*
 * Fixes one-touch button entries in the destination after a copy. Only the two-argument AfterCopy
 * has an effect, and only when both documents are non-null. It scans one_touch_table and rewrites
 * function_ID to 0 where the function's group reference resolves to index -1. The PreCheck and
 * OnCopy members return true and the three-argument AfterCopy does nothing, so this class never
 * stops a copy. The source document is only null-checked, never read.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using Tetra.ProfileHandler;

namespace Tetra.Packet.Extension
{
    /// <summary>
    /// After a copy, turns off one-touch buttons whose function needs a group reference that the
    /// destination does not resolve.
    /// </summary>
    public class SpecialInvalidCopyExtensionOTB : ICopyExtension
    {
        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc)
        {
            if (sourceDoc == null)
            {
            }

            return true;
        }

        public bool OnCopy(INode sourceNode, INode desNode)
        {
            if (sourceNode == null)
            {
            }

            return true;
        }

        /// <summary>
        /// A null source skips the fix-up, even though only desDoc is used.
        /// </summary>
        public void AfterCopy(IDLDocument soureDoc, IDLDocument desDoc)
        {
            if (soureDoc != null && desDoc != null)
            {
                SpecialInvalidOTB(desDoc);

            }
        }

        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            if (sourceDoc != null && desDoc != null)
            {
            }

            return true;
        }

        public void AfterCopy(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            if (sourceDoc != null)
            {
            }
        }

        private void SpecialInvalidOTB(IDLDocument desDoc)
        {
            // If the path does not give a record set, no entry is touched.
            IRecSet otbField = desDoc.Root.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table") as IRecSet;
            if (otbField != null)
            {
                // Walks the table by position from 0 to TotalNum - 1, reading each entry through
                // the set's indexer.
                for (int i = 0; i < otbField.TotalNum; i++)
                {
                    IRecord record = otbField[i];
                    IListField funcIdField = record["function_ID"] as IListField;
                    if (record != null && funcIdField != null)
                    {
                        // Function 7 with an unresolved index_change_tg reference (Index -1), or
                        // function 5 with an unresolved group_status_index, is set to function 0.
                        if (funcIdField.Value == 7)
                        {
                            // The relative path ../ looks up index_change_tg as a sibling of
                            // function_ID in the same record. The function 5 branch reads
                            // group_status_index through the record indexer instead.
                            IRefField field = funcIdField.GetField("../index_change_tg") as IRefField;
                            // Example: an entry with function_ID 7 and an index_change_tg Index of
                            // -1 becomes function 0. With Index 3, it stays 7.
                            if (field != null && field.Index == -1)
                            {
                                funcIdField.Value = 0;
                            }
                        }
                        else if (funcIdField.Value == 5)
                        {
                            // Function values other than 5 and 7 are never examined and keep their
                            // value.
                            IRefField field = record["group_status_index"] as IRefField;
                            if (field != null && field.Index == -1)
                            {
                                funcIdField.Value = 0;
                            }
                        }
                    }
                }
            }
        }
    }
}
