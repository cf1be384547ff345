/*
 * Shared helpers for packet constraints. Two checks test every MCC found in the DMO extension
 * field, the DMO talkgroup list and the MNI list: one tests whether each lies in the
 * Commercial_APAC_MCC table, the other whether all are zero. Other helpers gate editability on a
 * boolean or list field elsewhere in the tree, and one clears the SDS message arrays. Fields are
 * located by absolute path from the node passed in. A lookup that yields null is skipped rather
 * than treated as a failure, so when no lookup finds anything, both MCC checks pass.
 */
namespace Tetra.Packet.Constraints
{
    using BELVEVEX.DL.Interface;

    public static class CommonConstraintUtil
    {
        /// <summary>
        /// Absolute paths of the incoming and outgoing SDS message info, header and list-header
        /// arrays that EarseSDSMessages resets. A path whose lookup yields null is skipped.
        /// </summary>
        private static readonly string[] SDS_MESSAGES_ARRAY = {
                                                                  "/cp_all_t/cp_call_block/fixed_struct/in_msg_info_array", 
                                                                  "/cp_all_t/cp_call_block/fixed_struct/co_msg_info_array",
                                                                  "/cp_all_t/cp_call_block/fixed_struct/in_msg_header_array",
                                                                  "/cp_all_t/cp_call_block/fixed_struct/co_msg_header_array",
                                                                  "/cp_all_t/cp_call_block/fixed_struct/in_msg_list_header_array",
                                                                  "/cp_all_t/cp_call_block/fixed_struct/co_msg_list_header_array"
                                                              };

