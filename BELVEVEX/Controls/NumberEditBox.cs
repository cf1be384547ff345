/*
 * Provides a TextBox that takes only numbers in binary, decimal or hex for a chosen 8-, 16- or
 * 32-bit type, with a base header (0%, 0x or none) before the digits. Each text change goes
 * through OnTextChanged into ValidCurrentText. That restores the header, cuts invalid digits,
 * rolls back to lastText and lastSelectionStart on over-long or out-of-range text, and uppercases
 * digits. Leaving the box, losing focus, Enter and writes through the Text setter pad the digits
 * to MaxLength. Changing BaseType, MaxValue or EditDataType reparses the current value under the
 * old settings and rewrites it under the new ones.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Pritatro.Common.Communication.TetraUtility;
namespace BELVEVEX.Controls
{
    public enum NumberBaseType
    {
        Binary,     //2
        Decimal,    //10
        Hex,        //16
        // Names later callers use for the same bases.
        BIN = Binary,
        DEC = Decimal,
        Dec = Decimal,
        HEX = Hex
    }

    public enum NumberDataType
    {
        UNSINGED_CHAR,
        CHAR,
        UNSIGNED_INT16,
        INT16,
        UNSIGNED_INT32,
        INT32,
        // Names later callers use for the same types.
        ByteType = UNSINGED_CHAR,
        SByteType = CHAR,
        UShortType = UNSIGNED_INT16,
        ShortType = INT16,
        UInt32 = UNSIGNED_INT32,
        IntType = INT32,
        // Chosen for 32-bit unsigned fields only to have no up/down stepping, which this box never
        // does, so it edits the unsigned 32-bit range.
        StringType = UNSIGNED_INT32
    }
    public class NumberEditBox : TextBox
    {
        /// <summary>
        /// Caret position after the last key-up or mouse click, put back when ValidCurrentText
        /// rolls the text back.
        /// </summary>
        private int lastSelectionStart;
        private NumberBaseType basetype;
        /// <summary>
        /// Text after the last validated change; ValidCurrentText restores it when new text is too
        /// long or out of range.
        /// </summary>
        private string lastText = string.Empty;

        /// <summary>
        /// Upper limit, read through MaxValue, which clamps it into the current type's range.
        /// </summary>
        private Int64 nMax=0xffffffff;

        private NumberDataType dataType = NumberDataType.UNSIGNED_INT32;

        /// <summary>
        /// True when the last key down was Delete, Backspace or Space; ValidCurrentText uses it to
        /// tell a deleted header from typed text.
        /// </summary>
        private bool bBackDelete = false;
        //Add for fix text input repeate
        private bool inTextChangedHandler;
        /// <summary>
        /// basetype keeps its default, Binary, until a caller sets BaseType. DoPad is still false
        /// when Text is cleared here. MaxValue's setter then turns padding on through
        /// OnParametersChanged and leaves a padded zero, 0% followed by 32 zeros.
        /// </summary>
        public NumberEditBox()
        {
            Text = String.Empty;
            dataType = NumberDataType.UNSIGNED_INT32;
            MaxValue = 0xffffffff;
            DoPad = true;
            this.KeyDown += new KeyEventHandler(NumberEditBox_KeyDown);
        }

        private void NumberEditBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode== Keys.Back || e.KeyCode == Keys.Space)
            {
                bBackDelete = true;
                return;
            }
            bBackDelete = false;
        }

        /// <summary>
        /// lastText is cleared first so a later rollback cannot restore the previous edit. The Text
        /// write then runs validation and padding, so a box with a header shows a padded zero such
        /// as 0x00000000 rather than staying empty.
        /// </summary>
        public void ReInitCtr()
        {
            lastText = string.Empty;
            Text = string.Empty;
        }

        public NumberBaseType BaseType
        {
            get
            {
                return basetype;
            }
            set
            {
                // The old value and base are captured before the switch so OnParametersChanged
                // reads the old digits; for example, unsigned 32-bit 0x000000FF becomes decimal
                // 255.
                string preValue = Value;
                int preBaseNumber = BaseNumber;
                basetype = value;

                OnParametersChanged(preValue, preBaseNumber, EditDataType);
            }
        }

        public Int64 MaxValue
        {
            get
            {
                // Clamping on every read means a smaller type lowers the effective limit;
                // 0xFFFFFFFF reads as 255 once EditDataType is UNSINGED_CHAR.
                nMax = validateDataWithType(nMax);
                return nMax;
            }
            set
            {
                // Values below the type's minimum are ignored without error, and values above its
                // maximum throw CCustomException, such as 300 for UNSINGED_CHAR.
                // DataGridViewNumberEditBoxCell sets EditDataType before MaxValue, so this check
                // runs against the new type.
                if (value >= MinValue)
                {
                    nMax = value;
                    if (nMax!=this.validateDataWithType(nMax))
                    {
                        throw new CCustomException("NumberEditBox: Max value is exceed the datatype range");
                    }
                    OnParametersChanged(Value, BaseNumber, EditDataType);
                }
            }
        }

        public NumberDataType EditDataType
        {
            get
            {
                return dataType;
            }
            set
            {
                NumberDataType preDataType = dataType;
                dataType = value;

                // The old type is passed on so the current text is read as the type it was entered
                // under.
                OnParametersChanged(Value, BaseNumber, preDataType);
            }
        }

        /// <summary>
        /// Counts the digits the current base needs for MaxValue and, for signed types, for
        /// MinValue, then takes the larger count and adds the header. For unsigned 32-bit hex,
        /// 16^8-1 covers 0xFFFFFFFF, giving 8 + 2 = 10. Signed binary and hex use the full bit
        /// width, so binary CHAR needs 8 digits even though 127 fits in 7.
        /// </summary>
        public override int MaxLength
        {
            get
            {
                int maxLength = 0;
                int minLength = 0;
                while (MaxValue >= 0)
                {
                    if ((Math.Pow(BaseNumber, maxLength) - 1 - MaxValue) >= 0)
                    {
                        break;
                    }
                    maxLength++;
                }

                if (MaxValue < MinValue)
                {
                    throw new InvalidOperationException("NumberEditBox: Min value is bigger than max value");
                }

                if (MinValue < 0)
                {
                    int currnetDataTypeBitLang = GetCurrentDataTypeBitLength();
                    if (BaseType == NumberBaseType.Binary)
                    {
                        minLength = currnetDataTypeBitLang;
                    }
                    else if (NumberBaseType.Hex == BaseType)
                    {
                        minLength = (currnetDataTypeBitLang + 3) / 4;
                    }
                    else if (NumberBaseType.Decimal == BaseType)
                    {
                        // For decimal INT16, 99999 is the first power-minus-one to cover 32768, so
                        // minLength is 5, or 6 once the text starts with a minus.
                        while (true)
                        {
                            if ((Math.Pow(BaseNumber, minLength) - 1 - MinValue * -1) >= 0)
                            {
                                break;
                            }
                            minLength++;
                        }
                    }
                }

                // "minus 1" decimal length with negative symol "-" shall add 1 to display "-" 
                if (Text.StartsWith("-", StringComparison.Ordinal) && NumberBaseType.Decimal == BaseType)
                {
                    minLength++;
                }

                int iLength;

                if (minLength > maxLength)
                {
                    iLength = minLength;
                }
                else
                {
                    iLength = maxLength;
                }

                // At least one digit is allowed, as when MaxValue is 0 and the loop ends at 0.
                return Header.Length + (iLength > 0 ? iLength : 1);
            }
        }

        /// <summary>
        /// Remembered after each key release and click so that a rejected change can put the caret
        /// back.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            lastSelectionStart = this.SelectionStart;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            lastSelectionStart = this.SelectionStart;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Validation writes Text, which raises TextChanged again; the flag makes those nested
            // calls return at once.
            if (inTextChangedHandler)
            {
                return;
            }
            inTextChangedHandler = true;

            // Padding is off while validating, so validation's own Text writes only check the
            // digits; the outer Text setter, Leave, LostFocus or Enter pads afterwards.
            bool bPad = DoPad;
            DoPad = false;

            try
            {
                ValidCurrentText();
            }
            finally
            {
                inTextChangedHandler = false;
                DoPad = bPad;
            }

            // Set only by the outermost call, after validation, so it holds validated text.
            lastText = Text;
        }

        /// <summary>
        /// The steps run in order: restore the header, undo over-long text, cut at the first
        /// invalid digit, undo out-of-range values, then rewrite with uppercase digits. Each
        /// rewrite keeps the caret where it was.
        /// </summary>
        private void ValidCurrentText()
        {
            int preSelectionStart;

            if (!String.IsNullOrEmpty(Header))
            {
                if (String.IsNullOrEmpty(Text))
                {
                    Text = Header;
                    this.SelectionStart = Text.Length;
                }

                // Text's origial header changed or header deleted.
                if (!Text.StartsWith(Header, StringComparison.Ordinal))
                {
                    // To check whether it was deleted.
                    if (Header.Contains(Text.Trim()) && lastText.Contains(Header) && bBackDelete)
                    {
                        // The user deleted into the header: Backspace on 0x leaves 0, which is
                        // part of the header, so the header alone is put back.
                        Text = Header;
                        this.SelectionStart = Text.Length;
                    }
                    else
                    {
                        // Otherwise the header goes back in front; replacing all the text with a
                        // in hex gives 0xa, with the caret moved past the header.
                        preSelectionStart = this.SelectionStart;
                        Text = Header + Text;
                        this.SelectionStart = preSelectionStart + Header.Length;
                    }
                }
            }

            // Over MaxLength, the whole change is undone rather than cut.
            if (Text.Length > MaxLength)
            {
                Text = lastText;
                this.SelectionStart = lastSelectionStart;
            }

            int confirmedTextLength = Text.Length;
            string subStr;
            Match rm;
            // Grows a prefix of the digits one character at a time and stops at the first prefix
            // that ValidRegex does not match in full. For example, hex 0x1g2 stops at 1g, leaving
            // 0x1.
            for (int tmpLength = 0; tmpLength < Text.Length - Header.Length; tmpLength++)
            {
                subStr = Text.Substring(Header.Length, tmpLength + 1);
                rm = ValidRegex.Match(subStr);
                if (!rm.Success || (rm.Value != subStr))
                {
                    confirmedTextLength = tmpLength + Header.Length;
                    break;
                }
            }
            if (confirmedTextLength < Text.Length)
            {
                preSelectionStart = this.SelectionStart;
                Text = Text.Substring(0, confirmedTextLength);
                this.SelectionStart = preSelectionStart;
            }


            // Text that is only the header, or a lone minus, has no value yet and stays as typed.
            if (String.IsNullOrEmpty(Value))
            {
                return;
            }

            // A value that is unparsable or outside MinValue to MaxValue, such as 0x1FF under
            // UNSINGED_CHAR, rolls back; the restored text still goes through the rewrite below.
            if (!ValidateValue(Value))
            {
                Text = lastText;
                this.SelectionStart = lastSelectionStart;
            }
            
            preSelectionStart = this.SelectionStart;
            // Value comes lowercased with the header stripped, so this turns 0xab into 0xAB.
            Text = String.Format("{0}{1}", Header, Value.ToUpperInvariant());
            this.SelectionStart = preSelectionStart;
        }

        /// <summary>
        /// Any parse failure, such as a format error or a number too big for the type, counts as
        /// invalid.
        /// </summary>
        private bool ValidateValue(string sValue)
        {
            try
            {
               Int64 tmpValue = GetTextNumValue(sValue, BaseNumber, EditDataType);
                if ( tmpValue> MaxValue || tmpValue< MinValue)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }


        private Int64 MinValue
        {
            get
            {
                Int64 nMin;
                switch (dataType)
                {
                    case NumberDataType.UNSINGED_CHAR:
                        nMin = 0;
                        break;
                    case NumberDataType.CHAR:
                        nMin = -128;
                        break;
                    case NumberDataType.UNSIGNED_INT16:
                        nMin = 0;
                        break;
                    case NumberDataType.INT16:
                        nMin = -32768;
                        break;
                    case NumberDataType.UNSIGNED_INT32:
                        nMin = 0;
                        break;
                    case NumberDataType.INT32:
                        nMin = -2147483648;
                        break;
                    default:
                        nMin = 0;
                        break;
                }
                return nMin;
            }
        }
        /// <summary>
        /// Padding on leave shows the full width; for unsigned 32-bit hex, 0x1F becomes 0x0000001F.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            Pad();
            base.OnLeave(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Pad();
            base.OnLostFocus(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Enter pads the text the same way leaving the box does, before the key is passed
                // on.
                Pad();
            }
            return base.ProcessDialogKey(keyData);
        }
        
        
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // base.Text first raises TextChanged and validation, then Pad fills out the
                // validated text when DoPad is on.
                base.Text = value;
                Pad();
            }
        }

        private string Header
        {
            get
            {
                switch (BaseType)
                {
                    case NumberBaseType.Binary:
                        return "0%";
                    case NumberBaseType.Hex:
                        return "0x";
                    case NumberBaseType.Decimal:
                    default:
                        return string.Empty;
                }
            }
        }

        public int BaseNumber
        {
            get
            {
                switch (BaseType)
                {
                    case NumberBaseType.Binary:
                        return 2;
                    case NumberBaseType.Hex:
                        return 16;
                    case NumberBaseType.Decimal:
                    default:
                        break;
                }
                return 10;
            }
        }


        /// <summary>
        /// Builds a new Regex on each access; the decimal pattern allows a leading minus only for
        /// signed types.
        /// </summary>
        private Regex ValidRegex
        {
            get
            {
                switch (BaseType)
                {
                    case NumberBaseType.Binary:
                        return new Regex(@"[01]+");
                    case NumberBaseType.Hex:
                        return new Regex(@"[0-9a-f]+", RegexOptions.IgnoreCase);
                    case NumberBaseType.Decimal:
                    default:
                        break;
                }
                if (MinValue >= 0)
                {
                    return new Regex(@"\d*");
                }
                else
                {
                    return new Regex(@"^[\-|0-9]\d*");
                }
            }
        }

        private string Value
        {
            get
            {
                if (String.IsNullOrEmpty(Text))
                {
                    return String.Empty;
                }

                string result = Text;
                if (!String.IsNullOrEmpty(Header))
                {
                    // The header match ignores case, and the whole result is lowercase whenever
                    // the base has a header.
                    result = Text.ToLowerInvariant().Replace(Header.ToLowerInvariant(), String.Empty);
                }

                if (result.Trim().Equals("-"))
                {
                    return string.Empty;
                }
                return result;
            }
        }

        /// <summary>
        /// Off while OnTextChanged validates and while Pad rewrites, so the Text writes made there
        /// do not pad again.
        /// </summary>
        private bool DoPad
        {
            get;
            set;
        }

        private void Pad()
        {
            if (!DoPad)
            {
                return;
            }
            if (Text.Length >= MaxLength)
            {
                return;
            }

            // may change Text and recall this method
            bool bPad = DoPad;
            DoPad = false;

            try
            {
                string value = Value;
                switch (BaseType)
                {
                    case NumberBaseType.Binary:
                        {
                            // Binary prepends zeros; UNSINGED_CHAR 101 becomes 0%00000101 with
                            // MaxLength 10.
                            int padCount = MaxLength - Header.Length - (String.IsNullOrEmpty(value) ? 0 : value.Length);
                            StringBuilder valueBuilder = new StringBuilder(new String('0', padCount));
                            if (!String.IsNullOrEmpty(value))
                            {
                                valueBuilder.Append(value);
                            }
                            Text = String.Format("{0}{1}", Header, valueBuilder);
                        }
                        break;
                    case NumberBaseType.Hex:
                        {
                            // Builds a format such as {0}{1:X8} from the digit count, so 1f in
                            // unsigned 32-bit becomes 0x0000001F.
                            string label = string.Format("{{0}}{{1:X{0}}}", MaxLength - Header.Length);
                            Text = string.Format(label, Header, Convert.ToInt64(String.IsNullOrEmpty(value) ? "0" : value, BaseNumber));
                        }
                        break;
                    case NumberBaseType.Decimal:
                        // Decimal is not zero-filled; an empty value becomes 0.
                        Text = String.IsNullOrEmpty(value) ? "0" : value;
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                DoPad = bPad;
            }
        }

        /// <summary>
        /// Reads preValue in the old base and type, taking empty as 0, and leaves the text
        /// unchanged if that read fails. A value above the new MaxValue becomes 0. Convert.ToString
        /// gives negatives as 64-bit two's complement in base 2 or 16, and the result is cut to the
        /// rightmost digits that fit. So CHAR -1 moved to hex gives ffffffffffffffff, cut to ff and
        /// shown as 0xFF.
        /// </summary>
        private void OnParametersChanged(string preValue, int preBaseNumber, NumberDataType preDataType)
        {
            string newValue = preValue;
            if (String.IsNullOrEmpty(preValue))
            {
                newValue = "0";
            }
            Int64 nPreValue = 0;
            try
            {
                nPreValue = GetTextNumValue(newValue, preBaseNumber, preDataType);
            }
            catch (Exception)
            {
                return;
            }
            // Padding is turned on here, so the Text write below pads the result.
            DoPad = true;
            if (nPreValue > MaxValue)
            {
                nPreValue = 0;
            }

            newValue = Convert.ToString(nPreValue, BaseNumber);
            int nLegnth = MaxLength - (String.IsNullOrEmpty(Header) ? 0 : Header.Length);
            // Switching into decimal leaves room for the minus; hex 0x80 under CHAR is -128 and
            // needs four characters.
            if (NumberBaseType.Decimal == BaseType && preBaseNumber != BaseNumber && newValue.StartsWith("-", StringComparison.Ordinal))
            {
                ++nLegnth;
            }
            if (newValue.Length > nLegnth)
            {
                newValue = newValue.Substring(newValue.Length - nLegnth, nLegnth);     // ignor the left part, instance of MaxLength, following above codes
            }
            Text = newValue;
        }

       /// <summary>
       /// The type's bit width sets the digit count of signed values: 8, 16 or 32 in binary, and
       /// (8+3)/4 = 2, 4 or 8 in hex.
       /// </summary>
       private int GetCurrentDataTypeBitLength()
        {
            int nLenth;
            switch (EditDataType)
            {
                case NumberDataType.UNSINGED_CHAR:
                case NumberDataType.CHAR:
                    nLenth = 8;
                    break;
                case NumberDataType.UNSIGNED_INT16:
                case NumberDataType.INT16:
                    nLenth = 16;
                    break;
                case NumberDataType.UNSIGNED_INT32:
                case NumberDataType.INT32:
                    nLenth = 32;
                    break;
                default:
                    nLenth = 32;
                    break;
            }
            return nLenth;
        }
       
       
        /// <summary>
        /// Clamps nData into the current type's range; 70000 becomes 65535 for UNSIGNED_INT16, and
        /// -200 becomes -128 for CHAR.
        /// </summary>
        private Int64 validateDataWithType(Int64 nData)
        {
            Int64 nMax, nMin;
            switch (EditDataType)
            {
                case NumberDataType.UNSINGED_CHAR:
                    nMax = 0xff;
                    nMin = 0;
                    break;
                case NumberDataType.CHAR:
                    nMax = 127;
                    nMin = -128;
                    break;
                case NumberDataType.UNSIGNED_INT16:
                    nMax = 65535;
                    nMin = 0;
                    break;
                case NumberDataType.INT16:
                    nMax = 32767;
                    nMin = -32768;
                    break;
                case NumberDataType.INT32:
                    nMax = 2147483647;
                    nMin = -2147483648;
                    break;
                case NumberDataType.UNSIGNED_INT32:
                    nMax = 0xffffffff;
                    nMin = 0;
                    break;
                default:
                    nMax = 0xffffffff;
                    nMin = 0;
                    break;
            }
            if (nData > nMax)
            {
                nData = nMax;
            }
            else if (nData < nMin)
            {
                nData = nMin;
            }
            return nData;
        }

        /// <summary>
        /// For signed types in base 2 or 16, Convert reads the digits as two's complement, so ff as
        /// CHAR gives -1 and 80 gives -128. Overflow and format errors pass on to the caller, and
        /// an unlisted type reads as Int32.
        /// </summary>
        private Int64 GetTextNumValue(string sValue, int BaseNumber, NumberDataType nDataType)
        {
            Int64 iValue = 0;

            try
            {
                NumberDataType dt = nDataType;
                switch (dt)
                {
                    case NumberDataType.UNSINGED_CHAR:
                        iValue = Convert.ToByte(sValue, BaseNumber);
                        break;
                    case NumberDataType.CHAR:
                        iValue = Convert.ToSByte(sValue, BaseNumber);
                        break;
                    case NumberDataType.UNSIGNED_INT16:
                        iValue = Convert.ToUInt16(sValue, BaseNumber);
                        break;
                    case NumberDataType.INT16:
                        iValue = Convert.ToInt16(sValue, BaseNumber);
                        break;
                    case NumberDataType.UNSIGNED_INT32:
                        iValue = Convert.ToUInt32(sValue, BaseNumber);
                        break;
                    case NumberDataType.INT32:
                        iValue = Convert.ToInt32(sValue, BaseNumber);
                        break;
                    default:
                        iValue = Convert.ToInt32(sValue, BaseNumber);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return iValue;
        }
    }


}
