/*
 * Adds per-character filtering to codepage validation: each character must appear in
 * AllowedInputChars when that list is set, and none may appear in RefusedInputChars when that list
 * is set.
 */
using System;
using System.Linq;
using BELVEVEX.Gui;

namespace Tetra.Packet.Extension
{
    internal class NormalCharMask : CodepageMask
    {
        #region Properties

        public string AllowedInputChars { get; set; }
        public string RefusedInputChars { get; set; }

        #endregion

        #region Methods

        public override bool ValidString(string newString)
        {
            if (!base.ValidString( newString ))
                return false;

            // This runs only after the codepage and length checks pass; an empty string has no
            // characters to check and is accepted.
            foreach( char c in newString.ToCharArray() )
			{
				if( !string.IsNullOrEmpty( AllowedInputChars ) && !AllowedInputChars.Contains( c.ToString() ) )
				{
					return false;
				}
				if( !string.IsNullOrEmpty( RefusedInputChars ) && RefusedInputChars.Contains( c.ToString() ) )
				{
					return false;
				}
			}

			return true;
        }

        #endregion
    }
}
