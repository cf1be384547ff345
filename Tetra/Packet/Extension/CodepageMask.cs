/*
 * Validates text typed for a bound string field against the field's maximum length and a character
 * codepage, and sends the field a warning when the text does not fit that codepage. The codepage
 * comes from the Codepage property, which caches the radio model's codepage when it is positive,
 * looked up from the first bound field's document. When no codepage can be found that way,
 * ValidString falls back to the Unicode code page. Once cached or set, that value is reused by
 * every later check, and subclasses may overwrite it.
 */
using System;
using System.Text;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.DL.Interface;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Packet.Extension.Mask;

namespace Tetra.Packet.Extension
{
    internal class CodepageMask : MaskEdit
    {

        public CodepageMask() { }

        public CodepageMask(bool multiLine):
            base(multiLine)
        { }

        /// <summary>
        /// Cached codepage; it stays null until it is set, resolved from the radio model, or
        /// defaulted in ValidString.
        /// </summary>
        private int? myCodepage;

        public override bool ValidString( string newString )
        {
            if( BindFieldList == null || BindFieldList.Count == 0 )
                throw new CCustomException( "Empty BindFieldList in CodepageMask.ValidString()" );
            
            if( !base.ValidString( newString ) )
                return false;

            IStrField strField = BindFieldList[0] as IStrField;

            if( strField == null )
                throw new CCustomException( "(strField == null) in CodepageMask.ValidString()" );

            if( string.IsNullOrEmpty( newString ) )
                return true;

            // A MaxLength of 0 means no limit; otherwise a string longer than MaxLength is
            // rejected without a warning.
            if( strField.MaxLength != 0 && newString.Length > strField.MaxLength )
                return false;

            // Reading Codepage here runs the model lookup first; only when that yields nothing is
            // the Unicode code page (1200) stored, so later calls skip the lookup.
            if( !Codepage.HasValue )
                myCodepage = Encoding.Unicode.CodePage;

            if ( !Util.IsValidString( newString, Codepage.Value ) )
			{
				strField.SendWarningMessage( "Codepage" , "__WarningMessage_InvalidStringForMask");
                return false;
			}
				

            return true;
        }

        public int? Codepage
        {
            get
            {
                if( myCodepage.HasValue )
                    return myCodepage;

                if( BindFieldList == null || BindFieldList.Count == 0 )
                    return myCodepage;

                int model = Convert.ToInt32( BindFieldList[0].Document.RadioInfor.Model );
                IModel radioModel = BELVEVEX.Tetra.PackManager.ModelHandlerFactorySingleton.GetInstance().GetModel( model );
                // A codepage of 0 or less is not cached, so the model is queried again on the next
                // read.
                if( radioModel.Codepage > 0 )
                    myCodepage = radioModel.Codepage;

                return myCodepage;
            }
            set
            {
                myCodepage = value;
            }

        }



    }
}
