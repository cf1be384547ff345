/*
 * Codepage mask that enforces a separator at fixed intervals, plus optional allowed and refused
 * character lists. Each group of SeparatorIndex characters must be followed by one SeparatorChar,
 * which defaults to "-".
 */
using System;
using System.Linq;
using BELVEVEX.Gui;
using System.Windows.Forms;

namespace Tetra.Packet.Extension
{
    internal class SeparatorCharMask : CodepageMask
    {
        #region Properties

        public int SeparatorIndex { get; set; }
        public string SeparatorChar { get; set; }
        public string AllowedInputChars { get; set; }
        public string RefusedInputChars { get; set; }

        #endregion


        #region constructor

        public SeparatorCharMask(string SeparatorChar = "-")
        {
            this.SeparatorChar = SeparatorChar;
        }

        #endregion

        #region Methods

        public override bool ValidString( string newString )
        {
            if( !base.ValidString( newString ) )
                return false;

            char[] array = newString.ToCharArray();
            for( int i = 0; i < array.Length; i++ )
            {
                string tempChar = array[i].ToString();
                // The separator itself is subject to these lists, so it must appear in
                // AllowedInputChars when that list is set.
                if( !string.IsNullOrEmpty( AllowedInputChars ) && !AllowedInputChars.Contains( tempChar.ToString() ) )
                {
                    return false;
                }
                if( !string.IsNullOrEmpty( RefusedInputChars ) && RefusedInputChars.Contains( tempChar.ToString() ) )
                {
                    return false;
                }
                if( !string.IsNullOrEmpty( SeparatorChar.ToString() ) )
                {
                    // 1-based positions that are multiples of SeparatorIndex+1 must hold the
                    // separator: with SeparatorIndex 4, "1234-5678" passes and "12-345" fails.
                    // With SeparatorIndex 0, every position after the first must be the separator.
                    if( ( i + 1 ) != 1 && ( i + 1 ) % ( SeparatorIndex + 1 ) == 0 )
                    {
                        if( tempChar != SeparatorChar )
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if( tempChar == SeparatorChar )
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        #endregion
    }
}
