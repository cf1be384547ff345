/*
 * Applies Util.UppercaseRussian before the inherited allowed and refused character checks, and
 * hands text-change handling and display-to-value conversion to a private Milan2CodepageMask.
 */
using BELVEVEX.Gui;
using Tetra.Packet.Extension.Mask;

namespace Tetra.Packet.Extension
{
	class Milan2NormalCharMask: NormalCharMask
	{
        Milan2CodepageMask myMask = new Milan2CodepageMask();


        public override bool ValidString(string newString)
        {
            newString = Util.UppercaseRussian(newString);
            return base.ValidString(newString);
        }

        public override void onTextChanged(System.Windows.Forms.TextBox txtBox)
        {
            // The base class's onTextChanged is not called here; only the helper mask's handling
            // runs.
            myMask.onTextChanged(txtBox);
        }

        public override string TransDisStr2StrValue(string disStr)
        {
            return myMask.TransDisStr2StrValue(disStr);
        }
	}
}
