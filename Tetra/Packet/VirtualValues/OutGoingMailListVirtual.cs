/*
 * Converts the radio's outbox between an editable record set and a packed byte pool. The Get path
 * walks outbox_headers, which hold an offset and a size per entry, and decodes each entry's pool
 * bytes into fields such as the address, entry_type and the message texts. The Set path serializes
 * every record into one growing byte list, then rewrites the headers, used_entries, used_memory
 * and the pool. Each entry holds an address type byte, 3 pad bytes and a 25-byte address area,
 * then a common block (msg_ref, code scheme, a 16-bit bit count, entry and edit types, sizes) and
 * the text, zero-filled to a multiple of 4. Header offsets count from PoolOffset, so the pool
 * index is the header offset minus 408, and which optional fields a record has decides which bytes
 * are read or written, so both paths must see the same field set.
 */
#region Using Directives

using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.RegularExpressions;
using BELVEVEX.DL.Interface;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Packet.Constraints;

#endregion

namespace Tetra.Packet.VirtualValues
{
    /// <summary>
    /// Every method works only on the ISet passed in and on the constants and zero pad arrays
    /// below, so calls for different documents share no data.
    /// </summary>
    public static class OutGoingMailListVirtual
    {
        
        #region Methods(22) 

        // Public methods(5) 

        public static void Get_OutGoing_Mail_List_New_Address(ISet self)
        {
            // The SSI digit count from OutgoingMailList is used as one fixed SSI width for every
            // entry, and MNCLengthNewAddrType (5) is the MNC width used when padding decoded full
            // addresses.
            int nSSILength = OutgoingMailList.getSSILength(self, 0);
            Get_OutGoing_Mail_List(self, OutgoingMailList.Address.NewAddress, OutGoingMailListVirtual.MNCLengthNewAddrType, nSSILength);
        }

        /// <summary>
        /// Same as the reader above but with MNC width 4, so a decoded MNC of 15 becomes "0015"
        /// rather than "00015".
        /// </summary>
        public static void Get_OutGoing_Mail_List_New_Address_ITSI_Update(ISet self)
        {
            int nSSILength = OutgoingMailList.getSSILength(self, 0);
            Get_OutGoing_Mail_List(self, OutgoingMailList.Address.NewAddress, OutGoingMailListVirtual.MNCLengthNewAddrTypeItsiUpdate, nSSILength);
        }

        /// <summary>
        /// Writes records back with MNC width 5; because the last argument is false, a predefined
        /// entry (entry_type 1) with no number stops the write and restores the earlier headers.
        /// </summary>
        public static void Set_OutGoing_Mail_List_NewAddress(ISet self)
        {
            int nSSILength = OutgoingMailList.getSSILength(self, 0);
            Set_OutGoing_Mail_List(self, OutgoingMailList.Address.NewAddress, OutGoingMailListVirtual.MNCLengthNewAddrType, nSSILength, false);
        }

        /// <summary>
        /// Writer with MNC width 4 that still rejects predefined entries without a number.
        /// </summary>
        public static void Set_OutGoing_Mail_List_NewAddress_ITSI_Update(ISet self)
        {
            int nSSILength = OutgoingMailList.getSSILength(self, 0);
            Set_OutGoing_Mail_List(self, OutgoingMailList.Address.NewAddress, OutGoingMailListVirtual.MNCLengthNewAddrTypeItsiUpdate, nSSILength, false);
        }

        /// <summary>
        /// Only writer that accepts predefined entries with no number; such entries are stored as
        /// address type 1 with a zero-filled address area, which reads back as SSI "0".
        /// </summary>
        public static void Set_OutGoing_Mail_List_NewAddress_ITSI_Update_EmptyPredefineAddress(ISet self)
        {
            int nSSILength = OutgoingMailList.getSSILength(self, 0);
            Set_OutGoing_Mail_List(self, OutgoingMailList.Address.NewAddress, OutGoingMailListVirtual.MNCLengthNewAddrTypeItsiUpdate, nSSILength, true);
        }

        // Private methods(17) 

