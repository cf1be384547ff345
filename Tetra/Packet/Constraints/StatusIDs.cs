/*
 * Static constraint callbacks for a configuration data tree, each taking the node being checked
 * and reading other fields by absolute path or by sibling name. The status-list helpers give range
 * bounds from read-only status limits and build a bitmask of one-touch table rows that point at
 * the current record. The scan-list helpers keep derived fields (id, zone number, entry count,
 * priority) in step with the chosen talkgroup reference, filter and label selectable talkgroups,
 * and refuse duplicates before a value is stored. The subscriber-class helpers gate editing on two
 * feature flags and the association type, and keep the first/last GSSI pair ordered.
 */
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using System;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Constraints
{
	public static class StatusIDList
	{
		//min/max
		public static double Max_Constraint_status_id(INode self)
		{	
			// A missing field, or one that is not a range field, yields 0 as the bound; otherwise
			// the read-only status_max value is the upper limit.
			IRangeField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/status_info/status_max") as IRangeField;
			if (null == f)
				return 0;
			return f.Value;
		}
		
		public static double Min_Constraint_status_id(INode self)
		{
			// Lower limit, read the same way from status_min, with 0 when the field cannot be
			// found.
			IRangeField f = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/status_info/status_min") as IRangeField;
			if (null == f)
				return 0;
			return f.Value;
		}
		
		//valid onetouch indexed
		[ConstraintMethod("OverWrite")]
		public static bool Valid_Constraint_nam1_status_list_indexed(INode self)
		{
			// Rebuilds this field's value as a bitmask over the one-touch table: bit i is set when
			// row i refers to the record that owns this field. Rows with function_ID 5 are matched
			// through group_status_index, rows with 250 through private_status_index, and other
			// rows never set a bit. Example: owner record 2, row 0 has ID 5 and group index 2, row
			// 3 has ID 250 and private index 2, giving 1 + 8 = 9. It always returns true, so it
			// only rewrites the value.
			IRangeField me = self as IRangeField;
			IRecSet onetouchs = self.GetSet("/cp_all_t/cp_ergo_block/ergo_data/rw/one_touch_table") as IRecSet;
			int bits = 0;
			int index = (self.Parent as IRecord).RecNum;
			for(int i=0; i<onetouchs.TotalNum; i++)
			{
				IListField functionID = onetouchs[i, "function_ID"] as IListField;
				IRefField groupStatus = onetouchs[i, "group_status_index"] as IRefField;
				IRefField privateStatus = onetouchs[i, "private_status_index"] as IRefField;

				if(functionID.Value == 5)
				{
					// The >= 0 test keeps an unset reference from matching; each row adds its own
					// distinct bit at most once, so the sum equals a bitwise OR.
					if(groupStatus.AbsIndex >= 0 && groupStatus.AbsIndex == index)
					{
						bits += 1 << i;
					}
						
				}
				else if(functionID.Value == 250)
				{
					if(privateStatus.AbsIndex >= 0 && privateStatus.AbsIndex == index)
					{
						bits += 1 << i;
					}
				}
			}
			me.Value = bits;
			return true;
		}
	}
	
	public static class ScanList
	{

		//valid scan_list_id
		public static bool Valid_Constraint_scan_list_id(INode self)
		{
			bool result = true;
			// Copies the id of the talkgroup selected by the sibling talkgroup_index into this
			// field, or 0 when the reference is at index 0 or has no selected record. If the
			// selected record has no range id field, the value is left as it was. Every path
			// returns true.
			IRefField selfsys = self.GetSibling("talkgroup_index") as IRefField;
			IRangeField me = self as IRangeField;
			if (selfsys == null || self == null)
				return true;

			IRecord eachsys = selfsys.SelRecord;
			if (selfsys.AbsIndex != 0 && eachsys != null)
			{
				IRangeField archivesys = eachsys["id"] as IRangeField;
				if (archivesys != null)
					me.Value = archivesys.Value;
			}
			else
			{
				me.Value = 0;
			}
			return result;
		}

		//validate number_of_tg_in_sclist
		public static bool Valid_Constraint_number_of_tg_in_sclist(INode self)
		{
			bool valid = true;

			int actualcnt = 0;
			// Counts tg_entry rows whose talkgroup_index is not 0 and stores the count here; rows
			// referencing talkgroups 4, 0 and 7 give 2.
			IRecSet actual = self.GetSibling("tg_entry") as IRecSet;
			for (int i = 0; i < actual.TotalNum; i++)
			{
				if ((actual[i, "talkgroup_index"] as IRefField).AbsIndex != 0)
					actualcnt++;
			}
			(self as IRangeField).Value = actualcnt;

			return valid;
		}
		
		//valid_constrain talkgroup_index
		public static bool ValidSelRecord_Constraint_talkgroup_index(INode self)
		{
			bool result = true;
			// Decides which talkgroup records may be offered to a scan-list reference: a record is
			// rejected if it is an announcement group, its programmed_entry is 0, its
			// class_of_usage is 7 or its id is 0.
			IRefField me = self as IRefField;
			IRecord record = me.SelRecord;
			IListField programmedEntry = record["programmed_entry"] as IListField;
			IBoolField isAnnounceGroup = record["is_announc_group"] as IBoolField;
			IListField classOfUsage = record["class_of_usage"] as IListField;
			IRangeField id = record["id"] as IRangeField;

			//对应每一条同步到下位机上的Records需要的条件，到这里来设置
			if (isAnnounceGroup.Value || programmedEntry.Value == 0 || classOfUsage.Value == 7 || id.Value == 0)
				result = false;
			return result;
		}

		//SelRecordsAlias_Constraint_talkgroup_index
		public static string SelRecordsAlias_Constraint_talkgroup_index(INode self)
		{
			string alias = string.Empty;
			IRefField self_ = self as IRefField;
			IRecord record = self_.SelRecord;
			// For references into nam1_tg_list the label is position:alias:part, where position is
			// the 1-based record number and part is the second colon-separated piece of
			// Folders_List_Name; record 0 with alias A and folder name 3:Ops gives 1:A:Ops. Other
			// record sets get an empty label.
			char[] splitChar = new char[] { ':' };

			if (self_.RecSetPath.Contains("nam1_tg_list"))
			{
				IStrField name = record["alias"] as IStrField;
				IStrField zoneName = record["Folders_List_Name"] as IStrField;
				alias = string.Format("{0}:{1}:{2}", record.RecNum + 1, name.Value, zoneName.Value.Split(splitChar)[1]);
			}
			return alias;
		}
		
		//valid talkgroup index
		public static bool Valid_Constraint_talkgroup_index(INode self)
		{
			IRefField selReference = self as IRefField;
			IRecord record = selReference.SelRecord;

			// An invalid selection is reset to 0 with a warning before the id comparison below.
			if(selReference.IsSelChoiceValid == false)
			{
				selReference.Index =0;
				selReference.SendWarningMessage("TMO Scan List", "__WarningMessage_ScanList_ChangeTMOID");
			}

			// Tag holds the talkgroup id seen at an earlier validation. When Tag is empty or
			// IsSelfValidating is true, Tag takes the selected record's id; otherwise a mismatch
			// between that id and Tag clears the reference to 0 and warns, so the entry does not
			// keep following a talkgroup whose id changed.
			if (selReference.AbsIndex != 0)
			{
				IRangeField archiveSysId = record["id"] as IRangeField;
				if (self.Tag == null)
				{
					self.Tag = archiveSysId.Value;
				}
				else
				{
					if (self.IsSelfValidating)
					{
						self.Tag = archiveSysId.Value;
					}
					else
					{
						if(archiveSysId.Value != Convert.ToDouble(self.Tag))
						{
							selReference.AbsIndex = 0;
							selReference.SendWarningMessage("TMO Scan List", "__WarningMessage_ScanList_ChangeTMOID");
						}
					}
				}
				
			}
			return true;
		}

		//preCheck talkgroup_index
		public static bool PreCheck_Constraint_talkgroup_index(INode self, int value)
		{
			// Runs before value is stored; value is a 1-based position in nam1_tg_list (value - 1
			// is read from it), and 0 or less is always accepted. Every other row of this scan
			// list is compared: if it already references the same position, or its selected
			// talkgroup has the same id as the candidate, a warning is sent and the change is
			// refused. For example, a candidate whose id is 1001 is refused if another row points
			// at any talkgroup with id 1001.
			if (value > 0)
			{
				// The scan list's record set is the grandparent: field, then row record, then row
				// set.
				var tgsets = self.Parent.Parent as IRecSet;
				int index1 = (self.Parent as IRecord).RecNum;

				var setTG = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
				double other = (setTG[value - 1, "id"] as IRangeField).Value;

				for (int i = 0; i < tgsets.TotalNum; i++)
				{
					if (index1 != i)
					{
						IRefField tgIndex = tgsets[i,"talkgroup_index"] as IRefField;
						IRecord record = tgIndex.SelRecord;
						if(record != null)
						{
							var tgId = (record["id"] as IRangeField).Value;

							if (value == tgIndex.AbsIndex)
							{
                                                        self.SendWarningMessage("TMO Scan List", "__WarningMessage_ScanListContantsTalkgroupCannotDuplicate");
								return false;
							}
							if (other == tgId)
							{
                                                        self.SendWarningMessage("TMO Scan List", "__WarningMessage_MultiFavoriteTGShouldnothaveSameGSSI");
								return false;
							}
						}
					}
				}
			}
			
			return true;
		}
		
		public static bool ValidSelRecord_Constraint_talkgroup_index_NewTG(INode self)
		{
			bool result = true;
			// Same filter as ValidSelRecord_Constraint_talkgroup_index but without the id == 0
			// rejection, so talkgroups with id 0 stay selectable.
			IRefField me = self as IRefField;
			IRecord record = me.SelRecord;
			IListField programmedEntry = record["programmed_entry"] as IListField;
			IBoolField isAnnounceGroup = record["is_announc_group"] as IBoolField;
			IListField classOfUsage = record["class_of_usage"] as IListField;

			//对应每一条同步到下位机上的Records需要的条件，到这里来设置
			if (isAnnounceGroup.Value || programmedEntry.Value == 0 || classOfUsage.Value == 7)
				result = false;
			return result;
		}

		public static string SelRecordsAlias_Constraint_talkgroup_index_NewTG(INode self)
		{
			string alias = string.Empty;
			IRefField self_ = self as IRefField;
			IRecord record = self_.SelRecord;

			// Label text comes from TmoTg.GetTgRecordAlias for nam1_tg_list records; other sets
			// yield an empty string.
			if (self_.RecSetPath.Contains("nam1_tg_list"))
			{
				alias = TmoTg.GetTgRecordAlias(record);
			}

			return alias;
		}

		public static bool Valid_Constraint_talkgroup_priority(INode self)
		{
			// Keeps priority in step with the row's talkgroup. With a talkgroup selected and
			// IsSelfValidating false, priority is forced to the talkgroup's class_of_usage when
			// priority editing is disabled, and is also filled from it while still 0. With no
			// talkgroup, a nonzero priority is cleared to 0. A missing priority_editing_enabled
			// flag never forces the value.
			IRecord record =self.Parent as IRecord;
			IRefField tgIndex = record["talkgroup_index"] as IRefField;
			IListField me = self as IListField;
			if (tgIndex == null || self == null)
				return true;

			if(tgIndex.AbsIndex != 0)
			{
				IRecord trecord = tgIndex.SelRecord;
				IListField classOfUsage =trecord["class_of_usage"] as IListField;
				IBoolField prioriyEditEnabled = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/scanning_flags/priority_editing_enabled") as IBoolField;
				if(!self.IsSelfValidating)
				{
					if(null != prioriyEditEnabled && !prioriyEditEnabled.Value)
					{
						me.Value = classOfUsage.Value;
					}
					if(me.Value == 0)
						me.Value = classOfUsage.Value;
				}
			}
			else if(tgIndex.AbsIndex == 0 && me.Value != 0)
			{
				me.Value =0;
			}

			return true;
		}

		public static bool Editable_Constraint_talkgroup_priority(INode self)
		{
			// Priority is editable unless either scanning flag is found and false; a flag that
			// cannot be found does not block editing.
			bool enable = true;
			IBoolField prioriyEditEnabled = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/scanning_flags/priority_editing_enabled") as IBoolField;
			IBoolField monitorEnabled = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/scanning_flags/priority_monitoring_enabled") as IBoolField;
			if (prioriyEditEnabled != null && !prioriyEditEnabled.Value)
				enable = false;
			else if (monitorEnabled != null && !monitorEnabled.Value)
				enable = false;
			else
				enable = true;
			return enable;
		}

		public static bool PreCheck_Constraint_talkgroup_priority(INode self, int value)
		{
			// Refuses clearing priority to 0 while the row still references a talkgroup, which
			// matches the refill done in Valid_Constraint_talkgroup_priority.
			IRefField index = self.GetSibling("talkgroup_index") as IRefField;
			if (value == 0 && index.AbsIndex != 0)
			{
                        self.SendWarningMessage("TMO Scan List", "__WarningMessage_ScanListConstantsPriorityNull");
				return false;
			} 
			return true;
		}

		public static bool Valid_Constraint_scan_list_zone_index(INode self)
		{
			bool result = true;
			// Stores the number before the first colon of the selected talkgroup's
			// Folders_List_Name, so 3:Ops gives 3. Index 0 and -1 mean no talkgroup and set 0.
			IRefField selfsys = self.GetSibling("talkgroup_index") as IRefField;
			IRangeField me = self as IRangeField;
			if (null != selfsys && selfsys.AbsIndex != 0 && selfsys.AbsIndex != -1) // first record is none
			{
				char[] splitChar = new char[] { ':' };
				IRecord eachsys = selfsys.SelRecord;

				IStrField name = eachsys["Folders_List_Name"] as IStrField;
				string foldName = name.StrValue;
				string[] arr = foldName.Split(splitChar);

				me.Value = Convert.ToInt32(arr[0]);
			}
			else
			{
				me.Value = 0;
			}

			return result;
		}

		public static bool PreCheck_Constraint_scan_list_alias(INode self, string value)
		{
			// An empty alias is refused with a warning only while programmed_entry is true;
			// unprogrammed entries may stay blank.
			IBoolField status = self.GetSibling("programmed_entry") as IBoolField;

			if (String.IsNullOrEmpty(value) && status.Value)
			{
                        self.SendWarningMessage("TMO Scan List", "__WarningMessage_ScanListAliasPrecheck");
				return false;
			}
			return true;
		}

		public static bool Valid_Constraint_scan_list_alias(INode self)
		{
			// Checks the same rule after the value is stored, without a warning; a missing
			// programmed_entry sibling passes.
			IBoolField status = self.GetSibling("programmed_entry") as IBoolField;
			IStrField alias = self as IStrField;

			if (status != null && status.Value && String.IsNullOrEmpty(alias.Value))
				return false;
			return true;
		}
	}

	public static class Constraint_SubscriberClassByGroup
	{
		//Enabled_TG_Field
		public static bool Editable_Constraint_subscriber_class(INode self)
		{
			// Subscriber class is editable unless both feature flags are found and either is
			// false; if either flag is missing, editing stays allowed.
			IBoolField a = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sc_by_group") as IBoolField;
			IBoolField b = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/SC_by_Group") as IBoolField;
			if (a != null && b != null)
			{
				if (!a.Value || !b.Value)
					return false;
			}
			return true;
		}

		//Enabled_GSSI_All
		public static bool Editable_Constraint_First_GSSI(INode self)
		{
			IBoolField a = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sc_by_group") as IBoolField;
			IBoolField b = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/SC_by_Group") as IBoolField;
			// First GSSI is also locked when assoc_type selects TG_Folder; all three fields must
			// be found for any lock to apply.
			IListField c = self.GetSibling("assoc_type") as IListField;
			if (a != null && c != null && b != null)
			{
				if (!a.Value || !b.Value || c.Value == (int)TalkgroupAssociationType.TG_Folder)
					return false;
			}
			return true;
		}

		public static bool Valid_Constraint_First_GSSI(INode self)
		{
			// On a self-initiated change, moves gssi_last to keep the pair ordered: first at its
			// maximum sends last to last's maximum, and a first above last sets last to first + 1.
			// For example, first set to 120 with last 100 gives last 121.
			IRangeField a = self.GetSibling("gssi_last") as IRangeField;
			IRangeField me = self as IRangeField;
			if (self.IsSelfValidating)
			{
				if (me.Value == me.Max)
				{
					a.Value = a.Max;
				}
				else if (me.Value > a.Value)
				{
					a.Value = me.Value + 1;
				}
			}
			return true;
		}

		//Enabled_GSSI_Last
		public static bool Editable_Constraint_Last_GSSI(INode self)
		{
			IBoolField a = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sc_by_group") as IBoolField;
			IBoolField b = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/SC_by_Group") as IBoolField;
			IListField c = self.GetSibling("assoc_type") as IListField;
			if (a != null && c != null && b != null)
			{
				if (!a.Value || !b.Value || c.Value == (int)TalkgroupAssociationType.TG_Folder)
					return false;
			}
			return true;
		}

		public static double Min_Constraint_Last_GSSI(INode self)
		{
			// The lower bound for last GSSI is the current first GSSI when it is nonzero and
			// within its own maximum, otherwise 0.
			IRangeField a = self.GetSibling("gssi_first") as IRangeField;
			if (a.Value != 0 && a.Value <= a.Max)
				return a.Value;
			return 0;
		}
		public static bool Valid_Constraint_Last_GSSI(INode self)
		{
			// Rejects a last GSSI below the first, warning with a localized text followed by the
			// range from first to this field's maximum; first 50 and maximum 200 append 50-200.
			IRangeField a = self.GetSibling("gssi_first") as IRangeField;
			IRangeField me = self as IRangeField;
			if (a.Value <= a.Max && a.Value > me.Value)
			{
				IResourceService languageService = ResourceServiceSingleton.LanguageResource(); 
                string wm = languageService.GetString("__WarningMessage_LastGSSIRange");
				self.SendWarningMessage("Subscriber Class by Group ", wm + " " + a.Value + "-" + me.Max);
				return false;
			}
			return true;
		}

		//Enabled_TG_Folder
		public static bool Editable_Constraint_TG_Folder(INode self)
		{
			IBoolField a = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/sc_by_group") as IBoolField;
			IBoolField b = self.GetField("/cp_all_t/cp_sale_feature_t/sale_feature_data/SC_by_Group") as IBoolField;
			// TG folder selection mirrors the GSSI fields: it is locked when assoc_type selects
			// TG_Range.
			IListField c = self.GetSibling("assoc_type") as IListField;

			if (a != null && c != null && b != null)
			{
				if ((!a.Value || !b.Value) || c.Value == (int)TalkgroupAssociationType.TG_Range)
					return false;
			}
			return true;
		}

		public static string SelRecordAlias_Constraint_TG_Folder(INode self)
		{
			// The label comes from TmoZone.GetTgFolderRecurName for the selected zone record.
			IRecord record = (self as IRefField).SelRecord;

			return TmoZone.GetTgFolderRecurName(record);
		}

		public static bool ValidSelRecord_Constraint_TG_Folder(INode self)
		{
			IRefField me = self as IRefField;
			// Offers a zone only if it is in nam1_zone_list, TmoZone reports it as an enabled TG
			// folder, and at least one of its talkgroup entries has programmed_entry 1. A zone's
			// entries sit contiguously in nam1_tg_in_zone_list after the entries of all earlier
			// zones: zones 0 and 1 with 4 and 3 entries put zone 2's entries at offset 7.
			IRecord record = me.SelRecord;

			if (me.RecSetPath.Contains("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") && record != null)
			{
				if (TmoZone.IsEnabledTgFolder(record))
				{
					//有enabled tg Folder的才返回true，否则返回false
					IRecSet tgListIndexInZone = record.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_in_zone_list") as IRecSet;
					IRangeField tgListEntries = record["talkgroup_list_entries"] as IRangeField;
					IRecSet zoneList = record.Parent as IRecSet;
					double start = 0;
					for (int i = 0; i < record.RecNum; i++)
					{
						start += (zoneList[i, "talkgroup_list_entries"] as IRangeField).Value;
					}

					for (int i = 0; i < (int)tgListEntries.Value; i++)
					{
						if (start > 0 || start == 0)
						{
							IListField programmedEntryInZone =
								tgListIndexInZone[(int)start + i, "programmed_entry"] as IListField;
							if (programmedEntryInZone.Value == 1)
								return true;
						}
					}
					return false;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public static bool Valid_Constraint_TG_Folder(INode self)
		{
			// If ValidateConsInternal reports the field invalid, the reference is cleared to 0;
			// the method itself always returns true.
			if (!self.ValidateConsInternal(self))
				(self as IRefField).AbsIndex = 0;
			return true;
		}

		/// <summary>
		/// Numeric values compared with assoc_type: TG_Range is 0 and TG_Folder is 1.
		/// </summary>
		private enum TalkgroupAssociationType
		{
			TG_Range,
			TG_Folder,
		}
	}
}
