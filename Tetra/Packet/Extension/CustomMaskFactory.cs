/*
 * Turns a mask id string into a configured MaskEdit for the GUI. IsSupportedMaskID checks the id
 * against the CustomMask enum names. CreateCustomMask parses the id, logs the error and falls back
 * to CustomMask.None if parsing fails, then builds and configures the matching mask in a switch.
 * Any value that switch does not handle goes to CreateMaskPartII, which returns null when nothing
 * matches. CreateDefaultMask picks a mask from the kind of data field, going back through
 * MaskFactory by enum name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using Tetra.Packet.Extension.Mask;
using Tetra.Packet.Extension.Mask.ContactList;
using Tetra.Packet.Extension.Mask.OutgoingMailShortcuts;
using Pritatro.Common.LogUtility;

namespace Tetra.Packet.Extension
{
    class CustomMaskFactory : ICustomMaskFactory
    {
        #region ICustomMaskFactory Members

        /// <summary>
        /// List.Contains compares strings exactly and with case, so "codepagemask" is reported as
        /// unsupported here even though CreateCustomMask accepts it. A null id is also reported as
        /// unsupported.
        /// </summary>
        public bool IsSupportedMaskID(string maskId)
        {
            return new List<string>(Enum.GetNames(typeof(CustomMask))).Contains(maskId);
        }

        public MaskEdit CreateCustomMask(string maskId)
        {
            // None is the fallback when parsing fails. It matches no case in either switch, so a
            // bad id ends as a null mask after the log entry.
            CustomMask mask = CustomMask.None;
            try
            {
                // Parsing ignores case. A null id throws inside the try, so it is logged and
                // handled like any other invalid id.
                mask = (CustomMask)Enum.Parse(typeof(CustomMask), maskId, true);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("GUI_Logger")
                    .Error(ex, "Invalid mask id: [{0}]", maskId);
            }
            switch (mask)
            {
                case CustomMask.CodepageMask:
                    return new CodepageMask();
                case CustomMask.AsciiMask:
                    // Limits input to code page 1252 and also refuses the listed bracket, brace,
                    // caret, tilde, pipe and backslash characters.
                    return new NormalCharMask()
                    {
                        Codepage = 1252,
                        RefusedInputChars = "~^\\[]{}|",
                    };
                // Each SpecCharMask differs only in its allowed set. Mask1 allows digits, '*', '#'
                // and '+', and Mask2 drops the '+'.
                case CustomMask.SpecCharMask1:
                    return new NormalCharMask()
                    {
                        AllowedInputChars = "0123456789*#+",
                    };
                case CustomMask.SpecCharMask2:
                    return new NormalCharMask()
                    {
                        AllowedInputChars = "0123456789*#",
                    };
                // Only '0' and '1' may be typed.
                case CustomMask.SpecCharMask3:
                    return new NormalCharMask()
                    {
                        AllowedInputChars = "01",
                    };
                // Allows hex digits in either case. SpecCharMask5 below adds '*' to the same set.
                case CustomMask.SpecCharMask4:
                    return new NormalCharMask()
                    {
                        AllowedInputChars = "0123456789abcdefABCDEF",
                    };
                case CustomMask.SpecCharMask5:
                    return new NormalCharMask()
                    {
                        AllowedInputChars = "0123456789abcdefABCDEF*",
                    };
                case CustomMask.NormalCharMask:
                    return new NormalCharMask()
                    {
                        RefusedInputChars = "~^\\[]{}|",
                    };
                case CustomMask.Range_1to2_DecMask:
                    return new RangeDecMaskEdit(1, 2);
                case CustomMask.ContactListAlias:
                    return new Tetra.Packet.Extension.Mask.ContactList.Alias()
                    {
                        RefusedInputChars = "~^\\[]{}|",
                    };
                // Sets no properties, so NormalCharMask keeps its own default character rules.
                case CustomMask.OGMTemplateNameMask:
                    return new NormalCharMask()
                    {
                    };
                case CustomMask.OGMEditableTextAllCharsMask:
                    // The constructor flag is true for the AllChars ids and false for the plain
                    // ids. The prompt-text masks below follow the same pattern.
                    return new OutgoingMailListEditableTextMask(true);
                case CustomMask.OGMEditableTextMask:
                    return new OutgoingMailListEditableTextMask(false);
                case CustomMask.OGMPromptTextAllCharsMask:
                    return new OutgoingMailListPromptTextMask(true);
                case CustomMask.OGMPromptTextMask:
                    return new OutgoingMailListPromptTextMask(false);
		case CustomMask.SIMOPTAFilterTextMask:
                    return new OPTA_Display_FilterTextMask();
                case CustomMask.Milan2NormalCharMask: 
                    return new Milan2NormalCharMask()
                    { RefusedInputChars = "~^\\[]{}|" };
                case CustomMask.Milan2RussianMultiLineMask:
                    return new Milan2RussianMultiLineMask();                    
                case CustomMask.CallOutEditableTextMask:
                    return new CallOut_EditableText_Mask();
                case CustomMask.OTBDynamicTextMask:
                    return new OTB_TargetStatus_Dynamic_Mask();
                case CustomMask.SeparatorCharMask:
                    // Passes "-" to the constructor and sets SeparatorIndex to 4. Hex digits and
                    // '-' are the only characters that can be typed.
                    return new SeparatorCharMask("-")
                    {
                        SeparatorIndex = 4,
                        AllowedInputChars = "0123456789abcdefABCDEF-",
                        SeparatorChar = ""
                    };
                case CustomMask.DecimalEmptyMask:
                    // With EmptyValue 0, a stored "0" is shown as the localized empty text, and
                    // that text is turned back into "0" (see BT_Decimal_Empty_Mask).
                    return new BT_Decimal_Empty_Mask() { EmptyValue = 0 };
                default:
                    // Ids not handled above are looked up in the second switch.
                    return CreateMaskPartII(mask);
            }

        }

        /// <summary>
        /// Continues the id switch. It returns null for any value in neither switch, including
        /// None, so callers of CreateCustomMask must accept null.
        /// </summary>
        MaskEdit CreateMaskPartII(CustomMask mask)
        {
            switch (mask)
            {
                case CustomMask.DecimalEmptyMask255:
                    // The same empty-value mask as DecimalEmptyMask, with 255 as the stored empty
                    // value. The next case uses 200000.
                    return new BT_Decimal_Empty_Mask() { EmptyValue = 255 };
                case CustomMask.DecimalEmptyMask200000:
                    return new BT_Decimal_Empty_Mask() { EmptyValue = 200000 };
                case CustomMask.HexEmptyMask65535:
                    // Hex mask whose empty value is "FFFF", that is 65535, with an empty display
                    // string.
                    return new Common_Hex_Empty_Mask() { EmptyValue = "FFFF" , EmptyString = string.Empty};

                // 添加 DailingSchemeMask 逻辑。 
                case CustomMask.ISSIDailingSchemeMask:
                    return new ISSIDailingSchemeMask();
                case CustomMask.ITSIDailingSchemeMask:
                    return new ITSIDailingSchemeMask();
                case CustomMask.ITSIFormatMask:
                    return new ITSIFormatMask();
                case CustomMask.OTBTargetStatusDynamicITSIFormatMask:
                    return new OTBTargetStatusDynamicITSIFormatMask();
                default:
                    return null;
            }
        }

        /// <summary>
        /// IRangeField is tested before IStrField, so a field that implements both gets the decimal
        /// mask. A field that is neither gets MaskEdit.Null, not null.
        /// </summary>
        public MaskEdit CreateDefaultMask(IField dlField)
        {
            if (dlField is IRangeField)
            {
                return MaskFactory.CreateMaskEdit(BuildInMask.DecMask.ToString());
            }
            if (dlField is IStrField)
            {
                // Goes through MaskFactory by enum name, which can lead back into
                // CreateCustomMask, rather than building a CodepageMask directly.
                return MaskFactory.CreateMaskEdit(CustomMask.CodepageMask.ToString());
            }

            return MaskEdit.Null;
        }

        #endregion
    }
}