        /// <summary>
        /// Linear search using exact double equality. Because 0 is in the table, an MCC of 0 counts
        /// as allowed.
        /// </summary>
        private static bool CheckIsOnlyAPAC_MCC_IN_CP(double nMCC)
        {
            double[] mccArray = Commercial_APAC_MCC;

            for (int i = 0, j = mccArray.Length; i < j; i++)
            {
                if (mccArray[i] == nMCC)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Starts true and turns false at the first MCC outside the table. Each loop stops at its
        /// first failure, but the later sets are still scanned, which cannot change the result.
        /// Empty sets leave the result unchanged.
        /// </summary>
        public static bool CheckAllIsOnlyInAPACMCC(INode self)
        {
            bool bRet = true;
            IRangeField rangeField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dmo_mni_address_extension/mcc") as IRangeField;
            IRecSet tgSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;
            IRecSet mniSet = self.GetSet("/cp_all_t/cp_mm_block/mm_data/MNI_array") as IRecSet;

            // SDS
            if (null == mniSet)
            {
                // When the MNI_array lookup yields null, the MNI alias list under the call block
                // is checked instead.
                mniSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list") as IRecSet;
            }

            if (null != rangeField)
            {
                if (!CheckIsOnlyAPAC_MCC_IN_CP(rangeField.Value))
                {
                    bRet = false;
                }
            }

            if (null != tgSet)
            {
                for (int i = 0; i < tgSet.TotalNum; i++)
                {
                    IRecord rec = tgSet[i];
                    // Talkgroup records keep their MCC under network_address, and records where
                    // that lookup yields null are skipped.
                    IRangeField mcc = rec.GetField("network_address/mcc") as IRangeField;

                    if (null != mcc)
                    {
                        bool bIsOnlyInAPAC = CheckIsOnlyAPAC_MCC_IN_CP(mcc.Value);
                        if (!bIsOnlyInAPAC)
                        {
                            bRet = false;
                            break;
                        }
                    }
                }
            }

            if (null != mniSet)
            {
                for (int i = 0; i < mniSet.TotalNum; i++)
                {
                    IRecord rec = mniSet[i];
                    IRangeField mcc = rec.GetField("mcc") as IRangeField;

                    if (null != mcc)
                    {
                        bool bIsOnlyInAPAC = CheckIsOnlyAPAC_MCC_IN_CP(mcc.Value);
                        if (!bIsOnlyInAPAC)
                        {
                            bRet = false;
                            break;
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Uses the same field and set lookups as CheckAllIsOnlyInAPACMCC, but passes only when
        /// every MCC found is exactly 0. The loops do not stop early, so any nonzero value anywhere
        /// yields false.
        /// </summary>
        public static bool CheckAllMCCIsZero(INode self)
        {
            bool bRet = true;
            IRangeField rangeField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/dmo_mni_address_extension/mcc") as IRangeField;
            IRecSet tgSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;
            IRecSet mniSet = self.GetSet("/cp_all_t/cp_mm_block/mm_data/MNI_array") as IRecSet;

            // SDS
            if (null == mniSet)
            {
                mniSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_alias_list") as IRecSet;
            }

            if ((null != rangeField) && ((double)rangeField.Value != (double)0))
            {
                bRet = false;
            }

            // TG
            if (null != tgSet)
            {
                for (int i = 0; i < tgSet.TotalNum; i++)
                {
                    IRecord rec = tgSet[i];
                    IRangeField mcc = rec.GetField("network_address/mcc") as IRangeField;

                    if ((null != mcc) && ((double)mcc.Value != (double)0))
                    {
                        bRet = false;
                    }
                }
            }

            // MNI/SMI
            if (null != mniSet)
            {
                for (int i = 0; i < mniSet.TotalNum; i++)
                {
                    IRecord rec = mniSet[i];
                    IRangeField mcc = rec.GetField("mcc") as IRangeField;

                    if ((null != mcc) && ((double)mcc.Value != (double)0))
                    {
                        bRet = false;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// The field stays editable unless the named boolean field exists and is false. If the
        /// lookup yields null or a non-boolean field, the cast gives null and the field stays
        /// editable.
        /// </summary>
        public static bool Editable_Constraint_On_CheckBox(INode self, string depend_on_field)
        {
            IBoolField boolFieldDependOn = self.GetField(depend_on_field) as IBoolField;
            if (null != boolFieldDependOn)
            {
                if (boolFieldDependOn.Value == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Editable only when the named list field's value equals enablevalue; for example,
        /// enablevalue 2 with the list at 1 gives false. A null or non-list lookup leaves the field
        /// editable.
        /// </summary>
        public static bool Editable_Constraint_On_ListField(INode self, string depend_on_field, int enablevalue)
        {
            IListField listFielddependOn = self.GetField(depend_on_field) as IListField;
            if (null != listFielddependOn)
            {
                if (listFielddependOn.Value != enablevalue)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Resets the fields under each SDS message array node that is found, using ResetVisitor.
        /// </summary>
        public static void EarseSDSMessages(INode self)
        {
            INode node;
            foreach (string nodepath in SDS_MESSAGES_ARRAY)
            {
                node = self.GetNode(nodepath);
                if (node != null)
                {
                    // A fresh visitor is created for each array; it holds no state of its own.
                    node.Accept(new ResetVisitor());
                }
            }
        }

        /// <summary>
        /// Visitor that calls Reset on each field it is handed; the traversal itself is driven by
        /// the node's Accept.
        /// </summary>
        private class ResetVisitor : Visitor
        {
            public override void VisitField(IField a)
            {
                a.Reset();
            }
        }

        #region Badge Field APAC<->CP Constraints
        /// <summary>
        /// Commercial APAC MCC, plus 0.
        /// </summary>
        private static double[] Commercial_APAC_MCC = new double[] 
        {   0,
            282,    283,
            400,    401,    402,    404,    405,
            413,    414,    
            428,    429,    
            436,    437,    440,    441,
            450,    452,    454,    456,    457,
            460,
            466,    467,
            470,    
            472,
            502,    505,
            514,    515,
            520,
            525,
            528,    
            530,
            537,    539,    540,    541,    542,    545,    549,    550,    551,    552,
        };

        #endregion
    }
}
