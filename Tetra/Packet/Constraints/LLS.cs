using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using BELVEVEX.DL;
using System;


namespace Tetra.Packet.Constraints
{
    /// <summary>
    /// Class for LLS constraint 
    /// </summary>
    public static class LLS
    {
        /// <summary>
        ///  display warning message if trailing spaces are truncated and add_trailing_space is checked
        /// </summary>
        public static bool Valid_Constraint_LLS_TrailingSpace(INode self)
        {
            // Fires when add_trailing_space changes. The sibling "message" is rewritten at once,
            // and a warning is raised if any line was cut.
            var addSpaceField = self as IBoolField;
            var record = self.Parent as IRecord;
            bool isTruncated;
            DoTrailingSpace(record, addSpaceField.Value, out isTruncated);

            if (isTruncated)
            {
                self.SendWarningMessage("__Feature_LLS", "__WarningMessage_LLS_UserMsg_Length");
            }
            return true;
        }
        /// <summary>
        /// display warning message if trailing spaces are truncated and add_trailing_space is checked
        /// </summary>
        public static bool Valid_Constraint_LLS_Message(INode self)
        {
            // Fires when the message changes. It uses the same rewrite as the checkbox, so both
            // paths always produce the same text.
            IRecord recordParent = self.Parent as IRecord;
            IBoolField field_addTrailingSpace = recordParent["add_trailing_space"] as IBoolField;
            bool isTruncated;
            DoTrailingSpace(recordParent, field_addTrailingSpace.Value, out isTruncated);

            if (isTruncated)
            {
                self.SendWarningMessage("__Feature_LLS", "__WarningMessage_LLS_UserMsg_Length");
            }
            return true;
        }

        /// <summary>
        /// helper method for adding trailing spaces in message field based on add_trailing_space value or truncate extra space characters
        /// and display warning if trailing spaces are truncated.
        /// </summary>
        /// <param name="record"></param>
        /// <param name="addSpace"></param>
        /// <param name="isTruncated"></param>
        private static void DoTrailingSpace(IRecord record, bool addSpace, out bool isTruncated)
        {
            isTruncated = false;
            string bufferedCustomMessage = record["message"].StrValue;                                          // User input message, may have fewer trailing spaces
            string defaultCustomMessage = record["default_message"].StrValue;                                   // Default message,has max space to format

            string[] bufferedMessageLineArray = bufferedCustomMessage.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
            string[] defaultMessageLineArray = defaultCustomMessage.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

            System.Text.StringBuilder p_SBuilder = new System.Text.StringBuilder();
            for (int i = 0; i < defaultMessageLineArray.Length; i++)
            {
                // The user wrote fewer lines than the default. When padding, each missing line
                // becomes all spaces of the default's length. When not padding, the output stops
                // at the user's line count.
                if (i > bufferedMessageLineArray.Length - 1)            //All user input have been filled, just pending return, no need to worry about trailing space
                {
                    if (addSpace == false)
                        break;                                          //No need to add these trailing space, just return, needn't concat the tailing spaces.

                    for (int j = 0; j < defaultMessageLineArray[i].Length; j++)
                        p_SBuilder.Append(' ');

                    p_SBuilder.Append(Environment.NewLine);
                }
                else
                {
                    if (bufferedMessageLineArray[i].Length > defaultMessageLineArray[i].Length)
                    {
                        //User entered extra space characters, discarding extra
                        p_SBuilder.Append(bufferedMessageLineArray[i].Substring(0, defaultMessageLineArray[i].Length)).Append(Environment.NewLine);
                        isTruncated = true;
                    }
                    else
                    {
                        //Trim all trailing spaces
                        bufferedMessageLineArray[i] = bufferedMessageLineArray[i].TrimEnd(' ');
                        if (addSpace)
                        {
                            p_SBuilder.Append(bufferedMessageLineArray[i]);
                            //Padding with spaces
                            for (int j = 0; j < defaultMessageLineArray[i].Length - bufferedMessageLineArray[i].Length; j++)
                                p_SBuilder.Append(' ');

                            p_SBuilder.Append(Environment.NewLine);
                        }
                        else
                            p_SBuilder.Append(bufferedMessageLineArray[i]).Append(Environment.NewLine);
                    }
                }
            }

            // Drops the final separator added after the last line. This assumes NewLine is two
            // characters and that at least one line was written, which always holds because Split
            // returns at least one element.
            p_SBuilder.Remove(p_SBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length); // Remove the last new line
            record["message"].StrValue = p_SBuilder.ToString();
            if (bufferedMessageLineArray.Length > defaultMessageLineArray.Length)
                isTruncated = true;
        }

    }
}
