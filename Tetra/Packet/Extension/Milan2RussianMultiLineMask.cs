/*
 * Multi-line Milan2 mask that switches its codepage to 9999 when the sibling message_id field
 * holds "STR_LANGUAGE_RUSSIAN_ID", then validates as Milan2CodepageMask.
 */
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Extension
{
	internal class Milan2RussianMultiLineMask: Milan2CodepageMask
	{
		public Milan2RussianMultiLineMask()
			: base( true )
		{
		}

		public override bool ValidString( string newString )
		{
			if( this.Codepage.HasValue ) // Upgrade codepage for ValidString test if necessary
			{
				if( Codepage.Value != 9999 )
				{
					IStrField msgIdField = BindFieldList[0].GetSibling( "message_id" ) as IStrField;
					if( msgIdField == null )
						throw new CCustomException( "message_id field is not available" );

					// Setting Codepage stores the value in the cache, so later validations keep
					// 9999 even if message_id changes.
					if( msgIdField.Value == "STR_LANGUAGE_RUSSIAN_ID" )	// Use Milan2 codepage
						Codepage = 9999;
				}
			}

			return base.ValidString( newString );
		}
	}
}
