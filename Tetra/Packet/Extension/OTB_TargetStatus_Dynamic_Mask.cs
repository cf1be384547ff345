/*
 * Replaces the stored value "0" with the localized "not present" text on display, and maps that
 * text back to "0" on input. Every other string passes through unchanged.
 */
using System.Text;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Extension
{
	internal class OTB_TargetStatus_Dynamic_Mask: NormalCharMask
	{
		public override string TransStrValue2DisStr( string strValue )
		{
			string notPresentStr = ResourceServiceSingleton.LanguageResource().GetString( "OTB_TargetStatus_Dynamic_NotPresent" );
			// Only the exact string "0" matches; "00" is shown as it is.
			if( string.CompareOrdinal( strValue, "0" ) == 0 )
			{
				return notPresentStr;
			}
			return strValue;
		}

		public override string TransDisStr2StrValue( string disStr )
		{
			string notPresentStr = ResourceServiceSingleton.LanguageResource().GetString( "OTB_TargetStatus_Dynamic_NotPresent" );
			if( string.CompareOrdinal( disStr, notPresentStr ) == 0 )
			{
				return "0";
			}
			return disStr;
		}
	}
}
