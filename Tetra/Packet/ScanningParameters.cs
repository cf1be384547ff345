/*
 * Constraints for the scan-list reference that remembers the last selected list, and a warning for
 * turning scanning off. A scan list counts as active when programmed_entry is true and at least
 * one tg_entry has a talkgroup_index with nonzero AbsIndex; the same test decides editability,
 * which records may be selected and the number shown in each alias. Selection is also capped:
 * records up to number 19 are always allowed, later ones only while the active lists before them
 * number at most 19.
 */
using System;
using BELVEVEX.DL.Interface;
using BELVEVEX.DL;

// {{begin namespace Tetra}}
// {{begin namespace Packet}}

namespace Tetra.Packet
{
	namespace Constraints
	{
		/// <summary>
        /// Scanning Parameters
		/// </summary>
		public static class ScanningParameters
		{
			/// <summary>
            /// Last selected scan list index
			/// </summary>
			public static bool Editable_Constraint_last_selected_scan_list_index(INode self)
			{
                // Editable only if at least one scan list is active; the break leaves just the
                // talkgroup loop, but once retVal is true it stays true.
                bool retVal = false;

                IRecSet scanlists = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_list_of_scan_lists") as IRecSet;

                for (int index = 0; index < scanlists.TotalNum; index++)
                {
                    IRecord scanlist = scanlists[index];
                    IRecSet talkgroups = scanlist.GetSet("tg_entry") as IRecSet;
                    IBoolField programmed = scanlists[index, "programmed_entry"] as IBoolField;
                    for (int i = 0; i < talkgroups.TotalNum; ++i)
                    {
                        IRefField talkgroup = talkgroups[i, "talkgroup_index"] as IRefField;
                        if (programmed.Value && talkgroup.AbsIndex != 0)
                        {
                            retVal = true;
                            break;
                        }
                    }
                }

                return retVal;
			}

            private static bool IsInMaxActiveListNumber(IRecord selRecord)
            {
                int activeScanList = 0;
                // Records 0 to 19 pass without counting, since they cannot have 20 active lists
                // before them.
                if (selRecord.RecNum <= 19)
                {
                    return true;
                }

                IRecSet scanlists = selRecord.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_list_of_scan_lists") as IRecSet;
                // Counts active lists strictly before the selected record; e.g. RecNum 25 with 20
                // active earlier lists returns false, with 19 it returns true.
                for (int index = 0; index < selRecord.RecNum; index++)
                {
                    IRecord scanlist = scanlists[index];
                    if (validSelRecord_Internal(scanlist))
                    {
                        ++activeScanList;
                    }
                }

                if (activeScanList > 19)
                {
                    return false;
                }

                return true;
            }

            private static bool validSelRecord_Internal(IRecord selrecord)
            {
                bool retVal = false;

                // An unprogrammed list is inactive regardless of its talkgroups.
                IBoolField programmed = selrecord["programmed_entry"] as IBoolField;
                if (!programmed.Value)
                {
                    return retVal;
                }

                IRecSet talkgroups = selrecord.GetSet("tg_entry") as IRecSet;
                for (int index = 0; index < talkgroups.TotalNum; ++index)
                {
                    IRefField talkgroup = talkgroups[index, "talkgroup_index"] as IRefField;
                    // An AbsIndex of 0 means the entry refers to no talkgroup; one real talkgroup
                    // is enough.
                    if (talkgroup.AbsIndex != 0)
                    {
                        retVal = true;
                        break;
                    }
                }

                return retVal;
            }

			/// <summary>
            /// Last selected scan list index
			/// </summary>
			public static bool ValidSelRecord_Constraint_last_selected_scan_list_index(INode self)
			{
                // A record is selectable only if it is itself active and within the active-list
                // cap.
                IRecord selrecord = (self as IRefField).SelRecord;
                if (!validSelRecord_Internal(selrecord))
                {
                    return false;
                }

                if (IsInMaxActiveListNumber(selrecord))
                {
                    return true;
                }

                return false;
			}

            /// <summary>
            /// Last selected scan list index
            /// </summary>
            public static string SelRecordsAlias_Constraint_last_selected_scan_list_index(INode self)
            {
                string retVal = string.Empty;

                IRefField field = self as IRefField;
                IRecord record = field.SelRecord;
                IRecSet records = record.Parent as IRecSet;
                int activeScanList = 0;
                // The loop includes the selected record itself, so an active record's number is
                // its position among active lists counted from 1; e.g. with lists 0 and 2 active,
                // selecting 2 yields "2:" followed by its alias.
                for (int index = 0; index <= record.RecNum; ++index)
                {
                    IRecord scanlist = records[index];
                    IBoolField programmed = scanlist["programmed_entry"] as IBoolField;
                    if (programmed.Value)
                    {
                        IRecSet talkgroups = scanlist.GetSet("tg_entry") as IRecSet;
                        for (int i = 0; i < talkgroups.TotalNum; ++i)
                        {
                            IRefField talkgroup = talkgroups[i, "talkgroup_index"] as IRefField;
                            if (talkgroup.AbsIndex != 0)
                            {
                                ++activeScanList;
                                break;
                            }
                        }
                    }
                }

                IStrField scanAlias = records[record.RecNum, "alias"] as IStrField;
                retVal = string.Format("{0}:{1}", activeScanList, scanAlias.Value);

                return retVal;
            }

            /// <summary>
            /// Last selected scan list index
            /// </summary>
			[ConstraintMethod("OverWrite")]
            public static bool Valid_Constraint_last_selected_scan_list_index(INode self)
            {
                // The internal check runs first; the reference is reset to index 0 only when it
                // fails and the current choice is also no longer selectable, and the method always
                // reports valid.
                bool valid = self.ValidateConsInternal(self);
                IRefField field = self as IRefField;
                IBoolField funcField = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/scanning_status") as IBoolField;
                if (!valid && !field.IsSelChoiceValid)
                {
                    field.Index = 0;
                }
                return true;
            }
			/// <summary>
            /// Enable Scanning On/Off validation
			/// </summary>
			public static bool Valid_Constraint_scanning_on_off_enabled(INode self)
            {
                IBoolField field = self as IBoolField;
                // Only warns when the user turns scanning off; the value is still accepted.
                if (self.IsSelfValidating && false == field.Value)
                {
                    self.SendWarningMessage("Scanning Parameters", "__WarningMessage_ScanningParametersOTBRelated");
                }
                return true;
            }
		}
	}
}

// {{endregion namespace Packet}}
// {{endregion namespace Tetra}}
