/*
 * Presents two audio template header rows. Get fills row 0 with fixed values, and row 1 with a
 * fixed type and name plus the state from row 1 of the audio profiles table.
 */
using System.Collections.Generic ;

using BELVEVEX.DL.Interface;

namespace Tetra.Packet.VirtualValues
{
    public static class Virtual_Audio_tmplt_header
    {

        public static void Get_Audio_tmplt_header( ISet self )
        {
                       
            IRecSet targetRSet = self as IRecSet ;
            
            ( targetRSet[ 0, "type" ] as IListField).Value = 0 ;
            ( targetRSet[ 0, "state" ] as IBoolField).Value = true ;

            ( targetRSet[ 0, "name" ] as IStrField).Value = "Default" ;

            IField sourceField = ( self.GetNode( "/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table" ) as IRecSet ) [ 1, "state" ] ;

            ( targetRSet[ 1, "type" ] as IListField).Value = 1 ;
            ( targetRSet[ 1, "state" ] as IBoolField).CPValue = sourceField.CPValue ;

            ( targetRSet[ 1, "name" ] as IStrField).Value = "Asia" ;
        }


        public static void Set_Audio_tmplt_header( ISet self )
        {
            IRecSet destRSet = self as IRecSet ;

            IField targetField = ( self.GetNode( "/cp_all_t/cp_ergo_block/ergo_data/rw/ergo_audio_profiles_table" ) as IRecSet ) [ 1, "state" ];
            IField sourceField = destRSet [ 1, "state" ] ;

            // Only row 1's state is written back, since the other values are fixed and rebuilt on
            // each Get.
            targetField.CPValue = sourceField.CPValue ;

        }
    }
}
