/*
 * Converts text with Util.UppercaseRussian before codepage validation, after each text change, and
 * when the displayed text is stored. The stored value and the codepage check therefore both see
 * the converted form.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Gui;
using Tetra.Packet.Extension.Mask;

namespace Tetra.Packet.Extension
{
	internal class Milan2CodepageMask: CodepageMask
	{
		public Milan2CodepageMask()
		{
		}

        public Milan2CodepageMask(bool multiLine) : base(multiLine)
        {
        }

		public override bool ValidString( string newString )
		{
			newString = Util.UppercaseRussian(newString);
			return base.ValidString( newString );
		}

		public override void onTextChanged( TextBox txtBox )
		{
			base.onTextChanged( txtBox );
			if( String.IsNullOrEmpty( txtBox.Text ) )
				return;
			string txt = Util.UppercaseRussian( txtBox.Text );		// Covert small English case to Russian case if necessary
			// The result is written back only when the conversion changed it, so unchanged text
			// leaves the text box alone.
			if( txt != txtBox.Text )
				txtBox.Text = txt;
		}

        public override string TransDisStr2StrValue(string disStr)
        {
            return Util.UppercaseRussian(disStr);
        }
	}
}
