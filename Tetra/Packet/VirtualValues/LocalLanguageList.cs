/*
 * Maps a set of virtual local-language records to and from four byte text tables joined end to
 * end. Get_LLS reads each record's offset and permanent ID from the header set at the same index.
 * It decodes the zero-terminated text at that offset in both the default and current bytes,
 * showing runs of special characters as line breaks. Set_LLS first restores the default bytes into
 * all four tables, then encodes each record's message over its default slot. It puts the default's
 * special characters back in place of line breaks, pads or terminates the rest, and writes the
 * tables back. The default text fixes each slot's position and length.
 */
using System;
using System.Collections;
using System.Text;
using BELVEVEX.DL.Interface;
using System.Collections.Generic ;
using BELVEVEX.ResourceManager ;
using Tetra.Packet.Constants;

namespace Tetra.Packet.VirtualValues
{
    public static class LocalLanguageList
    {
        // The special chars list in CPS.
        private static char[] CPS_LLS_SPEC_CHARS_array = new char[] { ( char ) 0x03, ( char ) 0x04, ( char ) 0x05, ( char ) 0x0A, ( char ) 0x13, ( char ) 0x14, ( char ) 0x07,(Char)0x00 };
        /// <summary>
        /// Characters that mark layout inside a stored text. GetMessage shows each run of them as
        /// one line break, and SetUserMessage leaves them in place when padding. The list includes
        /// the zero byte, so zeros inside a padded range are skipped rather than overwritten.
        /// </summary>
        public static char[] CPS_LLS_SPEC_CHARS { get { return CPS_LLS_SPEC_CHARS_array ;} }

        #region Get/Set LLS  Functions

        /// <summary>
        /// Get llls from it's text tables.
        /// </summary>
        public static void Get_LLS(ISet self)
        {
            // Record i of the header supplies the offset and ID for record i of this set, so the
            // header must hold at least TotalNum records.
            IRecSet idTableHeader = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/local_language/local_language_header") as IRecSet;
            // It should be local language name table. 
            IRecSet llsSet = self as IRecSet;

            // The four tables are joined in order, so an offset counts from the start of
            // text_table1 and a text may run across a table boundary. Default and current bytes
            // are joined the same way, so one offset addresses both.
            ArrayList defaultValues = new ArrayList();
            defaultValues.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table1").DefaultCPValue as byte[]);
            defaultValues.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table2").DefaultCPValue as byte[]);
            defaultValues.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table3").DefaultCPValue as byte[]);
            defaultValues.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table4").DefaultCPValue as byte[]);

            ArrayList currentValues = new ArrayList();
            currentValues.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table1").CPValue as byte[]);
            currentValues.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table2").CPValue as byte[]);
            currentValues.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table3").CPValue as byte[]);
            currentValues.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table4").CPValue as byte[]);

            byte[] defaultTable = defaultValues.ToArray(typeof(byte)) as byte[];
            byte[] currentTable = currentValues.ToArray(typeof(byte)) as byte[];

            // Get each local language and it's ID.
            for (Int32 i = 0; i < llsSet.TotalNum; i++)
            {
                IRecord headerRecord = idTableHeader[i];
                IRecord currentRecord = llsSet[i];

                // Get info from the record in Local Language Header...
                Int32 offset = Convert.ToInt32(headerRecord["offset"].CPValue);
                // A permanent ID within the bounds of CPS_LLS_ID_LIST picks the entry at that
                // index; any other value gives an empty message_id instead of throwing.
                Int32 permID = Convert.ToInt32(headerRecord["permanent_ID"].CPValue);

                // Get local language id.
                if (permID >= 0 && permID < TetraConstants.CPS_LLS_ID_LIST.Length)
                {
                    currentRecord["message_id"].CPValue = TetraConstants.CPS_LLS_ID_LIST[permID];
                }
                else
                {
                    currentRecord["message_id"].CPValue = String.Empty;
                }

                // Get local language.
                Int32 endOffsetInDefaultTable = defaultValues.IndexOf((byte)0, offset);
                // Each text ends at the first zero byte at or after the offset, and -1 means no
                // zero follows it. An offset beyond the joined length makes ArrayList.IndexOf
                // throw.
                Int32 endOffsetInCurrentTable = currentValues.IndexOf((byte)0, offset);

                // The current value is longer than the default one, so it is cut at the default end.
                if (endOffsetInCurrentTable > endOffsetInDefaultTable)
                {
                    // Clamping keeps the shown message from running past the default's slot. If
                    // the default has no terminator, the clamp sets the current end to -1 as well,
                    // so message becomes empty.
                    endOffsetInCurrentTable = endOffsetInDefaultTable;
                }

                if (endOffsetInDefaultTable > -1)
                {
                    // Both the two message should exist now.
                    currentRecord["default_message"].CPValue = GetMessage(defaultTable, offset,
                                                                               endOffsetInDefaultTable - offset);
                }
                else
                {
                    // The default message doesn't exist,
                    currentRecord["default_message"].CPValue = String.Empty;
                }

                if (endOffsetInCurrentTable > -1)
                {
                    // Both the two message should exist now.
                    currentRecord["message"].CPValue = GetMessage(currentTable, offset,
                                                                  endOffsetInCurrentTable - offset);
                }
                else
                {
                    currentRecord["message"].CPValue = String.Empty;
                }

                // Only a current text that ends before the default gives false, for example a
                // default end of 20 and a current end of 15. When both end at the same byte,
                // including both -1, the flag is true, and Set_LLS then pads with spaces instead
                // of writing a terminator.
                if (endOffsetInCurrentTable < endOffsetInDefaultTable)
                {
                    // the current text don't end with white space.
                    currentRecord["add_trailing_space"].CPValue = false;
                }
                else
                {
                    // add a white space at the end.
                    currentRecord["add_trailing_space"].CPValue = true;
                }
            }
        }

