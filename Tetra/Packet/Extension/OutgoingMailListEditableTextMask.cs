/*
 * Validates outgoing mail list text according to the value of the sibling edit_type field.
 */
using System;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.ResourceManager;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Extension
{
	internal class OutgoingMailListEditableTextMask: OutgoingMailListPromptTextMask
	{
		public OutgoingMailListEditableTextMask( bool allowAllChars )
			: base( allowAllChars )
		{
		}

		public override bool ValidString( string newString )
		{
			IStrField strField = BindFieldList[0] as IStrField;
			IListField editType = strField.GetSibling( "edit_type" ) as IListField;

			// With edit_type 2 the full prompt-text validation runs. With 0 only digits are
			// allowed, and with 1 digits, '*' and '#' are allowed. Any other value, or a missing
			// sibling, accepts every character. For 0 and 1 the base checks are skipped.
			if( editType != null && editType.Value == 2 && !base.ValidString( newString ) )
			{
				return false;
			}

			foreach( char c in newString )
			{
				if( editType != null && editType.Value == 0 )
				{
					if( !Char.IsDigit( c ) )
						return false;
				}
				else if( editType != null && editType.Value == 1 )
				{
					if( !Char.IsDigit( c ) && ( c != '*' ) && ( c != '#' ) )
						return false;
				}
			}
			return true;
		}
	}
}
