/*
 * Translates between a flat, editable contact list and three linked tables (contact_list,
 * private_id_list and phone_number_list), plus the shared mni_list of network codes.
 * Get_Contact_List reads the linked rows into the virtual set. It resolves 1-based indexes into
 * the ITSI string, phone numbers and hook methods, and decodes the alias bytes. Set_Contact_List
 * does the reverse: it first clears the linked rows, then writes each used contact back and points
 * the linked rows at it. Rows of the virtual set and contact_list are paired by position, and
 * alias decoding depends on the entry type and on the radio's byte order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BELVEVEX.DL.Interface;
using Tetra.Packet.Constraints;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Packet.Constants;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Utility;
using Tetra.Comm.Interfaces;

namespace Tetra.Packet.VirtualValues
{
    /// <summary>
    /// Class used to handle contact list virtual value
    /// </summary>
    public static class VirtualContactList
    {

        /// <summary>
        /// Get virtual contactlist value, and then translate to existed set
        /// </summary>
        public static void Get_Contact_List(ISet self)
        {
            // contact_list row i feeds virtual row i, while private_id_list and phone_number_list
            // are reached through the 1-based indexes stored in each contact.
            IRecSet contactList = self.GetSibling("contact_list") as IRecSet;
            IRecSet privateIdList = self.GetSibling("private_id_list") as IRecSet;
            IRecSet phoneNumberList = self.GetSibling("phone_number_list") as IRecSet;
            IRecSet virtualContactListRecSet = self as IRecSet;
            // mni_list is read from a fixed document path rather than as a sibling; its rows hold
            // the mcc/mnc pairs that private_id_list's system field points at.
            IRecSet mniListRecSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_list") as IRecSet;

            bool IsMniSupported = IsMNISupport(self);
            // Counts entries of phone_number_list_contact_index written so far; it is reset again
            // before the second pass.
            int virtual_contact_list_entry_used = 0;


            for (int i = 0; i < virtualContactListRecSet.TotalNum; i++)
            {
                IRecord virtual_contact_record = virtualContactListRecSet[i];
                IRecord contact_record = contactList[i];

                // Every virtual row is cleared first, so rows whose contact is unused end up blank
                // rather than keeping values from an earlier read.
                ClearRecord(virtual_contact_record);

                IField programmedEntryF = contact_record["programmed_entry"];
                // A programmed_entry of 0 marks an unused contact; any other value is copied
                // through and also chooses the alias encoding below.
                if (Convert.ToInt32(programmedEntryF.CPValue) != 0) //if contact is used.
                {
                    virtual_contact_record["programmed_entry"].CPValue = programmedEntryF.CPValue;
                    Encoding encoding = null;
                    byte[] aliasBytes = (byte[])contact_record["alias"].CPValue;
                    if (Convert.ToInt32(contact_record["programmed_entry"].CPValue) == 2)//if contact alisa type is 2, then it's PK, we use codepage 28605
                    {
                        encoding = CodepageUtil.GetEncoding(28605);
                        // Runs only when the model's byte order is not big-endian. A copy of the
                        // alias is reversed, so the stored contact list is not changed by this read.
                        if (!RadioIsBigendian(self.Document.RadioInfor.Model, self.Document.RadioInfor.Version))//only for big-end architecture, we must reverse contact alias's order, that means, we translate it to little-end
                        {
                            aliasBytes = ReverseByteOrder4Alias(aliasBytes == null ? null : (byte[])aliasBytes.Clone());
                        }
                    }
                    else
                    {
                        // Every used programmed_entry other than 2 is read as big-endian UTF-16,
                        // two bytes per character.
                        encoding = Encoding.BigEndianUnicode;
                    }
                    // Padding is removed after decoding: NUL characters at both ends go first,
                    // then trailing 0xFF characters, so an alias padded with zeros or erased bytes
                    // reads back as its visible text only.
                    virtual_contact_record["alias"].CPValue = encoding.GetString(aliasBytes).Trim('\0').TrimEnd(new char[] { Convert.ToChar(0xFF) });

                    //private_id_index = 0 notes this contact has no associated ITSI number._id.
                    int private_id_Idx = Convert.ToInt32(contact_record["private_id_index"].CPValue);
                    // private_id_index is 1-based: a value of 3 reads privateIdList row 2.
                    if (private_id_Idx > 0)
                    {
                        UInt32 mcc = 0;
                        UInt32 mnc = 0;
                        // The ITSI number is read first; mcc and mnc stay 0 unless MNI is
                        // supported and the private id row names a network.
                        UInt32 itsi = Convert.ToUInt32(privateIdList[private_id_Idx - 1]["private_id"].CPValue);

                        if (IsMniSupported)
                        {
                            // The system field is a 1-based index into mni_list; a value of 0
                            // leaves mcc and mnc at 0 when the ITSI string is built.
                            int mni_list_idx = Convert.ToInt32(privateIdList[private_id_Idx - 1]["system"].CPValue);
                            if (mni_list_idx > 0)
                            {
                                mcc = Convert.ToUInt32(mniListRecSet[mni_list_idx - 1]["mcc"].CPValue);
                                mnc = Convert.ToUInt32(mniListRecSet[mni_list_idx - 1]["mnc"].CPValue);
                            }
                        }
                        string itsi_str = Common_Util.GetTmoCommonITSIString(mcc, mnc, itsi);
                        virtual_contact_record["private_id"].CPValue = itsi_str;

                        // The index is kept on the virtual row so Set_Contact_List can write back
                        // to the same private_id_list row.
                        virtual_contact_record["private_id_index"].CPValue = contact_record["private_id_index"].CPValue;
                        virtual_contact_record["encryption"].CPValue = privateIdList[private_id_Idx - 1]["encryption"].CPValue;

                        // Hook methods are copied only when the virtual record has both fields.
                        if (IsHookMethodSupport(virtual_contact_record))
                        {
                            virtual_contact_record["simplex_hook_method"].CPValue = privateIdList[private_id_Idx - 1]["simplex_hook_method"].CPValue;
                            virtual_contact_record["duplex_hook_method"].CPValue = privateIdList[private_id_Idx - 1]["duplex_hook_method"].CPValue;
                        }
                    }

                    // Each phone type is resolved through its own index field; the pabx pair uses
                    // pabx_number_index while its text goes to pabx_phone.
                    UnpackPhone(virtual_contact_record, contact_record, phoneNumberList, "home_phone", "home_phone_index");
                    UnpackPhone(virtual_contact_record, contact_record, phoneNumberList, "mobile_phone", "mobile_phone_index");
                    UnpackPhone(virtual_contact_record, contact_record, phoneNumberList, "work_phone", "work_phone_index");
                    UnpackPhone(virtual_contact_record, contact_record, phoneNumberList, "pabx_phone", "pabx_number_index");
                    UnpackPhone(virtual_contact_record, contact_record, phoneNumberList, "other_phone", "other_phone_index");
                }

            }



            //set phone_number_list to origin rec_set
            {
                // The second pass builds a packed list in phone_number_list_contact_index: for
                // each contact in row order, each phone with a non-zero index adds one entry at
                // the next free row. Example: contact 0 with home and work phones and contact 1
                // with a mobile phone fill rows 0, 1 and 2 with the pointer numbers for (0, home),
                // (0, work) and (1, mobile); later rows keep the 0 set by ClearRecord.
                virtual_contact_list_entry_used = 0;
                // Row 0 is probed because the field exists only in some builds; a null result
                // means it is absent, and the whole pass is skipped.
                if (virtualContactListRecSet[0, "phone_number_list_contact_index"] != null)
                {
                    for (int i = 0; i < virtualContactListRecSet.TotalNum; i++)
                    {
                        // Stops once as many entries have been written as the set has rows.
                        if (virtual_contact_list_entry_used >= virtualContactListRecSet.TotalNum) break;
                        int phone_index_value = 0;
                        if (Convert.ToInt32(virtualContactListRecSet[i, "home_phone_index"].CPValue) > 0)
                        {
                            // The pointer number comes from ContactListConstraint for this contact
                            // position and index field name; this pass reads the indexes just
                            // written by UnpackPhone, not those in contact_list.
                            phone_index_value = ContactListConstraint.GetPhonePointerNumByIdxAndTypeName(i, "home_phone_index");
                            virtualContactListRecSet[virtual_contact_list_entry_used, "phone_number_list_contact_index"].CPValue = phone_index_value;
                            virtual_contact_list_entry_used++;
                        }
                        if (Convert.ToInt32(virtualContactListRecSet[i, "mobile_phone_index"].CPValue) > 0)
                        {
                            phone_index_value = ContactListConstraint.GetPhonePointerNumByIdxAndTypeName(i, "mobile_phone_index");
                            virtualContactListRecSet[virtual_contact_list_entry_used, "phone_number_list_contact_index"].CPValue = phone_index_value;
                            virtual_contact_list_entry_used++;
                        }
                        if (Convert.ToInt32(virtualContactListRecSet[i, "work_phone_index"].CPValue) > 0)
                        {
                            phone_index_value = ContactListConstraint.GetPhonePointerNumByIdxAndTypeName(i, "work_phone_index");
                            virtualContactListRecSet[virtual_contact_list_entry_used, "phone_number_list_contact_index"].CPValue = phone_index_value;
                            virtual_contact_list_entry_used++;
                        }
                        if (Convert.ToInt32(virtualContactListRecSet[i, "pabx_number_index"].CPValue) > 0)
                        {
                            phone_index_value = ContactListConstraint.GetPhonePointerNumByIdxAndTypeName(i, "pabx_number_index");
                            virtualContactListRecSet[virtual_contact_list_entry_used, "phone_number_list_contact_index"].CPValue = phone_index_value;
                            virtual_contact_list_entry_used++;
                        }
                        if (Convert.ToInt32(virtualContactListRecSet[i, "other_phone_index"].CPValue) > 0)
                        {
                            phone_index_value = ContactListConstraint.GetPhonePointerNumByIdxAndTypeName(i, "other_phone_index");
                            virtualContactListRecSet[virtual_contact_list_entry_used, "phone_number_list_contact_index"].CPValue = phone_index_value;
                            virtual_contact_list_entry_used++;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// set virtual contactlist value, and then translate to existed set
        /// </summary>
        public static void Set_Contact_List(ISet self)
        {
            try
            {
                // The same sibling sets as in Get_Contact_List, now written to instead of read.
                IRecSet contactList = self.GetSibling("contact_list") as IRecSet;
                IRecSet privateIdList = self.GetSibling("private_id_list") as IRecSet;
                IRecSet phoneNumberList = self.GetSibling("phone_number_list") as IRecSet;
                IRecSet virtualContactListRecSet = self as IRecSet;

                //row value clear
                for (int i = 0; i < virtualContactListRecSet.TotalNum; i++)
                {
                    // Every linked row at positions 0 to TotalNum-1 is reset before rebuilding, so
                    // a removed contact, or a phone or private id no longer referenced, is left
                    // unprogrammed. The three lists are indexed by the virtual set's row count, so
                    // each needs at least that many rows.
                    contactList[i]["programmed_entry"].CPValue = 0;
                    // The alias is reset to a zeroed 24-byte buffer, the same size written below.
                    contactList[i]["alias"].CPValue = new byte[24];
                    contactList[i]["private_id_index"].CPValue = 0;
                    contactList[i]["pabx_number_index"].CPValue = 0;
                    contactList[i]["home_phone_index"].CPValue = 0;
                    contactList[i]["mobile_phone_index"].CPValue = 0;
                    contactList[i]["work_phone_index"].CPValue = 0;
                    contactList[i]["other_phone_index"].CPValue = 0;

                    privateIdList[i]["private_id"].CPValue = 0;
                    privateIdList[i]["programmed_entry"].CPValue = false;
                    privateIdList[i]["contact_index"].CPValue = 0;
                    privateIdList[i]["encryption"].CPValue = 0;
                    privateIdList[i]["system"].CPValue = 0;

                    if (IsHookMethodSupport(virtualContactListRecSet[i]))
                    {
                        // Hook methods go back to each field's own default rather than to zero.
                        privateIdList[i]["simplex_hook_method"].CPValue = privateIdList[i]["simplex_hook_method"].DefaultCPValue;
                        privateIdList[i]["duplex_hook_method"].CPValue = privateIdList[i]["duplex_hook_method"].DefaultCPValue;
                    }

                    phoneNumberList[i]["phone_number"].CPValue = string.Empty;
                    phoneNumberList[i]["programmed_entry"].CPValue = false;
                    phoneNumberList[i]["contact_index"].CPValue = 0;
                }


                IRecSet mniListRecSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_list") as IRecSet;
                bool IsMniSupported = IsMNISupport(self);
                if (IsMniSupported) //if mni_list is supported, then we row value start from index 2, for 0, 1 is unprogrammed
                {
                    // Rows 0 and 1 are left as they are; rows from 2 up are freed so PutInMNIList
                    // refills them with only the networks still used by contacts.
                    for (int i = 2; i < mniListRecSet.TotalNum; i++)
                    {
                        mniListRecSet[i]["mcc"].CPValue = 0;
                        mniListRecSet[i]["mnc"].CPValue = 0;
                        mniListRecSet[i]["programmed_entry"].CPValue = false;
                    }
                }

                // Each used virtual row is written into the contact_list row at the same position,
                // and its linked rows are filled through its stored indexes.
                for (int i = 0; i < virtualContactListRecSet.TotalNum; i++)
                {
                    IRecord virtual_Contact_list_record = virtualContactListRecSet[i];
                    IRecord origin_contact_list_record = contactList[i];

                    IField programmedEntryF = virtual_Contact_list_record["programmed_entry"];
                    if (Convert.ToInt32(programmedEntryF.CPValue) != 0) //if contact is used.
                    {
                        origin_contact_list_record["programmed_entry"].CPValue = programmedEntryF.CPValue;
                        Encoding encoding = null;
                        // The encoding choice mirrors Get_Contact_List: type 2 uses codepage
                        // 28605, and all other used types use big-endian UTF-16.
                        if (Convert.ToInt32(virtual_Contact_list_record["programmed_entry"].CPValue) == 2)//if contact alias type is 2, then it's PK, we use codepage 28605
                        {
                            encoding = CodepageUtil.GetEncoding(28605);
                        }
                        else
                        {
                            encoding = Encoding.BigEndianUnicode;
                        }

                        // The alias is stored in a fixed 24-byte buffer. BigEndianUnicode uses two
                        // bytes per character, so at most 12 characters fit. A longer string is
                        // cut to the buffer size.
                        byte[] translatedAlias = new byte[24];
                        string aliasStr = (string)virtual_Contact_list_record["alias"].CPValue;
                        byte[] encodedAlias = encoding.GetBytes(aliasStr);
                        // Bytes beyond the encoded text stay zero, which Get_Contact_List later
                        // trims as NUL padding. Example: a 5-character alias in UTF-16 fills bytes
                        // 0-9 and leaves bytes 10-23 zero.
                        Array.Copy(encodedAlias, translatedAlias, Math.Min(encodedAlias.Length, translatedAlias.Length));

                        // The reversal applies to the codepage branch only and acts on the freshly
                        // built buffer, so no copy is needed here as it is on the read path.
                        if (encoding != Encoding.BigEndianUnicode)//only need translate when use codepage
                        {
                            if (!RadioIsBigendian(self.Document.RadioInfor.Model, self.Document.RadioInfor.Version))//only for big-end architecture, we must reverse contact alias's order, that means, we translate it to little-end
                            {
                                translatedAlias = ReverseByteOrder4Alias(translatedAlias);
                            }
                        }

                        origin_contact_list_record["alias"].CPValue = translatedAlias;

                        int origin_private_id_Index = Convert.ToInt32(virtual_Contact_list_record["private_id_index"].CPValue);
                        // An index of 0 leaves private_id_index at the cleared 0, so no private id
                        // row is linked to this contact.
                        if (origin_private_id_Index > 0)
                        {
                            origin_contact_list_record["private_id_index"].CPValue = origin_private_id_Index;
                            UInt32 mcc = 0;
                            UInt32 mnc = 0;
                            UInt32 itsi = 0;
                            // The private_id text is split back into mcc, mnc and ITSI; only the
                            // ITSI number is stored in private_id_list.
                            Common_Util.GetITSIAddressPartsUint(virtual_Contact_list_record["private_id"].CPValue.ToString(), out mcc, out mnc, out itsi);
                            privateIdList[origin_private_id_Index - 1]["private_id"].CPValue = itsi;

                            // A network is recorded only when both codes are non-zero; otherwise
                            // system stays at the 0 set during clearing. PutInMNIList returns 0
                            // when mni_list has no matching or free row.
                            if (IsMniSupported && mcc != 0 && mnc != 0)
                            {
                                privateIdList[origin_private_id_Index - 1]["system"].CPValue = PutInMNIList(mniListRecSet, mcc, mnc);

                            }
                            privateIdList[origin_private_id_Index - 1]["programmed_entry"].CPValue = true;
                            // contact_index is a 1-based back-pointer: contact row 4 stores 5.
                            privateIdList[origin_private_id_Index - 1]["contact_index"].CPValue = i + 1;
                            privateIdList[origin_private_id_Index - 1]["encryption"].CPValue = virtual_Contact_list_record["encryption"].CPValue;
                            if (IsHookMethodSupport(virtual_Contact_list_record))
                            {
                                privateIdList[origin_private_id_Index - 1]["simplex_hook_method"].CPValue = virtual_Contact_list_record["simplex_hook_method"].CPValue;
                                privateIdList[origin_private_id_Index - 1]["duplex_hook_method"].CPValue = virtual_Contact_list_record["duplex_hook_method"].CPValue;

                            }
                        }
                        // Each phone is written to the phone_number_list row named by its virtual
                        // index.
                        PackPhone(virtual_Contact_list_record, origin_contact_list_record, phoneNumberList, "home_phone", "home_phone_index");
                        PackPhone(virtual_Contact_list_record, origin_contact_list_record, phoneNumberList, "mobile_phone", "mobile_phone_index");
                        PackPhone(virtual_Contact_list_record, origin_contact_list_record, phoneNumberList, "work_phone", "work_phone_index");
                        PackPhone(virtual_Contact_list_record, origin_contact_list_record, phoneNumberList, "pabx_phone", "pabx_number_index");
                        PackPhone(virtual_Contact_list_record, origin_contact_list_record, phoneNumberList, "other_phone", "other_phone_index");

                    }
                }

            
            }
            catch (Exception)
            {
           }



        }

        /// <summary>
        /// Check whether mni_list is supported
        /// </summary>
        private static bool IsMNISupport(ISet self)
        {
            IRecSet mniListRecSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/mni_list") as IRecSet;//mni_list's mcc field is range field, it's specific, which decide mni_list is supported
            // A missing mni_list, or an mcc field of another type, gives false, and the callers
            // then neither read nor write the system index.
            if (mniListRecSet != null)
            {
                if (mniListRecSet[0, "mcc"] as IRangeField != null)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// To identify if simpex_hook_method and duplex_hook_method exist based on radio build
        /// </summary>
        /// <param name="virtual_contact_record"> record holding simplex_hook_method and duplex_hook_method</param>
        static bool IsHookMethodSupport(IRecord virtual_contact_record)
        {
            // The code treats a null field as absent, so if either field is missing the result is
            // false and hook methods are handled only as a pair.
            IField simplexF = virtual_contact_record["simplex_hook_method"];
            IField duplexF = virtual_contact_record["duplex_hook_method"];

            return simplexF != null && duplexF != null;
        }


        /// <summary>
        /// /return index+1, which match the exact field index
        /// </summary>
        static int PutInMNIList(IRecSet mni_list, UInt32 iMCC, UInt32 iMNC)
        {
            // Scans from row 2 and returns the 1-based position of the first row whose mcc and mnc
            // both match, or else claims the first unprogrammed row it reaches. Example: row 2
            // holds 460/1 and row 3 is free; a call with 460/1 returns 3, and a call with 310/2
            // writes row 3 and returns 4.
            for (int i = 2; i < mni_list.TotalNum; i++)//start from 2
            {

                UInt32 mmc = Convert.ToUInt32(mni_list[i]["mcc"].CPValue);
                UInt32 mnc = Convert.ToUInt32(mni_list[i]["mnc"].CPValue);
                bool programmedEntry = Convert.ToBoolean(mni_list[i]["programmed_entry"].CPValue);

                // The match test comes first, so an existing pair is reused rather than
                // duplicated, as long as it sits before the first free row.
                if (mmc == iMCC && mnc == iMNC)
                {
                    return i + 1;
                }
                else if (programmedEntry == false)
                {
                    mni_list[i]["mcc"].CPValue = iMCC;
                    mni_list[i]["mnc"].CPValue = iMNC;
                    mni_list[i]["programmed_entry"].CPValue = true;
                    return i + 1;
                }

            }

            // 0 means no row matched and none was free; Set_Contact_List stores it in system,
            // which Get_Contact_List reads as no network.
            return 0;
        }

        /// <summary>
        /// Resets every virtual field to its empty value before a row is read, so unused contacts
        /// show blank.
        /// </summary>
        private static void ClearRecord(IRecord virtual_contact_record)
        {
            virtual_contact_record["alias"].CPValue = string.Empty;
            virtual_contact_record["encryption"].CPValue = 0;
            virtual_contact_record["home_phone"].CPValue = string.Empty;
            virtual_contact_record["home_phone_index"].CPValue = 0;
            virtual_contact_record["mobile_phone"].CPValue = string.Empty;
            virtual_contact_record["mobile_phone_index"].CPValue = 0;
            virtual_contact_record["other_phone"].CPValue = string.Empty;
            virtual_contact_record["other_phone_index"].CPValue = 0;
            virtual_contact_record["pabx_number_index"].CPValue = 0;
            virtual_contact_record["pabx_phone"].CPValue = string.Empty;
            virtual_contact_record["private_id"].CPValue = string.Empty;
            virtual_contact_record["private_id_index"].CPValue = 0;
            virtual_contact_record["programmed_entry"].CPValue = 0;
            virtual_contact_record["work_phone"].CPValue = string.Empty;
            virtual_contact_record["work_phone_index"].CPValue = 0;
            // phone_number_list_contact_index exists only in some builds, hence the null check.
            IField phone_number_list_contact_index = virtual_contact_record["phone_number_list_contact_index"];
            if (phone_number_list_contact_index != null)
            {
                phone_number_list_contact_index.CPValue = 0;
            }

            if (IsHookMethodSupport(virtual_contact_record))
            {
                // Defaults come from private_id_list row 0's hook fields, so a cleared virtual row
                // shows the same default as the linked list.
                IListField simplexF = virtual_contact_record.GetField("/cp_all_t/cp_contact_block/fixed_struct/private_id_list[0]/simplex_hook_method") as IListField;
                IListField duplexF = virtual_contact_record.GetField("/cp_all_t/cp_contact_block/fixed_struct/private_id_list[0]/duplex_hook_method") as IListField;

                virtual_contact_record["simplex_hook_method"].DefaultCPValue = simplexF.DefaultCPValue;
                virtual_contact_record["duplex_hook_method"].DefaultCPValue = duplexF.DefaultCPValue;

                virtual_contact_record["simplex_hook_method"].CPValue = virtual_contact_record["simplex_hook_method"].DefaultCPValue;
                virtual_contact_record["duplex_hook_method"].CPValue = virtual_contact_record["duplex_hook_method"].DefaultCPValue;
            }
        }

        static void UnpackPhone(IRecord virtual_contact_record, IRecord contact_record, IRecSet phone_number_list_set, string phone_field_name, string phone_index_field_name)
        {
            // The index is 1-based into phone_number_list; 0 means no phone and leaves the virtual
            // fields as cleared. Example: an index of 2 reads row 1's phone_number.
            int phone_index_value = Convert.ToInt32(contact_record[phone_index_field_name].CPValue);
            if (phone_index_value == 0)
                return;
            virtual_contact_record[phone_field_name].CPValue = phone_number_list_set[phone_index_value - 1]["phone_number"].CPValue;
            virtual_contact_record[phone_index_field_name].CPValue = phone_index_value;
        }

        static void PackPhone(IRecord virtual_contact_record, IRecord contact_record, IRecSet phone_number_list_set, string phone_field_name, string phone_index_field_name)
        {
            // Mirror of UnpackPhone; the target row is marked programmed and given a 1-based
            // back-pointer to this contact, RecNum + 1. If two contacts name the same index, the
            // later contact overwrites the earlier one's number.
            int phone_index_value = Convert.ToInt32(virtual_contact_record[phone_index_field_name].CPValue);
            if (phone_index_value == 0)
                return;
            phone_number_list_set[phone_index_value - 1]["phone_number"].CPValue = virtual_contact_record[phone_field_name].CPValue;
            contact_record[phone_index_field_name].CPValue = phone_index_value;
            phone_number_list_set[phone_index_value - 1]["programmed_entry"].CPValue = true;
            phone_number_list_set[phone_index_value - 1]["contact_index"].CPValue = virtual_contact_record.RecNum + 1;
        }

        //added for translate alias of contact list, for PK alias type, for PK codepage is 28605
        /// <summary>
        /// This routine will get the radio architecture byte order
        /// </summary>
        private static bool RadioIsBigendian(string modelType, string cpVersion)
        {
            // The model string is parsed as an integer to look up the model; the byte order comes
            // from the communication metadata for that model's unique number.
            IModel radioModel = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToInt32(modelType));

            return (Tetra.Comm.Interfaces.CommMetadataFactory.Instance.GetByteOrder(radioModel.UniqueModelNumber) == Pritatro.Common.Communication.TetraUtility.ByteOrder.BigEndian);
        }

        static byte[] ReverseByteOrder4Alias(byte[] buffer)
        {
            if (buffer == null)
            {
                return null;
            }


            // Swaps each two-byte pair in place: BitConverter reads and writes in host order and
            // HostToNetworkOrder converts to big-endian, so on a little-endian host bytes {0x41,
            // 0x00} become {0x00, 0x41}. A trailing odd byte is left unchanged. Because the array
            // itself is changed and returned, callers pass a copy when the original must stay
            // intact.
            for (int i = 0; i < buffer.Length / 2; i++)
            {
                System.Array.Copy(System.BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.ToInt16(buffer, i * 2))), 0, buffer, i * 2, 2); ;
            }
            return buffer;

        }
    }
}