        /// <summary>
        /// Set lls to it's text tables.
        /// </summary>
        public static void Set_LLS(ISet self)
        {
            // Works against the default layout. Each record's slot length is the distance from its
            // offset to the next zero in the default bytes, and its message is written into the
            // current tables at the same position.
            IRecSet idTableHeader = self.GetNode("/cp_all_t/cp_ergo_block/ergo_data/local_language/local_language_header") as IRecSet;
            // It should be local language name table. 
            IRecSet llsSet = self as IRecSet;

            ArrayList defaultMsgList = new ArrayList();
            defaultMsgList.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table1").DefaultCPValue as byte[]);
            defaultMsgList.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table2").DefaultCPValue as byte[]);
            defaultMsgList.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table3").DefaultCPValue as byte[]);
            defaultMsgList.AddRange(self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table4").DefaultCPValue as byte[]);

            byte[] textTable123 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table1").CPValue as byte[];
            byte[] textTable234 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table2").CPValue as byte[];
            byte[] textTable345 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table3").CPValue as byte[];
            byte[] textTable456 = self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table4").CPValue as byte[];

            // Restore the value of defaultMsgList.
            defaultMsgList.CopyTo(0, textTable123, 0, textTable123.Length);
            // The current arrays are overwritten with the default bytes before any message is
            // written, so every slot starts from its default content. Bytes the encoder and the
            // padding do not touch keep their default values. This needs the joined defaults to be
            // at least as long as the four current tables.
            defaultMsgList.CopyTo(textTable123.Length, textTable234, 0, textTable234.Length);
            defaultMsgList.CopyTo(textTable123.Length + textTable234.Length, textTable345, 0,
                                  textTable345.Length);
            defaultMsgList.CopyTo(textTable123.Length + textTable234.Length + textTable345.Length, textTable456,
                                  0, textTable456.Length);

            // Set values to each text table....
            for (Int32 i = 0; i < llsSet.TotalNum; i++)
            {
                IRecord headerRecord = idTableHeader[i];
                IRecord currentRecord = llsSet[i];

                // Get info from the record in Local Language Header...
                Int32 offset = Convert.ToInt32(headerRecord["offset"].CPValue);

                // Set with message.
                String msgInfo = currentRecord["message"].CPValue as String;

                Boolean addTrailingSpace = Convert.ToBoolean(currentRecord["add_trailing_space"].CPValue);

                // Dealing with spec char
                msgInfo = DealStringWithSpecChar(msgInfo, defaultMsgList, offset);

                // Measured in the joined default bytes from the unadjusted offset, before the
                // branches below turn offset into a position within one table.
                Int32 defaultMsgLength =
                    defaultMsgList.IndexOf((Byte)0, offset) - offset;

                // Each else-if subtracts the previous table's length from offset before testing,
                // so offset ends up relative to the table it falls in. With 100-byte tables,
                // offset 250 fails the first two tests and becomes 50 in text_table3. An offset
                // beyond all four tables writes nothing.
                if (offset < textTable123.Length)
                {
                    if (offset + defaultMsgLength > textTable123.Length)
                    {
                        // The default message is separated into text_table1 and text_table2. 
                        SetUserMessage(0, offset, addTrailingSpace, defaultMsgLength, msgInfo, textTable123, false);

                        // The rest of the message continues at byte 0 of the next table, starting
                        // at character textTable123.Length - offset. With a 100-byte table and
                        // offset 95, characters 0-4 go to bytes 95-99 and the rest start from
                        // character 5. The flag tells the second call that the message already
                        // ended in the first table, so no second terminator is written.
                        SetUserMessage(textTable123.Length - offset, 0, addTrailingSpace, defaultMsgLength, msgInfo,
                                       textTable234, msgInfo.Length < textTable123.Length - offset);
                    }
                    else
                    {
                        // Just in the range of text_table1.
                        SetUserMessage(0, offset, addTrailingSpace, defaultMsgLength, msgInfo, textTable123, false);
                    }
                }
                else if ((offset = offset - textTable123.Length) < textTable234.Length)
                {
                    // text_table 2
                    if (offset + defaultMsgLength > textTable234.Length)
                    {
                        // The default message is separated into text_table2 and text_table3. 
                        SetUserMessage(0, offset, addTrailingSpace, defaultMsgLength, msgInfo, textTable234, false);

                        SetUserMessage(textTable234.Length - offset, 0, addTrailingSpace, defaultMsgLength, msgInfo,
                                       textTable345, msgInfo.Length < textTable234.Length - offset);
                    }
                    else
                    {
                        // Just in the range of text_table2.
                        SetUserMessage(0, offset, addTrailingSpace, defaultMsgLength, msgInfo, textTable234, false);
                    }
                }
                else if ((offset = offset - textTable234.Length) < textTable345.Length)
                {
                    // text_table 3
                    if (offset + defaultMsgLength > textTable345.Length)
                    {
                        // The default message is separated into text_table3 and text_table4. 
                        SetUserMessage(0, offset, addTrailingSpace, defaultMsgLength, msgInfo, textTable345, false);

                        SetUserMessage(textTable345.Length - offset, 0, addTrailingSpace, defaultMsgLength, msgInfo,
                                       textTable456, msgInfo.Length < textTable345.Length - offset);
                    }
                    else
                    {
                        // Just in the range of text_table3.
                        SetUserMessage(0, offset, addTrailingSpace, defaultMsgLength, msgInfo, textTable345, false);
                    }
                }
                else if ((offset = offset - textTable345.Length) < textTable456.Length)
                {
                    // Must be text_table 4
                    SetUserMessage(0, offset, addTrailingSpace, defaultMsgLength, msgInfo, textTable456, false);
                }
            }

            // Save value back to text tables
            self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table1").CPValue = textTable123;
            self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table2").CPValue = textTable234;
            self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table3").CPValue = textTable345;
            self.GetField("/cp_all_t/cp_ergo_block/ergo_data/local_language/text_table4").CPValue = textTable456;
        }

        /// <summary>
        /// Encodes msg from character startIndex into textTable at byte offset, then handles the
        /// rest of the default slot of defaultLength characters. With addSpace each remaining
        /// non-special byte becomes a space; otherwise one zero follows the text and the remaining
        /// default bytes stay. Example: defaultLength 10, msg "ABC", startIndex 0 puts the text in
        /// bytes 0-2, then seven spaces, or a single zero at byte 3.
        /// </summary>
        private static void SetUserMessage(Int32 startIndex, Int32 offset, Boolean addSpace, Int32 defaultLength, String msg,
                                   byte[] textTable, Boolean alreadyAddZero)
        {
            Int32 minLength = Math.Max(0, Math.Min(msg.Length - startIndex, textTable.Length - offset));

            // Only as many characters as both the message remainder and the table space allow are
            // encoded, and minLength is 0 once startIndex is past the message end. Positions below
            // advance by the character count, so each character is taken as one byte.
            Pritatro.Common.Communication.TetraUtility.CodepageUtil.GetEncoding(9999).GetBytes(msg.ToCharArray(), Math.Min(startIndex, msg.Length), minLength,
                                                                                                      textTable,
                                                                                                      offset);

            // Calculate the offset again.
            startIndex += minLength;
            offset += minLength;

            // Replace the rest byte to blank or \0
            while ((startIndex++) < defaultLength && offset < textTable.Length)
            {
                // startIndex keeps counting characters of the whole slot, so in the second call of
                // a split the fill stops at the slot end and not only at the table end.
                if (addSpace)
                {
                    if (!IsSpecChar((Char)textTable[offset]))
                    {
                        // use white space to fill the rest. 
                        // Notice: if we user \0 to fill the default String, it will cause a garbage !!!
                        textTable[offset++] = 0x20;
                    }
                    else
                    {
                        // if we bypass a spec char, should increase the offset value in this default string.
                        offset++;
                    }
                }
                else
                {
                    // In the second half of a split, a message that already ended in the previous
                    // table gets no further bytes here.
                    if (alreadyAddZero) break;
                    textTable[offset++] = 0;
                    return;
                }
            }
        }

        /// <summary>
        /// Decodes length bytes from offset, cut at the table end, and shows each run of special
        /// characters as one line break, dropping a final break. For example, the text A, B, two
        /// special characters, C gives AB, a newline and C.
        /// </summary>
        private static String GetMessage(byte[] textTable, Int32 offset, Int32 length)
        {
            Int32 minLength = Math.Min(length, textTable.Length - offset);

            String msg = Pritatro.Common.Communication.TetraUtility.CodepageUtil.GetEncoding(9999).GetString(textTable, offset, minLength);

            StringBuilder sb = new StringBuilder();

            Boolean insertLineFeed = false;

            foreach (Char c in msg.ToCharArray())
            {
                if (IsSpecChar(c))
                {
                    if (insertLineFeed == false)
                    {
                        sb.Append(Environment.NewLine);
                    }

                    insertLineFeed = true;
                }
                else
                {
                    sb.Append(c);

                    insertLineFeed = false;
                }
            }

            msg = sb.ToString();

            if (msg.EndsWith(Environment.NewLine, StringComparison.Ordinal))
            {
                msg = msg.Substring(0, msg.Length - Environment.NewLine.Length);
            }

            return msg;
        }
        private static Boolean IsSpecChar(char c)
        {
            for (Int32 i = 0; i < CPS_LLS_SPEC_CHARS.Length; i++)
            {
                if (c == CPS_LLS_SPEC_CHARS[i]) return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the next run of special characters in the default text between startOffset and
        /// its zero terminator, or an empty string if there is no run or no terminator. startOffset
        /// moves past the run and one following character, so repeated calls yield the runs in
        /// order.
        /// </summary>
        private static String GetDefaultSpecChars(ArrayList defaultMsgList, ref Int32 startOffset)
        {
            String specChars = String.Empty;

            Boolean speAppera = false;
            Int32 endOffset = defaultMsgList.IndexOf((Byte)0, startOffset);
            if (endOffset != -1)
            {
                while (startOffset < endOffset)
                {
                    byte tempChar = (byte)defaultMsgList[startOffset++];

                    if (IsSpecChar((Char)tempChar))
                    {
                        speAppera = true;
                        specChars += (Char)tempChar;
                    }
                    else
                    {
                        if (speAppera)
                        {
                            return specChars;
                        }
                    }
                }
            }
            return specChars;
        }

        /// <summary>
        /// Replaces the user's line breaks, in order, with the default text's special-character
        /// runs, then cuts the result to the default length. A default without special characters
        /// returns the text unchanged and uncut.
        /// </summary>
        private static String DealStringWithSpecChar(String str, ArrayList defaultMsgList, Int32 offset)
        {
            // Computed before GetDefaultSpecChars, which moves offset by reference.
            Int32 defaultMsgLength = defaultMsgList.IndexOf((Byte)0, offset) - offset;

            String specChars = GetDefaultSpecChars(defaultMsgList, ref offset);

            // If this message has not special Chars, Just return it.
            if (String.IsNullOrEmpty(specChars)) return str;
            // The extra break at the end lets a run that closes the default text be kept. For a
            // default of A, B and a special run, the user text XY gives XY followed by that run.
            // Breaks beyond the number of runs are removed below, and runs beyond the number of
            // breaks are dropped.
            str += Environment.NewLine;
            for (Int32 i = str.IndexOf(Environment.NewLine, StringComparison.Ordinal); i > -1 && !String.IsNullOrEmpty(specChars);
                                                             specChars = GetDefaultSpecChars(defaultMsgList, ref offset), i = str.IndexOf(Environment.NewLine, StringComparison.Ordinal))
            {
                str = str.Remove(i, Environment.NewLine.Length);
                str = str.Insert(i, specChars);
            }
            // Remove other NewLine chars.
            str = str.Replace(Environment.NewLine, String.Empty);

            // Avoid the length of user message larger than default message
            if (str.Length > defaultMsgLength)
            {
                str = str.Substring(0, defaultMsgLength);
            }
            return str;
        }
        #endregion
    }
}
