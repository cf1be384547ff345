/*
 * Supplies a fixed list of six PackHeader entries through the static ReadRadioPackHeader without
 * reading from any device. Each entry is built by the private ConstructVirtualPack, which copies
 * its positional arguments onto PackHeader fields by name.
 */
using System.Collections.Generic;
using Pritatro.Common.Communication.CommonUtil;
using Tetra.Comm.Interfaces;

namespace Tetra.Comm.Proxy
{
    using System.Diagnostics.CodeAnalysis;

    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class RadioHLStub
    {

        #region Radio communication
        /// <summary>
        /// Each call builds a new list, so a caller may change the result without affecting later
        /// calls. The order is one system pack, two font packs, then three language packs.
        /// </summary>
        public static void ReadRadioPackHeader(out List<PackHeader> packs)
        {
            packs = new List<PackHeader>();
          
                packs.Add(ConstructVirtualPack(3, true, "FU0769031000", 0, "", 7, 105, 16, true, 131072, 0, fp_pack_type_t.SYSTEM_PACK));
                packs.Add(ConstructVirtualPack(3, true, "FF0769031000", 1, "F3", 7, 105, 16, true, 9084, 0, fp_pack_type_t.FONT_PACK));
                packs.Add(ConstructVirtualPack(4, true, "FF0769041000", 1, "F4", 7, 105, 16, true, 10568, 0,fp_pack_type_t.FONT_PACK));
                packs.Add(ConstructVirtualPack(10, true, "FL07690A1000", 1, "L10", 7, 105, 16, true, 88732, 0, fp_pack_type_t.LANGUAGE_PACK));
                packs.Add(ConstructVirtualPack(6, true, "FL0769061000", 1, "L6", 7, 105, 16, true, 90880, 0, fp_pack_type_t.LANGUAGE_PACK));
                packs.Add(ConstructVirtualPack(30, true, "FL07691E1000", 1, "L30", 7, 105, 16, true, 99652, 0, fp_pack_type_t.LANGUAGE_PACK));


        }

        /// <summary>
        /// Parameter names and order differ from the PackHeader fields: enabled sets enable,
        /// selected sets select, packId sets packid, and the last argument sets type. Several
        /// neighbouring uint parameters can be swapped without a compile error.
        /// </summary>
        private static PackHeader ConstructVirtualPack(uint compareID, bool enabled, string imageName, uint languageFontID, string packId, 
            uint productPlatform, uint releaseNumber, uint revision, bool selected, uint size, uint subRevision, fp_pack_type_t fp_pack_type)
        {
            return new PackHeader { compareID = compareID, enable = enabled, imageName = imageName, languageFontID = languageFontID, packid = packId, productPlatform = productPlatform, releaseNumber = releaseNumber, 
                revision = revision, select = selected, size = size, subRevision = subRevision, type = fp_pack_type };
        }
        #endregion
    }
}
