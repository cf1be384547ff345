/*
 * Shows a localized "not present" text for a zero address and maps that text back to "0". Every
 * other value uses the hyphenated ITSI conversion.
 */
using System;
using System.Text;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Extension
{
	internal class OTBTargetStatusDynamicITSIFormatMask: ITSIFormatMask
	{
		public override string TransStrValue2DisStr( string strValue )
		{
			string notPresentStr = ResourceServiceSingleton.LanguageResource().GetString( "OTB_TargetStatus_Dynamic_NotPresent" );
			// Trim('0') leaves nothing for "0", "000" or any other all-zero value, so each of them
			// displays as not present.
			if( string.CompareOrdinal( strValue, "0" ) == 0 || string.IsNullOrEmpty( strValue.Trim( '0' ) ) )
			{
				return notPresentStr;
			}
			return base.TransStrValue2DisStr( strValue );
		}

		public override string TransDisStr2StrValue( string disStr )
		{
			string notPresentStr = ResourceServiceSingleton.LanguageResource().GetString( "OTB_TargetStatus_Dynamic_NotPresent" );
			if( string.CompareOrdinal( disStr, notPresentStr ) == 0 )
			{
				return "0";
			}
			return base.TransDisStr2StrValue( disStr );
		}
	}
}
