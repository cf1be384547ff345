/*
 * Text mask whose key filter accepts only the letters Y and N, in either case, regardless of caret
 * position or selection.
 */
using BELVEVEX.Gui;

namespace Tetra.Packet.Extension
{
    internal class OPTA_Display_FilterTextMask : NormalCharMask
    {
        public override bool ValidChar(char inputChar, int txbSelectionStart, int txbSelectionLength, string strBefore)
        {
            bool result = false;
            // The base ValidChar is never consulted, so codepage rules apply only when the whole
            // string is validated.
            switch (inputChar)
            {
                case 'Y':
                    result = true;
                    break;
                case 'y':
                    result = true;
                    break;
                case 'N':
                    result = true;
                    break;
                case 'n':
                    result = true;
                    break;
                default:
                    break;
            }
                   
            return result;
        }
    }
}
