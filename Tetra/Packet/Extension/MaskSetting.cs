/*
 * MaskEdit subclasses that convert between stored and displayed text or add input checks.
 * DisplayRealValueConvertMask runs the TransDisStr2StrValue and TransStrValue2DisStr conversions
 * when editing begins and ends. BT_Decimal_Empty_Mask shows a localized empty string in place of a
 * chosen stored value. CallOut_EditableText_Mask adds character-set checks that depend on a
 * sibling coding_scheme field.
 */
using System.Text;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Utility;
using Tetra.Packet.Extension.Mask;
using Tetra.Packet.Extension.Mask.ContactList;
using Tetra.Packet.Extension.Mask.OutgoingMailShortcuts;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Extension
{
    internal abstract class DisplayRealValueConvertMask : DecMaskEdit
    {
        public override void BeginEdit(TextBox txtBox)
        {
            // With no bound field there is nothing to compare with, so the text stays as it is.
            if (BindFieldList.Count == 0) return;

            // Text already equal to the stored value is taken to be in stored form and is not
            // converted again.
            if (BindFieldList[0].StrValue == txtBox.Text) return;

            txtBox.Text = TransDisStr2StrValue(txtBox.Text);
        }

        public override void EndEdit(TextBox txtBox)
        {
            txtBox.Text = TransStrValue2DisStr(txtBox.Text);
        }
    }

    internal class BT_Decimal_Empty_Mask : DecMaskEdit
    {
        public int EmptyValue { get; set; }

        /// <summary>
        /// Shows the localized empty string only when the stored text exactly equals EmptyValue.
        /// For example, with EmptyValue 255, "255" is shown as the empty text and "254" is shown
        /// unchanged.
        /// </summary>
        public override string TransStrValue2DisStr(string strValue)
        {
            IResourceService resourceService = ResourceServiceSingleton.LanguageResource();
            if (string.CompareOrdinal(strValue, EmptyValue.ToString()) == 0) return this.GetEmptyString();

            return strValue;
        }

        /// <summary>
        /// The reverse of TransStrValue2DisStr: the localized empty text is stored as EmptyValue,
        /// and anything else is passed through unchanged.
        /// </summary>
        public override string TransDisStr2StrValue(string disStr)
        {
            IResourceService resourceService = ResourceServiceSingleton.LanguageResource();
            if (string.CompareOrdinal(disStr, GetEmptyString()) == 0) return EmptyValue.ToString();

            return disStr;
        }

        private string GetEmptyString()
        {
            return ResourceServiceSingleton.LanguageResource().GetString("Bluetooth_BT_Decimal_Empty_Mask_EmptyString");
        }
    }

    class CallOut_EditableText_Mask : NormalCharMask
    {
        public CallOut_EditableText_Mask():base()
        {
            RefusedInputChars = "~^\\[]{}|'";
        }

        /// <summary>
        /// The first bound field must be an IStrField, because the as-cast result is used without a
        /// null check.
        /// </summary>
        public override bool ValidString(string newString)
        {
            IListField coding_scheme_field = ((BindFieldList[0] as IStrField).GetSibling("coding_scheme") as IListField);
            // Base character rules run first, and they also refuse the apostrophe set in the
            // constructor.
            if(!base.ValidString(newString))
            {
                return false;
            }
            foreach (char c in newString)
            {
                // Only with coding scheme 0 must each character pass both the code page 1252 check
                // and the Latin-1 check. With any other scheme, or with no coding_scheme sibling,
                // only the base rules apply.
                if (coding_scheme_field != null && coding_scheme_field.Value == 0)
                {
                    if( (!Util.IsValidChar(c, 1252)) ||
                        (!(Pritatro.Common.Communication.TetraUtility.CodepageUtil.IsLatin1Char(c))))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