        private static void Get_OutGoing_Mail_List(ISet self, OutgoingMailList.Address addressNewOld, int defaultMNCLength, int ssiMax)
        {
            int SSILength = ssiMax;
            IField pool = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_pool");
            IRecSet recSet = self as IRecSet;
            IField memoryFieldContainer = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block/memory");
            IField usedmemoryField = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block/used_memory");
            IField entriessField = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block/entries");
            IField usedEntriesField = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block/used_entries");
            ISet outboxControlBlockSetContainer = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block");
            IRecSet outBoxHeaderRecSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/outbox_headers") as IRecSet;
            // The model number selects the code page, which here only sets each entry's default
            // code scheme; text decoding below reads the code page again from the record's own
            // document.
            int model = Convert.ToInt32(self.Document.RadioInfor.Model);
            int codePage = ModelHandlerFactorySingleton.GetInstance().GetModel(model).Codepage;
            int headerOffset = PoolOffset;
            int totalMemory = 0;
            byte[] poolRawData = pool.CPValue as byte[];

            // Header record i describes record i, so outbox_headers must have at least as many
            // records as this set; totalMemory sums the sizes of the non-empty entries already
            // parsed.
            for (int usedIndex = 0; usedIndex < (recSet as IRecSet).TotalNum;usedIndex++ )
            {
                IField sizeField = outBoxHeaderRecSet[usedIndex, "size"];
                IField offsetField = outBoxHeaderRecSet[usedIndex, "offset"];

                int sizeHeader = Convert.ToInt32(sizeField.CPValue);
                int offsetHeader = Convert.ToInt32(offsetField.CPValue);

                IRecord outBoxListRecord = recSet[usedIndex];
                // A zero size marks an unused slot, so its record is reset to defaults instead of
                // being read from the pool.
                if (sizeHeader == 0)
                {
                   
                    ResetOutGoingMailList(ref outBoxListRecord);
                }
                else
                {
                    // Header offsets are absolute, so subtracting PoolOffset gives the index into
                    // the pool bytes, e.g. offset 452 gives index 44.
                    int parsingPoolIndex = offsetHeader - headerOffset;

                    // The first entry byte is the address type that handleGetAddressTypeAndAddress
                    // reads (1 SSI, 2 full address, 3 PSTN, 255 no predefined address), despite
                    // the variable name.
                    int templateType = poolRawData[parsingPoolIndex];
                    parsingPoolIndex++;
                    parsingPoolIndex += Pad3.Length; // parsing pad3
                    //handle address (25 byte)
                    byte[] addrssAll = new byte[25];
                    // The address area is 25 bytes for every type; its unused tail is zero because
                    // handleEmptyAddressPart fills it on write.
                    Array.Copy(poolRawData, parsingPoolIndex, addrssAll, 0, 25);
                    parsingPoolIndex += 25;
                    handleGetAddressTypeAndAddress(ref outBoxListRecord, addrssAll, templateType, addressNewOld, defaultMNCLength, SSILength);
                    //parsing pad3
                    parsingPoolIndex += Pad3.Length;
                    //handle 1 byte
                    (outBoxListRecord as INoneRecSet)["msg_ref"].CPValue = poolRawData[parsingPoolIndex];
                    parsingPoolIndex++;
                    //handle codeScheme
                    IListField codeSchemeField = (outBoxListRecord as INoneRecSet)["code_scheme"] as IListField;
                    // Each optional field below consumes its byte only when the record has that
                    // field, mirroring handleComPart; a field present on one side and absent on
                    // the other would shift every later offset.
                    if (codeSchemeField != null)
                    {
                        codeSchemeField.CPValue = poolRawData[parsingPoolIndex];
                        parsingPoolIndex++;
                        codeSchemeField.DefaultCPValue = getDefaultCodeScheme(codePage);
                    }
                    //parsing size 16-bit
                    parsingPoolIndex++;
                    parsingPoolIndex++;
                    IListField entryTypeField = (outBoxListRecord as INoneRecSet)["entry_type"] as IListField;
                    if (entryTypeField != null)
                    {
                        entryTypeField.CPValue = poolRawData[parsingPoolIndex];
                        parsingPoolIndex++;
                    }
                    IListField editTypeField = (outBoxListRecord as INoneRecSet)["edit_type"] as IListField;
                    if (editTypeField != null)
                    {
                        editTypeField.CPValue = poolRawData[parsingPoolIndex];
                        parsingPoolIndex++;
                    }

                    IRangeField promptIDField = (outBoxListRecord as INoneRecSet)["prompt_id"] as IRangeField;
                    if (promptIDField != null)
                    {
                        promptIDField.CPValue = poolRawData[parsingPoolIndex];
                        parsingPoolIndex++;
                    }
                    IRangeField editSizeField = (outBoxListRecord as INoneRecSet)["edit_size"] as IRangeField;
                    if (editSizeField != null)
                    {
                        editSizeField.CPValue = poolRawData[parsingPoolIndex];
                        parsingPoolIndex++;
                    }
                    IRangeField chineIdField = (outBoxListRecord as INoneRecSet)["chine_id"] as IRangeField;
                    IListField retainTextFiled = (outBoxListRecord as INoneRecSet)["retain_text"] as IListField;
                    // chine_id and retain_text travel together with 2 trailing pad bytes; if
                    // either field is missing, none of these 4 bytes is consumed.
                    if (chineIdField != null && retainTextFiled != null)
                    {
                        chineIdField.CPValue = poolRawData[parsingPoolIndex];
                        parsingPoolIndex++;
                        retainTextFiled.CPValue = poolRawData[parsingPoolIndex];
                        parsingPoolIndex++;
                        parsingPoolIndex += Pad2.Length;
                    }

                    // The text length is the entry size minus the header bytes just consumed.
                    // parsingPoolIndex - totalMemory equals that header length only while entries
                    // lie back to back from index 0 in header order, as the writer lays them out.
                    // E.g. for a second entry after one of size 64, with size 72 and index now
                    // 108: 72 - (108 - 64) = 28 text bytes.
                    int allMessageLength = Convert.ToInt32(sizeField.CPValue) - (parsingPoolIndex - totalMemory);
                    byte[] allMessage = new byte[allMessageLength];

                    int numberOfMessageField = 0;
                    Array.Copy(poolRawData, parsingPoolIndex, allMessage, 0, allMessageLength);

                    IStrField templateNameFieldUsed = (outBoxListRecord as INoneRecSet)["template_name"] as IStrField;
                    IStrField promptTextFieldUsed = (outBoxListRecord as INoneRecSet)["prompt_text"] as IStrField;
                    IStrField editableTextFieldUsed = (outBoxListRecord as INoneRecSet)["editable_text"] as IStrField;
                    // numberOfMessageField is the count of texts parseMessage must return; prompt
                    // text is not counted when the address type byte is 255.
                    if (templateNameFieldUsed != null)
                    {
                        numberOfMessageField++;
                    }
                    if (promptTextFieldUsed != null && templateType != 255)
                    {
                        numberOfMessageField++;
                    }
                    if (editableTextFieldUsed != null)
                    {
                        numberOfMessageField++;
                    }
                    // The code page of the record's document picks the decoding rule in
                    // parseMessage.
                    int codepage = ModelHandlerFactorySingleton.GetInstance().GetModel(Convert.ToInt32((outBoxListRecord as INode).Document.RadioInfor.Model)).Codepage;
                    string[] returnValue = parseMessage(allMessage, numberOfMessageField, codepage);
                    int returnCount = 0;
                    // Texts are taken in the order template name, prompt text, editable text; any
                    // text that parseMessage did not produce becomes empty.
                    if (templateNameFieldUsed != null)
                    {
                        if (returnCount < returnValue.Length)
                        {
                            templateNameFieldUsed.CPValue = returnValue[returnCount++];
                        }
                        else
                        {
                            templateNameFieldUsed.CPValue = String.Empty;
                        }
                    }
                    if (promptTextFieldUsed != null)
                    {
                        // With address type 255 the prompt text is set empty and no returned
                        // string is consumed, so the editable text takes the next one.
                        if (returnCount < returnValue.Length && templateType != 255)
                        {
                            promptTextFieldUsed.CPValue = returnValue[returnCount++];
                        }
                        else
                        {
                            promptTextFieldUsed.CPValue = String.Empty;
                        }
                    }
                    if (editableTextFieldUsed != null)
                    {
                        if (returnCount < returnValue.Length)
                        {
                            // Trailing spaces are removed because the writer pads editable text
                            // with spaces up to edit_size.
                            editableTextFieldUsed.CPValue = returnValue[returnCount].TrimEnd(new Char[]{' '});
                        }
                        else
                        {
                            editableTextFieldUsed.CPValue = String.Empty;
                        }
                    }
                    // Only non-empty entries add to totalMemory, which keeps the header-length
                    // calculation above aligned with the start of the next entry.
                    totalMemory += Convert.ToInt32(sizeField.CPValue);
                }
            }
        }

