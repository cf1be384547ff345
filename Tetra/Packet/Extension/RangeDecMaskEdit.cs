/*
 * Decimal mask that also requires a non-empty integer within the inclusive range given to the
 * constructor.
 */
using BELVEVEX.Gui;

namespace Tetra.Packet.Extension
{
    internal class RangeDecMaskEdit: DecMaskEdit
	{
        private int _min;
        private int _max;

		public RangeDecMaskEdit(int min, int max)
		{
            _min = min;
            _max = max;
		}
		
		public override bool ValidString(string newString)
		{
			if( !base.ValidString( newString ) )
				return false;
			if( string.IsNullOrEmpty( newString ) )
				return false;
			int num = 0;
			if( !int.TryParse( newString,out num ) )
				return false;
            // With min 1 and max 16, "0" and "17" fail and "16" passes; text beyond the int range
            // already fails TryParse.
            if(num<_min || num>_max)
                return false;
			return true;
		}
	}
}
