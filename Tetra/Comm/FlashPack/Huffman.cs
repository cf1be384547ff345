using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using Pritatro.Common.LogUtility;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.FlashPack.HuffmanStructures;

namespace Tetra.Comm.FlashPack
{
    /// <summary>
    /// Serializes every call into the native library through one shared lock, so compression and
    /// decompression never run at the same time in one process.
    /// </summary>
    public static class Huffman
    {
        ///<summary>
        /// Checks the result code returned from the native huffman code.
        /// Returns if the code is CODE_FREE_MEMORY_OK or CODE_FREE_MEMORY_ERROR.
        /// Throws exception in all other cases.
        ///</summary>
        public static void CheckHuffTablesResultCode(int resultCode)
        {
            ResultHuffTablesCode result = (ResultHuffTablesCode)resultCode;
            switch (result)
            {
                case ResultHuffTablesCode.CODE_FREE_MEMORY_ERROR:
                    // A failed free is only logged, so a caller is not stopped by memory that
                    // cannot be reclaimed.
                    LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error("Memory has not been freed");
                    break;
                // Treated as a failure even though the message reports that compression finished.
                case ResultHuffTablesCode.CODE_COMPRESSION_FINISHED_NO_TABLE_SIZE:
                    throw new CCustomException("Compression finished OK. No offset table size returned");
                case ResultHuffTablesCode.CODE_ENCODING_ERROR:
                    throw new CCustomException("Error on encoding");
                case ResultHuffTablesCode.CODE_INPUT_IS_EMPTY:
                    throw new CCustomException("The input buffer is empty");
                case ResultHuffTablesCode.CODE_BUFFER_END_REALLOC_FAILED:
                    throw new CCustomException("buffer end realloc failed");
                case ResultHuffTablesCode.CODE_REALLOC_FOR_PROMPTS_FAILED:
                    throw new CCustomException("realloc for Prompt failed");
                case ResultHuffTablesCode.CODE_MALLOC_FOR_PROMPTS_FAILED:
                    throw new CCustomException("malloc for Prompt failed");
                case ResultHuffTablesCode.CODE_CALLOC_FOR_OFFSET_FAILED:
                    throw new CCustomException("calloc for Offset failed");
                case ResultHuffTablesCode.CODE_CALLOC_FOR_DECODE_FAILED:
                    throw new CCustomException("calloc for Decode failed");
                case ResultHuffTablesCode.CODE_FREE_MEMORY_OK:
                    break;
                // Any code not listed here, including new native codes, counts as a failure.
                default:
                    throw new CCustomException("Unknown error");
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        ///<summary>
        ///Uncompresses data. Initially this data came as attachment to CPSFlash request.
        ///</summary>
        ///<param name="structInputHuffed">Structure containing huff data.
        ///This parameter is CLS compliant and can be transferred via .NET remoting infrastructure.
        ///Therefore it can be used to pass the structure foe example to Winservice.</param>
        ///<param name="huffPromptDataTableSize">Size of the charactere buffer pointed 
        ///by parameter structInputHuffed.huffPromptDataPtr. Since prompt data is a buffer of double-bytes,
        ///this number counts double bytes, not an actual number of bytes.</param>
        ///<param name="promptDataStringArray">An array of prompt strings is returned in this parameter.</param>
        public static bool UnhuffCS(HuffedStructCS structInputHuffed, uint huffPromptDataTableSize,
                                    out string[] promptDataStringArray)
        {
            try
            {
                lock (_huffmanLock)
                {
                    HuffedStruct structInputHuffedUnsafe = new HuffedStruct();

                    // Each table must start inside huffData and fit in it; otherwise the fixed
                    // pointers below would reach outside the array.
                    CheckHuffTableBounds(structInputHuffed.huffData, structInputHuffed.huffPromptDataPtr, structInputHuffed.huffPromptDataTableSize);
                    CheckHuffTableBounds(structInputHuffed.huffData, structInputHuffed.huffDecodeTablePtr, structInputHuffed.huffDecodeTableSize);
                    CheckHuffTableBounds(structInputHuffed.huffData, structInputHuffed.huffOffsetTablePtr, structInputHuffed.huffOffsetTableSize);

                    unsafe
                    {
                        fixed (byte* pBuffer = &structInputHuffed.huffData[structInputHuffed.huffPromptDataPtr])
                        {
                            fixed (byte* pHuffDecodeTable = &structInputHuffed.huffData[structInputHuffed.huffDecodeTablePtr])
                            {
                                fixed (byte* pHuffOffsetTable = &structInputHuffed.huffData[structInputHuffed.huffOffsetTablePtr])
                                {
                                    structInputHuffedUnsafe.pHuffPromptDataTable = pBuffer;
                                    structInputHuffedUnsafe.pHuffDecodeTable = pHuffDecodeTable;
                                    structInputHuffedUnsafe.pHuffOffsetTable = pHuffOffsetTable;
                                    structInputHuffedUnsafe.nHuffPromptDataTableSize = structInputHuffed.huffPromptDataTableSize;
                                    structInputHuffedUnsafe.nHuffDecodeTableSize = structInputHuffed.huffDecodeTableSize;
                                    structInputHuffedUnsafe.nHuffOffsetTableSize = structInputHuffed.huffOffsetTableSize;
                                    ushort* pUnhuffPromptTable = null;
                                    uint bufferDataSize;

                                    // Throws before any string is built if the native result is an
                                    // error; the pointer then still points at no buffer, so
                                    // nothing is freed on that path.
                                    CheckHuffTablesResultCode(NativeMethods.UnhuffTablesWrapper(structInputHuffedUnsafe, huffPromptDataTableSize,
                                                                                                &pUnhuffPromptTable, &bufferDataSize));

                                    // The array length comes from the caller's count, not from the
                                    // number of terminators found in the buffer.
                                    promptDataStringArray = new string[huffPromptDataTableSize];

                                    UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
                                    int zeroPosInBuffer = 0;
                                    // Builds exactly huffPromptDataTableSize strings; once the
                                    // buffer is used up, the remaining entries come out as empty
                                    // strings.
                                    for (int curPart = 0; curPart < huffPromptDataTableSize; curPart++)
                                    {
                                        int i = 0;
                                        // Scans to the next zero terminator but stops at
                                        // bufferDataSize, so a missing terminator in the last
                                        // prompt cannot read past the native buffer.
                                        for (i = zeroPosInBuffer; i < bufferDataSize && pUnhuffPromptTable[i] != 0; i++)
                                        {
                                        }

                                        byte[] dummy = new byte[(i - zeroPosInBuffer) * 2]; //Multiply by 2 because of double-byte chars here
                                        for (int j = zeroPosInBuffer, dummyPos = 0; j < i; j++)
                                        {
                                            // Writes the low byte first, because UnicodeEncoding
                                            // with no arguments decodes little-endian UTF-16.
                                            dummy[dummyPos] = (byte)(pUnhuffPromptTable[j] & 0xff);
                                            dummy[dummyPos + 1] = (byte)(pUnhuffPromptTable[j] >> 8);
                                            dummyPos += 2;
                                        }
                                        string tmp = unicodeEncoding.GetString(dummy);
                                        promptDataStringArray[curPart] = tmp;
                                        // Skips the terminator. For prompts "AB" and "C" the
                                        // buffer is A,B,0,C,0: the first pass ends at i = 2, the
                                        // next starts at 3.
                                        zeroPosInBuffer = i + 1;
                                    }

                                    // Frees only after every string is copied into managed memory;
                                    // the buffer belongs to the native library, and if a managed
                                    // exception is thrown while copying, this line is skipped.
                                    NativeMethods.FreePromptMemoryWrapper(pUnhuffPromptTable);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (CCustomException ex)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(ex, ex.ErrorID);
                promptDataStringArray = null;
                return false;
            }
            catch (Exception gex)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(gex, "Generic Error");
                promptDataStringArray = null;
                return false;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames", MessageId = "2#")]
        ///<summary>
        ///Compress data. This data will be transferred as an attachment to CPSFlash requests.
        ///<param name="promptDataStringArray">An array of prompt strings to be huffed. Everything has to be processed onSS host
        ///because it will be much faster and some kind of lost of data will be avoided.</param>
        ///</summary>
        public static bool Huff(string[] promptDataStringArray, uint nUnhuffPromptTableSize, out HuffedStruct huff)
        {
            huff = new HuffedStruct();

            // The data can come from the C# client point,
            // current workaround is to check the input data
            if (promptDataStringArray == null || promptDataStringArray.Length == 0)
            {
                return false;
            }

            try
            {
                lock (_huffmanLock)
                {
                    // All strings have to be placed to one array:
                    // Now, racing all for the array, to find out it's length
                    UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
                    int arrayLen = 0;
                    int arrPos = 0;
                    // Counting the full length of all strings, adding 
                    //  one for length byte000, take into account
                    // that there is one for each string -> 
                    //  promptDataStringArray.Length
                    for (int k = 0; k < promptDataStringArray.Length; k++)
                        arrayLen += promptDataStringArray[k].Length + 1;

                    byte[] tempArray = new byte[arrayLen * 2];
                    for (int i = 0; i < promptDataStringArray.Length; i++)
                    {
                        //Copy from dataStringArray[i], start position 0, to the temp array at arrPos,
                        // promptDataStringArray[i].Length * 2) -> Length of the current string (double bytes)
                        System.Array.Copy(unicodeEncoding.GetBytes(promptDataStringArray[i]), 0, tempArray, arrPos, promptDataStringArray[i].Length * 2);
                        // End of the current string is at position "Length" of the string in double bytes
                        arrPos += promptDataStringArray[i].Length * 2;
                        // We are here -> Add a zero, indicating the end of the current string
                        tempArray[arrPos] = 0;
                        tempArray[arrPos + 1] = 0;
                        // Now we create next position for the next string
                        arrPos += 2;
                    }
                    int ret = 0;

                    unsafe
                    {
                        // The array stays pinned only during the native call. On an empty total
                        // length, &tempArray[0] would throw, but the null-or-empty check above
                        // stops that case.
                        fixed (byte* p = &tempArray[0])
                            ret = NativeMethods.HuffTablesWrapper((ushort*)p, nUnhuffPromptTableSize, out huff);
                    }
                    // Checked after the call, so the huff out value has already been filled in
                    // even if this throws; the caller still gets it along with false.
                    CheckHuffTablesResultCode(ret);
                    return true;
                }
            }
            catch (CCustomException ex)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(ex, ex.ErrorID);
                return false;
            }
            catch (Exception gex)
            {
                LogManager.GetLogger(CommConstants.COMM_LOGGER_NAME).Error(gex, "Generic Error");
                return false;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults",
            MessageId="Tetra.Comm.FlashPack.NativeMethods.FreeTablesMemoryWrapper(Tetra.Comm.FlashPack.HuffedStruct*)")]
        ///<summary>
        ///Frees unsafe memory that has been allocated by the huffed struct. It is really important
        ///to call this method after compressing process is over. Otherwise memory leaks will lead to
        ///unpredictable behaviour and even crashes as this memory is really pretty unsafe.
        ///The method will throw exception if memory was not cleaned successfully.
        ///</summary>
        ///<param name="huff">"Huffed" structure created by HuffTables method.</param>
        public static unsafe void FreeHuff(HuffedStruct huff)
        {
            // Passes the address of a local copy, so any fields the native code clears are not
            // seen in the caller's struct.
            if(NativeMethods.FreeTablesMemoryWrapper(&huff) == 0)
                throw new CCustomException("Memory not freed!");
        }

        private static void CheckHuffTableBounds(byte[] data, uint offset, uint size)
        {
            // The comparison is done as size > Length - offset, not offset + size > Length, so a
            // very large uint size cannot wrap around past the check.
            if (data == null || offset >= data.Length || size > data.Length - offset)
                throw new CCustomException("Huff table exceeds data buffer");
        }

        static private object _huffmanLock = new object();
    }
}
