/*
 * Decides, for a tree of configuration fields addressed by slash paths, whether each
 * emergency-related field is editable, visible, applicable or valid, and in some cases rewrites a
 * field to keep it consistent with the fields it depends on. Each public method receives the INode
 * being evaluated, looks up the fields it depends on by absolute path through GetField or GetSet,
 * and casts them with as, so a lookup that yields no field of the expected type gives null and
 * most checks then drop that condition. Several Valid methods first call the matching Editable or
 * Visible method, or a shared private helper, so a field that is greyed out or hidden is not also
 * flagged. The power-up switch constraints keep state between calls in the node's Tag. Nested
 * enums name the integer list values the checks compare against.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.Utility;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Holds no fields of its own, so every answer is recomputed from the current field values on
    /// each call; the only state carried between calls is the boxed bool the power-up switch
    /// constraints store in the node's Tag.
    /// </summary>
    public static class Emergency
    {
        #region field constraints

        #region Disaster Alert

        /// <summary>
        /// The result is whatever the shared checkbox helper reports for the disaster_alert feature
        /// flag path; Valid_Constraint_On_Disaster_Alert_Feature asks the helper about the same
        /// path, so the two stay in step.
        /// </summary>
        public static bool Editable_Constraint_On_Disaster_Alert_Feature(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/disaster_alert");
        }

        public static bool Valid_Constraint_On_Disaster_Alert_Feature(INode self)
        {
            // Despite its name, a true result from the helper is the case where the field is left
            // alone; only a false result triggers the resets below.
            bool checkBoxGreyOut = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/disaster_alert");

            // The node may be a checkbox or a reference list, so both casts are tried: a checkbox
            // is cleared, a reference is set back to index 0. Either way the field keeps no stale
            // setting once the helper reports false.
            IBoolField boolField = self as IBoolField;
            if (boolField != null)
            {
                if (!checkBoxGreyOut) boolField.Value = false;
            }
            else
            {
                IRefField refField = self as IRefField;
                if (refField != null && (!checkBoxGreyOut)) refField.Index = 0;
            }

            // Always valid; this constraint only corrects the value and never reports an error.
            return true;
        }

        public static bool Editable_Constraint_On_InitiateDisasterAlertTMO(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/initiate_disaster_alert_tmo");
        }

        /// <summary>
        /// Combines a rule and a correction on the same reference field: while the helper reports
        /// true, a selection at AbsIndex 0 is rejected, so something other than the first entry
        /// must be chosen; while it reports false, the selection is forced back to AbsIndex 0. The
        /// cast result is used without a null check, so the node must be an IRefField.
        /// </summary>
        public static bool Valid_Constraint_On_InitiateDisasterAlertTMO(INode self)
        {
            IRefField refField = self as IRefField;
            bool checkBoxGreyOut = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/initiate_disaster_alert_tmo");
            if (checkBoxGreyOut)
            {
                // Example: helper true and AbsIndex 0 gives false; helper true and AbsIndex 3
                // falls through to true.
                if (refField.AbsIndex == 0)     
                {
                    return false;
                }
            }
            else
            {
               
                // Resetting here means a field that becomes greyed out always ends at the first
                // entry, which the branch above would reject if the helper later reports true
                // again.
                refField.AbsIndex = 0;
            }

            return true;
        }

        #endregion Disaster Alert

        #region Assistance Call

        /// <summary>
        /// Editable only when the helper reports true for both the assistance_call and the
        /// targeted_status feature flags; both helper calls are made before either result is
        /// tested.
        /// </summary>
        public static bool Editable_Constraint_Assistance_Call_SDS_Status(INode self)
        {
            bool checkBoxGreyOut1 = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/assistance_call");

            bool checkBoxGreyOut2 = CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/targeted_status");

            if (checkBoxGreyOut1) return checkBoxGreyOut2;

            return false;
        }

        /// <summary>
        /// Same helper and path as the first check in the SDS status constraint above, so this
        /// field and that one share their assistance_call gate.
        /// </summary>
        public static bool Editable_Constraint_On_Assistance_Call_Feature(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/assistance_call");
        }

        #endregion Assistance Call

        #region Announcement Call

        /// <summary>
        /// Result comes straight from the checkbox helper for the announcement_call feature flag.
        /// </summary>
        public static bool Editable_Constraint_On_Announcement_Call_Feature(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/announcement_call");
        }

        /// <summary>
        /// Runs the node's own built-in validation first and reports its result unchanged; a
        /// failing selection is additionally reset to AbsIndex 0, so the field is flagged once but
        /// left holding the first entry.
        /// </summary>
        public static bool Valid_Constraint_Announcement_Call_Address(INode self)
        {
            IRefField announcementCallAddress = self as IRefField;

            bool rt = self.ValidateConsInternal(self);

            if (!rt)
            {
                announcementCallAddress.AbsIndex = 0;
            }

            return rt;
        }

        #endregion Announcement Call

        #region Disaster Alert


        /// <summary>
        /// Checks the record behind the current selection: only programmed_entry values 1 and 2 are
        /// accepted, so 0 or any other value rejects it. The selected record and its
        /// programmed_entry field are used without null checks.
        /// </summary>
        public static bool ValidSelRecord_Constraint_MainDisasterAlertTMOTg(INode self)
        {
            IRefField disasterAlertTMOTg = self as IRefField;
            IRecord disasterAlertTMOTgRec = disasterAlertTMOTg.SelRecord;

            IListField programmedEntry = disasterAlertTMOTgRec["programmed_entry"] as IListField;

            if (programmedEntry.Value == 1 ||
                programmedEntry.Value == 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A selection passes only when its programmed_entry is non-zero and the talkgroup that
        /// TmoTgInZone.GetSelectedTg resolves from the record is one that
        /// TmoTg.IsAlwaysScannedTgEntry accepts; a zero programmed_entry rejects it without calling
        /// either helper.
        /// </summary>
        public static bool ValidSelRecord_Constraint_DisasterAlertTgList(INode self)
        {
            IRefField disasterAlertTMOTgList = self as IRefField;
            IRecord disasterAlertTMOTgListRec = disasterAlertTMOTgList.SelRecord;

            IListField programmedEntry = disasterAlertTMOTgListRec["programmed_entry"] as IListField;

            if (programmedEntry.Value != 0)
            {
                IRecord selectedRecord = TmoTgInZone.GetSelectedTg(disasterAlertTMOTgListRec);
                if (TmoTg.IsAlwaysScannedTgEntry(selectedRecord))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion Disaster Alert 

        #region Emergency Public

        #region emergency menu constraint

        /// <summary>
        /// Visible only for a group emergency call (call type 0) whose first group type is
        /// NonTactical (1). If either field cannot be found the check is skipped and the field
        /// stays visible. Example: call type 1 with group type 1 hides it; call type 0 with group
        /// type 1 shows it.
        /// </summary>
        public static bool Visible_Constraint_emergency_attach_before_emergency(INode self)
        {
            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emgcyGroupType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;

            if (emergencyCallType != null && emgcyGroupType != null)
            {
                if ((int)emergencyCallType.Value != (int)EmergencyCallType.EmergencyGroup ||
                    (int)emgcyGroupType.Value != (int)EmergencyGroupType.NonTactical)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Forces the value to true whenever the node reports itself not editable, so a locked
        /// field always ends checked; an editable field is left as the user set it. Always returns
        /// true.
        /// </summary>
        public static bool Valid_Constraint_emergency_attach_before_emergency(INode self)
        {
            IBoolField attachBeforeEmergency = self as IBoolField;
            if (!attachBeforeEmergency.Editable)
            {
                if (attachBeforeEmergency.Value != true)
                {
                    attachBeforeEmergency.Value = true;
                }
            }
            return true;
        }

        /// <summary>
        /// Two independent routes make the field editable: the DMO emergency call flag on, or the
        /// emergency call flag on with call type 0 (group). When a flag cannot be found its route
        /// is skipped, and with no route satisfied the result is false.
        /// </summary>
        public static bool Editable_Constraint_emergency_end_call_on_exiting_emergency_MR514(INode self)
        {
            IBoolField emgcyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField dmoEmergencyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;

            if (dmoEmergencyCall != null)
            {
                if (dmoEmergencyCall.Value == true)
                {
                    return true;
                }
            }

            if (emgcyCall != null && emergencyCallTypeProgFlags != null)
            {
                if (emgcyCall.Value == true && emergencyCallTypeProgFlags.Value == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Visible through any one of four routes tried in order: DMO emergency call on, DMO
        /// emergency alarm on, emergency alarm on with emergency call off, or emergency call on
        /// with call type 0 (group). Every route needs its own fields found; if none applies the
        /// popup setting is hidden.
        /// </summary>
        public static bool Visible_Constraint_emergency_exit_confirmation_popup_MR514(INode self)
        {
            IBoolField emgcyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField emgcyAlm = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField dmoEmergencyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            IBoolField dmoEmergencyAlarm = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_alarm") as IBoolField;
            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;

            if (dmoEmergencyCall != null)
            {
                if (dmoEmergencyCall.Value == true)
                {
                    return true;
                }
            }

            if (dmoEmergencyAlarm != null)
            {
                if (dmoEmergencyAlarm.Value == true)
                {
                    return true;
                }
            }

            if (emgcyAlm != null && emgcyCall != null)
            {
                if (emgcyAlm.Value == true && emgcyCall.Value == false)
                {
                    return true;
                }
            }

            if (emgcyCall != null && emergencyCallTypeProgFlags != null)
            {
                if (emgcyCall.Value == true && emergencyCallTypeProgFlags.Value == 0)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion emergency menu constraint

        #region Emergency Settings

        /// <summary>
        /// Result comes from the checkbox helper applied to the emergency_num_to_enter_emergency
        /// tiering flag.
        /// </summary>
        public static bool Editable_Constraint_emergency_num_list(INode self)
        {
            return CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/emergency_num_to_enter_emergency");
        }

        /// <summary>
        /// Hidden when the first call type is group (0) or the first priority entry's service
        /// equals Emergency_Call_Alarm (1); visible otherwise, and also visible when either field
        /// cannot be found.
        /// </summary>
        public static bool Visible_Constraint_emergency_pc_hook_method(INode self)
        {
            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emergencyService = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/svc") as IListField;

            if (emergencyCallTypeProgFlags != null && emergencyService != null)
            {
                if (emergencyCallTypeProgFlags.Value == (int)EmergencyCallType.EmergencyGroup ||
                    emergencyService.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion Emergency Settings

        #region New Emergency Settings

        #region MOI

        /// <summary>
        /// Only warns: when the selected service is Silent_Emergency (2) a warning is sent, but the
        /// constraint never fails and changes no value.
        /// </summary>
        public static bool Valid_Constraint_emgcy_TMO_Emergency_Services(INode self)
        {
            IListField emergencyCallTypeProgFlags = self as IListField;

            if (emergencyCallTypeProgFlags != null)
            {
                if (emergencyCallTypeProgFlags.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    self.SendWarningMessage("Emergency Option", "_WarningMessage_TMO_Emergency_Services");
                }
            }

            return true;
        }

        #region MOI MR514

        #region TMO Private HotMic

        /// <summary>
        /// Editable when the tmo_hotmic feature flag is on, or when the emergency call flag is on
        /// and the first call type is anything other than group (0). Each route is skipped if its
        /// fields cannot be found, and the result is false when neither applies.
        /// </summary>
        public static bool Editable_Constraint_TMO_Private_HotMic(INode self)
        {
            IBoolField tmoPrivateHotMicFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_hotmic") as IBoolField;
            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IBoolField emgcyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;

            if (tmoPrivateHotMicFF != null)
            {
                if (tmoPrivateHotMicFF.Value == true)
                {
                    return true;
                }
            }

            if (emergencyCallTypeProgFlags != null && emgcyCall != null)
            {
                if (emgcyCall.Value == true && emergencyCallTypeProgFlags.Value != (int)EmergencyCallType.EmergencyGroup)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reuses the Editable rule above, so the checkbox is cleared whenever it would be greyed
        /// out; the node must be a bool field for the assignment. Always returns true.
        /// </summary>
        public static bool Valid_Constraint_TMO_Private_HotMic(INode self)
        {
            if (!Editable_Constraint_TMO_Private_HotMic(self))
            {
                (self as IBoolField).Value = false;
            }
            return true;
        }

        #endregion TMO Private HotMic

        #region tmr_emgcy_cancel

        /// <summary>
        /// All five fields must be found or the setting is hidden. With them present it is visible
        /// when either DMO flag is on, when emergency alarm is on without emergency call, or when
        /// emergency call is on with group call type (0).
        /// </summary>
        public static bool Visible_Constraint_emergency_tmr_emgcy_cancel(INode self)
        {
            IBoolField emgcyAlm = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField dmoEmergencyAlarm = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_alarm") as IBoolField;
            IBoolField dmoEmergencyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;

            if (emgcyAlm != null && emgcyCall != null && dmoEmergencyAlarm != null && dmoEmergencyCall != null && emergencyCallTypeProgFlags != null)
            {
                if (dmoEmergencyAlarm.Value == true || dmoEmergencyCall.Value == true)
                {
                    return true;
                }
                if ((emgcyAlm.Value == true && emgcyCall.Value == false) ||
                    (emgcyCall.Value == true && emergencyCallTypeProgFlags.Value == (int)EmergencyCallType.EmergencyGroup))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion tmr_emgcy_cancel

        #region Address_List 

        /// <summary>
        /// Special-cases the second priority entry's ISSI: it is editable unless the service is
        /// Emergency_Call_Alarm (1) and the emergency alarm flag is off, and this early answer
        /// bypasses the per-path rules below. Every other node is locked when the service is
        /// Silent_Emergency (2) and otherwise handed to the per-path helper. Example: service 1,
        /// alarm off, second-entry ISSI gives false; service 2 with that same node gives true.
        /// </summary>
        public static bool Editable_Constraint_Address_List_Common_MR514(INode self)
        {
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField emgcyAlm = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity") == 0)
            {
                if (svc != null)
                {
                    if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm)
                    {
                        if (emgcyAlm != null)
                        {
                            if (emgcyAlm.Value == false)
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            else if (svc != null && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
            {
                return false;
            }

            return Editable_Constraint_Address_List_MR514(self);
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits, so the two checkbox helper calls run only when the
        /// address-list rule already allows editing; all three must report true.
        /// </summary>
        public static bool Editable_Constraint_emergency_attach_before_emergency(INode self)
        {
            return Editable_Constraint_Address_List_Common_MR514(self) &&
                CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/end_call_on_exiting_emergency") &&
                CommonConstraintUtil.Editable_Constraint_On_CheckBox(self, "/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_hotmic");
        }


        /// <summary>
        /// Applies a gate by full path: the first call type, first group type and first priority
        /// entry's alias and ISSI, plus attach_before_emergency, need the emergency call flag; the
        /// second group type needs the emergency alarm flag; the third group type and third
        /// priority entry's ISSI, country code, network code and alias need the DMO emergency call
        /// flag. A path in none of these lists, or a flag that cannot be found, leaves the result
        /// true.
        /// </summary>
        private static bool Editable_Constraint_Address_List_MR514(INode self)
        {
            IBoolField emgcyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField emgcyAlm = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField dmo_emergency_call = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]")==0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]")==0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/alias")==0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity")==0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/attach_before_emergency")==0)
            {
                if (emgcyCall != null)
                {
                    if (emgcyCall.Value == false)
                    {
                        return false;
                    }
                }
            }

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]")==0)
            {
                if (emgcyAlm != null)
                {
                    if (emgcyAlm.Value == false)
                    {
                        return false;
                    }
                }
            }
            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[2]")==0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/short_subscriber_identity")==0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/mobile_country_code")==0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/mobile_network_code")==0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/alias")==0)
            {
                if (dmo_emergency_call != null)
                {
                    if (dmo_emergency_call.Value == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion Address_List

        #region emgcy_ms_isdn

        /// <summary>
        /// Editable only when the service equals Emergency_MS_ISDN (3); if the service field cannot
        /// be found the field stays editable.
        /// </summary>
        public static bool Editable_Constraint_emgcy_ms_isdn(INode self)
        {
            bool rt = true;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            if (svc != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_MS_ISDN)
                {
                    rt = true;
                }
                else
                {
                    rt = false;
                }
            }
            return rt;
        }

        #endregion emgcy_ms_isdn

        #region emgcy_ms_isdn MR514

        /// <summary>
        /// Compares against EmergencyCallTypeEnhance, where value 2 is the MS-ISDN call type; any
        /// other first call type hides the field, and a missing call type leaves it visible.
        /// </summary>
        public static bool Visible_Constraint_emgcy_ms_isdn_MR514(INode self)
        {
            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;

            if (emergencyCallTypeProgFlags != null)
            {
                if (emergencyCallTypeProgFlags.Value != (int)EmergencyCallTypeEnhance.EmergencyMS_ISDN)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Locked when the service is Silent_Emergency (2) or the emergency call flag is off, but
        /// only when both fields are found; otherwise editable.
        /// </summary>
        public static bool Editable_Constraint_emgcy_ms_isdn_MR514(INode self)
        {
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField emgcyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;

            if (svc != null && emgcyCall != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency || emgcyCall.Value == false)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion emgcy_ms_isdn MR514

        #region enter_hotmic_on_svc_recovery

        /// <summary>
        /// When the hot_mic flag exists it alone decides the answer and the TMO fields are ignored.
        /// Only without it does the method require tmo_hotmic on and service Emergency_Call_Alarm
        /// (1); if either of those cannot be found the result stays true.
        /// </summary>
        public static bool Editable_Constraint_enter_hotmic_on_svc_recovery(INode self)
        {
            bool rt = true;

            IBoolField hotMic = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/hot_mic") as IBoolField;
            IBoolField tmoHotMic = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_hotmic") as IBoolField;
            IListField tmoEmergencyService = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (hotMic != null)
            {
                if (hotMic.Value == false)
                {
                    rt = false;
                }
                return rt;
            }
            if (hotMic == null)
            {
                if (tmoHotMic != null && tmoEmergencyService != null)
                {
                    if ((tmoHotMic.Value == true) && (tmoEmergencyService.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm))
                    {
                        rt = true;
                    }
                    else
                    {
                        rt = false;
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// Shares the rule above unchanged.
        /// </summary>
        public static bool Editable_Constraint_enter_hotmic_on_svc_recovery_Spypod(INode self)
        {
            return Editable_Constraint_enter_hotmic_on_svc_recovery(self);
        }

        #endregion enter_hotmic_on_svc_recovery

        #region grp_name_ML

        /// <summary>
        /// Reads the group type through a path with no index, unlike most checks in this class; the
        /// name field is editable only when that group type is NonTactical (1), or when the path
        /// cannot be found.
        /// </summary>
        public static bool Editable_Constraint_grp_name_ML(INode self)
        {
            bool rt = true;

            IListField emgcyGroupType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type") as IListField;
            if (emgcyGroupType != null)
            {
                if (emgcyGroupType.Value != (int)EmergencyGroupType.NonTactical)
                {
                    rt = false;
                }
            }
            return rt;
        }

        /// <summary>
        /// Mirrors the Editable rule: an empty or null name is rejected only while the group type
        /// is NonTactical (1). The node must be a string field for the cast to succeed.
        /// </summary>
        public static bool Valid_Constraint_grp_name_ML(INode self)
        {
            IListField emgcyGroupType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type") as IListField;
            if (emgcyGroupType != null)
            {
                if (emgcyGroupType.Value == (int)EmergencyGroupType.NonTactical && string.IsNullOrEmpty((self as IStrField).Value))
                {
                    return false;
                }
            }
            return true;
        }


        #endregion grp_name_ML

        #region priority_entry_alias

        /// <summary>
        /// Each block can overwrite the result, so later rules win. Group type sets the base
        /// (NonTactical gives true, anything else false); emergency call on with private call type
        /// (1) turns it on; both alarm and call flags off turns it off; alarm on, call off and
        /// private call type turns it off. Example: group type Tactical and call on with private
        /// type ends true, since no later block fires.
        /// </summary>
        private static bool Editable_Constraint_priority_entry_alias(INode self)
        {
            bool rt = true;

            IListField emgcyGroupType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type") as IListField;
            IBoolField emergencyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField emgcyAlarmFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type") as IListField;

            if (emgcyGroupType != null)
            {
                if (emgcyGroupType.Value == (int)EmergencyGroupType.NonTactical)
                {
                    rt = true;
                }
                else
                {
                    rt = false;
                }
            }
            if (emergencyCallFF != null && emergencyCallTypeProgFlags != null)
            {
                if (emergencyCallFF.Value == true && emergencyCallTypeProgFlags.Value == (int)EmergencyCallType.EmergencyPrivate)
                {
                    rt = true;
                }
            }
            if (emgcyAlarmFF != null && emergencyCallFF != null)
            {
                if (emgcyAlarmFF.Value == false && emergencyCallFF.Value == false)
                {
                    rt = false;
                }
                if (emergencyCallTypeProgFlags != null && emgcyAlarmFF.Value == true && emergencyCallFF.Value == false && emergencyCallTypeProgFlags.Value == (int)EmergencyCallType.EmergencyPrivate)
                {
                    rt = false;
                }
            }
            return rt;
        }

        /// <summary>
        /// The first two blocks reject an empty alias when the group type is NonTactical or when
        /// emergency call is on with private call type; the last block then overrides back to valid
        /// when both flags are off, or when alarm is on, call off and call type private. Example:
        /// NonTactical, empty alias, both flags off ends valid.
        /// </summary>
        private static bool Valid_Constraint_priority_entry_alias(INode self)
        {
            bool rt = true;

            IStrField alias = self as IStrField;
            IListField emgcyGroupType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type") as IListField;
            IBoolField emergencyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField emgcyAlarmFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type") as IListField;

            if (emgcyGroupType != null)
            {
                if (emgcyGroupType.Value == (int)EmergencyGroupType.NonTactical && string.IsNullOrEmpty(alias.Value))
                {
                    rt = false;
                }
            }
            if (emergencyCallFF != null && emergencyCallTypeProgFlags != null)
            {
                if (emergencyCallFF.Value == true &&
                    emergencyCallTypeProgFlags.Value == (int)EmergencyCallType.EmergencyPrivate &&
                    string.IsNullOrEmpty(alias.Value))
                {
                    rt = false;
                }
            }
            if (emgcyAlarmFF != null && emergencyCallFF != null)
            {
                if (emgcyAlarmFF.Value == false && emergencyCallFF.Value == false)
                {
                    rt = true;
                }

                if (emergencyCallTypeProgFlags != null && emgcyAlarmFF.Value == true && emergencyCallFF.Value == false && emergencyCallTypeProgFlags.Value == (int)EmergencyCallType.EmergencyPrivate)
                {
                    rt = true;
                }
            }

            return rt;
        }

        /// <summary>
        /// Wrapper that shares the private alias rule.
        /// </summary>
        public static bool Editable_Constraint_priority_entry_alias_UNG(INode self)
        {
            return Editable_Constraint_priority_entry_alias(self);
        }

        /// <summary>
        /// Wrapper that shares the private alias rule.
        /// </summary>
        public static bool Editable_Constraint_priority_entry_alias_NML(INode self)
        {
            return Editable_Constraint_priority_entry_alias(self);
        }

        /// <summary>
        /// Wrapper that shares the private alias validation.
        /// </summary>
        public static bool Valid_Constraint_priority_entry_alias_UNG(INode self)
        {
            return Valid_Constraint_priority_entry_alias(self);
        }

        /// <summary>
        /// Wrapper that shares the private alias validation.
        /// </summary>
        public static bool Valid_Constraint_priority_entry_alias_NML(INode self)
        {
            return Valid_Constraint_priority_entry_alias(self);
        }

        #endregion priority_entry_alias

        #region short_subscriber_identity

        /// <summary>
        /// Starts from false, so any of the four fields not found keeps the ISSI locked. Editable
        /// when alarm or call is on with group call type (0) and NonTactical group type (1), or
        /// when call is on with private call type (1).
        /// </summary>
        public static bool Editable_Constraint_short_subscriber_identity(INode self)
        {
            bool rt = false;

            IBoolField emergencyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField emgcyAlarmFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type") as IListField;
            IListField emgcyGroupType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type") as IListField;

            if (emgcyAlarmFF != null && emergencyCallFF != null && emergencyCallTypeProgFlags != null && emgcyGroupType != null)
            {
                if (
                    ((emgcyAlarmFF.Value == true || emergencyCallFF.Value == true) &&
                    (emgcyGroupType.Value == (int)EmergencyGroupType.NonTactical && emergencyCallTypeProgFlags.Value == (int)EmergencyCallType.EmergencyGroup)) ||
                    (emergencyCallFF.Value == true && emergencyCallTypeProgFlags.Value == (int)EmergencyCallType.EmergencyPrivate)
                   )
                {
                    rt = true;
                }
            }

            return rt;
        }

        /// <summary>
        /// Validates the ISSI or GSSI against the programmed talkgroup list, and only when the flag
        /// read from GCK_AIE_OTAR is on.
        /// </summary>
        public static bool Valid_Constraint_short_subscriber_identity(INode self)
        {
            bool rt = true;

            IBoolField assistCallWithPmr = self.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR") as IBoolField; // Assist Call With PMR
            IBoolField emgcyAlarmFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emergencyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IListField emgcyGroupType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type") as IListField;
            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type") as IListField;
            self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list");

            // For bugfix 27205 Check whether this node is self-validating node, if So, Do not care about the ISSI / GSSI values.
            // Bugfix 27205 is a limitation we have due to the implementation. 
            if (self.IsSelfValidating && ((IRangeField)self).Value == 0)
            {
                // Writing Tactical (0) here moves the group type away from NonTactical on a zero
                // ID.
                emgcyGroupType.Value = (int)EmergencyGroupType.Tactical;
                return true;
            }

            // All five fields must be found for any check; with the PMR flag off the value is
            // always valid, and with it on the talkgroup lookup runs only for alarm or call on,
            // NonTactical group type and group call type.
            if (assistCallWithPmr != null && emgcyAlarmFF != null && emergencyCallFF != null && emgcyGroupType != null && emergencyCallTypeProgFlags != null)
            {
                if (assistCallWithPmr.Value == false)
                {
                    rt = true;
                }
                else
                {
                    if (emgcyAlarmFF.Value == true || emergencyCallFF.Value == true)
                    {
                        if (emgcyGroupType.Value == (int)EmergencyGroupType.NonTactical && emergencyCallTypeProgFlags.Value == (int)EmergencyCallType.EmergencyGroup)
                        {
                            rt = Is_Valid_ISSI_GSSI(self);
                            if (!rt)
                            {
                                self.SendWarningMessage("Emergency Options", "__WarningMessage_InvalidISSIGSSI");
                            }
                        }
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// Scans the set for a record whose id equals this node's value and whose programmed_entry
        /// is non-zero. An empty set passes, a non-empty set fails unless a match is found, and a
        /// set that cannot be found passes. Example: ids 100, 200, 300 with programmed_entry 1, 0,
        /// 1; value 200 fails because its entry is unprogrammed, value 300 passes.
        /// </summary>
        private static bool Is_Valid_ISSI_GSSI(INode self)
        {
            bool rt = true;

            IRecSet ntg = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;

            if (ntg != null && self != null)
            {
                if (ntg.TotalNum != 0)
                {
                    rt = false;
                }
                else
                {
                    rt = true;
                }
                for (int i = 0; i < ntg.TotalNum; i++)
                {
                    IRangeField id = ntg[i, "id"] as IRangeField;
                    IListField programmed_entry = ntg[i, "programmed_entry"] as IListField;

                    // The rules for nam1_tg_list count below (not just the ntg_list):
                    // - If the talkgroup is programmed, it's enough to save its ID and reference it from the emergency call address list
                    // - If there is an unprogrammed talk group, its ID's might be saved in the emergency call address list (in addition to the nam1_tg_list
                    //   entry itself)
                    if ((((IRangeField)self).Value == id.Value) && (programmed_entry.Value != 0))
                    {
                        rt = true;
                        break;
                    }
                }
            }
            return rt;
        }

        #endregion short_subscriber_identity
                
        #region svc

        /// <summary>
        /// Same rule as the MS-ISDN MR514 Editable check: locked for Silent_Emergency (2) or with
        /// the emergency call flag off, but only when both fields are found.
        /// </summary>
        public static bool Editable_Constraint_svc_MR514(INode self)
        {
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField emgcyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;

            if (svc != null && emgcyCall != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency || emgcyCall.Value == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Hidden only when the first call type is group (0); otherwise, or when that field cannot
        /// be found, the service setting is visible.
        /// </summary>
        public static bool Visible_Constraint_svc_MR514(INode self)
        {
            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;

            if (emergencyCallType != null)
            {
                if (emergencyCallType.Value == (int)EmergencyCallType.EmergencyGroup)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// When the unindexed call type path resolves, its value alone decides: 0 gives false,
        /// anything else true, and the per-list rules below never run.
        /// </summary>
        public static bool Editable_Constraint_svc(INode self)
        {
            bool rt = true;

            IListField emergencyCallTypeProgFlags = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type") as IListField;
            IBoolField emgcyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IListField emergencyCallAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address") as IListField;
            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emergencyCallTypeProgFlags1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (emergencyCallTypeProgFlags != null)
            {
                if (emergencyCallTypeProgFlags.Value == (int)EmergencyGroupType.Tactical)
                {
                    rt = false;
                }
                return rt;
            }

            // The active list is picked by emergency_call_address: 0 uses the first call type, 1
            // the second. An address value other than 0 or 1, or any field not found, leaves the
            // result true.
            if (emgcyCall != null && svc != null && emergencyCallAddress != null && emergencyCallType != null && emergencyCallTypeProgFlags1 != null)
            {
                // Editable when call is on, service is Emergency_Call_Alarm (1) and the chosen
                // list's call type is private (1), or when the service is Emergency_MS_ISDN (3).
                // Example: address 0, call on, service 1, first call type 0 gives false.
                if (emergencyCallAddress.Value == (int)EmergencyAddressListIndex.AddressList1)
                {
                    if (emgcyCall.Value == true && svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm && emergencyCallType.Value == (int)EmergencyCallType.EmergencyPrivate)
                    {
                        rt = true;
                    }
                    else
                    {
                        if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_MS_ISDN)
                        {
                            rt = true;
                        }
                        else
                        {
                            rt = false;
                        }
                    }
                }
                else if (emergencyCallAddress.Value == (int)EmergencyAddressListIndex.AddressList2)
                {
                    if (emgcyCall.Value == true && svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm && emergencyCallTypeProgFlags1.Value == (int)EmergencyCallType.EmergencyPrivate)
                    {
                        rt = true;
                    }
                    else
                    {
                        if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_MS_ISDN)
                        {
                            rt = true;
                        }
                        else
                        {
                            rt = false;
                        }
                    }
                }
            }
            return rt;
        }

        /// <summary>
        /// The first cursor coordinate picks which entry is being validated; only at position 1 is
        /// the first priority entry's service copied into this field, so that entry mirrors it.
        /// Always returns true.
        /// </summary>
        public static bool Valid_Constraint_svc_1(INode self)
        {
            IListField emergencyCallTypeProgFlags = self as IListField;
            int emergencyIndex = Convert.ToInt32(emergencyCallTypeProgFlags.Cursor.GetValue(0));
            IListField svc_1 = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/svc") as IListField;
            if (emergencyIndex == 1)
            {
                if (svc_1 != null)
                {
                    emergencyCallTypeProgFlags.Value = svc_1.Value;
                }
            }
            return true;
        }

        #endregion svc

        #region Address_List_Emergency_Address_Type

        /// <summary>
        /// emergencyIndex starts at 2 (AddressList2 + 1) so a path other than the two call types
        /// compares against a value neither address list uses. The address type is locked when the
        /// alarm points at this list and the service is Silent_Emergency, or when both alarm and
        /// call flags are off.
        /// </summary>
        public static bool Editable_Constraint_Address_List_Emergency_Address_Type(INode self)
        {
            bool rt = true;

            IListField emergencyCallAddress = self as IListField;
            int emergencyIndex = (int)EmergencyAddressListIndex.AddressList2 + 1;
            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;

            if (emgcyAlarmFeature != null && emgcyCallFeature != null && svc != null && emergencyAlarmAddress != null)
            {
                if (string.CompareOrdinal(emergencyCallAddress.FullName, "/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList1;
                }
                else if (string.CompareOrdinal(emergencyCallAddress.FullName, "/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList2;
                }
                if (emergencyAlarmAddress.Value == emergencyIndex)
                {
                    if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                    {
                        rt = false;
                    }
                }
                if (emgcyAlarmFeature.Value == false && emgcyCallFeature.Value == false)
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// When the alarm destination points at this list (0 for the first call type, 1 for the
        /// second) and the service is Silent_Emergency (2), the call type is forced to group (0).
        /// Always returns true.
        /// </summary>
        public static bool Valid_Constraint_Address_List_Emergency_Address_Type(INode self)
        {
            IListField emergencyCallTypeProgFlags = self as IListField;

            // For bugfix 27205 Check whether this node is self-validating node, if So, Do not process the Cons. 
            // Bugfix 27205 is a limitation we have due to the implementation.
            if (self.IsSelfValidating)
            {
                return true;
            }

            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;

            if (emergencyAlarmAddress != null && svc != null)
            {
                if (String.CompareOrdinal(emergencyCallTypeProgFlags.FullName, "/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") == 0 && emergencyAlarmAddress.Value == 0 && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    emergencyCallTypeProgFlags.Value = 0;
                }
                if (String.CompareOrdinal(emergencyCallTypeProgFlags.FullName, "/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") == 0 && emergencyAlarmAddress.Value == 1 && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    emergencyCallTypeProgFlags.Value = 0;
                }
            }
            return true;
        }

        #endregion Address_List_Emergency_Address_Type

        #region Address_List_Emergency_Group_Type

        /// <summary>
        /// Pairs each group type with its call type: the first group type with the first call type,
        /// the second with the second. Locked when the alarm points at this list under
        /// Silent_Emergency, or when the paired call type is private (1).
        /// </summary>
        public static bool Editable_Constraint_Address_List_Emergency_Group_Type(INode self)
        {
            bool rt = true;

            int emergencyIndex = (int)EmergencyAddressListIndex.AddressList2 + 1;
            IListField progFlag = null;
            IListField emgcyGroupTypeProgFlags = self as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IListField emgcyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emgcyCallType1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;

            if (svc != null && emergencyAlarmAddress != null && emgcyCallType != null && emgcyCallType1 != null)
            {
                if (String.CompareOrdinal(emgcyGroupTypeProgFlags.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList1;
                    progFlag = emgcyCallType;
                }
                else if (String.CompareOrdinal(emgcyGroupTypeProgFlags.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList2;
                    progFlag = emgcyCallType1;
                }
                if (emergencyAlarmAddress.Value == emergencyIndex && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    rt = false;
                }
                if (progFlag.Value == (int)EmergencyCallType.EmergencyPrivate)
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// Pairs each group type with its priority entry's ISSI instead of a call type. When the
        /// alarm points at this list, Silent_Emergency forces NonTactical (1) and otherwise a zero
        /// ISSI forces Tactical (0); when it does not, a zero ISSI forces Tactical. Example: alarm
        /// on list 0, service 1, first ISSI 0 sets the first group type to 0.
        /// </summary>
        public static bool Valid_Constraint_Address_List_Emergency_Group_Type(INode self)
        {
            IListField emergencyCallTypeProgFlags = self as IListField;

            // For bugfix 27205 Check whether this node is self-validating node, if So, Do not process the Cons. 
            // Bugfix 27205 is a limitation we have due to the implementation.
            if (self.IsSelfValidating)
            {
                return true;
            }

            int emergencyIndex = (int)EmergencyAddressListIndex.AddressList2 + 1;
            IRangeField progFlag = null;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IRangeField emgcyCallType = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity") as IRangeField;
            IRangeField emgcyCallType1 = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity") as IRangeField;
            if (emergencyAlarmAddress != null && svc != null && emgcyCallType != null && emgcyCallType1 != null)
            {
                if (String.CompareOrdinal(emergencyCallTypeProgFlags.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList1;
                    progFlag = emgcyCallType;
                }
                else if (String.CompareOrdinal(emergencyCallTypeProgFlags.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList2;
                    progFlag = emgcyCallType1;
                }
                if (emergencyAlarmAddress.Value == emergencyIndex)
                {
                    if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                    {
                        emergencyCallTypeProgFlags.Value = (int)EmergencyGroupType.NonTactical;
                    }
                    else if (progFlag.Value == 0)
                    {
                        emergencyCallTypeProgFlags.Value = (int)EmergencyGroupType.Tactical;
                    }
                }
                else
                {
                    if (progFlag.Value == 0)
                    {
                        emergencyCallTypeProgFlags.Value = (int)EmergencyGroupType.Tactical;
                    }
                }
            }
            return true;
        }


        #region Address_List_Emergency_Group_Type MR514

        /// <summary>
        /// The first group type is hidden when the first call type is non-zero, the third when the
        /// third call type is non-zero; the second group type and any other path stay visible.
        /// </summary>
        public static bool Visible_Constraint_Address_List_Emergency_Group_Type_MR514(INode self)
        {
            IListField priorityEntry1Svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField priorityEntry2Svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[2]") as IListField;

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") == 0)
            {
                if (priorityEntry1Svc != null && priorityEntry1Svc.Value != 0)
                {
                    return false;
                }
            }

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[2]") == 0)
            {
                if (priorityEntry2Svc != null && priorityEntry2Svc.Value != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Acts only on the second group type: under Silent_Emergency (2) it is forced to
        /// NonTactical (1). Always returns true.
        /// </summary>
        public static bool Valid_Constraint_Address_List_Emergency_Group_Type_MR514(INode self)
        {
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") != 0)
            {
                return true;
            }

            if (svc != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    (self as IListField).Value = (int)EmergencyGroupType.NonTactical;
                }
            }

            return true;
        }

        #endregion Address_List_Emergency_Group_Type MR514


        #endregion Address_List_Emergency_Group_Type

        #region Address_List_Emergency_ISSI_GSSI

        /// <summary>
        /// Starts from false, so the ISSI is locked unless all eight fields are found and a rule
        /// grants access: the alarm points at this list under Silent_Emergency, the paired call
        /// type is private (1), or alarm or call is on with group call type (0) and group type 1.
        /// </summary>
        public static bool Editable_Constraint_Address_List_Emergency_ISSI_GSSI(INode self)
        {
            bool rt = false;
            int emergencyIndex = (int)EmergencyAddressListIndex.AddressList2 + 1;
            IListField progFlag = null;
            IListField progFlag1 = null;
            IRangeField emergencyIssi = self as IRangeField;
            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emergencyCallType1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;
            IListField emergencyServicesAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            IListField emergencyServicesAddress1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;

            if (emgcyAlarmFeature != null && emgcyCallFeature != null && emergencyAlarmAddress != null && emergencyCallType != null && emergencyCallType1 != null &&
                emergencyServicesAddress != null && emergencyServicesAddress1 != null && svc != null)
            {
                if (String.CompareOrdinal(emergencyIssi.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList1;
                    progFlag = emergencyCallType;
                    progFlag1 = emergencyServicesAddress;
                }
                else if (String.CompareOrdinal(emergencyIssi.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList2;
                    progFlag = emergencyCallType1;
                    progFlag1 = emergencyServicesAddress1;
                }
                if (emergencyAlarmAddress.Value == emergencyIndex && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    rt = true;
                }

                if (progFlag.Value == (int)EmergencyCallType.EmergencyPrivate || ((emgcyAlarmFeature.Value == true || emgcyCallFeature.Value == true) && (progFlag.Value == 0 && progFlag1.Value == 1)))
                {
                    rt = true;
                }
            }

            return rt;
        }

        /// <summary>
        /// Shares the ISSI/GSSI Editable rule unchanged.
        /// </summary>
        public static bool Editable_Constraint_Address_List_Emergency_ISSI_GSSI_Spypod(INode self)
        {
            return Editable_Constraint_Address_List_Emergency_ISSI_GSSI(self);
        }

        /// <summary>
        /// Resolves the same list pairing as the Editable rule, then checks only when the alarm
        /// destination equals this list's index.
        /// </summary>
        public static bool Valid_Constraint_Address_List_Emergency_ISSI_GSSI(INode self)
        {
            bool rt = true;
            int emergencyIndex = (int)EmergencyAddressListIndex.AddressList2 + 1;
            IListField emergencyCallTypeProgFlags = null;
            IListField emergencyServicesAddress = null;
            IRangeField emergencyIssi = self as IRangeField;
            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IListField emgcyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emgcyCallType1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;
            IListField emergencyServicesAddress1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            IListField emergencyServicesAddress2 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IBoolField assistCallWithPmr = self.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR") as IBoolField; // Assist Call With PMR

            if (emgcyAlarmFeature != null && emgcyCallFeature != null && emergencyAlarmAddress != null && emgcyCallType != null && emgcyCallType1 != null &&
                emergencyServicesAddress1 != null && emergencyServicesAddress2 != null && svc != null)
            {
                if (String.CompareOrdinal(emergencyIssi.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList1;
                    emergencyCallTypeProgFlags = emgcyCallType;
                    emergencyServicesAddress = emergencyServicesAddress1;
                }
                else if (String.CompareOrdinal(emergencyIssi.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList2;
                    emergencyCallTypeProgFlags = emgcyCallType1;
                    emergencyServicesAddress = emergencyServicesAddress2;
                }
            }
            if (emergencyAlarmAddress.Value == emergencyIndex)
            {
                // With the PMR flag on, the value is looked up in the talkgroup list under
                // Silent_Emergency, or when alarm or call is on with group call type and group
                // type 1; a failed lookup also warns. With the flag off or absent, only a zero ID
                // under Silent_Emergency is rejected, and that path returns false immediately.
                if (assistCallWithPmr != null && assistCallWithPmr.Value == true)
                {
                    if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency ||
                        ((emgcyAlarmFeature.Value == true || emgcyCallFeature.Value == true) && (emergencyCallTypeProgFlags.Value == 0 && emergencyServicesAddress.Value == 1)))
                    {
                        rt = Is_Valid_ISSI_GSSI(self);
                        if (!rt)
                        {
                            self.SendWarningMessage("Emergency Options", "__WarningMessage_InvalidISSIGSSI");
                        }
                    }
                }
                else
                {
                    if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency && emergencyIssi.Value == 0)
                    {
                        self.SendWarningMessage("Emergency Options", "__WarningMessage_SilentInvalidISSIGSSI");
                        return false;
                    }
                }
            }


            return rt;
        }

        #region Address_List_Emergency_ISSI_GSSI MR514

        /// <summary>
        /// Each priority entry has its own rule: the first ISSI shows for a private call, or a
        /// group call with NonTactical group type; the second shows under Silent_Emergency or
        /// NonTactical second group type; the third entry's ID, country and network code show when
        /// the third call type is 0 and the third group type is NonTactical. Any other node is
        /// hidden.
        /// </summary>
        public static bool Visible_Constraint_Address_List_Emergency_ISSI_GSSI_MR514(INode self)
        {
            IListField priorityEntry1Svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField priorityEntry2Svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[2]") as IListField;

            IListField priorityGroupType1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            IListField priorityGroupType2 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;
            IListField priorityGroupType3 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[2]") as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            
            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity") == 0)
            {
                if (priorityEntry1Svc != null && priorityGroupType1 != null)     
                {
                    if (priorityEntry1Svc.Value == (int)EmergencyCallType.EmergencyPrivate ||
                        (priorityEntry1Svc.Value == (int)EmergencyCallType.EmergencyGroup && priorityGroupType1.Value == (int)EmergencyGroupType.NonTactical)) // Group Type Private Individual HalfDuplex.
                    {
                        return true;
                    }
                }
            }

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity") == 0)
            {
                if ((svc != null && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency) ||
                    (priorityGroupType2 != null && priorityGroupType2.Value == (int)EmergencyGroupType.NonTactical)) // Group Type Private Individual FullDuplex.
                {
                    return true;
                }
            }

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/short_subscriber_identity") == 0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/mobile_country_code") == 0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/mobile_network_code") == 0)
            {
                if (priorityEntry2Svc != null && priorityGroupType3 != null)
                {
                    if (priorityEntry2Svc.Value == (int)EmergencyGroupType.Tactical &&
                        priorityGroupType3.Value == (int)EmergencyGroupType.NonTactical) // In DMO Silent Emergency is disabled.
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// A locked or hidden ISSI is accepted without checking, so the lookups below only run on
        /// fields the user can see and change.
        /// </summary>
        public static bool Valid_Constraint_Address_List_Emergency_ISSI_GSSI_MR514(INode self)
        {
            if (!Editable_Constraint_Address_List_Common_MR514(self) || !Visible_Constraint_Address_List_Emergency_ISSI_GSSI_MR514(self))
            {
                return true;
            }

            bool rt = true;

            IListField priorityEntry1Svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField priorityGroupType1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField priorityEntry2Svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[2]") as IListField;
            IListField priorityGroupType3 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[2]") as IListField;
            IBoolField assistCallWithPmr = self.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR") as IBoolField; // Assist Call With PMR
            IBoolField dmo_sck = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_sck") as IBoolField;

            // The first two entries are checked against the TMO talkgroup list only with the PMR
            // flag on, the first for a NonTactical group call, the second for service
            // Emergency_Call_Alarm (1); the third entry is checked against the DMO list when
            // dmo_sck is on. Each failure sends its own warning.
            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/id/short_subscriber_identity") == 0)
            {
                if (assistCallWithPmr != null && assistCallWithPmr.Value == true)
                {
                    if (priorityEntry1Svc != null && priorityEntry1Svc.Value == (int)EmergencyCallType.EmergencyGroup)
                    {
                        if (priorityGroupType1 != null && priorityGroupType1.Value == (int)EmergencyGroupType.NonTactical) // Group Type Private Individual HalfDuplex.
                        {
                            rt = Is_Valid_ISSI_GSSI(self);
                            if (!rt)
                            {
                                self.SendWarningMessage("Emergency Options", "__WarningMessage_InvalidISSIGSSI");
                            }
                        }
                    }
                }
            }

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/id/short_subscriber_identity") == 0)
            {
                if (assistCallWithPmr != null && assistCallWithPmr.Value == true)
                {
                    if (svc != null && svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm)
                    {
                        rt = Is_Valid_ISSI_GSSI(self);
                        if (!rt)
                        {
                            self.SendWarningMessage("Emergency Options", "__WarningMessage_InvalidISSIGSSI");
                        }
                    }
                }
            }

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/short_subscriber_identity") == 0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/mobile_country_code") == 0 ||
                string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/mobile_network_code") == 0)
            {
                if (dmo_sck != null && dmo_sck.Value == true)
                {
                    if (priorityEntry2Svc != null && priorityEntry2Svc.Value == (int)EmergencyGroupType.Tactical)
                    {
                        if (priorityGroupType3 != null && priorityGroupType3.Value == (int)EmergencyGroupType.NonTactical) // Group Type Private Individual FullDuplex.
                        {
                            rt = Is_Valid_DMO_ISSI_GSSI(self);
                            if (!rt)
                            {
                                self.SendWarningMessage("Emergency Options", "__WarningMessage_InvalidISSIGSSIDMO");
                            }
                        }
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// Always reads the third priority entry's ID, country code and network code, whichever
        /// node is passed. A record matches only when DMOTalkgroups.IsProgrammedStatus accepts its
        /// programmed_entry and all three values equal the record's id, mcc and mnc. An empty set
        /// passes, a set that cannot be found passes, and a non-empty set without a match fails.
        /// </summary>
        private static bool Is_Valid_DMO_ISSI_GSSI(INode self)
        {
            bool rt = true;
            IRangeField id = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/short_subscriber_identity") as IRangeField;
            IRangeField mcc = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/mobile_country_code") as IRangeField;
            IRangeField mnc = self.GetField("/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/id/mobile_network_code") as IRangeField;

            IRecSet dmo_tg = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_dmo_tg_list") as IRecSet;

            if (dmo_tg != null && self != null)
            {
                if (dmo_tg.TotalNum != 0)
                {
                    rt = false;
                }
                else
                {
                    rt = true;
                }
                for (int i = 0; i < dmo_tg.TotalNum; i++)
                {
                    IRangeField idRec = dmo_tg[i, "id"] as IRangeField;
                    IRangeField mccRec = dmo_tg[i, "network_address/mcc"] as IRangeField;
                    IRangeField mncRec = dmo_tg[i, "network_address/mnc"] as IRangeField;
                    IField programmed_entry = dmo_tg[i, "programmed_entry"];

                    
                    if (DMOTalkgroups.IsProgrammedStatus(programmed_entry)) 
                    {
                        if ((id.Value == idRec.Value) && (mcc.Value == mccRec.Value) && (mnc.Value == mncRec.Value))
                        {
                            rt = true;
                            break;
                        }
                    }
                }
            }
            return rt;
        }
        #endregion Address_List_Emergency_ISSI_GSSI MR514

        #endregion Address_List_Emergency_ISSI_GSSI

        #region Address_List_Emergency_Group_Name

        /// <summary>
        /// Locked when the alarm points at this list under Silent_Emergency, or when the paired
        /// call type is not group (0) or the paired group type is not NonTactical (1); all six
        /// fields must be found for either rule to apply.
        /// </summary>
        public static bool Editable_Constraint_Address_List_Emergency_Group_Name(INode self)
        {
            bool rt = true;

            int emergencyIndex = (int)EmergencyAddressListIndex.AddressList2 + 1;
            IListField progFlag = null;
            IListField progFlag1 = null;
            IStrField emergentAlias = self as IStrField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IListField emgcyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emgcyCallType1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;
            IListField emergencyServicesAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            IListField emergencyServicesAddress1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;

            if (svc != null && emergencyAlarmAddress != null && emgcyCallType != null && emgcyCallType1 != null && emergencyServicesAddress != null && emergencyServicesAddress1 != null)
            {
                if (String.CompareOrdinal(emergentAlias.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/alias") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList1;
                    progFlag = emgcyCallType;
                    progFlag1 = emergencyServicesAddress;
                }
                else if (String.CompareOrdinal(emergentAlias.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/alias") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList2;
                    progFlag = emgcyCallType1;
                    progFlag1 = emergencyServicesAddress1;
                }
                if (emergencyAlarmAddress.Value == emergencyIndex && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    rt = false;
                }
                if (progFlag.Value != (int)EmergencyCallType.EmergencyGroup || progFlag1.Value != (int)EmergencyGroupType.NonTactical)
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// Order matters: an empty alias on the silent-alarm list is first filled with "N/A", so
        /// the empty-name check that follows does not reject it. Example: list 0 as alarm
        /// destination, service 2, group call with NonTactical type and empty alias ends with "N/A"
        /// and valid.
        /// </summary>
        public static bool Valid_Constraint_Address_List_Emergency_Group_Name(INode self)
        {
            bool rt = true;

            int emergencyIndex = (int)EmergencyAddressListIndex.AddressList2 + 1;
            IListField progFlag = null;
            IListField progFlag1 = null;
            IStrField emergencyAlias = self as IStrField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IListField emgcyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emgcyCallType1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;
            IListField emergencyServicesAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            IListField emergencyServicesAddress1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;

            if (svc != null && emergencyAlarmAddress != null && emgcyCallType != null && emgcyCallType1 != null && emergencyServicesAddress != null && emergencyServicesAddress1 != null)
            {
                if (String.CompareOrdinal(emergencyAlias.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/alias") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList1;
                    progFlag = emgcyCallType;
                    progFlag1 = emergencyServicesAddress;
                }
                else if (String.CompareOrdinal(emergencyAlias.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[1]/alias") == 0)
                {
                    emergencyIndex = (int)EmergencyAddressListIndex.AddressList2;
                    progFlag = emgcyCallType1;
                    progFlag1 = emergencyServicesAddress1;
                }
                if (emergencyAlarmAddress.Value == emergencyIndex && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency && string.IsNullOrEmpty(emergencyAlias.Value))
                {
                    emergencyAlias.Value = "N/A";
                }
                if (progFlag.Value == (int)EmergencyCallType.EmergencyGroup && progFlag1.Value == (int)EmergencyGroupType.NonTactical && string.IsNullOrEmpty(emergencyAlias.Value))
                {
                    rt = false;
                }
            }

            return rt;
        }

        #region Address_List_Emergency_Group_Name MR514

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so each null test guards only its own comparison. The
        /// first alias is hidden unless the first call type is group and the first group type
        /// NonTactical; the third alias uses the third call type against 0 and the third group
        /// type.
        /// </summary>
        public static bool Visible_Constraint_Address_List_Emergency_Group_Name_MR514(INode self)
        {
            IListField priorityEntry1Svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField priorityEntry2Svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[2]") as IListField;

            IListField priorityGroupType1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            IListField priorityGroupType3 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[2]") as IListField;

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/alias") == 0)
            {
                if (priorityEntry1Svc != null && priorityEntry1Svc.Value != (int)EmergencyCallType.EmergencyGroup ||
                   (priorityGroupType1 != null && priorityGroupType1.Value != (int)EmergencyGroupType.NonTactical))
                {
                    return false;
                }
            }

            if (string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/alias") == 0)
            {
                if (priorityEntry2Svc != null && priorityEntry2Svc.Value != (int)EmergencyGroupType.Tactical ||
                   (priorityGroupType3 != null && priorityGroupType3.Value != (int)EmergencyGroupType.NonTactical))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only the first and third priority entries' aliases are checked; an empty alias there is
        /// rejected only while it is visible and editable, so a hidden or locked alias may stay
        /// empty.
        /// </summary>
        public static bool Valid_Constraint_Address_List_Emergency_Group_Name_MR514(INode self)
        {
            if ((string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[0]/alias") != 0) &&
                 string.CompareOrdinal(self.FullName, "/cp_all_t/cp_call_block/fixed_struct/call_list_header/priority_entry[2]/alias") != 0)
            {
                return true;
            }

            if (Visible_Constraint_Address_List_Emergency_Group_Name_MR514(self) &&
                Editable_Constraint_Address_List_Common_MR514(self) &&
                string.IsNullOrEmpty((self as IStrField).Value))
            {
                return false;
            }

            return true;
        }

        #endregion Address_List_Emergency_Group_Name MR514

        #endregion Address_List_Emergency_Group_Name

        #region Emergency_Alarm_Address

        /// <summary>
        /// Editable when the alarm flag is on, or the service is Emergency_SDS_Status (0) or
        /// Silent_Emergency (2); with both fields found, anything else locks it.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Alarm_Address(INode self)
        {
            bool rt = true;

            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (emgcyAlarmFeature != null && svc != null)
            {
                if (emgcyAlarmFeature.Value == true || svc.Value == (int)EmergencyServicesAbsIndex.Emergency_SDS_Status ||
                    svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    rt = true;
                }
                else
                {
                    rt = false;
                }
            }
            return rt;
        }

        #region Emergency_Alarm_Address MR514

        /// <summary>
        /// Overwrites the destination on every call: second group type 2 selects SelectTalkgroup
        /// (0), any other value Pre_definedAddress (1). Nothing changes when that group type cannot
        /// be found. Always returns true.
        /// </summary>
        public static bool Valid_Constraint_Emergency_Alarm_Address_MR514(INode self)
        {
            IListField emergencyAlarmAddress = self as IListField;
            IListField priorityEntry2Svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;

            if (priorityEntry2Svc != null)
            {
                if (priorityEntry2Svc.Value == 2)
                {
                    emergencyAlarmAddress.Value = (int)DestinationAlarm.SelectTalkgroup;
                }
                else
                {
                    emergencyAlarmAddress.Value = (int)DestinationAlarm.Pre_definedAddress;
                }
            }

            return true;
        }

        #endregion Emergency_Alarm_Address MR514

        #endregion Emergency_Alarm_Address

        #region Emergency_Alarm_Retries

        /// <summary>
        /// Only the Emergency_Call_Alarm service constrains retries: there they are editable only
        /// when the alarm and call destinations are equal.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Alarm_Retries(INode self)
        {
            bool rt = true;

            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IListField emergencyCallAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address") as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (emergencyAlarmAddress != null && emergencyCallAddress != null && svc != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm &&
                    emergencyAlarmAddress.Value != emergencyCallAddress.Value)
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// All four fields must be found, otherwise editable. SDS status or silent service follows
        /// the emgcy_console_ack tiering flag; Emergency_Call_Alarm needs equal destinations and
        /// that flag on; Emergency_MS_ISDN always locks.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Alarm_Retries_FromMR510(INode self)
        {
            bool rt = true;

            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IListField emergencyCallAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address") as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField consoleAck = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/emgcy_console_ack") as IBoolField;

            if (emergencyAlarmAddress != null && emergencyCallAddress != null && svc != null && consoleAck != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_SDS_Status || svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    if (consoleAck.Value)
                    {
                        rt = true;
                    }
                    else
                    {
                        rt = false;
                    }

                }
                else if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm &&
                    emergencyAlarmAddress.Value == emergencyCallAddress.Value &&
                    consoleAck.Value)
                {
                    rt = true;
                }
                else
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// Shares the FromMR510 retries rule.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Alarm_Retries_Spypod(INode self)
        {
            return Editable_Constraint_Emergency_Alarm_Retries_FromMR510(self);
        }

        #endregion Emergency_Alarm_Retries

        #region Emergency_Call_Address

        /// <summary>
        /// Follows the emergency call flag; editable when it cannot be found.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Call_Address(INode self)
        {
            bool rt = true;

            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;

            if (emgcyCallFeature != null)
            {
                if (emgcyCallFeature.Value == true)
                {
                    rt = true;
                }
                else
                {
                    rt = false;
                }
            }

            return rt;
        }

        #endregion Emergency_Call_Address

        #region emergency_colored

        /// <summary>
        /// Editable when either the emergency call or alarm flag is on; both flags must be found
        /// for the field to be locked.
        /// </summary>
        public static bool Editable_Constraint_emergency_colored(INode self)
        {
            bool rt = true;

            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;

            if (emgcyCallFeature != null && emgcyAlarmFeature != null)
            {
                if (emgcyCallFeature.Value == true || emgcyAlarmFeature.Value == true)
                {
                    rt = true;
                }
                else
                {
                    rt = false;
                }
            }

            return rt;
        }

        #region emergency_colored_MR514

        /// <summary>
        /// Visible whenever emergency_is_invisible is found and off; otherwise it needs the call
        /// flag on with a first call type other than group (0). A missing invisibility flag falls
        /// through to the second test.
        /// </summary>
        public static bool Visible_Constraint_emergency_colored_MR514(INode self)
        {
            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField emergencyIsInvisible = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/emergency_is_invisible") as IBoolField;
            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;

            if (emergencyIsInvisible != null && !emergencyIsInvisible.Value)  
            {
                return true;
            }
            if (emgcyCallFeature != null && emergencyCallType != null && emgcyCallFeature.Value == true &&
                emergencyCallType.Value != (int)EmergencyCallType.EmergencyGroup)
            {
                return true;
            }

            return false;
        }

        #endregion emergency_colored_MR514

        #endregion emergency_colored

        #region Emergency_Console_Ack

        /// <summary>
        /// Locked under Silent_Emergency, with the alarm flag off, or when the alarm and call
        /// destinations differ; all four fields must be found for any of these to apply.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Console_Ack(INode self)
        {
            bool rt = true;

            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IListField emergencyCallAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address") as IListField;
            if (svc != null && emergencyAlarmAddress != null && emergencyCallAddress != null && emgcyAlarmFeature != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency || emgcyAlarmFeature.Value != true ||
                    emergencyAlarmAddress.Value != emergencyCallAddress.Value)
                {
                    rt = false;
                }
            }
            return rt;
        }

        #region Emergency_Console_Ack MR514

        /// <summary>
        /// Four gates, each skipped when its field cannot be found: service must be
        /// Emergency_Call_Alarm (1), the emgcy_alm flag (read into emgcyCall) must be on, the
        /// second group type must be 2, and tmo_hotmic must be off.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Console_Ack_MR514(INode self)
        {
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField emgcyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IListField priorityEntry2CallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;
            IBoolField hotmicFeatureFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_hotmic") as IBoolField;

            if (svc != null && svc.Value != (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm)
            {
                return false;
            }

            if (emgcyCall != null && emgcyCall.Value != true)
            {
                return false;
            }

            if (priorityEntry2CallType != null && priorityEntry2CallType.Value != 2)
            {
                return false;
            }

            if (hotmicFeatureFlag != null && hotmicFeatureFlag.Value)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// With all four fields found, SDS status is always editable, Emergency_Call_Alarm needs
        /// the alarm flag and equal destinations, and every other service locks; with any field
        /// missing it stays editable.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Console_Ack_FromMR510(INode self)
        {
            bool rt = true;

            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IListField emergencyCallAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address") as IListField;

            if (svc != null && emergencyAlarmAddress != null && emergencyCallAddress != null && emgcyAlarmFeature != null)
            {

                if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_SDS_Status)
                {
                    return true;
                }
                else if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm &&
                    emgcyAlarmFeature.Value == true &&
                    emergencyAlarmAddress.Value == emergencyCallAddress.Value)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            return rt;
        }

        /// <summary>
        /// Shares the FromMR510 console ack rule.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Console_Ack_Frodo(INode self)
        {
            return Editable_Constraint_Emergency_Console_Ack_FromMR510(self);
        }

        /// <summary>
        /// Shares the FromMR510 console ack rule.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Console_Ack_Spypod(INode self)
        {
            return Editable_Constraint_Emergency_Console_Ack_FromMR510(self);
        }


        #endregion Emergency_Console_Ack MR514

        /// <summary>
        /// Silent_Emergency forces the acknowledgement on; otherwise differing alarm and call
        /// destinations force it off, with a warning only on a self-validating pass. Always returns
        /// true, so it corrects rather than rejects.
        /// </summary>
        public static bool Valid_Constraint_Emergency_Console_Ack(INode self)
        {
            bool rt = true;

            IBoolField consoleAck = self as IBoolField;

            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IListField emergencyCallAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address") as IListField;

            if (svc != null && emergencyAlarmAddress != null && emergencyCallAddress != null && emgcyAlarmFeature != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    consoleAck.Value = true;
                }
                else if ((emergencyAlarmAddress.Value != emergencyCallAddress.Value))
                {
                    consoleAck.Value = false;
                    if (self.IsSelfValidating)
                    {
                        self.SendWarningMessage("Emergency Options", "__WarningMessage_ConsoleAckDisabled");
                    }
                }
            }

            return rt;
        }

        #region Emergency_Console_Ack MR514

        /// <summary>
        /// SilentEmergency.Enabled is 2, the same value as Silent_Emergency, so a silent service
        /// forces the acknowledgement on; otherwise a second group type other than 2 forces it off,
        /// warning on a self-validating pass. Always returns true.
        /// </summary>
        public static bool Valid_Constraint_Emergency_Console_Ack_MR514(INode self)
        {
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IListField emergencyGroupType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;
            IBoolField consoleAck = self as IBoolField;

            if (svc != null && emergencyGroupType != null)
            {
                if (svc.Value == (int)SilentEmergency.Enabled)
                {
                    consoleAck.Value = true;
                }
                else if (emergencyGroupType.Value != 2)
                {
                    consoleAck.Value = false;
                    if (self.IsSelfValidating)
                    {
                        self.SendWarningMessage("Emergency Options", "__WarningMessage_ConsoleAckDisabled");
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Only the alarm flag matters: off locks the field, on or not found leaves it editable.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Console_Ack_Milan2(INode self)
        {
            bool rt = true;

            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            if (emgcyAlarmFeature != null && !emgcyAlarmFeature.Value)
            {
                return false;
            }

            return rt;
        }

        #endregion Emergency_Console_Ack MR514

        #endregion Emergency_Console_Ack

        #region Emergency_DMO_TO_TMO

        /// <summary>
        /// Locked for Silent_Emergency and for Emergency_MS_ISDN; the second comparison reads the
        /// list's AbsIndex rather than its Value.
        /// </summary>
        public static bool Editable_Constraint_Emergency_DMO_TO_TMO(INode self)
        {
            bool rt = true;

            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (svc != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency || svc.AbsIndex == (int)EmergencyServicesAbsIndex.Emergency_MS_ISDN)
                {
                    rt = false;
                }
            }
            return rt;
        }

        /// <summary>
        /// Locked only when both alarm and call flags are found and both off.
        /// </summary>
        public static bool Editable_Constraint_Emergency_DMO_TO_TMO_Milan2(INode self)
        {
            bool rt = true;

            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;

            if (emgcyAlarmFeature != null && emgcyCallFeature != null)
            {
                if (emgcyAlarmFeature.Value == false && emgcyCallFeature.Value == false)
                {
                    rt = false;
                }
            }

            return rt;
        }

        #region Emergency_DMO_TO_TMO MR514

        /// <summary>
        /// Silent_Emergency locks first; then the field locks when alarm, call and status flags are
        /// all found and all off.
        /// </summary>
        public static bool Editable_Constraint_Emergency_DMO_TO_TMO_MR514(INode self)
        {
            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField emgcyStatusFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_status") as IBoolField;

            if (svc != null && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
            {
                return false;
            }

            if (emgcyAlarmFeature != null && emgcyCallFeature != null && emgcyStatusFeature!=null  &&
                 emgcyAlarmFeature.Value == false && emgcyCallFeature.Value == false && emgcyStatusFeature.Value == false)
            {
                return false;
            }

            return true;
        }

        #endregion Emergency_DMO_TO_TMO MR514

        #endregion Emergency_DMO_TO_TMO

        #region TMO_Group_HotMic

        /// <summary>
        /// The call flag off locks the field. Otherwise, or when that flag cannot be found, the
        /// destination list's call type decides: a private call type (1) on the selected list
        /// (address 0 or 1) locks it.
        /// </summary>
        public static bool Editable_Constraint_TMO_Group_HotMic(INode self)
        {
            bool rt = true;

            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IListField emergencyCallAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address") as IListField;
            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emergencyCallType1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;

            if (emgcyCallFeature != null && emgcyCallFeature.Value == false)
            {
                rt = false;
            }
            else if (emergencyCallAddress != null && emergencyCallType != null && emergencyCallType1 != null)
            {
                if ((emergencyCallAddress.Value == (int)EmergencyAddressListIndex.AddressList1 && emergencyCallType.Value == (int)EmergencyCallType.EmergencyPrivate) ||
                    (emergencyCallAddress.Value == (int)EmergencyAddressListIndex.AddressList2 && emergencyCallType1.Value == (int)EmergencyCallType.EmergencyPrivate))
                {
                    rt = false;
                }
            }
            return rt;
        }

        /// <summary>
        /// Shares the TMO Group HotMic Editable rule.
        /// </summary>
        public static bool Editable_Constraint_TMO_Group_HotMic_Spypod(INode self)
        {
            return Editable_Constraint_TMO_Group_HotMic(self);
        }

        /// <summary>
        /// Clears the checkbox when the emergency call flag is off, so group hot mic cannot stay
        /// set without emergency call. Always returns true.
        /// </summary>
        public static bool Valid_Constraint_TMO_Group_HotMic(INode self)
        {
            bool rt = true;

            // For bugfix 27205 Check whether this node is self-validating node, if So, Do not process the Cons.
            // Bugfix 27205 is a limitation we have due to the implementation.
            if (self.IsSelfValidating)
            {
                return true;
            }

            IBoolField emergencyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            if (emergencyCallFF != null && emergencyCallFF.Value == false)
            {
                (self as IBoolField).Value = false;
            }

            return rt;
        }

        #region TMO_Group_HotMic MR514

        /// <summary>
        /// Editable when call is on with a group first call type (0), or when the
        /// tmo_private_hotmic flag is on; false otherwise.
        /// </summary>
        public static bool Editable_Constraint_TMO_Group_HotMic_MR514(INode self)
        {
            IBoolField emgcyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IBoolField privateHotMicFeatureFlag = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_private_hotmic") as IBoolField;
           
            if ( emgcyCallFF != null && emergencyCallType != null)
            {
                if (emgcyCallFF.Value == true && emergencyCallType.Value == (int)EmergencyCallType.EmergencyGroup)
                {
                     return true;
                }
            }
            if (privateHotMicFeatureFlag != null && privateHotMicFeatureFlag.Value)
            {
                return true;
            }
            return false;
        }

        #endregion TMO_Group_HotMic MR514

        #endregion TMO_Group_HotMic

        #region Emergency_Wait_Ack

        /// <summary>
        /// Same rule as the emergency alarm retries: under Emergency_Call_Alarm the field needs
        /// matching alarm and call destinations.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Wait_Ack(INode self)
        {
            bool rt = true;

            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IListField emergencyCallAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address") as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (emergencyAlarmAddress != null && emergencyCallAddress != null && svc != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm &&
                    emergencyAlarmAddress.Value != emergencyCallAddress.Value)
                {
                    rt = false;
                }
            }

            return rt;
        }
        /// <summary>
        /// Same rule as the FromMR510 retries check, using the same emgcy_console_ack tiering flag.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Wait_Ack_FromMR510(INode self)
        {
            bool rt = true;

            IListField emergencyAlarmAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_alarm_address") as IListField;
            IListField emergencyCallAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address") as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField emergencyWaitAck = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/emgcy_console_ack") as IBoolField;

            if (emergencyAlarmAddress != null && emergencyCallAddress != null && svc != null && emergencyWaitAck != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_SDS_Status || svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    if (emergencyWaitAck.Value)
                    {
                        rt = true;
                    }
                    else
                    {
                        rt = false;
                    }
                }
                else if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm &&
                    emergencyAlarmAddress.Value == emergencyCallAddress.Value &&
                    emergencyWaitAck.Value)
                {
                    rt = true;
                }
                else
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// Shares the FromMR510 wait-ack rule.
        /// </summary>
        public static bool Editable_Constraint_Emergency_Wait_Ack_Spypod(INode self)
        {
            return Editable_Constraint_Emergency_Wait_Ack_FromMR510(self);
        }

        #region Emergency_Wait_Ack MR514

        /// <summary>
        /// Visible unless the console acknowledgement flag is found and off.
        /// </summary>
        public static bool Visible_Constraint_Emergency_Wait_Ack_MR514(INode self)
        {
            IBoolField emergencyConsoleAck = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/tiering_flags/emgcy_console_ack") as IBoolField;
            if (emergencyConsoleAck != null && !emergencyConsoleAck.Value)
            {
                return false;
            }
            return true;
        }

        #endregion Emergency_Wait_Ack MR514

        #endregion Emergency_Wait_Ack

        #region emergency_is_invisible

        /// <summary>
        /// When the unindexed call type resolves, only a private value (1) locks the field and the
        /// branch below is never reached. Otherwise the alarm flag on allows it; failing that, the
        /// call flag on with a group call type on the selected destination list allows it, and
        /// anything else locks it.
        /// </summary>
        private static bool Editable_Constraint_emergency_is_invisible(INode self)
        {
            bool rt = true;

            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type") as IListField;
            IListField emergencyCallAddress = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emergency_call_address") as IListField;
            IListField emergencyCallType1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emergencyCallType2 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;
            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;

            if (emergencyCallType != null)
            {
                if (emergencyCallType.Value == (int)EmergencyCallType.EmergencyPrivate)
                {
                    rt = false;
                }
            }
            else if (emergencyCallType1 != null && emergencyCallType2 != null)
            {
                if (emgcyAlarmFeature != null && emgcyAlarmFeature.Value == true)
                {
                    rt = true;
                }
                else
                {
                    if (emgcyCallFeature != null && emgcyCallFeature.Value == true)
                    {
                        if ((emergencyCallAddress.Value == (int)EmergencyAddressListIndex.AddressList1 &&
                            emergencyCallType1.Value == (int)EmergencyCallType.EmergencyGroup) ||
                            (emergencyCallAddress.Value == (int)EmergencyAddressListIndex.AddressList2 &&
                            emergencyCallType2.Value == (int)EmergencyCallType.EmergencyGroup))
                        {
                            rt = true;
                            return rt;
                        }
                    }
                    rt = false;
                }

            }

            return rt;
        }

        /// <summary>
        /// Wrapper that shares the private emergency_is_invisible rule.
        /// </summary>
        public static bool Editable_Constraint_emergency_is_invisible_UNG(INode self)
        {
            return Editable_Constraint_emergency_is_invisible(self);
        }

        /// <summary>
        /// Wrapper that shares the private emergency_is_invisible rule.
        /// </summary>
        public static bool Editable_Constraint_emergency_is_invisible_NML(INode self)
        {
            return Editable_Constraint_emergency_is_invisible(self);
        }

        /// <summary>
        /// Needs all three fields, otherwise editable: alarm on allows it, call on with group call
        /// type (0) allows it, anything else locks it.
        /// </summary>
        public static bool Editable_Constraint_emergency_is_invisible_ML(INode self)
        {
            bool rt = true;

            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type") as IListField;
            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;

            if (emergencyCallType != null && emgcyCallFeature != null && emgcyAlarmFeature != null)
            {
                if (emgcyAlarmFeature.Value == true)
                {
                    rt = true;
                }
                else
                {
                    if (emgcyCallFeature.Value == true && emergencyCallType.Value == (int)EmergencyCallType.EmergencyGroup)
                    {
                        rt = true;
                    }
                    else
                    {
                        rt = false;
                        return rt;
                    }
                }
            }
            return rt;
        }

        #region emergency_is_invisible MR514

        /// <summary>
        /// The silent check runs first, so a svc value of 2 hides the field before any flag is
        /// looked at. After that, any of these shows it: alarm on with call off, call on with group
        /// first call type, DMO alarm, DMO call or status flag on.
        /// </summary>
        public static bool Visible_Constraint_emergency_is_invisible_MR514(INode self)
        {
            IBoolField emgcyAlarmFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField dmo_emergency_call = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            IBoolField dmo_emergency_alarm = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_alarm") as IBoolField;
            IBoolField emergencyStatus = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_status") as IBoolField;

            IListField emergencyCallTypeProgFlags1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (svc != null && svc.Value == (int)SilentEmergency.Enabled)
            {
                return false;
            }

            if (emgcyAlarmFeature != null && emgcyCallFeature != null && emergencyCallTypeProgFlags1 != null)
            {
                if (emgcyAlarmFeature.Value == true && emgcyCallFeature.Value == false)
                {
                    return true; 
                }
                if (emgcyCallFeature.Value == true && emergencyCallTypeProgFlags1.Value == (int)EmergencyCallType.EmergencyGroup)
                {
                    return true;
                }
            }

            if (dmo_emergency_alarm != null && dmo_emergency_alarm.Value == true)
            {
                return true;
            }

            if (dmo_emergency_call != null && dmo_emergency_call.Value == true)
            {
                return true;
            }
            
            if (emergencyStatus != null && emergencyStatus.Value == true)
            {
                return true;
            }
            return false;
        }

        #endregion emergency_is_invisible MR514

        #endregion emergency_is_invisible

        #region emergency_call_type

        /// <summary>
        /// Editable unless the emergency call flag is found and off.
        /// </summary>
        public static bool Editable_Constraint_emergency_call_type(INode self)
        {
            bool rt = true;

            IBoolField emgcyCallFeature = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;

            if (emgcyCallFeature != null)
            {
                if (emgcyCallFeature.Value == false)
                {
                    rt = false;
                }
            }

            return rt;
        }

        #endregion emergency_call_type

        #region emergency_sds_alias

        /// <summary>
        /// Editable only for the Emergency_SDS_Status service (0), or when the service field cannot
        /// be found.
        /// </summary>
        private static bool Editable_Constraint_emergency_sds_alias(INode self)
        {
            bool rt = true;

            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (svc != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_SDS_Status)
                {
                    rt = true;
                }
                else
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// Wrapper that shares the private SDS alias rule.
        /// </summary>
        public static bool Editable_Constraint_emergency_sds_alias_UNG(INode self)
        {
            return Editable_Constraint_emergency_sds_alias(self);
        }

        /// <summary>
        /// Wrapper that shares the private SDS alias rule.
        /// </summary>
        public static bool Editable_Constraint_emergency_sds_alias_NML(INode self)
        {
            return Editable_Constraint_emergency_sds_alias(self);
        }

        #endregion emergency_sds_alias

        #region emergency_sds_destination

        /// <summary>
        /// Needs service Emergency_SDS_Status and a targeted_status flag that is on or absent; any
        /// other service locks the field.
        /// </summary>
        private static bool Editable_Constraint_emergency_sds_destination(INode self)
        {
            bool rt = true;

            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField targetedStatusFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/targeted_status") as IBoolField;

            if (svc != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_SDS_Status)
                {
                    if ((targetedStatusFF != null && targetedStatusFF.Value) || 
                        (targetedStatusFF == null))    // If targetedStatusFF doesn't exist
                    {
                        rt = true;
                    }
                    else
                    {
                        rt = false;
                    }
                }
                else
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// Wrapper that shares the private SDS destination rule.
        /// </summary>
        public static bool Editable_Constraint_emergency_sds_destination_UNG(INode self)
        {
            return Editable_Constraint_emergency_sds_destination(self);
        }

        /// <summary>
        /// Wrapper that shares the private SDS destination rule.
        /// </summary>
        public static bool Editable_Constraint_emergency_sds_destination_NML(INode self)
        {
            return Editable_Constraint_emergency_sds_destination(self);
        }

        /// <summary>
        /// Never rejects: it only warns when the SDS destination is in use, under the same
        /// conditions that make it editable.
        /// </summary>
        public static bool Valid_Constraint_emergency_sds_destination(INode self)
        {
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField targetedStatusFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/targeted_status") as IBoolField;

            // For bugfix 27205 Check whether this node is self-validating node, if So, Do not process the Cons.
            // Bugfix 27205 is a limitation we have due to the implementation.
            if (self.IsSelfValidating)
            {
                return true;
            }

            if (svc != null && svc.Value == (int)EmergencyServicesAbsIndex.Emergency_SDS_Status)
            {
                if ((targetedStatusFF != null && targetedStatusFF.Value) ||
                    (targetedStatusFF == null))
                {
                    self.SendWarningMessage("Emergency Options", "__WarningMessage_Emergency_SDSDestination");
                }
            }

            return true;
        }
        #region emergency_sds_destination MR514

        /// <summary>
        /// Same warning-only pattern keyed on the emgcy_status flag instead of the service, with
        /// its own message key.
        /// </summary>
        public static bool Valid_Constraint_emergency_sds_destination_MR514(INode self)
        {
            IBoolField emergencyStatus = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_status") as IBoolField;
            IBoolField targetedStatusFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/targeted_status") as IBoolField;

            // For bugfix 27205 Check whether this node is self-validating node, if So, Do not process the Cons.
            // Bugfix 27205 is a limitation we have due to the implementation.
            if (self.IsSelfValidating)
            {
                return true;
            }

            if (emergencyStatus != null && emergencyStatus.Value)
            {
                if ((targetedStatusFF != null && targetedStatusFF.Value) ||
                    (targetedStatusFF == null))
                {
                    self.SendWarningMessage("Emergency Options", "__WarningMessage_Emergency_SDSDestination_MR514");
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the MR514 SDS alias rule, so destination and alias lock and unlock together.
        /// </summary>
        public static bool Editable_Constraint_emergency_sds_destination_MR514(INode self)
        {
            return Editable_Constraint_emergency_sds_alias_MR514(self);
        }
        #endregion emergency_sds_destination MR514

        #endregion emergency_sds_destination

        #region emergency_sds_value

        /// <summary>
        /// Editable for Emergency_SDS_Status (0) or Silent_Emergency (2).
        /// </summary>
        private static bool Editable_Constraint_emergency_sds_value(INode self)
        {
            bool rt = true;

            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (svc != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_SDS_Status || svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency)
                {
                    rt = true;
                }
                else
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// Wrapper that shares the private SDS value rule.
        /// </summary>
        public static bool Editable_Constraint_emergency_sds_value_UNG(INode self)
        {
            return Editable_Constraint_emergency_sds_value(self);
        }

        /// <summary>
        /// Wrapper that shares the private SDS value rule.
        /// </summary>
        public static bool Editable_Constraint_emergency_sds_value_NML(INode self)
        {
            return Editable_Constraint_emergency_sds_value(self);
        }

        /// <summary>
        /// Locked when the status flag is found and off, or under Silent_Emergency. Unlike the
        /// value rule below, silent service locks the alias.
        /// </summary>
        public static bool Editable_Constraint_emergency_sds_alias_MR514(INode self)
        {
            IBoolField emergencyStatus = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_status") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if ((emergencyStatus != null && emergencyStatus.Value == false) ||
                (svc != null && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Editable when the status flag is on or the service is Silent_Emergency; both fields
        /// absent gives false.
        /// </summary>
        public static bool Editable_Constraint_emergency_sds_value_MR514(INode self)
        {
            IBoolField emergencyStatus = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_status") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if ((emergencyStatus != null && emergencyStatus.Value == true) ||
                (svc != null && svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency))
            {
                return true;
            }

            return false;
        }

        #endregion emergency_sds_value

        #region emer_dmo_to_tmo_tg

        /// <summary>
        /// The chain stops at the first match: call flag off, staying in DMO emergency (0), the
        /// unindexed call type group with NonTactical group type, then either list being a group
        /// call with NonTactical group type each lock the field. Call flag and emer_dmo_to_tmo must
        /// both be found or it stays editable.
        /// </summary>
        public static bool Editable_Constraint_emer_dmo_to_tmo_tg(INode self)
        {
            bool rt = true;

            IListField emerDmoToTmo = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emer_dmo_to_tmo") as IListField;
            IBoolField emgcyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IListField emgcyGroupTypeValue = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type") as IListField;
            IListField priorityEntry1CallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            IListField priorityEntry2CallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[1]") as IListField;
            IListField emergencyCallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type") as IListField;
            IListField emergencyCallTypeProgFlags1 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[0]") as IListField;
            IListField emergencyCallTypeProgFlags2 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type[1]") as IListField;

            if (emgcyCallFF != null && emerDmoToTmo != null)
            {
                if (emgcyCallFF.Value == false)
                {
                    rt = false;
                }
                else if (emerDmoToTmo.Value == (int)Emergency_DMO_TO_TMO.Stay_In_DMO_Emergency)
                {
                    rt = false;
                }
                else if (emergencyCallType != null && emgcyGroupTypeValue != null && (emergencyCallType.Value == (int)EmergencyCallType.EmergencyGroup &&
                         emgcyGroupTypeValue.Value == (int)EmergencyGroupType.NonTactical))
                {
                    rt = false;
                }
                else if (emergencyCallTypeProgFlags1 != null && emergencyCallTypeProgFlags2 != null && priorityEntry1CallType != null && priorityEntry2CallType != null)
                {
                    if ((emergencyCallTypeProgFlags1.Value == (int)EmergencyCallType.EmergencyGroup &&
                        priorityEntry1CallType.Value == (int)EmergencyGroupType.NonTactical) ||
                        (emergencyCallTypeProgFlags2.Value == (int)EmergencyCallType.EmergencyGroup &&
                        priorityEntry2CallType.Value == (int)EmergencyGroupType.NonTactical))
                    {
                        rt = false;
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// Editable only while the first group type is Tactical (0) or cannot be found.
        /// </summary>
        public static bool Editable_Constraint_emer_dmo_to_tmo_tg_MR514(INode self)
        {
            IListField priorityEntry1CallType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/emgcy_group_type[0]") as IListField;
            if (priorityEntry1CallType != null && priorityEntry1CallType.Value != (int)EmergencyGroupType.Tactical)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shares the pre-MR514 DMO-to-TMO talkgroup rule.
        /// </summary>
        public static bool Editable_Constraint_emer_dmo_to_tmo_tg_Spypod(INode self)
        {
            return Editable_Constraint_emer_dmo_to_tmo_tg(self);
        }

        /// <summary>
        /// Hidden when emer_dmo_to_tmo is Stay_In_DMO_Emergency (0).
        /// </summary>
        public static bool Visible_Constraint_emer_dmo_to_tmo_tg(INode self)
        {
            bool rt = true;

            IListField emerDmoToTmo = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emer_dmo_to_tmo") as IListField;
            if (emerDmoToTmo != null && emerDmoToTmo.Value == (int)Emergency_DMO_TO_TMO.Stay_In_DMO_Emergency)
            {
                rt = false;
            }

            return rt;
        }

        /// <summary>
        /// Same test as the Visible rule above, applied as the applicability condition.
        /// </summary>
        public static bool Applicable_Constraint_emer_dmo_to_tmo_tg(INode self)
        {
            bool rt = true;

            IListField emerDmoToTmo = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emer_dmo_to_tmo") as IListField;
            if (emerDmoToTmo != null && emerDmoToTmo.Value == (int)Emergency_DMO_TO_TMO.Stay_In_DMO_Emergency)
            {
                rt = false;
            }

            return rt;
        }

        /// <summary>
        /// A selection that no longer points at an acceptable choice is reset and reported, yet the
        /// constraint still returns true so the reset is not also counted as an error.
        /// </summary>
        public static bool Valid_Constraint_emer_dmo_to_tmo_tg_NewTG(INode self)
        {
            IRefField newTGList = self as IRefField;

            if (!newTGList.IsSelChoiceValid)
            {
                newTGList.AbsIndex = 0;  //Set the index to default(Do not Select)  in case of invalid talkgroup.
                self.SendWarningMessage("Emergency Options", "__WarningMessage_EmergencyDMOtoTMOTGErase");
            }

            return true;
        }

        /// <summary>
        /// Same reset-and-warn pattern as the new TG check, with the default talkgroup's message
        /// key.
        /// </summary>
        public static bool Valid_Constraint_default_tg(INode self)
        {
            IRefField newTGList = self as IRefField;

            if (!newTGList.IsSelChoiceValid)
            {
                newTGList.AbsIndex = 0;  //Set the index to default(Do not Select) in case of invalid talkgroup.
                self.SendWarningMessage("Default Settings", "__WarningMessage_DefaultTGErase");
            }

            return true;
        }


        #region emer_dmo_to_tmo_tg MR514
        /// <summary>
        /// The selected record must have programmed_entry exactly 1 and class_of_usage other than
        /// 7.
        /// </summary>
        public static bool ValidSelRecord_Constraint_emer_dmo_to_tmo_tg(INode self)
        {
            bool rt = true;

            IRefField tmoTg = self as IRefField;
            IRecord tmoTgRec = tmoTg.SelRecord;

            IListField programmedEntry = tmoTgRec["programmed_entry"] as IListField;
            IListField classOfUsage = tmoTgRec["class_of_usage"] as IListField;

            if (programmedEntry.Value != 1 ||
                classOfUsage.Value == 7)
            {
                rt = false;
            }

            return rt;
        }

        /// <summary>
        /// Builds "position:alias:folder:id", where position is the one-based record number and
        /// folder is the text after the first colon in Folders_List_Name. Example: record 0, alias
        /// "A", folder name "X:Y", id 12 gives "1:A:Y:12". The folder name must contain a colon, or
        /// indexing element 1 throws.
        /// </summary>
        public static String SelRecordsAlias_Constraint_emer_dmo_to_tmo_tg(INode self)
        {
            string rt = string.Empty;
            IRefField tmoTg = self as IRefField;
            IRecord tmoTgRec = tmoTg.SelRecord;
            char[] delimiter = { ':' };

            IStrField tmoTgAlias = tmoTgRec["alias"] as IStrField;
            IStrField tmoTgListName = tmoTgRec["Folders_List_Name"] as IStrField;
            IRangeField tgId = tmoTgRec["id"] as IRangeField;

            rt = String.Format("{0}:{1}:{2}:{3}", tmoTgRec.RecNum + 1,
                                                tmoTgAlias.Value,
                                                tmoTgListName.Value.Split(delimiter)[1],
                                                Convert.ToInt32(tgId.Value));

            return rt;
        }


        /// <summary>
        /// programmed_entry is read from the new TG record itself, but class_of_usage from the
        /// talkgroup that its index_of_tg reference points to; both must pass, with the same 1 and
        /// 7 values as the check above.
        /// </summary>
        public static bool ValidSelRecord_Constraint_emer_dmo_to_tmo_tg_NewTG(INode self)
        {
            bool rt = true;

            IRefField newTG = self as IRefField;
            IRecord newTGRec = newTG.SelRecord;

            IListField programmedEntry = newTGRec["programmed_entry"] as IListField;
            IRefField tmoTgNewTGRef = newTGRec["index_of_tg"] as IRefField;   

            if (tmoTgNewTGRef.SelRecord == null)                                       
            {
                rt = false;              // If tmoTg list doesn't exist i.e. in DLC then tmoTgNewTGRef.SelRecord will be null
            }
            else
            {
                IRecord tmoTgNewTGRec = tmoTgNewTGRef.SelRecord;   
                IListField classOfUsage = tmoTgNewTGRec["class_of_usage"] as IListField;

                if (programmedEntry.Value != 1 ||
                    classOfUsage.Value == 7)
                {
                    rt = false;
                }
            }
            return rt;
        }

        /// <summary>
        /// The display text comes entirely from TmoTgInZone.GetTgInstanceRecordAlias on the
        /// selected record.
        /// </summary>
        public static String SelRecordsAlias_Constraint_emer_dmo_to_tmo_tg_NewTG(INode self)
        {
            string rt = string.Empty;
            IRefField newTG = self as IRefField;
            IRecord newTGRec = newTG.SelRecord;

            rt = TmoTgInZone.GetTgInstanceRecordAlias(newTGRec);

            return rt;
        }

        #endregion emer_dmo_to_tmo_tg MR514

        #endregion emer_dmo_to_tmo_tg

        #region emgcy_alm_on_svc_recovery

        /// <summary>
        /// Locked when the alarm flag is off or the service is Silent_Emergency or
        /// Emergency_MS_ISDN; both fields must be found.
        /// </summary>
        private static bool Editable_Constraint_emgcy_alm_on_svc_recovery(INode self)
        {
            bool rt = true;

            IBoolField emgcyAlarmFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (emgcyAlarmFF != null && svc != null)
            {
                if (emgcyAlarmFF.Value == false || svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency ||
                    svc.Value == (int)EmergencyServicesAbsIndex.Emergency_MS_ISDN)
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// Wrapper that shares the private alarm-on-recovery rule.
        /// </summary>
        public static bool Editable_Constraint_emgcy_alm_on_svc_recovery_UNG(INode self)
        {
            return Editable_Constraint_emgcy_alm_on_svc_recovery(self);
        }

        /// <summary>
        /// Goes through the UNG wrapper, so it follows the same rule.
        /// </summary>
        public static bool Editable_Constraint_emgcy_alm_on_svc_recovery_Spypod(INode self)
        {
            return Editable_Constraint_emgcy_alm_on_svc_recovery_UNG(self);
        }

        /// <summary>
        /// Wrapper that shares the private alarm-on-recovery rule.
        /// </summary>
        public static bool Editable_Constraint_emgcy_alm_on_svc_recovery_NML(INode self)
        {
            return Editable_Constraint_emgcy_alm_on_svc_recovery(self);
        }

        /// <summary>
        /// Only the alarm flag matters here; the service type is not consulted.
        /// </summary>
        public static bool Editable_Constraint_emgcy_alm_on_svc_recovery_ML(INode self)
        {
            bool rt = true;

            IBoolField emgcyAlarmFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;

            if (emgcyAlarmFF != null && emgcyAlarmFF.Value == false)
            {
                rt = false;
            }

            return rt;
        }
        #endregion emgcy_alm_on_svc_recovery

        #region emgcy_alm

        /// <summary>
        /// Editable only for the Emergency_Call_Alarm service (1), or when the service cannot be
        /// found.
        /// </summary>
        public static bool Editable_Constraint_emgcy_alm(INode self)
        {
            bool rt = true;

            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (svc != null)
            {
                if (svc.Value != (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm)
                {
                    rt = false;
                }
            }

            return rt;
        }

        #endregion emgcy_alm

        #region emgcy_call

        /// <summary>
        /// Same rule as the alarm flag above, applied to the call flag.
        /// </summary>
        private static bool Editable_Constraint_emgcy_call(INode self)
        {
            bool rt = true;

            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (svc != null)
            {
                if (svc.Value != (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm)
                {
                    rt = false;
                }
            }

            return rt;
        }

        /// <summary>
        /// Wrapper that shares the private emgcy_call rule.
        /// </summary>
        public static bool Editable_Constraint_emgcy_call_UNG(INode self)
        {
            return Editable_Constraint_emgcy_call(self);
        }

        /// <summary>
        /// Wrapper that shares the private emgcy_call rule.
        /// </summary>
        public static bool Editable_Constraint_emgcy_call_NML(INode self)
        {
            return Editable_Constraint_emgcy_call(self);
        }

        #endregion emgcy_call

        #region emgcy_switch_pwr_up

        /// <summary>
        /// The presence of the DMO emergency call field picks the rule. With it, SDS status, silent
        /// or MS-ISDN service allows editing and all three flags off locks it; without it, alarm
        /// and call both off locks it. Missing fields in the chosen branch leave it editable.
        /// </summary>
        private static bool Local_Editable_emgcy_switch_pwr_up(INode self)
        {
            bool rt = true;

            IBoolField emgcyAlarmFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField dmoEmergencyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (dmoEmergencyCall != null)
            {
                if (emgcyAlarmFF != null && emgcyCallFF != null && svc != null)
                {
                    if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_SDS_Status ||
                        svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency ||
                        svc.Value == (int)EmergencyServicesAbsIndex.Emergency_MS_ISDN)
                    {
                        rt = true;
                    }
                    else if (emgcyAlarmFF.Value == false && emgcyCallFF.Value == false && dmoEmergencyCall.Value == false)
                    {
                        rt = false;
                    }
                    else
                    {
                        rt = true;
                    }
                }
            }
            else
            {
                if (emgcyAlarmFF != null && emgcyCallFF != null)
                {
                    if (emgcyAlarmFF.Value == false && emgcyCallFF.Value == false)
                    {
                        rt = false;
                    }
                    else
                    {
                        rt = true;
                    }
                }
            }

            return rt;
        }

        /// <summary>
        /// All six fields must be found, otherwise editable. Silent service or status on allows
        /// editing; all four alarm and call flags off locks it.
        /// </summary>
        private static bool Local_Editable_emgcy_switch_pwr_up_MR514(INode self)
        {
            bool rt = true;

            IBoolField emgcyAlarmFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField dmoEmergencyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            IBoolField dmoEmergencyAlarm = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_alarm") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField emgcyStatus = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_status") as IBoolField;

            if (emgcyAlarmFF != null && emgcyCallFF != null && dmoEmergencyAlarm != null && dmoEmergencyCall != null && svc != null && emgcyStatus != null)
            {
                if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency ||
                    emgcyStatus.Value == true)
                {
                    rt = true;
                }
                else if (emgcyAlarmFF.Value == false && emgcyCallFF.Value == false && dmoEmergencyAlarm.Value == false && dmoEmergencyCall.Value == false)
                {
                    rt = false;
                }
                else
                {
                    rt = true;
                }
            }
            return rt;
        }


        /// <summary>
        /// The Tag holds the editability seen on the previous run, so the value is only forced when
        /// that state changes: moving from locked to an enabling configuration turns the switch on
        /// with a warning, and a configuration with everything off turns it off.
        /// </summary>
        public static bool Valid_Constraint_emgcy_switch_pwr_up(INode self)
        {
            bool rt = true;

            IBoolField emgcyPwrUp = self as IBoolField;

            // For bugfix 27205 Check whether this node is self-validating node, if So, Do not process the Cons.
            // Bugfix 27205 is a limitation we have due to the implementation. 
            if (self.IsSelfValidating)
            {
                return true;
            }
            // Seeds the Tag on the first run so the cast below finds a bool.
            if (self.Tag == null)
            {
                self.Tag = Local_Editable_emgcy_switch_pwr_up(self);
            }

            IBoolField emgcyAlarmFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField dmoEmergencyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;

            if (dmoEmergencyCall != null)
            {
                if (emgcyAlarmFF != null && emgcyCallFF != null && svc != null)
                {
                    // Example: Tag false, user turns the call flag on: the switch is set true and
                    // warned. On the next run the Tag is already true, so nothing is forced and
                    // the user may clear the switch.
                    if ((bool)self.Tag == false)
                    {
                        if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_SDS_Status ||
                            svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency ||
                            svc.Value == (int)EmergencyServicesAbsIndex.Emergency_MS_ISDN)
                        {
                            self.SendWarningMessage("Emergency Options", "__WarningMessage_PowerUpEnabled");
                            emgcyPwrUp.Value = true;
                        }
                        else if (emgcyAlarmFF.Value == true ||
                            emgcyCallFF.Value == true ||
                            dmoEmergencyCall.Value == true)
                        {
                            self.SendWarningMessage("Emergency Options", "__WarningMessage_PowerUpEnabled");
                            emgcyPwrUp.Value = true;
                        }
                    }
                    else
                    {
                        if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm &&
                            emgcyAlarmFF.Value == false &&
                            emgcyCallFF.Value == false &&
                            dmoEmergencyCall.Value == false)
                        {
                            self.SendWarningMessage("Emergency Options", "__WarningMessage_PowerUpDisabled");
                            emgcyPwrUp.Value = false;
                        }
                    }
                }
            }
            else
            {
                if (emgcyAlarmFF != null && emgcyCallFF != null)
                {
                    // In this branch the switch is cleared whenever both flags are off, whatever
                    // the Tag holds; enabling still depends on the Tag being false.
                    if (emgcyAlarmFF.Value == false && emgcyCallFF.Value == false)
                    {
                        self.SendWarningMessage("Emergency Options", "__WarningMessage_PowerUpDisabled");
                        emgcyPwrUp.Value = false;
                    }
                    if ((bool)self.Tag == false)
                    {
                        if (emgcyAlarmFF.Value == true || emgcyCallFF.Value == true)
                        {
                            self.SendWarningMessage("Emergency Options", "__WarningMessage_PowerUpEnabled");
                            emgcyPwrUp.Value = true;
                        }
                    }
                }
            }

            // Refreshed after the checks so the next run compares against this run's state.
            self.Tag = Local_Editable_emgcy_switch_pwr_up(self);
            return rt;
        }

        /// <summary>
        /// Same Tag-based pattern as the pre-MR514 version, using the MR514 editability rule and
        /// the status and DMO alarm flags; all six fields must be found for any change.
        /// </summary>
        public static bool Valid_Constraint_emgcy_switch_pwr_up_MR514(INode self)
        {
            bool rt = true;

            IBoolField emgcyPwrUp = self as IBoolField;

            // For bugfix 27205 Check whether this node is self-validating node, if So, Do not process the Cons.
            // Bugfix 27205 is a limitation we have due to the implementation. 
            if (self.IsSelfValidating)
            {
                return true;
            }

            if (self.Tag == null)
            {
                self.Tag = Local_Editable_emgcy_switch_pwr_up_MR514(self);
            }

            IBoolField emgcyAlarmFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_alm") as IBoolField;
            IBoolField emgcyCallFF = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_call") as IBoolField;
            IBoolField dmoEmergencyCall = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_call") as IBoolField;
            IBoolField dmoEmergencyAlarm = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/dmo_emergency_alarm") as IBoolField;
            IListField svc = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/tmo_emergency_services") as IListField;
            IBoolField emgcyStatus = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/ro/feature_flags/emgcy_status") as IBoolField;

            if (emgcyAlarmFF != null && emgcyCallFF != null && dmoEmergencyAlarm != null && dmoEmergencyCall != null && svc != null && emgcyStatus != null)
            {
                if ((bool)self.Tag == false)
                {
                    if (svc.Value == (int)EmergencyServicesAbsIndex.Silent_Emergency || emgcyStatus.Value == true)
                    {
                        self.SendWarningMessage("Emergency Options", "__WarningMessage_PowerUpEnabled");
                        emgcyPwrUp.Value = true;
                    }
                    else if (emgcyAlarmFF.Value == true ||
                        emgcyCallFF.Value == true ||
                        dmoEmergencyCall.Value == true ||
                        dmoEmergencyAlarm.Value == true)
                    {
                        self.SendWarningMessage("Emergency Options", "__WarningMessage_PowerUpEnabled");
                        emgcyPwrUp.Value = true;
                    }
                }
                else
                {
                    if (svc.Value == (int)EmergencyServicesAbsIndex.Emergency_Call_Alarm &&
                       emgcyStatus.Value == false &&
                        emgcyAlarmFF.Value == false &&
                        emgcyCallFF.Value == false &&
                        dmoEmergencyCall.Value == false &&
                        dmoEmergencyAlarm.Value == false)
                    {
                        self.SendWarningMessage("Emergency Options", "__WarningMessage_PowerUpDisabled");
                        emgcyPwrUp.Value = false;
                    }
                }
            }

            // Refreshed after the checks so the next run compares against this run's state.
            self.Tag = Local_Editable_emgcy_switch_pwr_up_MR514(self);
            return rt;

        }

        /// <summary>
        /// Exposes the same rule the Valid method stores in Tag, so the greyed state and the forced
        /// value follow one rule.
        /// </summary>
        public static bool Editable_Constraint_emgcy_switch_pwr_up(INode self)
        {
            return Local_Editable_emgcy_switch_pwr_up(self);
        }

        /// <summary>
        /// Exposes the MR514 rule that its Valid method stores in Tag.
        /// </summary>
        public static bool Editable_Constraint_emgcy_switch_pwr_up_MR514(INode self)
        {
            return Local_Editable_emgcy_switch_pwr_up_MR514(self);
        }

        #endregion emgcy_switch_pwr_up

        #region emgcy_group_type

        /// <summary>
        /// The result is the node's own built-in validation.
        /// </summary>
        public static bool Valid_Constraint_emgcy_group_type(INode self)
        {
            bool rt = true;

            rt = self.ValidateConsInternal(self);

            // For bugfix 27205 Check whether this node is self-validating node, if So, Do not process the Cons.
            // Bugfix 27205 is a limitation we have due to the implementation.
            if (self.IsSelfValidating)
            {
                return rt;
            }

            return rt;
        }

        /// <summary>
        /// Locked only when the unindexed call type is private (1).
        /// </summary>
        public static bool Editable_Constraint_emgcy_group_type(INode self)
        {
            bool rt = true;
            IListField emgcyGroupType = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/prog_flags/emergency_call_type") as IListField;

            if (emgcyGroupType != null && emgcyGroupType.Value == (int)EmergencyCallType.EmergencyPrivate)
            {
                rt = false;
            }
            return rt;
        }

        #endregion emgcy_group_type

        #endregion MOI MR514

        #endregion MOI

        #endregion New Emergency Settings

        #endregion Emergency Public

        #region Emergency Alarm Destination

        /// <summary>
        /// Values written into the emergency alarm destination field by the MR514 validation.
        /// </summary>
        private enum DestinationAlarm
        {
            SelectTalkgroup = 0,
            Pre_definedAddress,
            SameAsEmergencyCall,
        }

        #endregion Emergency Alarm Destination

        #region Emergency Services

        /// <summary>
        /// Positions in the emergency services list; Value and AbsIndex of the
        /// tmo_emergency_services field are compared against these.
        /// </summary>
        public enum EmergencyServicesAbsIndex
        {
            Emergency_SDS_Status = 0,
            Emergency_Call_Alarm,
            Silent_Emergency,
            Emergency_MS_ISDN,
        }
        /// <summary>
        /// Enabled is 2, the same number as Silent_Emergency, which is why either enum can be used
        /// to test for silent service.
        /// </summary>
        public enum SilentEmergency
        {
            Unused = 0,
            Disabled,
            Enabled,
        }

        #endregion Emergency Services

        #region Emergency Call Type

        /// <summary>
        /// Call type values 0 and 1 stored in emergency_call_type.
        /// </summary>
        public enum EmergencyCallType
        {
            EmergencyGroup = 0,
            EmergencyPrivate,
        }
        /// <summary>
        /// Extends the call type list with MS-ISDN at 2, used only by the MS-ISDN visibility check.
        /// </summary>
        public enum EmergencyCallTypeEnhance
        {
            EmergencyGroup = 0,
            EmergencyPrivate,
            EmergencyMS_ISDN,
        }

        #endregion Emergency Call Type

        #region Emergency Group Type

        /// <summary>
        /// Group type values; Tactical (0) is also used as the number 0 in some call type
        /// comparisons.
        /// </summary>
        public enum EmergencyGroupType
        {
            Tactical = 0,
            NonTactical
        }

        #endregion Emergency Group Type

        #region Individual Call Type

        private enum Emergency_Individual_Call_Type
        {
            Half_Duplex = 0,
            Full_Duplex
        }

        #endregion Individual Call Type

        #region Emergency DMO TO TMO

        /// <summary>
        /// Values of the emer_dmo_to_tmo list; only Stay_In_DMO_Emergency (0) is tested.
        /// </summary>
        private enum Emergency_DMO_TO_TMO
        {
            Stay_In_DMO_Emergency = 0,
            Go_Into_TMO_Emergency,
        }

        #endregion Emergency DMO TO TMO

        #region Emergency Address List

        /// <summary>
        /// Indexes of the two address lists; AddressList2 + 1 (2) serves as the starting index when
        /// a node matches neither list.
        /// </summary>
        public enum EmergencyAddressListIndex
        {
            AddressList1 = 0,
            AddressList2
        }

        #endregion Emergency Address List

        #endregion field constraints
    }
}
