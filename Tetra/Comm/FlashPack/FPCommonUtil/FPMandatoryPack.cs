/*
 * Validates and names the fixed-format resource packs on top of FPBase. InitData accepts a pack
 * only when it has data and a nonzero size, its header type is one of six resource types and its
 * checksum matches. The checks run in that order, so a wrong type is rejected before the checksum
 * is checked. Image names depend only on header fields, and CompareID and LanguageFontID are
 * always zero.
 */
using System;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;

namespace Tetra.Comm.FlashPack.FPCommonUtil
{
    /// <summary>
    /// Covers the resource packs: manifest, codeplug, palette, theme, picture and icons. These have
    /// no info block, so there is nothing to byte-swap.
    /// </summary>
    [Serializable]
    public class FPMandatoryPack : FPBase
    {
        /// <summary>
        /// One shared description covers every accepted resource type, so Description cannot tell
        /// these pack types apart.
        /// </summary>
        protected const string _mandatoryPackName = "icon,config,picture,statusarea,palette,theme";

        public override uint CompareID
        {
            get { return 0; }
        }
        public override string Description
        {
            get { return _mandatoryPackName; }
        }
        public override uint LanguageFontID
        {
            get { return 0; }
        }
        public FPMandatoryPack(byte[] fpData, uint fpSize, ByteOrder order)
            : base(fpData, fpSize, order)
        {

        }
        public FPMandatoryPack(byte[] fpData, uint fpSize)
            : base(fpData, fpSize)
        {

        }
        public override string GetImageName()
        {
            return GetImageName(_header);
        }

        /// <summary>
        /// A null header gives an empty string; each field is written as at least two uppercase hex
        /// digits, with more digits for values above 0xFF.
        /// </summary>
        public static string GetImageName(fp_header_t header)
		{
			if (null == header)
			{
				return "";
			}

			// Example: platform 0x14, release 2, revision 1, sub-revision 0 give "FM14020100".
			string tmp = string.Format("FM{0:X2}{1:X2}{2:X2}{3:X2}",
				header.pack_product_platform,
				header.pack_release_number,
				header.pack_revision_number,
				header.pack_sub_revision_num);
			return tmp;
		}    
        #region Override Methods
        public override bool InitData()
        {
            if (this._data == null || this._size == 0)
            {
                return false;
            }
            else if (!this.IsCorrectType())
            {
                return false;
            }
            else if (!this.IsChecksumCorrect())
            {
                return false;
            }

            // Passing these checks is all the setup this pack needs; no section offsets are
            // computed.
            return true;
        }
        public override bool IsCorrectType()
        {
            // Any other pack type fails here and makes InitData return false.
            if (this._header.pack_type == (ushort)fp_pack_type_t.FPP_MANIFEST  ||
                this._header.pack_type == (ushort)fp_pack_type_t.FPP_CODEPLUG  ||
                this._header.pack_type == (ushort)fp_pack_type_t.FPP_PALETTE   ||
                this._header.pack_type == (ushort)fp_pack_type_t.FPP_THEME     ||
                this._header.pack_type == (ushort)fp_pack_type_t.FPP_PICTURE   ||
                this._header.pack_type == (ushort)fp_pack_type_t.FPP_ICONS)
            {
                return true;
            }
            return false;
        }

        public override bool IsConflict(FPBase pack)
        {
            if (null == pack)
            {
                return true;
            }

            bool conflict = false;
            // Two packs conflict when their types match, so only one pack of each resource type
            // can be used.
            if (this._header.pack_type == pack.PackType)
            {
                conflict = true;
            }

            return conflict;
        }

        /// <summary>
        /// Returns true and leaves the data unchanged for either byte order.
        /// </summary>
        protected override bool InfoByteReverse()
        {
            return true;
        }
        #endregion
    }
}
