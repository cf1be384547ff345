/*
 * Represents a font flash pack, header pack type 2, built on FPBase's header handling. InitData
 * must succeed before the font fields, Description or GetImageName give real values. It checks the
 * type and checksum, reads the font info record at offset 16 right after the header, and
 * byte-swaps that record when the pack is big endian. The font ID serves as CompareID and,
 * together with the pack type, decides conflicts.
 */
using System;
using Tetra.Comm.Utility;
using Tetra.Comm.Interfaces;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Comm.FlashPack.FPCommonUtil {
    [Serializable()]
    public class FPFontPack : FPBase {
        protected fp_font_pack_info_t _fpInfo = new fp_font_pack_info_t();
        protected string _fpDesc;

        public UInt32 FontID {
            get {
                return _fpInfo.font_id;
            }
        }

        public override UInt32 CompareID {
            get {
                return _fpInfo.font_id;
            }
        }

        public override UInt32 LanguageFontID {
            get {
                return _fpInfo.lang_font_id;
            }
        }

        public FPFontPack(byte[] fpData, UInt32 fpSize, ByteOrder order)
            : base(fpData, fpSize, order) {

        }

        public FPFontPack(byte[] fpData, UInt32 fpSize)
            : base(fpData, fpSize) {

        }

        /// <summary>
        /// Returns false and leaves _fpInfo and _fpDesc unset on missing data, a wrong type or a
        /// bad checksum.
        /// </summary>
        public override bool InitData() {
            if (_data == null || _size == 0) {
                return false;
            }

            if (!IsCorrectType() || !IsChecksumCorrect()) {
                return false;
            }

            // The header is 16 bytes and already a multiple of 4, so the offset is 16.
            UInt32 fp_offset = GetByteAlignedAddress(0, HeaderSize, ALIGN_4);

            _fpInfo.GetDatafromRaw(_data, fp_offset);

            if(_byteOrder == ByteOrder.BigEndian) {
                InfoByteReverse();
            }

            // Description is F followed by the decimal font ID, e.g. font_id 12 gives F12.
            string desc = string.Format("{0}{1:D}", "F", _fpInfo.font_id);
            _fpDesc = desc;

            return true;
        }

        public override bool IsCorrectType() {
            if (_header.pack_type != 2) {
                return false;
            }

            return true;
        }

        public override string GetImageName() {
            return GetImageName(_header, _fpInfo);
        }

        /// <summary>
        /// A null pack counts as a conflict. The cast to FPFontPack is evaluated only after the
        /// pack types match.
        /// </summary>
        public override bool IsConflict(FPBase pack) {
            if(pack == null) {
                return true;
            }

            bool conflict = false;

            if(_header.pack_type == pack.PackType && _fpInfo.font_id == (pack as FPFontPack)._fpInfo.font_id) {
                conflict = true;
            }

            return conflict;
        }

        /// <summary>
        /// Null until InitData succeeds.
        /// </summary>
        public override string Description {
            get {
                return _fpDesc;
            }
        }

        /// <summary>
        /// Swaps seven info fields in place; null input is ignored.
        /// </summary>
        public static void InfoByteReverse(fp_font_pack_info_t infoHeader) {
            if (infoHeader == null) { 
                return;
            }
            
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.font_id);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.font_height);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.blk_char_width);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.unicode_to_glyph_data_size);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.glyph_data_size);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.lang_font_id);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.device_id);
        }

        /// <summary>
        /// Each field is at least two uppercase hex digits, e.g. platform 20, release 3, font 5,
        /// revision 1, sub-revision 0 gives FF1403050100; values above 255 produce longer keys.
        /// </summary>
        public static string GetImageName(fp_header_t header, fp_font_pack_info_t fpInfo) {
            if(header == null || fpInfo == null) {
                return "";
            }

            string fpKey = string.Format("FF{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}", header.pack_product_platform, header.pack_release_number, fpInfo.font_id,
                                    header.pack_revision_number, header.pack_sub_revision_num);

            return fpKey;
        }

        protected override bool InfoByteReverse() {
            InfoByteReverse(_fpInfo);

            return true;
        }
    }
}
