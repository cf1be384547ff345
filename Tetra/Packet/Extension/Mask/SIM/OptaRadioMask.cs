/*
 * Applies a fixed 24-character Y/N mask to a string: characters at Y positions are kept, those at
 * N positions become blanks, and leading blanks are then dropped.
 */
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Packet.Extension.Mask.SIM
{
    public class OptaRadioMask
    {
        private string _optaMask;
        private const uint OptaMaskFilterLength = 24;

        public OptaRadioMask(string optaMask)
        {
            if (optaMask.Length != OptaMaskFilterLength)
            {
                throw new CCustomException("OPTA mask size invalid.");
            }
            _optaMask = optaMask;
        }

        public string GetMaskedString(string str)
        {
            string str_new = "";

            for (int inti = 0; inti < str.Length; inti++)
            {
                // Positions past the mask are kept. With a mask starting N,N,Y, input ABC becomes
                // "  C" and then C after the trim. Any other mask character throws, but only when
                // the input reaches that position.
                if (inti >= _optaMask.Length || _optaMask[inti] == 'Y')
                {
                    str_new += str[inti];
                }
                else if (_optaMask[inti] == 'N')
                {
                    str_new += " ";
                }
                else
                    throw new CCustomException("OPTA mask contains wrong character(only N,Y are acceptable).");
            }
            str_new = str_new.TrimStart(' ');
            return str_new;
        }
    }
}
