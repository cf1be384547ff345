/*
 * Represents a language flash pack, header pack type 1, built on FPBase's header handling.
 * InitData must succeed before LanguageID, Description or GetImageName give real values. It checks
 * the type and checksum, reads the language info record at offset 16 after the header, and swaps
 * that record's fields when the pack is big endian. The language ID serves as CompareID and,
 * together with the pack type, decides conflicts.
 */
using System;
using Tetra.Comm.Utility;
using Tetra.Comm.Interfaces;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;

namespace Tetra.Comm.FlashPack.FPCommonUtil {
    [Serializable()]
    public class FPLanguagePack : FPBase {
        protected fp_language_pack_info_t _lpInfo = new fp_language_pack_info_t(); // This is pure language pack information, not include prompt data table and decoding table
        protected string _lpDesc;

        public UInt32 LanguageID {
            get {
                return _lpInfo.language_id;
            }
        }

        public override UInt32 CompareID {
            get {
                return _lpInfo.language_id;
            }
        }

        public override UInt32 LanguageFontID {
            get {
                return _lpInfo.lang_font_id;
            }
        }

        // For user to initialize FP using given data and checksum
        public FPLanguagePack(byte[] lpData, UInt32 lpSize, ByteOrder order)
            : base(lpData, lpSize, order) {

        }

        // For user to learn FP info
        public FPLanguagePack(byte[] lpData, UInt32 lpSize)
            : base(lpData, lpSize) {
                
        }

        /// <summary>
        /// Returns false and leaves _lpInfo and _lpDesc unset on missing data, a wrong type or a
        /// bad checksum.
        /// </summary>
        public override bool InitData() {
            if (_data == null || _size == 0) {
                return false;
            }

            if (!IsCorrectType() || !IsChecksumCorrect()) {
                return false;
            }

            // The 16-byte header is already a multiple of 4, so the info record starts at offset
            // 16.
            UInt32 lp_offset = GetByteAlignedAddress(0, HeaderSize, ALIGN_4);

            _lpInfo.GetDatafromRaw(_data, lp_offset);

            if (_byteOrder == ByteOrder.BigEndian) {
                InfoByteReverse();
            }

            // Description is L followed by the decimal language ID, e.g. language_id 7 gives L7.
            string desc = string.Format("{0}{1:D}", "L", _lpInfo.language_id);
            _lpDesc = desc;

            return true;
        }

        public override bool IsCorrectType() {
            if (_header.pack_type != 1) {
                return false;
            }

            return true;
        }

        public override string GetImageName() {
            return GetImageName(_header, _lpInfo);
        }

        /// <summary>
        /// A null pack counts as a conflict. The cast to FPLanguagePack is evaluated only after the
        /// pack types match.
        /// </summary>
        public override bool IsConflict(FPBase pack) {
            if(pack == null) {
                return true;
            }

            bool conflict = false;

            if(_header.pack_type == pack.PackType && _lpInfo.language_id == (pack as FPLanguagePack)._lpInfo.language_id) {
                conflict = true;
            }

            return conflict;
        }

        /// <summary>
        /// Null until InitData succeeds.
        /// </summary>
        public override string Description {
            get {
                return _lpDesc;
            }
        }

        /// <summary>
        /// Swaps the three size fields, the checksum and the font ID in place; the info record's
        /// own checksum is swapped but not checked in this class.
        /// </summary>
        public static void InfoByteReverse(fp_language_pack_info_t infoHeader) {
            if (infoHeader == null) {
                return;
            }

            ByteOrderOp.ReverseBytesRaw(ref infoHeader.size_prompt_data);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.size_decode_table);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.size_prompt_table);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.checksum);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.lang_font_id);
        }

        /// <summary>
        /// Each field is at least two uppercase hex digits, e.g. platform 52, release 2, language
        /// 10, revision 4, sub-revision 1 gives FL34020A0401; values above 255 produce longer keys.
        /// </summary>
        public static string GetImageName(fp_header_t header, fp_language_pack_info_t lpInfo) {
            if(header == null || lpInfo == null) {
                return "";
            }

            string fpKey = string.Format("FL{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}", header.pack_product_platform, header.pack_release_number, lpInfo.language_id,
                                    header.pack_revision_number, header.pack_sub_revision_num);

            return fpKey;
        }

        protected override bool InfoByteReverse() {
            InfoByteReverse(_lpInfo);

            return true;
        }
    }
}
