/*
 * Reads and rewrites a local language pack held as a raw byte image: a pack header, an info block
 * of section sizes, then Huffman-packed prompt data, a decode table, a prompt offset table and a
 * space-separated ASCII ids table. InitData must run first; it checks type and checksum, picks one
 * of three layouts from the header's product platform, swaps the info sizes to host order for
 * big-endian packs and walks the sections to set the pointer fields. ParseLLPData uses those
 * pointers to decode one prompt per id, and BuildLLPData re-encodes a prompt array into a fresh
 * image laid out by the same address chain and writes it back over Data. The layouts differ in
 * decode-table entry width, alignment and whether 16-bit words are byte-swapped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.FlashPack.HuffmanStructures;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;

namespace Tetra.Comm.FlashPack.FPCommonUtil
{
    [Serializable]
    public class FPLocalLanguage : FPBase
    {
        #region Const
        public const uint TYPE_SIZE_PROMPT_DATA = 1;
        /// <summary>
        /// Bytes per decode-table entry for normal and bitmap packs; an NGCH entry holds the same
        /// three 16-bit words plus a zero pad word, which gives the 8 below.
        /// </summary>
        public const uint TYPE_SIZE_DECODE_TABLE = 6;    //original size : 6, withpad : 8
        public const uint TYPE_SIZE_DECODE_TABLE_NGCH = 8;
        /// <summary>
        /// Bytes per prompt offset entry; the info block stores entry counts for both tables, and
        /// these constants turn the counts into byte spans.
        /// </summary>
        public const uint TYPE_SIZE_PROMPT_TABLE = 2;
        public const uint TYPE_SIZE_STRING_IDS_TABLE = 1;
        public const string UDL_NAME = "Language User Defined";
        #endregion

        /// <summary>
        /// Section start offsets into _data, set by InitData. Each one is also the end of the
        /// previous section, and _reserved marks the end of the ids table.
        /// </summary>
        protected uint _promptDataPtr = 0;
        protected uint _decodeTablePtr = 0;
        protected uint _promptTablePtr = 0;
        protected uint _idsTablePtr = 0;
        protected uint _reserved = 0;

        /// <summary>
        /// Section sizes read from the pack, in host order after InitData even for big-endian
        /// packs; BuildLLPData overwrites the three Huffman sizes.
        /// </summary>
        protected fp_lls_pack_info_t _llpInfo = new fp_lls_pack_info_t();
        /// <summary>
        /// Used only by BuildLLPData, which reloads it from Data each time before writing it out.
        /// </summary>
        private fp_header_t _llpHeader = new fp_header_t();
        /// <summary>
        /// Chosen in InitData from the product platform; it selects entry widths, alignments and
        /// byte swapping in every layout-dependent method.
        /// </summary>
        protected LLPType _llpType = LLPType.NormalLLP;

        public enum LLPType
        {
            NormalLLP,
            NGCHLLP,
            GemstoneBMPLLP
        }

        public override byte[] Data
        {
            get
            {
                // Grows the image to the fixed pack size on the first read, keeping the existing
                // bytes and zero-filling the rest. Because _data itself is replaced, later direct
                // uses of _data also see the grown array.
                if (this._data.Length < CommConstants.LocalLanguagePackSize)
                {
                    byte[] newdata = _data;
                    _data = new byte[CommConstants.LocalLanguagePackSize];
                    Array.Copy(newdata, 0, _data, 0, newdata.Length);
                }

                return _data;
            }
        }
        public override uint CompareID
        {
            get 
            {
                return this._llpInfo.pack_based_language;
            }
        }
        public override string Description
        {
            get 
            {
                return FPLocalLanguage.UDL_NAME;
            }
        }
        public override uint LanguageFontID
        {
            get 
            {
                return 0;
            }
        }

        #region Properties
        public uint PromptDataPtr
        {
            get { return _promptDataPtr; }
        }
        public uint DecodeTablePtr
        {
            get { return _decodeTablePtr; }
        }
        public uint PromptTablePtr
        {
            get { return _promptTablePtr; }
        }
        public uint IdsTablePtr
        {
            get { return _idsTablePtr; }
        }
        public PackHeader PackHeader
        {
            get
            {
                // Built fresh on each read from the base-class header values; packid is always the
                // fixed user-defined name, not a value read from the pack.
                PackHeader pHeader = new PackHeader();
                pHeader.type = (fp_pack_type_t)this.PackType;
                pHeader.size = this.PackSize;
                pHeader.productPlatform = this.ProductPlatform;
                pHeader.releaseNumber = this.ReleaseNumber;
                pHeader.revision = this.RevisionNumber;
                pHeader.subRevision = this.SubRevisionNumber;
                pHeader.imageName = this.GetImageName();
                pHeader.packid = FPLocalLanguage.UDL_NAME;
                pHeader.compareID = this.CompareID;
                pHeader.languageFontID = this.LanguageFontID;
                return pHeader;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor; Notice: here llpSize is not the 'SIZE' field in header, it's the actual data length in bytes
        /// </summary>
        /// <param name="llpData"></param>
        /// <param name="llpSize"></param>
        /// <param name="order"></param>
        public FPLocalLanguage(byte[] llpData, uint llpSize, ByteOrder order)
            : base(llpData, llpSize, order)
        {
        }
        public FPLocalLanguage(byte[] llpData, uint llpSize)
            : base(llpData, llpSize)
        {
        }
        #endregion

        #region Methods - Get Data Size
        /// <summary>
        /// Return the size in bytes that the prompt data occupies.
        /// </summary>
        /// <returns>the size in bytes </returns>
        public uint GetPromptDataSize()
        {
            // Each size is the distance between two consecutive section pointers, so it includes
            // any alignment padding before the next section, and it is 0 while the pointers still
            // hold their initial zeros.
            return _decodeTablePtr - _promptDataPtr;
        }
        /// <summary>
        /// Return the size in bytes that the decode table occupies.
        /// </summary>
        public uint GetDecodeTableSize()
        {
            return _promptTablePtr - _decodeTablePtr;
        }
        /// <summary>
        /// Return the size in bytes that the prompt table occupies.
        /// </summary>
        public uint GetPromptTableSize()
        {
            return _idsTablePtr - _promptTablePtr;
        }
        /// <summary>
        /// Return the size in bytes that the ids table occupies.
        /// </summary>
        public uint GetIdsTableSize()
        {
            return _reserved - _idsTablePtr;
        }
        #endregion

        #region Parse Data
        public override bool InitData()
        {
            // Any failed check returns false and leaves the pointers and layout type as they were.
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

            // The layout must be decided before any section address is computed, because the
            // decode-table width and the alignments below depend on it.
            fp_header_t header = new fp_header_t();
            header.GetHeaderfromRawData(_data);
            if (header.pack_product_platform == 0x14) //NGCH Control Head
            {
                _llpType = LLPType.NGCHLLP;
            }
            else if (header.pack_product_platform == 0x34) //bmp
            {
                _llpType = LLPType.GemstoneBMPLLP;
            }
            else
            {
                _llpType = LLPType.NormalLLP;
            }

            // The info block is read at the same aligned address the section walk starts from
            // below.
            uint index = GetByteAlignedAddress(0, 16, 4);
            _llpInfo.GetDatafromRaw(_data, index);
            if (_byteOrder == ByteOrder.BigEndian)
            {
                this.InfoByteReverse();
            }

            // Each step passes the previous section's start and its info size, and
            // GetByteAlignedAddress's result becomes the next start. Prompt data size is in bytes,
            // the decode and prompt table sizes are entry counts widened by 6 or 8 and by 2, and
            // the ids size is bytes with alignment 1. Example, normal layout with 10 decode
            // entries: the prompt table start is computed from the decode start plus 60 bytes with
            // alignment 2, while NGCH uses 80.
            index = GetByteAlignedAddress(0, 16, 4);
            index = GetPrpmptDataAlignAddr(index);
            _promptDataPtr = index;
            index = GetDecodeTableAlignedAddr(index, _llpInfo.size_prompt_data);
            _decodeTablePtr = index;
            index = GetPromptTableAlignedAddr(index, _llpInfo.size_decode_table);
            _promptTablePtr = index;
            index = GetIdsTableAlignedAddr(index, _llpInfo.size_prompt_table);
            _idsTablePtr = index;
            index = GetByteAlignedAddress(index, (uint)_llpInfo.size_prompt_string_ids_table, 1);
            _reserved = index;

            return true;
        }
        public override bool IsCorrectType()
        {
            if (this._header.pack_type == (ushort)fp_pack_type_t.FPP_LOCAL_LANGUAGE)
            {
                return true;
            }
            return false;
        }
        public override string GetImageName()
        {
            return GetImageName(_header, _llpInfo);
        }

        public void GetIds(List<string> arrIds)
        {
            // Takes everything from the ids pointer to the end of _data, not just the ids span, so
            // trailing zero padding is included and then removed by the trim below.
            byte[] idsNode = new byte[_data.Length - _idsTablePtr];
            Array.Copy(_data, _idsTablePtr, idsNode, 0, _data.Length - _idsTablePtr);
            Encoding encoding = Encoding.ASCII;
            string idsString = encoding.GetString(idsNode);
            // The caller's list is cleared only when some bytes were found; if the ids pointer
            // sits at the end of _data, the list keeps its contents. Example: the bytes for A1, a
            // space, B2 and two zero bytes give the ids A1 and B2.
            if (string.IsNullOrEmpty(idsString))
            {
                return;
            }
            else
            {
                arrIds.Clear();
            }

            idsString = idsString.Trim(new char[] { ' ', '\0' });
            string[] ids = idsString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            arrIds.AddRange(ids);
        }

        /// <summary>
        /// Get final prompt data size
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public uint GetPromptDataSize(uint size)
        {
            // Prompt data sizes are stored in bytes, so no conversion is applied, unlike the two
            // table converters.
            return size;
        }
        public uint GetPrpmptDataAlignAddr(uint currPtr)
        {
            return GetByteAlignedAddress(currPtr, 24, 1);
        }

        /// <summary>
        /// Get final decode table data size
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public uint GetDecodeTableSize(uint size)
        {
            // Converts a decode-table entry count to bytes: 6 per entry for normal and bitmap
            // packs and 8 for NGCH, so 10 entries give 60 or 80 bytes.
            if (this._llpType == LLPType.NormalLLP)
            {
                return size * (uint)FPLocalLanguage.TYPE_SIZE_DECODE_TABLE;
            }
            if (_llpType == LLPType.GemstoneBMPLLP) 
            {
                return size * (uint)FPLocalLanguage.TYPE_SIZE_DECODE_TABLE;
            }
            return size * (uint)FPLocalLanguage.TYPE_SIZE_DECODE_TABLE_NGCH;
        }
        public uint GetDecodeTableAlignedAddr(uint currPtr, uint size)
        {
            // Takes the prompt data start and its byte size and returns where the decode table
            // begins, with alignment 4 for NGCH packs and 2 for the others.
            if (this._llpType == LLPType.NormalLLP)
            {
                return GetByteAlignedAddress(currPtr, GetPromptDataSize(size), 2);
            }
            if (_llpType == LLPType.GemstoneBMPLLP)
            {
                return GetByteAlignedAddress(currPtr, GetPromptDataSize(size), 2);
            }
            return GetByteAlignedAddress(currPtr, GetPromptDataSize(size), 4);
        }
        /// <summary>
        /// Get final prompt table data size
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public uint GetPromptTableSize(uint size)
        {
            return size * (uint)FPLocalLanguage.TYPE_SIZE_PROMPT_TABLE;
        }
        public uint GetPromptTableAlignedAddr(uint currPtr, uint size)
        {
            // Takes the decode table start and its entry count; the count is widened by the
            // current layout's entry width before the alignment to 2.
            return GetByteAlignedAddress(currPtr, GetDecodeTableSize(size), 2);
        }
        public uint GetIdsTableAlignedAddr(uint currPtr, uint size)
        {
            // Takes the prompt table start and entry count, at 2 bytes per entry, and returns the
            // ids table start, with alignment 2 for normal and bitmap packs and 1 for NGCH.
            if (this._llpType == LLPType.NormalLLP)
            {
                return GetByteAlignedAddress(currPtr, GetPromptTableSize(size), 2);
            }
            if (_llpType == LLPType.GemstoneBMPLLP) 
            {
                return GetByteAlignedAddress(currPtr, GetPromptTableSize(size), 2);
            }
            return GetByteAlignedAddress(currPtr, GetPromptTableSize(size), 1);
        }
        /// <summary>
        /// These return the raw info values: a byte count here and entry counts from the two below,
        /// unlike the pointer-difference sizes above.
        /// </summary>
        public uint GetInfoPromptDataSize()
        {
            return this._llpInfo.size_prompt_data;
        }
        public uint GetInfoDecodeTableSize()
        {
            return this._llpInfo.size_decode_table;
        }
        public uint GetInfoPromptTableSize()
        {
            return this._llpInfo.size_prompt_table;
        }

        #endregion

        #region Override Methods
        public override bool IsConflict(FPBase pack)
        {
            // A missing pack counts as a conflict; otherwise any two packs of the same pack type
            // conflict, whatever their language.
            if (null == pack)
            {
                return true;
            }

            bool conflict = false;
            if (this._header.pack_type == pack.PackType)
            {
                conflict = true;
            }

            return conflict;
        }
        #endregion

        #region Supporting Methods

        public static void InfoByteReverse(fp_lls_pack_info_t infoHeader)
        {
            // Swaps the four size fields of the given object in place, so applying it twice
            // restores the original values; null is ignored.
            if (null == infoHeader)
            {
                return;
            }

            ByteOrderOp.ReverseBytesRaw(ref infoHeader.size_prompt_data);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.size_decode_table);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.size_prompt_table);
            ByteOrderOp.ReverseBytesRaw(ref infoHeader.size_prompt_string_ids_table);
        }

        public static void InfoByteReverse(fp_header_t header)
        {
            // Only the checksum and pack size are swapped. GenerateLLPHeaderRawData applies this
            // to a new header so that _llpHeader stays in host order.
            if (null == header)
            {
                return;
            }

            ByteOrderOp.ReverseBytesRaw(ref header.checksum);
            ByteOrderOp.ReverseBytesRaw(ref header.pack_size);
        }

        public static string GetImageName(fp_header_t header, fp_lls_pack_info_t llpInfo)
        {
            if ((null == header) || (null == llpInfo))
            {
                return "";
            }

            // Example: platform 0x14, release 0x02, language 0x01, revision 0x03 and sub-revision
            // 0x00 give FU1402010300; a value above 0xFF prints more than two digits. Null inputs
            // give an empty name.
            string tmp = string.Format("FU{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}",
                header.pack_product_platform,
                header.pack_release_number,
                llpInfo.pack_based_language,
                header.pack_revision_number,
                header.pack_sub_revision_num);
            return tmp;
        }

        public void ParseLLPData(out List<string> arrIDs, out string[] prompts)
        {
            try
            {
                // The ids are read first because their count tells the decoder how many prompts to
                // produce.
                arrIDs = new List<string>();
                this.GetIds(arrIDs);

                // Works on a copy of Data, which is at least the full pack size, so the byte swaps
                // below leave the stored image unchanged.
                byte[] llpData = this.Data.Clone() as byte[];
                HuffedStructCS huffStruct = new HuffedStructCS();
                huffStruct.huffData = llpData;
                huffStruct.huffPromptDataPtr = this.PromptDataPtr;
                // NGCH tables are stored with swapped 16-bit words and a zero pad word after every
                // three. The prompt table is swapped, and the decode table is compacted to drop
                // the pads and then swapped over its full span, with the freed tail left as zeros.
                // Bitmap packs only need both tables swapped.
                if (IsNGCHControlHeadLLP())
                {
                    ReverseLLPDataTable(llpData, this.PromptTablePtr, this.GetPromptTableSize());
                    RearrangeLLPDecodeTable(llpData, this.DecodeTablePtr, this.GetDecodeTableSize());
                    ReverseLLPDataTable(llpData, this.DecodeTablePtr, this.GetDecodeTableSize());
                }
                if (IsGemstoneBMPLLP())
                {
                    ReverseLLPDataTable(llpData, this.PromptTablePtr, this.GetPromptTableSize());
                    ReverseLLPDataTable(llpData, this.DecodeTablePtr, this.GetDecodeTableSize());
                }
                huffStruct.huffDecodeTablePtr = this.DecodeTablePtr;
                huffStruct.huffOffsetTablePtr = this.PromptTablePtr;
                // The sizes given to the decoder are the section spans from InitData, including
                // alignment padding, not the info counts.
                huffStruct.huffPromptDataTableSize = this.GetPromptDataSize();
                huffStruct.huffDecodeTableSize = this.GetDecodeTableSize();
                huffStruct.huffOffsetTableSize = this.GetPromptTableSize();

                // A decoder failure is raised with its own code, and the first catch rethrows it
                // unchanged; any other exception is wrapped as a general parse failure.
                if (!Huffman.UnhuffCS(huffStruct, (uint)arrIDs.Count, out prompts))
                {
                    throw new CCustomException(CommRC.FP_PARSE_HUFF_DATA_FAIL.ToString(), "failed parse huffman!");
                }
            }
            catch (CCustomException)
            {
                throw;
            }
            catch (Exception err)
            {
                throw new CCustomException(CommRC.FP_PARSE_LLP_FAIL.ToString(), "parse llp fail!", err);
            }
        }
        public unsafe void BuildLLPData(string[] prompts)
        {
            HuffedStruct huffedData;
            // Encoding runs before the try, so a Huffman failure throws without reaching FreeHuff;
            // once encoding succeeds, the finally always releases the native buffers in
            // huffedData.
            if (!Huffman.Huff(prompts, (uint)prompts.Length, out huffedData))
            {
                throw new CCustomException(CommRC.FP_SAVE_HUFF_DATA_FAIL.ToString(), "failed parse huffman!");
            }

            try
            {

                // Builds into a zeroed image of the current pack length, so the padding between
                // sections and after the ids ends up as zeros.
                byte[] llpData = new byte[this.Data.Length];
                Array.Clear(llpData, 0, llpData.Length);
                #region MMI Header

                // The header is reloaded from Data, its pack size is raised to at least the fixed
                // pack size, and it is written at offset 0 in the pack's byte order.
                this._llpHeader.GetHeaderfromRawData(this.Data);
                if (this._llpHeader.pack_size < CommConstants.LocalLanguagePackSize)
                {
                    this._llpHeader.pack_size = CommConstants.LocalLanguagePackSize;
                }
                byte[] headerBytes = GenerateLLPHeaderRawData();
                Array.Copy(headerBytes, 0, llpData, 0, headerBytes.Length);
                uint index = this.HeaderSize;
                #endregion

                #region MMI Info
                // Only the three Huffman sizes change; the ids table size stays as read, because
                // the ids bytes are copied over unchanged below.
                this._llpInfo.size_prompt_data = huffedData.nHuffPromptDataTableSize;
                this._llpInfo.size_decode_table = huffedData.nHuffDecodeTableSize;
                this._llpInfo.size_prompt_table = huffedData.nHuffOffsetTableSize;
                byte[] infoBytes = GenerateLLPInforRawData();
                Array.Copy(infoBytes, 0, llpData, index, infoBytes.Length);
                #endregion

                #region Prompt Data Table
                // Prompt data keeps its old start, so InitData must have run. Every later start is
                // recomputed from the new sizes with the same chain InitData uses.
                uint pdtIndex = this.PromptDataPtr;
                uint promptDataSize = this.GetPromptDataSize(huffedData.nHuffPromptDataTableSize);
                CopyData(huffedData.pHuffPromptDataTable, llpData, pdtIndex, promptDataSize);
                #endregion
                #region Prompt Decode Table
                uint ddtIndex = this.GetDecodeTableAlignedAddr(pdtIndex, huffedData.nHuffPromptDataTableSize);
                uint decodeTableSize = this.GetDecodeTableSize(huffedData.nHuffDecodeTableSize);
                uint promptTableSize = this.GetPromptTableSize(huffedData.nHuffOffsetTableSize);
                // For NGCH, the decode table is spread into 8-byte entries, 6 data bytes followed
                // by 2 zero bytes, and then word-swapped. The pad buffer is at least
                // decodeTableSize long, which AddPadToLLPWhenSave needs because it writes every
                // word below that size.
                if (this.IsNGCHControlHeadLLP())
                {
                    uint biggerSize = Math.Max(decodeTableSize, promptTableSize);
                    byte[] dataWithPad = new byte[biggerSize];
                    byte[] tempDecodeTable = new byte[decodeTableSize];
                    CopyData(huffedData.pHuffDecodeTable, tempDecodeTable, 0, decodeTableSize);
                    AddPadToLLPWhenSave(dataWithPad, tempDecodeTable);
                    ReverseLLPDataTable(dataWithPad);
                    Array.Copy(dataWithPad, 0, llpData, ddtIndex, decodeTableSize);
                }
                else if (this.IsGemstoneBMPLLP())
                {
                    byte[] bmpDecodeTable = new byte[decodeTableSize];
                    CopyData(huffedData.pHuffDecodeTable, bmpDecodeTable, 0, decodeTableSize);
                    // Bitmap packs store the decode table with each 16-bit word byte-swapped.
                    ReverseLLPDataTable(bmpDecodeTable);
                    Array.Copy(bmpDecodeTable, 0, llpData, ddtIndex, decodeTableSize);
                }
                else
                {
                    CopyData(huffedData.pHuffDecodeTable, llpData, ddtIndex, decodeTableSize);
                }

                #endregion

                #region Prompt Table
                uint pOffsetTableIdx = this.GetPromptTableAlignedAddr(ddtIndex, huffedData.nHuffDecodeTableSize);
                // Prompt offset entries are byte-swapped for NGCH and bitmap packs and copied as
                // encoded for normal ones.
                if (this.IsNGCHControlHeadLLP())
                {
                    byte[] temPromTab = new byte[promptTableSize];
                    CopyData(huffedData.pHuffOffsetTable, temPromTab, 0, promptTableSize);
                    ReverseLLPDataTable(temPromTab);
                    Array.Copy(temPromTab, 0, llpData, pOffsetTableIdx, promptTableSize);
                }
                else if (this.IsGemstoneBMPLLP())
                {
                    byte[] bmpOffsetTable = new byte[promptTableSize];
                    CopyData(huffedData.pHuffOffsetTable, bmpOffsetTable, 0, promptTableSize);
                    ReverseLLPDataTable(bmpOffsetTable);
                    Array.Copy(bmpOffsetTable, 0, llpData, pOffsetTableIdx, promptTableSize);
                }
                else
                {
                    CopyData(huffedData.pHuffOffsetTable, llpData, pOffsetTableIdx, promptTableSize);
                }

                #endregion

                #region Ids
                uint idTableIdx = this.GetIdsTableAlignedAddr(pOffsetTableIdx, huffedData.nHuffOffsetTableSize);

                // The ids bytes are copied from their old position, using the old span set by
                // InitData, to the newly computed start. A span that would run past the image
                // throws and is wrapped as a build failure.
                uint idsSize = this.GetIdsTableSize();
                Array.Copy(this.Data, (int)this.IdsTablePtr, llpData, (int)idTableIdx, (int)idsSize);
                #endregion

                //after build, directly copy to this.Data
                Array.Copy(llpData, this.Data, llpData.Length);
                #region Update image checksum
                // The checksum is recomputed over the new image. The pointer fields still hold the
                // old layout until InitData runs again.
                this.UpdateImageChecksum(this.Data);
                #endregion
            }
            catch (CCustomException)
            {
                throw;
            }
            catch (Exception err)
            {
                throw new CCustomException(CommRC.FP_SAVE_LLP_FAIL.ToString(), "build llp fail!", err);
            }
            finally
            {
                Huffman.FreeHuff(huffedData);
            }
        }

        protected override bool InfoByteReverse()
        {
            // InitData calls this right after reading the sizes from a big-endian pack.
            FPLocalLanguage.InfoByteReverse(_llpInfo);
            return true;
        }

        private byte[] GenerateLLPInforRawData()
        {
            // The swap changes tmp's own value fields, so _llpInfo keeps host order while the
            // written bytes follow the pack's order.
            fp_lls_pack_info_t tmp = new fp_lls_pack_info_t(this._llpInfo);
            if (this._byteOrder == ByteOrder.BigEndian)
            {
                FPLocalLanguage.InfoByteReverse(tmp);
            }


            return tmp.GenerateRawData();
        }
        private byte[] GenerateLLPHeaderRawData()
        {
            fp_header_t tmp = new fp_header_t(this._llpHeader);
            if (this._byteOrder == ByteOrder.BigEndian)
            {
                FPLocalLanguage.InfoByteReverse(tmp);
            }

            return tmp.GeneratellpHeaderData();
        }

        #endregion

        #region Static Supporting Methods

        private static unsafe void CopyData(byte* source, byte[] des, uint desStartIndex, uint length)
        {
            // Reads length bytes from unmanaged memory. Running past the end of the
            // destination throws, and the exception is passed on to the caller.
            for (int i = 0; i < length; ++i)
            {
                des[i + desStartIndex] = *source;
                ++source;
            }
        }
        private static void RearrangeLLPDecodeTable(byte[] data, uint decodeTableIndex, uint byteSizeDecodeTab)
        {
            // Copies the section out, compacts it and writes the same number of bytes back, so
            // bytes outside the section are untouched.
            byte[] decodeTable = new byte[byteSizeDecodeTab];
            Array.Copy(data, decodeTableIndex, decodeTable, 0, (long)byteSizeDecodeTab);
            RearrangeLLPDecodeTable(decodeTable);
            Array.Copy(decodeTable, 0, data, decodeTableIndex, (long)byteSizeDecodeTab);
        }
        private static void RearrangeLLPDecodeTable(byte[] dataWithPad)
        {

            // Keeps the first three of every four 16-bit words and packs them to the front,
            // zero-filling the tail. Example: 16 bytes holding w0 w1 w2 p w4 w5 w6 p become w0 w1
            // w2 w4 w5 w6 0 0. An odd last byte ends up zero.
            byte[] decodeTable = new byte[dataWithPad.Length];
            int j = 0;
            for (int i = 0; i < dataWithPad.Length / 2; ++i)
			{
				if (i % 4 != 3)
				{
					decodeTable[j++] = dataWithPad[2*i];
					decodeTable[j++] = dataWithPad[2*i+1];
				}
			}
            decodeTable.CopyTo(dataWithPad, 0);
		}
        private static void AddPadToLLPWhenSave(byte[] dataWithPad, byte[] decodeTable)
        {
            if (null == dataWithPad)
            {
                throw new ArgumentNullException("dataWithPad");
            }

            // The inverse of the compaction: consecutive decode bytes fill three of every four
            // words and the fourth is zeroed, so the 6 bytes a b c d e f become a b c d e f 0 0.
            // Only the first three quarters of decodeTable are read.
            int size = decodeTable.Length;
            int j = 0;
            for (int i = 0; i < size / 2; ++i)
            {
                if (i % 4 != 3)
                {
                    dataWithPad[2 * i] = decodeTable[j++];
                    dataWithPad[2 * i + 1] = decodeTable[j++];

                }
                else
                {
                    dataWithPad[2 * i] = 0x00;
                    dataWithPad[2 * i + 1] = 0x00;
                }
            }
        }

        private static void ReverseLLPDataTable(byte[] data)
        {
            ReverseLLPDataTable(data, 0, (uint)data.Length);
        }
        private static void ReverseLLPDataTable(byte[] data, uint size)
        {
            ReverseLLPDataTable(data, 0, size);
        }
        private static void ReverseLLPDataTable(byte[] data, uint startIdx, uint size)
        {
            int byte_alignment = 2;
            // Swaps each byte pair from startIdx for size/2 pairs and leaves an odd last byte
            // alone, so 12 34 56 becomes 34 12 56.
            for (int i = 0; i < size / byte_alignment; ++i)
            {
                long index = i * byte_alignment + startIdx;
                byte tmp = data[index];
                data[index] = data[index + 1];
                data[index + 1] = tmp;
            }//end for(int i = 0; ...)
        }
        private static void GetLLPMsgAbbrFromPromptTableEntry(string line, out string msg, out string abbr)
        {
            // Splits at the first bar: Menu|Mn gives Menu and Mn, and A|B|C gives A and B|C. A
            // line with no bar is used for both outputs.
            int pos = line.IndexOf('|');
            if (pos >= 0)
            {
                msg = line.Substring(0, pos);
                abbr = line.Substring(pos + 1, (line.Length - pos - 1));
            }
            else
            {
                msg = line;
                abbr = line;
            }
        }
        private bool IsNGCHControlHeadLLP()
        {
            return _llpType == LLPType.NGCHLLP;
        }
        private bool IsGemstoneBMPLLP()
        {
            return _llpType == LLPType.GemstoneBMPLLP;
        }
        #endregion
    }
}
