/*
 * Holds one flash pack image and decodes its fixed 16-byte header, leaving the pack-specific info
 * record to subclasses. Both constructors store the raw bytes and the declared size, then call
 * HeaderByteReverse. That call parses the header and may switch _byteOrder to little endian for
 * two platform numbers. Subclasses read _byteOrder afterward in InitData to decide whether to swap
 * their own info fields. Checksum checking and checksum writing both use ComputePackChecksum,
 * which depends on _size and on the checksum already parsed into _header.
 */
using System;
using System.Linq;
using System.Text;
using Tetra.Comm.Utility;
using Tetra.Comm.Interfaces;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace Tetra.Comm.FlashPack.FPCommonUtil {
    [Serializable()]
    public abstract class FPBase {
        // Data byte length constants, used for converting and data alignment
        public const byte ALIGN_4 = 4;
        public const byte ALIGN_2 = 2;
        public const byte ALIGN_1 = 1;

        /// <summary>
        /// Packs reporting either platform number are treated as little endian by
        /// HeaderByteReverse, whatever order the constructor was given.
        /// </summary>
        public const byte NGCH_PLATFORM_NUMBER = 20;
        public const byte BOROMIR_PLATFORM_NUMBER = 52;

        // The data bytes in the flash pack after checksum extractor, so header is removed
        protected byte[] _data;
        // Flash pack size from the pack header file
        // Flash pack file may be different with IP size
        protected UInt32 _size;

        /// <summary>
        /// Returns _data forced to exactly _size bytes: a longer buffer is truncated and a shorter
        /// one is zero-padded, e.g. 10 bytes with _size 8 keeps the first 8. The resized array
        /// replaces _data, so later reads of _data, including IsChecksumCorrect, see it too.
        /// </summary>
        public virtual byte[] Data {
            get {
                if(_data.Length != _size) {
                    LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Debug("FP size and data not match! size:{0},data size:{1},description:{2}",
                        _size, _data.Length, Description);

                    byte[] preData = _data;
                    // Sanity check, sometimes it does not match
                    _data = new byte[_size];
                    Array.Copy(preData, 0, _data, 0, Math.Min(preData.Length, _data.Length));
                }
                return _data;
            }
        }
        public ByteOrder ByteOrder {
            get {
                return _byteOrder;
            }
        }
        /// <summary>
        /// Subclasses use this as the base when computing the offset of their info record.
        /// </summary>
        public UInt32 HeaderSize {
            get {
                // Current fp header length is 16 bytes
                return 16;
            }
        }
        public UInt32 RevisionNumber {
            get {
                return _header.pack_revision_number;
            }
        }
        public UInt32 SubRevisionNumber {
            get {
                return _header.pack_sub_revision_num;
            }
        }
        public UInt32 ReleaseNumber {
            get {
                return _header.pack_release_number;
            }
        }
        public UInt32 HeaderVersion {
            get {
                return _header.header_version;
            }
        }
        public UInt32 ProductPlatform {
            get {
                return _header.pack_product_platform;
            }
        }
        public UInt32 PackType {
            get {
                return _header.pack_type;
            }
        }
        public UInt32 PackSize {
            get {
                return _header.pack_size;
            }
        }
        
        /// <summary>
        /// Filled by HeaderByteReverse from the start of _data; only checksum and pack_size are
        /// byte-swapped for big-endian packs, and the other fields stay as parsed.
        /// </summary>
        protected fp_header_t _header = new fp_header_t();
        protected ByteOrder _byteOrder = ByteOrder.BigEndian;

        public abstract string Description {
            get;
        }
        public abstract UInt32 CompareID {
            get;
        }
        public abstract UInt32 LanguageFontID {
            get;
        }

        public abstract bool InitData();
        public abstract bool IsCorrectType();
        public abstract string GetImageName();
        public abstract bool IsConflict(FPBase pack);
        protected abstract bool InfoByteReverse();

        /// <summary>
        /// The order passed here can still be overridden to little endian by HeaderByteReverse for
        /// the NGCH and Boromir platform numbers.
        /// </summary>
        public FPBase(byte[] fpData, UInt32 fpSize, ByteOrder order) {
            _data = fpData;
            _size = fpSize;
            _byteOrder = order;

            this.HeaderByteReverse();
        }

        /// <summary>
        /// Without an explicit order the big-endian default from the field initializer applies,
        /// subject to the same platform override.
        /// </summary>
        public FPBase(byte[] fpData, UInt32 fpSize) {
            _data = fpData;
            _size = fpSize;

            this.HeaderByteReverse();
        }

        public bool IsChecksumCorrect() {
            // The checksum is computed over _data as it stands, not the resized copy from Data,
            // and the loop reads up to _size bytes, stopping at the end of the buffer.
            if (_header.checksum == ComputePackChecksum(_data)) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Compute the checksum and write it into the FP header
        /// </summary>
        /// <returns>Success or not</returns>
        public bool UpdateImageChecksum(byte[] rawData) {
            // Null or empty input is rejected before anything is written.
            if (rawData == null || rawData.Length == 0) {
                return false;
            }

            // The sum covers at most _size bytes of rawData and subtracts the byte sum of the
            // checksum held in _header; _header itself is not updated here.
            UInt32 checksum = ComputePackChecksum(rawData);
            if(_byteOrder == ByteOrder.BigEndian)
                ByteOrderOp.ReverseBytesRaw(ref checksum);

            // GetBytes uses the machine's byte order, and the copy overwrites the first four bytes
            // of rawData.
            byte[] checksumByte = BitConverter.GetBytes(checksum);
            Array.Copy(checksumByte, rawData, checksumByte.Length);

            return true;
        }

        /// <summary>
        /// Check if the flash pack are identical or not
        /// </summary>
        /// <returns>identical or not</returns>
        public bool IsSameBuild(FPBase pack) {
            if (pack == null || _header == null) {
                return false;
            }

            // Pack type, size and checksum are not compared, so packs of different types from the
            // same build match.
            if (_header.pack_release_number == pack._header.pack_release_number &&
                 _header.pack_product_platform == pack._header.pack_product_platform &&
                 _header.header_version == pack._header.header_version &&
                 _header.pack_revision_number == pack._header.pack_revision_number &&
                 _header.pack_sub_revision_num == pack._header.pack_sub_revision_num) {
                return true;
            } else {
                return false;
            }
        }
                
        /// <summary>
        /// Swaps only checksum and pack_size; null input or little-endian order leaves the header
        /// untouched.
        /// </summary>
        public static void HeaderByteReverse(fp_header_t headerData, ByteOrder order) {
            if (headerData == null) {
                return;
            }

            // No need to reverse data for little endian
            if (order == ByteOrder.LittleEndian) {
                return;
            }

            ByteOrderOp.ReverseBytesRaw(ref headerData.checksum);
            ByteOrderOp.ReverseBytesRaw(ref headerData.pack_size);
        }

        /// <summary>
        /// Returns the name of the first record whose PackID matches exactly under String.Compare,
        /// or an empty string when none does.
        /// </summary>
        public static string GetPackDescription(string packKey) {
            foreach (FlashPackNamesRecord record in CommConfigManager.Instance.FlashPackNamesTable.RecordsList) {
                if (String.Compare(record.PackID, packKey) == 0) {
                    return record.PackName;
                }
            }

            return "";
        }

        /// <summary>
        /// Returns the first aligned address at or after the end of a structure. Example:
        /// currentPtr 5, structSize 6, alignment 4 gives 11 % 4 = 3, padding 1, result 12; with 0,
        /// 16, 4 the remainder is 0 and the result is 16. byteAlignment must be nonzero.
        /// </summary>
        public static UInt32 GetByteAlignedAddress(UInt32 currentPtr, UInt32 structSize, byte byteAlignment) {
            byte paddingbytes = 0;

            UInt32 reserveSize = 0;

            reserveSize = (byte)((currentPtr + structSize) % byteAlignment);

            if (reserveSize == 0)
                paddingbytes = 0;
            else
                paddingbytes = (byte)(byteAlignment - reserveSize);

            return currentPtr + structSize + paddingbytes;
        }

        /// <summary>
        /// Computer the flash pack body checksum
        /// </summary>
        /// <returns>checksum</returns>
        protected uint ComputePackChecksum(byte[] rawData) {
            // Unsigned arithmetic wraps on overflow, so the result is the byte sum modulo 2^32;
            // null or empty input returns 0.
            uint sum = 0;
            uint origChecksum = 0, tempVal = 0;

            if (rawData != null && rawData.Length != 0) {
                // Compute the checksum
                for (int i = 0; i < _size && i < rawData.Length; i++) {
                    sum += rawData[i];
                }

                // Adjust the checksum
                origChecksum = _header.checksum;
                for (int i = 0; i < ALIGN_4; i++) {
                    tempVal += (origChecksum >> (i * 8)) & 0xFFu;
                }

                sum -= tempVal;
            }

            return sum;
        }

        public bool HeaderByteReverse() {
            // Returns false without touching _header when there is no data, so the header keeps
            // its default values.
            if(_data == null || _data.Length == 0) {
                return false;
            }

            _header.GetHeaderfromRawData(_data);

            // Workaround to solve memory insuffiency for NGCH/Boromir byte reverse problem
            if (_header.pack_product_platform == NGCH_PLATFORM_NUMBER || _header.pack_product_platform == BOROMIR_PLATFORM_NUMBER) {
                _byteOrder = ByteOrder.LittleEndian;
            }

            HeaderByteReverse(_header, _byteOrder);

            return true;
        }
    }
}