        /// <summary>
        /// Decodes the 25-byte address area into address_type_id plus either address or
        /// external_subscriber_num; a type byte other than 1, 2, 3 or 255 leaves the address fields
        /// unchanged.
        /// </summary>
        private static void handleGetAddressTypeAndAddress(ref IRecord outBoxListRecord, byte[] addressAll, int addressType, 
            OutgoingMailList.Address addressNewOld, int defaultMNCLength,int SSILength)
        {
            String address = String.Empty;
            if (addressType == 1)
            {
                // handle old ssi address into outBox
                int addressByte1 = (addressAll[0]) << 24;
                uint addressByte2 = ((uint)(addressAll[1])) << 16;
                uint addressByte3 = ((uint)(addressAll[2])) << 8;
                uint addressByte4 = (uint)(addressAll[3]);
                // The four bytes are combined big-endian into the SSI, e.g. 00 12 D6 87 gives
                // 1234567 and the string "1234567".
                uint ssiValue = (uint)(addressByte1 + addressByte2 + addressByte3 + addressByte4);
                address = ssiValue.ToString();
                (outBoxListRecord as INoneRecSet)["address_type_id"].CPValue = 1;
                (outBoxListRecord as INoneRecSet)["address"].CPValue = address;
            }
            else if (addressType == 2)
            {
                // handle old full address
                int addressByteMCC1 = addressAll[0] << 8;
                // Bytes 0-1 are the MCC, bytes 2-3 the MNC and bytes 4-7 the SSI, each big-endian;
                // the rest of the 25 bytes is ignored.
                uint addressByteMCC2 = (uint)(addressAll[1]);
                uint mccValue = (uint)(addressByteMCC1 + addressByteMCC2);
                String mccString = mccValue.ToString();

                int addressByteMNC1 = addressAll[2] << 8;
                uint addressByteMNC2 = (uint)(addressAll[3]);
                uint mncValue = (uint)(addressByteMNC1 + addressByteMNC2);
                String mncString = mncValue.ToString();

                int addressBytessi1 = addressAll[4] << 24;
                uint addressBytessi2 = ((uint)(addressAll[5])) << 16;
                uint addressBytessi3 = ((uint)(addressAll[6])) << 8;
                uint addressBytessi4 = (uint)(addressAll[7]);

                uint ssiValue = (uint)(addressBytessi1 + addressBytessi2 + addressBytessi3 + addressBytessi4);
                String ssiString = ssiValue.ToString();
                String addrssNewString = String.Empty;
                // The old format orders the digits SSI, MNC, MCC, with the MNC zero-padded to 4
                // and the MCC to 3, e.g. SSI 1234567, MNC 15, MCC 234 gives "1234567" + "0015" +
                // "234".
                if (addressNewOld == OutgoingMailList.Address.OldAddress)
                {
                    for (int nMi = mccString.Length; nMi < MCCLength; nMi++)
                    {
                        mccString = "0" + mccString;
                    }

                    for (int nMi = mncString.Length; nMi < MNCLengthOld; nMi++)
                    {
                        mncString = "0" + mncString;
                    }
                    addrssNewString = ssiString + mncString + mccString;
                }
                else if (addressNewOld == OutgoingMailList.Address.NewAddress)
                {

                    // The new format first pads the SSI to the SSI digit count, e.g. 1234567 with
                    // 8 digits gives "01234567".
                    for (int nMi = ssiString.Length; nMi < SSILength; nMi++)
                    {
                        ssiString = "0" + ssiString;
                    }

                    // When the stored MNC has 5 digits but the default width is not 5, the MCC is
                    // padded to 3 digits; an MCC of 0 then becomes "000" and does not take the
                    // short branch below.
                    if (mncString.Length == MNCLengthNewAddrType && (defaultMNCLength != MNCLengthNewAddrType)) // MNC has 5 byte
                    {
                        for (int nMi = mccString.Length; nMi < MCCLength; nMi++)
                        {
                            mccString = "0" + mccString;
                        }
                    }

                    // MCC "0" means no country code was stored, so the address is the unpadded MNC
                    // then the SSI, e.g. "15" + "01234567" gives "1501234567". The writer reads
                    // this back the same way because 10 digits leave no room for an MCC.
                    if (mccString == "0")
                    {
                        addrssNewString = mncString + ssiString;
                    }
                    else  
                    {
                        // Otherwise the MNC is padded to the default width and the address is MCC,
                        // MNC, SSI, e.g. 234, 15, width 5, 8-digit SSI gives "2340001501234567".
                        Int32 iLen= mncString.Length;
                        for (; iLen < defaultMNCLength; iLen++)
                        {
                            mncString = "0" + mncString;
                        }
                        addrssNewString = mccString + mncString + ssiString;
                    }
                }
                // Both full-address forms are reported as address_type_id 1, like a plain SSI, so
                // the writer tells them apart only by digit count.
                address = addrssNewString;
                (outBoxListRecord as INoneRecSet)["address_type_id"].CPValue = 1;
                (outBoxListRecord as INoneRecSet)["address"].CPValue = address;
            }
            else if (addressType == 3) // PSTN
            {
                // PSTN numbers are stored as code page 1252 text; the trailing NUL fill is
                // trimmed, so a number shorter than 25 bytes comes back without padding.
                address = CodepageUtil.GetEncoding(1252).GetString(addressAll).TrimEnd(new char[1]);
                (outBoxListRecord as INoneRecSet)["address_type_id"].CPValue = 3;
                (outBoxListRecord as INoneRecSet)["external_subscriber_num"].CPValue = address;
            }
            else if (addressType == 0xFF) // can not predefine
            {
                (outBoxListRecord as INoneRecSet)["address_type_id"].CPValue = 0;
                (outBoxListRecord as INoneRecSet)["address"].CPValue = String.Empty;
            }
        }

