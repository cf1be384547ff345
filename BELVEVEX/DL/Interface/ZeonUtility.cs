using System;

namespace BELVEVEX.DL.Interface
{
    /// <summary>Tells Zeon codeplugs apart: those whose home network (MCC-MNC in root_data, the MCC without its protection flag) is the Zeon network 505-9.</summary>
    public static class ZeonUtility
    {
        public const int ZeonMcc = 505;
        public const int ZeonMnc = 9;

        public static bool IsZeonCodeplug(IDLDocument doc)
        {
            if (doc == null || doc.Root == null)
            {
                return false;
            }
            IField mcc = doc.Root.GetField("/cp_all_t/cp_root_block/root_data/home_mcc");
            IField mnc = doc.Root.GetField("/cp_all_t/cp_root_block/root_data/home_mnc");
            return mcc != null && mnc != null && Pritatro.Common.Communication.TetraUtility.MCCConverter.DecrypteHomeMcc(Convert.ToUInt32(mcc.CPValue)) == ZeonMcc && Convert.ToInt32(mnc.CPValue) == ZeonMnc;
        }
    }
}
