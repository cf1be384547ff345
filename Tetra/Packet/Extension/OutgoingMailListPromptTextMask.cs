/*
 * Validates outgoing mail list prompt text using the radio model of the bound field's document.
 * For a model with codepage 9999, the text is converted with Util.UppercaseRussian and only the
 * inherited checks apply. For other models, when the sibling code_scheme is 1, each character must
 * also be encodable in codepage 1252 and count as Latin-1.
 */
using System;
using System.Collections.Generic;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.ResourceManager;
using BELVEVEX.DL.Interface;
using Tetra.Packet.Extension.Mask;
using System.Windows.Forms;

namespace Tetra.Packet.Extension
{
	internal class OutgoingMailListPromptTextMask: NormalCharMask
	{
		#region Private Members

		Milan2CodepageMask mian2Mask = new Milan2CodepageMask();

		#endregion

		public OutgoingMailListPromptTextMask( bool allowAllChars )
		{
			// Without allowAllChars, these punctuation characters are refused by the
			// NormalCharMask check.
			if( !allowAllChars )
				RefusedInputChars = "~^\\[]{}|'";
		}

		public override bool ValidString( string newString )
		{
			IStrField strField = BindFieldList[0] as IStrField;
			IListField codeScheme = strField.GetSibling( "code_scheme" ) as IListField;
			IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel( Convert.ToInt32( strField.Document.RadioInfor.Model ) );
			if( model.Codepage == 9999 )// Milan2
				newString = Util.UppercaseRussian( newString );

			if( !base.ValidString( newString ) )
				return false;

			if( model.Codepage == 9999 )// Milan2
				return true;

			foreach( char c in newString )
			{
				// check latin characters
				if( codeScheme != null && codeScheme.Value == 1 )
				{
					// The first failing character sends a warning to the field and ends
					// validation.
					if( !Util.IsValidChar( c, 1252 ) || !Pritatro.Common.Communication.TetraUtility.CodepageUtil.IsLatin1Char( c ) )
					{
						strField.SendWarningMessage( "Outgoing Mail List", "__WarningMessage_InvalidStringForMask" );
						return false;
					}
				}
			}
			return true;
		}

		public override void onTextChanged( TextBox txtBox )
		{
			IStrField field = BindFieldList[0] as IStrField;
			IModel model = ModelHandlerFactorySingleton.GetInstance().GetModel( Convert.ToInt32( field.Document.RadioInfor.Model ) );
			// For any other codepage no text-change handling runs, including the base class's.
			if( model.Codepage == 9999 )
			{
				mian2Mask.onTextChanged( txtBox );
			}
		}
	}
}