        /// <summary>
        /// Splits a text block into messageLength strings, where messageLength is a count of fields
        /// and not of bytes, using the rule of the model's code page; for any other code page the
        /// entries stay null.
        /// </summary>
        private static String[] parseMessage(byte[] message, int messageLength, int codePage)
        {
            String[] returnValue = new string[messageLength];

            // UTF-16BE text (code page 1201) holds NUL-terminated strings, so splitting on NUL
            // gives them in write order; the block must contain at least messageLength pieces.
            if (codePage == Encoding.BigEndianUnicode.CodePage)
            {
                String[] messageSplit = Regex.Split(Encoding.BigEndianUnicode.GetString(message), "\0");
                for (int nI = 0; nI < messageLength; nI++)
                {
                    returnValue[nI] = messageSplit[nI];
                }
            }
            else if (codePage == 1252 || codePage == 9999)
            {
                // A single field is the whole block with its trailing NULs trimmed.
                if (messageLength == 1)
                {
                    String result = CodepageUtil.GetEncoding(codePage).GetString(message);
                    returnValue[0] = result.TrimEnd(new char[1]);
                }
                else
                {
                    
                    // With two fields the first is the 13-character prompt slot
                    // (PromptTextLengthMax 12 plus its NUL, as written for these code pages) and
                    // the rest is the editable text; any field after the second stays null.
                    String result = CodepageUtil.GetEncoding(codePage).GetString(message);
                    returnValue[0] = result.Substring(0, 13).TrimEnd(new char[1]);
                    returnValue[1] = result.Substring(13).TrimEnd(new char[1]);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Puts an unused slot's record into its empty state: blank texts and address, zero sizes
        /// and ids, edit_type 2, and the model's default code scheme as both current and default
        /// value. chine_id and retain_text are set only if present, and external_subscriber_num is
        /// cleared only when template_name is also a string field.
        /// </summary>
        private static void ResetOutGoingMailList(ref IRecord outBoxListRecord)
        {
            (outBoxListRecord as INoneRecSet)["entry_type"].CPValue = 0;
            (outBoxListRecord as INoneRecSet)["edit_type"].CPValue = 2;
            (outBoxListRecord as INoneRecSet)["prompt_id"].CPValue = 0;
            (outBoxListRecord as INoneRecSet)["prompt_text"].CPValue = String.Empty;
            (outBoxListRecord as INoneRecSet)["editable_text"].CPValue = String.Empty;
            (outBoxListRecord as INoneRecSet)["address"].CPValue = String.Empty;
            (outBoxListRecord as INoneRecSet)["edit_size"].CPValue = 0;

            IRangeField chineIDField = (outBoxListRecord as INoneRecSet)["chine_id"] as IRangeField;
            if (chineIDField != null)
            {
                chineIDField.CPValue = 0;
            }
            IListField retainTextField = (outBoxListRecord as INoneRecSet)["retain_text"] as IListField;
            if (retainTextField != null)
            {
                retainTextField.CPValue = 0;
            }
            int model = Convert.ToInt32((outBoxListRecord as INode).Document.RadioInfor.Model);
            int codePage = ModelHandlerFactorySingleton.GetInstance().GetModel(model).Codepage;
            (outBoxListRecord as INoneRecSet)["code_scheme"].CPValue = getDefaultCodeScheme(codePage);
            (outBoxListRecord as INoneRecSet)["code_scheme"].DefaultCPValue = getDefaultCodeScheme(codePage);

            (outBoxListRecord as INoneRecSet)["indexed"].CPValue = 0;
            (outBoxListRecord as INoneRecSet)["address_type_id"].CPValue = 0;
            if ((outBoxListRecord as INoneRecSet)["template_name"] is IStrField)
            {
                (outBoxListRecord as INoneRecSet)["template_name"].CPValue = String.Empty;
                if ((outBoxListRecord as INoneRecSet)["external_subscriber_num"] is IStrField)
                {
                    (outBoxListRecord as INoneRecSet)["external_subscriber_num"].CPValue = String.Empty;
                }
            }
        }

        /// <summary>
        /// Maps a code page to a default code scheme: 1201 gives P25_Advanced, and every other code
        /// page, 1252 and 9999 included, gives Unicode_16_bit.
        /// </summary>
        private static int getDefaultCodeScheme(int codePage)
        {
            OutgoingMailList.CodeScheme codeScheme = OutgoingMailList.CodeScheme.Unicode_16_bit;
            if (codePage == 1201)
            {
                codeScheme = OutgoingMailList.CodeScheme.P25_Advanced;
            }
            else if (codePage == 1252 || codePage == 9999)
            {
                codeScheme = OutgoingMailList.CodeScheme.Unicode_16_bit;
            }
            return (int)codeScheme;
        }

        /// <summary>
        /// Rebuilds the whole pool from the records in order. Each accepted entry is appended to
        /// listInPool starting at position offset, which equals listInPool.Count at that point. The
        /// entry then gets header offset PoolOffset + offset and its byte size.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")]
        private static void Set_OutGoing_Mail_List(ISet self, OutgoingMailList.Address addressNewOld, 
              int nMNCDefaultLength, int ssiMax, bool emptyPredefinedAddressAllowed)
        {
            int SSILength = ssiMax;
            IField pool = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_pool");
            IRecSet recSet = self as IRecSet;
            IField memoryFieldContainer = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block/memory");
            IField usedmemoryField = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block/used_memory");
            IField entriessField = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block/entries");
            IField usedEntriesField = self.GetField("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block/used_entries");
            ISet outboxControlBlockSetContainer = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/outbox_control_block");
            IRecSet outBoxHeaderRecSet = self.GetSet("/cp_all_t/cp_call_block/fixed_struct/outbox_headers") as IRecSet;
            IRangeField memory = memoryFieldContainer as IRangeField;
            int model = Convert.ToInt32(self.Document.RadioInfor.Model);
            int codePage = ModelHandlerFactorySingleton.GetInstance().GetModel(model).Codepage;
            int usedEntriesValue = 0;
            int headerOffset = PoolOffset;
            int offset = 0;

            ArrayList listInPool = new ArrayList();
            int dirtyIndex = 0;
            // Header values are saved first so that a rejected predefined entry can put back any
            // headers already overwritten in this call.
            object[] savedOffsets = new object[outBoxHeaderRecSet.TotalNum];
            object[] savedSizes = new object[outBoxHeaderRecSet.TotalNum];
            for (int savedIndex = 0; savedIndex < outBoxHeaderRecSet.TotalNum; savedIndex++)
            {
                savedOffsets[savedIndex] = outBoxHeaderRecSet[savedIndex, "offset"].CPValue;
                savedSizes[savedIndex] = outBoxHeaderRecSet[savedIndex, "size"].CPValue;
            }
            for (int usedIndex = 0; usedIndex < (recSet as IRecSet).TotalNum; usedIndex++)
            {
                IRecord outBoxListRecord = recSet[usedIndex];
                IRecord outBoxHeaderRecord = outBoxHeaderRecSet[usedIndex];
                IRangeField offsetHeaderField = (outBoxHeaderRecord as INoneRecSet)["offset"] as IRangeField;
                IRangeField sizeHeaderField = (outBoxHeaderRecord as INoneRecSet)["size"] as IRangeField;

                IListField templateTypeField = (outBoxListRecord as INoneRecSet)["entry_type"] as IListField;
                IStrField addressFieldForPStand = (outBoxListRecord as INoneRecSet)["address"] as IStrField;
                IStrField externalSubscriberNumField = (outBoxListRecord as INoneRecSet)["external_subscriber_num"] as IStrField;


                // An entry is a predefined entry with no number when entry_type is 1, address is
                // empty, and external_subscriber_num is empty or missing from the record.
                bool predifineEmptyNumber = false;
                if (templateTypeField != null && templateTypeField.Value == 1)
                {
                    if (addressFieldForPStand != null && String.IsNullOrEmpty(addressFieldForPStand.Value) && externalSubscriberNumField != null && String.IsNullOrEmpty(externalSubscriberNumField.Value))
                    {
                        predifineEmptyNumber = true;
                    }
                    else if (externalSubscriberNumField == null && addressFieldForPStand != null && String.IsNullOrEmpty(addressFieldForPStand.Value))
                    {
                        predifineEmptyNumber = true;
                    }
                }

                // Without permission for empty numbers the write is dropped. Headers before this
                // index are restored, later ones have not been touched yet, and the pool,
                // used_entries and used_memory keep their old values.
                if (predifineEmptyNumber && !emptyPredefinedAddressAllowed)
                {
                    for (int savedIndex = 0; savedIndex < usedIndex; savedIndex++)
                    {
                        outBoxHeaderRecSet[savedIndex, "offset"].CPValue = savedOffsets[savedIndex];
                        outBoxHeaderRecSet[savedIndex, "size"].CPValue = savedSizes[savedIndex];
                    }
                    return;
                }

                // Headers are cleared first so that an entry IsRecordValid rejects keeps size 0,
                // which the reader treats as an empty slot.
                offsetHeaderField.CPValue = 0;
                sizeHeaderField.CPValue = 0;
                IListField templateTypeFieldForIsRecordValid = (outBoxListRecord as INoneRecSet)["entry_type"] as IListField;
                IRangeField editSizeFieldForIsRecordValid = (outBoxListRecord as INoneRecSet)["edit_size"] as IRangeField;
                IStrField templateNameFieldUsedForIsRecordValid = (outBoxListRecord as INoneRecSet)["template_name"] as IStrField;
                // IsRecordValid also increments usedEntriesValue for the entries it counts;
                // rejected entries add no bytes.
                if (IsRecordValid(templateTypeFieldForIsRecordValid, templateNameFieldUsedForIsRecordValid, editSizeFieldForIsRecordValid, ref usedEntriesValue, ref offsetHeaderField, ref sizeHeaderField)) {

                    // The serialization order is 29 address bytes, then the common block, then
                    // text, then alignment; the reader consumes them in this same order.
                    handleSetAddressRelated(outBoxListRecord, ref listInPool, addressNewOld, nMNCDefaultLength, offset, SSILength, predifineEmptyNumber && emptyPredefinedAddressAllowed);
                    // handleComPart returns the bit count it wrote so that handleMessageToPool can
                    // zero-fill the text up to it.
                    int sizeInBit = handleComPart(listInPool, outBoxListRecord, codePage, templateTypeFieldForIsRecordValid, editSizeFieldForIsRecordValid);
                    handleMessageToPool(outBoxListRecord, codePage, ref listInPool,sizeInBit);
                    calculateAlign(ref listInPool, offset);
                    int poolSize = 0;
                    // After alignment the entry length is a multiple of 4, e.g. 45 bytes becomes
                    // 48.
                    poolSize = listInPool.Count - offset;
                    // Stops at the first entry that would end past memory, e.g. 408 + 1600 + 48 =
                    // 2056 > 2048. The increment from IsRecordValid is undone and that entry's
                    // header stays zero.
                    if (headerOffset + offset + poolSize > Convert.ToInt32(memory.Value))
                    {
                        --usedEntriesValue;
                        break;
                    }
                    // Offsets written here are absolute (PoolOffset added), and sizes include the
                    // alignment padding.
                    offsetHeaderField.CPValue = headerOffset + offset;
                    sizeHeaderField.CPValue = poolSize;
                    offset += poolSize;
                }
                // dirtyIndex counts the records handled without a break, valid or not. Headers
                // from it onward are zeroed below, which covers the overflowing entry, later
                // records and any header slots past the record count.
                ++dirtyIndex;
            }

            for (int usedIndex = dirtyIndex; usedIndex < outBoxHeaderRecSet.TotalNum; usedIndex++)
            {
                IRecord outBoxHeaderRecord = outBoxHeaderRecSet[usedIndex];
                IRangeField offsetHeaderField = (outBoxHeaderRecord as INoneRecSet)["offset"] as IRangeField;
                IRangeField sizeHeaderField = (outBoxHeaderRecord as INoneRecSet)["size"] as IRangeField;
                offsetHeaderField.CPValue = 0;
                sizeHeaderField.CPValue = 0;
            }
            // used_memory includes PoolOffset, so an empty outbox reports 408.
            usedEntriesField.CPValue = usedEntriesValue;
            usedmemoryField.CPValue = headerOffset + offset;
            //add pool controlling.....//
            
            uint MAX_POOL_LEN = Convert.ToUInt32(memory.Value);
            // The pool field is rewritten at exactly memory bytes: a shorter list leaves the tail
            // at zero, and a longer one is cut at memory bytes.
            byte[] finalToPoolBuffer = new byte[MAX_POOL_LEN];
            int j = 0;
            if (listInPool.Count <= MAX_POOL_LEN)
            {   
                for (int i = 0; i < listInPool.Count; i++)
                {
                    finalToPoolBuffer[i] = (byte)listInPool[i];
                    j = i + 1;
                }

                for (int i = 0; i < MAX_POOL_LEN - listInPool.Count; i++)
                {
                    finalToPoolBuffer[j] = 0;
                }
            }
            else
            {
                for (int i = 0; i < MAX_POOL_LEN; i++)
                {
                    finalToPoolBuffer[i] = (byte)listInPool[i];
                }
            }
           
            pool.CPValue = finalToPoolBuffer;
        }

        /// <summary>
        /// Appends the common block after the address area: 3 pad bytes, msg_ref, code scheme, the
        /// 16-bit bit count, then entry_type, edit_type, prompt_id, edit_size and, if both exist,
        /// chine_id, retain_text and 2 pad bytes. Only the low byte of each value is kept, and
        /// msg_ref must be present.
        /// </summary>
        private static int handleComPart(ArrayList list, IRecord outBoxListRecord, int defaultCodePage, IListField templateTypeField, IRangeField editSizeField)
        {
            //parsing pad3
            list.AddRange(Pad3);
            IRangeField msgRefField = (outBoxListRecord as INoneRecSet)["msg_ref"] as IRangeField;
            list.Add(Convert.ToByte(msgRefField.Value));
            IListField codeSchemeField = (outBoxListRecord as INoneRecSet)["code_scheme"] as IListField;
            if (codeSchemeField != null)
            {
                list.Add((byte)(codeSchemeField.Value & 0xFF));
            }
            //size
            int sizeMessage = getSizeInBit(outBoxListRecord, defaultCodePage);
            // The bit count is stored high byte first, e.g. 640 = 0x0280 gives 02 80; counts above
            // 65535 lose their upper bits.
            int regionLo = sizeMessage & 0xFF;
            int regionHi = sizeMessage & 0xFF00;
            list.Add((byte)(regionHi >> 8 & 0xFF));
            list.Add((byte)(regionLo));
            //handle TemplateType Setting
            if (templateTypeField != null)
            {
                list.Add((byte)(templateTypeField.Value & 0xFF));
            }
            IListField editTypeField = (outBoxListRecord as INoneRecSet)["edit_type"] as IListField;
            if (editTypeField != null)
            {
                list.Add((byte)(editTypeField.Value & 0xFF));
            }
            IRangeField promptIDField = (outBoxListRecord as INoneRecSet)["prompt_id"] as IRangeField;
            if (promptIDField != null)
            {
                uint nvalue = Convert.ToUInt32(promptIDField.Value);
                list.Add((byte)(nvalue & 0xFF));
            }
            if (editSizeField != null)
            {
                uint nvalue = Convert.ToUInt32(editSizeField.Value);
                list.Add((byte)(nvalue & 0xFF));
            }

            IRangeField chineIdField = (outBoxListRecord as INoneRecSet)["chine_id"] as IRangeField;
            IListField retainTextFiled = (outBoxListRecord as INoneRecSet)["retain_text"] as IListField;
            if (chineIdField != null && retainTextFiled != null)
            {
                uint chineIdvalue = Convert.ToUInt32(chineIdField.Value);
                list.Add((byte)(chineIdvalue & 0xFF));
                uint retainTextValue = Convert.ToUInt32(retainTextFiled.Value);
                list.Add((byte)(retainTextValue & 0xFF));
                list.AddRange(Pad2);
            }
            return sizeMessage;
        }

        /// <summary>
        /// Decides whether a record is stored and whether it counts toward used_entries. entry_type
        /// 1 is always stored and counted. entry_type 0 or 4 is stored and counted only with a
        /// nonzero edit_size or a non-empty template name; otherwise the header is zeroed and false
        /// is returned. Any other case, including missing entry_type or edit_size fields, is stored
        /// but not counted.
        /// </summary>
        private static bool IsRecordValid(IListField templateTypeField, IStrField templateNameFieldUsed, IRangeField editSizeField, ref int usedEntriesValue, ref IRangeField offsetHeaderField, ref IRangeField sizeHeaderField)
        {
            if (templateTypeField != null && templateTypeField.Value == 1)
            {
                usedEntriesValue = usedEntriesValue + 1;
            }
            else if (templateTypeField != null && editSizeField != null)
            {
                if ((templateTypeField.Value == 0 || templateTypeField.Value == 4)) 
                {
                    if (templateNameFieldUsed != null) 
                    {
                        if (editSizeField.Value != 0 || !String.IsNullOrEmpty(templateNameFieldUsed.Value))
                        {
                            usedEntriesValue = usedEntriesValue + 1;
                        }
                        else
                        {
                            offsetHeaderField.CPValue = 0;
                            sizeHeaderField.CPValue = 0;
                            return false;
                        }
                    }
                    else if (templateNameFieldUsed == null && editSizeField.Value != 0)
                    {
                        usedEntriesValue = usedEntriesValue + 1;
                    }
                    else
                    {
                        offsetHeaderField.CPValue = 0;
                        sizeHeaderField.CPValue = 0;
                        return false;
                    }
      
                }
            }
            return true;
        }



        /// <summary>
        /// Appends the text part; its layout depends on the code page and must match what
        /// parseMessage splits.
        /// </summary>
        private static void handleMessageToPool(IRecord outBoxListRecord, int defaultCodePage, ref ArrayList list, int sizeInBit)
        {
            IStrField templateNameFieldUsed = (outBoxListRecord as INoneRecSet)["template_name"] as IStrField;
            IStrField promptTextFieldUsed = (outBoxListRecord as INoneRecSet)["prompt_text"] as IStrField;
            IStrField editableTextFieldUsed = (outBoxListRecord as INoneRecSet)["editable_text"] as IStrField;
            IListField templateTypeField = (outBoxListRecord as INoneRecSet)["entry_type"] as IListField;
            IRangeField editSizeField = (outBoxListRecord as INoneRecSet)["edit_size"] as IRangeField;

            int usedBytesBeforePadding = 0;
            // On the UTF-16BE path each text is followed by a 2-byte NUL, and prompt text is
            // written only for entry_type 1; usedBytesBeforePadding tracks the bytes counted for
            // the zero fill.
            if (defaultCodePage == Encoding.BigEndianUnicode.CodePage) {
                if (templateNameFieldUsed != null)
                {
                    byte[] templateName = Encoding.BigEndianUnicode.GetBytes(templateNameFieldUsed.Value);
                    list.AddRange(templateName);
                    list.AddRange(Encoding.BigEndianUnicode.GetBytes("\0"));
                    usedBytesBeforePadding += (templateName.Length + 2);
                }
                if (promptTextFieldUsed != null && templateTypeField != null && templateTypeField.Value == 1)
                {
                    byte[] templatePromptText = Encoding.BigEndianUnicode.GetBytes(promptTextFieldUsed.Value);
                    list.AddRange(templatePromptText);
                    list.AddRange(Encoding.BigEndianUnicode.GetBytes("\0"));
                    usedBytesBeforePadding += (templatePromptText.Length + 2);
                }
                if (editableTextFieldUsed != null)
                {
                    // Trailing spaces are trimmed, then the text is padded back with spaces to
                    // edit_size characters; a text already longer than edit_size is written in
                    // full.
                    string inputstr = editableTextFieldUsed.Value.TrimEnd(new char[] { ' ' });
                    byte[] templateEditableText = Encoding.BigEndianUnicode.GetBytes(inputstr);
                    list.AddRange(templateEditableText);

                    //padding
                    byte[] spaceByte = Encoding.BigEndianUnicode.GetBytes(" ");
                    for (int nI = inputstr.Length; nI < Convert.ToInt32(editSizeField.Value); nI++)
                    {
                        list.AddRange(spaceByte);
                    }
                    list.AddRange(Encoding.BigEndianUnicode.GetBytes("\0"));
                    // The editable slot is counted as edit_size characters of 2 bytes plus the
                    // NUL, e.g. edit_size 20 counts 42 bytes.
                    usedBytesBeforePadding += (Convert.ToInt32(editSizeField.Value)*2 + 2);
                }
                int numberOfBitsInChar = getNumBitsInChar(getDefaultCodeScheme( defaultCodePage ));
               
                // Zero bytes are added until the counted bytes reach sizeInBit divided by the bits
                // per character of the default scheme; when the count is already larger, nothing
                // is added.
                for (int nI = usedBytesBeforePadding; nI < (sizeInBit / numberOfBitsInChar); nI++)
                {
                    list.Add((byte)0);
                }
            }
            else if (defaultCodePage == 1252 || defaultCodePage == 9999)
            {
                // On the 1252/9999 path the template name is not written. Prompt text for
                // entry_type 1 is zero-filled to 12 bytes and followed by a NUL, giving the
                // 13-byte slot that parseMessage splits off.
                if (promptTextFieldUsed != null && templateTypeField != null && templateTypeField.Value == 1)
                {
                    byte[] templatePromptText = CodepageUtil.GetEncoding(defaultCodePage).GetBytes(promptTextFieldUsed.Value);
                    list.AddRange(templatePromptText);
                    for (int nI = templatePromptText.Length; nI < PromptTextLengthMax; nI++)
                    {
                        list.Add((byte)0);
                    }
                    list.AddRange(CodepageUtil.GetEncoding(defaultCodePage).GetBytes("\0"));
                }

                if (editableTextFieldUsed != null && templateTypeField != null)
                {
                    String trimstr = editableTextFieldUsed.Value.TrimEnd(new char[] { ' ' });
                    
                    // For entry_type 1 the editable text is trimmed, space-padded to edit_size and
                    // NUL-terminated; for other types the untrimmed text is written with no
                    // padding or NUL.
                    if (templateTypeField.Value == 1)
                    {
                        byte[] templateEditableText = CodepageUtil.GetEncoding(defaultCodePage).GetBytes(trimstr);
                        list.AddRange(templateEditableText);

                        //padding
                        byte[] spaceBytes = CodepageUtil.GetEncoding(defaultCodePage).GetBytes(" ");
                        for (int nI = trimstr.Length; nI < Convert.ToInt32(editSizeField.Value); nI++)
                        {
                            list.AddRange(spaceBytes);
                        }

                        list.AddRange(CodepageUtil.GetEncoding(defaultCodePage).GetBytes("\0"));
                    }
                    else
                    {
                        byte[] templateEditableText = CodepageUtil.GetEncoding(defaultCodePage).GetBytes(editableTextFieldUsed.Value);
                        list.AddRange(templateEditableText);
                    }
                }
                
            }

        }

        /// <summary>
        /// Zero-fills the current entry, measured from preoffsetSum, to a multiple of 4.
        /// </summary>
        private static void calculateAlign(ref ArrayList list, int preoffsetSum)
        {
            // For an entry already a multiple of 4 this gives 4, so the check below is what keeps
            // 4 needless bytes out; e.g. length 45 gives 45 % 4 = 1, so 3 bytes are added.
            int itemCountFinalCount = 4 - ((list.Count - preoffsetSum)) % 4;
            if (((list.Count - preoffsetSum) % 4) != 0)
            {
                for (int i = 0; i < itemCountFinalCount; i++)
                {
                    list.Add((byte)0);
                }
            }
        }

        /// <summary>
        /// Writes the 29-byte address area, taking the first case that applies: a non-empty address
        /// (type 1 or 2), then a non-empty external number (type 3), then a non-predefined entry
        /// with edit text or a template name (type 255), then, only when allowed, an empty
        /// predefined entry (type 1, zero SSI). If no case applies, no bytes are appended.
        /// </summary>
        private static void handleSetAddressRelated(IRecord outBoxListRecord, ref ArrayList list, OutgoingMailList.Address addressNewOld, int nDefaultMNCLength, int preoffsetSum, int SSILength, bool emptyAddressAllowed)
        {
            IStrField addressField = (outBoxListRecord as INoneRecSet)["address"] as IStrField;
            IStrField externalSubscriberNumField = (outBoxListRecord as INoneRecSet)["external_subscriber_num"] as IStrField;
            // The variable named editTypeField reads entry_type, so the two checks below test the
            // entry type.
            IListField editTypeField = (outBoxListRecord as INoneRecSet)["entry_type"] as IListField;
            IRangeField editSizeField = (outBoxListRecord as INoneRecSet)["edit_size"] as IRangeField;
            IStrField templateNameFieldUsed = (outBoxListRecord as INoneRecSet)["template_name"] as IStrField;
            if (addressField != null && !String.IsNullOrEmpty(addressField.Value))
            {
                handleSetAddressTypeAndAddress(addressField, ref list, addressNewOld, nDefaultMNCLength, preoffsetSum, SSILength);
            }
            else if (externalSubscriberNumField != null && !String.IsNullOrEmpty(externalSubscriberNumField.Value))
            {

                list.Add((byte)3);
                list.AddRange(Pad3);
                // External numbers are written as 1252 bytes and zero-filled to 25; a number
                // longer than 25 bytes is not cut.
                byte[] buf = CodepageUtil.GetEncoding(1252).GetBytes(externalSubscriberNumField.Value);
                list.AddRange(buf);
                handleEmptyAddressPart(preoffsetSum, ref list);

            } else if (IsNotPredefineWithText(editTypeField, editSizeField) || InNotPredefineWithName(editTypeField, templateNameFieldUsed))
            {
                list.Add((byte)255);
                list.AddRange(Pad3);
                handleEmptyAddressPart(preoffsetSum, ref list);
            }
            else if (emptyAddressAllowed)
            {
                list.Add((byte)1);
                list.AddRange(Pad3);
                handleEmptyAddressPart(preoffsetSum, ref list);
            }
        }

        /// <summary>
        /// True when a non-predefined entry (entry_type not 1) has a non-empty template name.
        /// </summary>
        private static bool InNotPredefineWithName(IListField editTypeField, IStrField templateNameFieldUsed)
        {
            return editTypeField != null && templateNameFieldUsed != null && editTypeField.Value != 1 && !String.IsNullOrEmpty(templateNameFieldUsed.Value);
        }

        /// <summary>
        /// True when a non-predefined entry (entry_type not 1) has a nonzero edit_size.
        /// </summary>
        private static bool IsNotPredefineWithText(IListField editTypeField, IRangeField editSizeField)
        {
            return editTypeField != null && editSizeField != null && editTypeField.Value != 1 && editSizeField.Value != 0;
        }

        /// <summary>
        /// Encodes the address digits. Up to 8 characters become type 1 with a 4-byte SSI, and 9 to
        /// 16 characters in the new format become type 2 with MCC, MNC and SSI. Anything else
        /// appends nothing.
        /// </summary>
        private static void handleSetAddressTypeAndAddress(IField addressField, ref ArrayList list, OutgoingMailList.Address addressNewOld, int nDefaultMNCLength, int preoffsetSum,int SSILength)
        {
            // handle type 
            byte[] mccOrText = new byte[3];
            IStrField editAddressField = addressField as IStrField;
            if (editAddressField.Value.Length <= 8)
            {
                list.Add((byte)1);
                list.AddRange(mccOrText);

                // The digits are parsed as an unsigned number and written big-endian, e.g.
                // "1234567" gives 00 12 D6 87; text that is not digits makes Convert.ToUInt32
                // throw.
                uint addressInt = Convert.ToUInt32(editAddressField.Value);
                uint lo = (addressInt & 0xFF);
                uint loHi = (addressInt & 0xFF00);
                uint hiLo = (addressInt & 0xFF0000);
                uint hiHi = (addressInt & 0xFF000000);

                list.Add((byte)(hiHi >> 24 & 0xFF));
                list.Add((byte)(hiLo >> 16 & 0xFF));
                list.Add((byte)(loHi >> 8 & 0xFF));
                list.Add((byte)(lo));

                handleEmptyAddressPart(preoffsetSum, ref list);

            }
            else if (addressNewOld == OutgoingMailList.Address.NewAddress && (editAddressField.Value.Length > 8 && editAddressField.Value.Length <= 16))
            {
                // A 16-digit address always uses an MNC width of 5; shorter ones use the default
                // width passed in.
                int addressdefaultMNCLength = nDefaultMNCLength;
                if (editAddressField.Value.Length == 16)
                {
                    addressdefaultMNCLength = MNCLengthNewAddrType;
                }
                // handle type 
                list.Add((byte)2);
                list.AddRange(mccOrText);

                int addressLength = editAddressField.Value.Length;
                String inputString = editAddressField.Value;
                String addressString = editAddressField.Value;

                

                // Digits in front of the MNC and SSI are the MCC. They exist only when the address
                // is longer than the SSI width plus the MNC width, e.g. 16 > 8 + 5 gives MCC
                // "234". Otherwise the MCC is written as 0 0, which the reader turns back into the
                // short MNC-plus-SSI form.
                if (addressLength > (SSILength + addressdefaultMNCLength))
                {
                    uint mccValue = Convert.ToUInt32(inputString.Substring(0, addressLength - SSILength - addressdefaultMNCLength));
                    uint mccLo = (mccValue & 0xFF);
                    uint mccHi = (mccValue & 0xFF00);
                    list.Add((byte)(mccHi >> 8 & 0xFF));
                    list.Add((byte)(mccLo));
                    addressString = inputString.Remove(0, addressLength - SSILength - addressdefaultMNCLength);
                }
                else
                {
                    list.Add((byte)0);
                    list.Add((byte)0);
                }

                // Whatever comes before the last SSILength digits is the MNC, e.g. "0001501234567"
                // gives "00015", then 15, then 00 0F.
                uint mncValue = Convert.ToUInt32(addressString.Substring(0, addressString.Length - SSILength));
                uint mncLo = (mncValue & 0xFF);
                uint mncHi = (mncValue & 0xFF00);
                list.Add((byte)(mncHi >> 8 & 0xFF));
                list.Add((byte)(mncLo));

                // The last SSILength digits are the SSI, e.g. "01234567" gives 1234567, then 00 12
                // D6 87.
                uint addressInt = Convert.ToUInt32(addressString.Remove(0, addressString.Length - SSILength).Substring(0, SSILength));
                uint lo = (addressInt & 0xFF);
                uint loHi = (addressInt & 0xFF00u);
                uint hiLo = (addressInt & 0xFF0000u);
                uint hiHi = (addressInt & 0xFF000000u);

                list.Add((byte)(hiHi >> 24 & 0xFF));
                list.Add((byte)(hiLo >> 16 & 0xFF));
                list.Add((byte)(loHi >> 8 & 0xFF));
                list.Add((byte)(lo));

                handleEmptyAddressPart(preoffsetSum, ref list);
            }
        }

        /// <summary>
        /// Returns the size stored in the header: a character count of the text slots times the
        /// bits per character.
        /// </summary>
        private static int getSizeInBit(IRecord outBoxListRecord, int codePage)
        {
            IListField entryTypeField = (outBoxListRecord as INoneRecSet)["entry_type"] as IListField;
            IStrField templateNameFieldUsed = (outBoxListRecord as INoneRecSet)["template_name"] as IStrField;
            IStrField promptTextFieldUsed = (outBoxListRecord as INoneRecSet)["prompt_text"] as IStrField;
            IStrField editableTextFieldUsed = (outBoxListRecord as INoneRecSet)["editable_text"] as IStrField;
            IRangeField editSizeField = (outBoxListRecord as INoneRecSet)["edit_size"] as IRangeField;

            
            int defaultCodeScheme = getDefaultCodeScheme(codePage);
            int numBitsChar = getNumBitsInChar(defaultCodeScheme);
            // numBitsUsed counts characters, not bits: the template name length plus its NUL, 13
            // for a prompt slot when entry_type is 1, and edit_size for the editable slot, plus a
            // NUL when template_name exists or entry_type is 1.
            int numBitsUsed = 0;
            if (templateNameFieldUsed != null)
            {
                numBitsUsed += templateNameFieldUsed.Value.Length;
                numBitsUsed++;
            }
            if (promptTextFieldUsed != null && entryTypeField != null && entryTypeField.Value == 1)
            {
                numBitsUsed += PromptTextLengthMax + 1;
            }
            if (editableTextFieldUsed != null)
            {
                if(templateNameFieldUsed != null || (templateNameFieldUsed == null && (entryTypeField != null && entryTypeField.Value == 1))) // in predefined and in NotTemplate
                {
                    numBitsUsed += Convert.ToInt32(editSizeField.Value);
                    numBitsUsed++;
                }
                else if (templateNameFieldUsed == null && (entryTypeField != null && entryTypeField.Value != 1)) // not in predefined
                {
                    numBitsUsed += Convert.ToInt32(editSizeField.Value);
                }
                
            }

            // Scheme value 26 counts two bytes per character. E.g. name "Hello", a prompt,
            // edit_size 20 and entry_type 1 give 5 + 1 + 13 + 21 = 40 characters, so 640 bits, or
            // 320 for another 8-bit scheme.
            if (defaultCodeScheme == 26)
            {
                return (numBitsUsed * 2) * numBitsChar;
            }
            else
            {
                return numBitsUsed * numBitsChar;
            }
            
        }

        /// <summary>
        /// Scheme 0 uses 7 bits per character; every other scheme, 26 included, uses 8.
        /// </summary>
        private static int getNumBitsInChar(int codeScheme)
        {
            int numBitsChar = 8;
            switch (codeScheme)
            {
                case 0:
                    numBitsChar = 7;
                    break;
                case 26:
                default:
                    numBitsChar = 8;
                    break;
            }
            return numBitsChar;
        }

        /// <summary>
        /// Zero-fills the list until the current entry's address area is complete: 1 type byte + 3
        /// pad + 25 address bytes = 29 bytes after preoffsetSum.
        /// </summary>
        private static void handleEmptyAddressPart(int preoffsetSum, ref ArrayList list)
        {
            int nLen = preoffsetSum + 1 + 3 + 25;
            // The loop adds nLen - list.Count bytes, e.g. preoffsetSum 96 and 104 bytes so far
            // give nLen 125 and 21 zeros; a list already at or past nLen gets none.
            for (int nI = list.Count + 1; nI <= nLen; nI++)
            {
                list.Add((byte)0);
            }
        }

        #endregion Methods 
        
        #region Fields(10) 

        public const int TSILengthOld = 15;
        public const int TSILengthNew = 16;
        /// <summary>
        /// MNC digit width when decoding old-format full addresses.
        /// </summary>
        public const int MNCLengthOld = 4;
        /// <summary>
        /// MNC width for full addresses; encoding forces it for any 16-digit address, and decoding
        /// compares it with the decoded MNC length.
        /// </summary>
        public const int MNCLengthNewAddrType = 5;
        /// <summary>
        /// MNC width passed by the ITSI-update variants.
        /// </summary>
        public const int MNCLengthNewAddrTypeItsiUpdate = 4;
        /// <summary>
        /// The MCC is zero-padded to this many digits when decoding.
        /// </summary>
        public const int MCCLength = 3;
        /// <summary>
        /// Prompt text slot length for code pages 1252/9999; with its NUL the slot is 13 bytes,
        /// which both the size count and parseMessage rely on.
        /// </summary>
        public const int PromptTextLengthMax = 12;
        /// <summary>
        /// Absolute offset of the pool's first byte. Header offsets and used_memory include it, and
        /// the overflow check counts it against memory.
        /// </summary>
        public const int PoolOffset = 408;
        
        /// <summary>
        /// Zero filler appended as padding; these arrays are never modified, so they stay zero.
        /// </summary>
        private static byte[] Pad2 = new byte[2];
        private static byte[] Pad3 = new byte[3];

        #endregion Fields 
    }
}
