/*
 * Writes a list of codeplug blocks, keyed by ushort identifiers, into an FDI block file.
 * WriteCodeplug runs a fixed pipeline in which each step takes the previous step's result: split
 * blocks into units, move multi-entry units to the end, flatten, distribute within the size limit,
 * build a map unit, then write. The only shared state is the fdi reference, which the constructor
 * sets and both Dispose paths set to null. Every failure leaves WriteCodeplug as a
 * CCustomException.
 */
using System;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using BELVEVEX.Mix;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FDISystem
{
    // Codeplug representation for the first version of FDI
    internal sealed partial class CodeplugSplitter : ICodeplugFDIPack
    {
        #region Fields
        /// <summary>
        /// Backs the FDI property and is read by GetCodeplugMapUnit; it becomes null after Dispose,
        /// so FDI then returns null.
        /// </summary>
        private FdiBlockFile fdi;
        #endregion Fields

        #region Constructors
        public CodeplugSplitter(FdiBlockFile fdiSystem)
        {
            fdi = fdiSystem;
        }
        #endregion Constructors

        #region Properties
        #region Define_interface
        public IFDI FDI
        {
            get
            {
                return fdi;
            }
        }
        #endregion Define_interface
        #region Implement_interface
        #endregion Implement_interface
        #endregion Properties

        #region Indexers
        #endregion Indexers

        #region Methods
        #region Define_Interface
        /// <param name="cpBlocks"></param>
        /// <param name="codeplugSize">The value of this parameter determines the maximal size of the structure which is going to store the specified codeplug unit in the FDI.</param>
        public void WriteCodeplug(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<UInt16, byte[]>> cpBlocks, UInt32 codeplugSize)
        {
            KeyValuePair<ushort, byte[]>[] cpBlocksArray = null;
            List<KeyValuePair<ushort, List<byte[]>>> codeplugUnitList = null;
            List<byte[]> flatCodeplugUnitList = null;
            int[] lstUnitDistrInfo = null;
            byte[] codeplugMapUnit = null;
            CCustomException customException = null;
            FDIException fdiException = null;
            Exception exception = null;
            // Arranging must happen before flattening so the distribution step sees single-entry
            // units first. The map unit receives cpBlocks.Count, the number of input blocks, not
            // the number of units.
            try
            {
                // This check sits inside the try, so a null argument is rethrown as a
                // CCustomException carrying DotFXExceptionCode, not as ArgumentNullException.
                if (cpBlocks == null)
                    throw new ArgumentNullException("cpBlocks");
                cpBlocksArray = cpBlocks.ToArray();
                codeplugUnitList = BreakdownCodeplugBlock(cpBlocksArray);
                codeplugUnitList = ArrangeCodeplugUnitList(codeplugUnitList);
                flatCodeplugUnitList = FlatCodeplugUnitList(codeplugUnitList);
                lstUnitDistrInfo = DistributeUnites(flatCodeplugUnitList, codeplugSize);
                codeplugMapUnit = GenerateCodeplugMapUnit(flatCodeplugUnitList, lstUnitDistrInfo, cpBlocks.Count);
                WriteToFDI(codeplugMapUnit, flatCodeplugUnitList, lstUnitDistrInfo);
            }
            catch (FDIException ex)
            {
                fdiException = ex;
                // FDI errors keep their own meaning by mapping ErrorCode through
                // GetCustomErrorCode; the original exception is kept as the inner exception.
                customException = new CCustomException(FDIException.GetCustomErrorCode(fdiException.ErrorCode), fdiException.Message, fdiException);
                throw customException;
            }
            catch (Exception ex)
            {
                exception = ex;
                // Any other exception, including failures from the pipeline steps, gets the single
                // generic DotFXExceptionCode.
                customException = new CCustomException(FDIException.DotFXExceptionCode, exception.Message, exception);
                throw customException;
            }

        }
        #endregion Define_Interface

        #region Define_Interface

        private byte[] GetCodeplugMapUnit()
        {
            byte[] codeplugMapRawData = null;
            // Returns whatever the FDI holds at element (0, 0) without checking it.
            codeplugMapRawData = fdi.FetchElementData(0, 0);
            return codeplugMapRawData;
        }

        /// <summary>
        /// Reorders the subunit list, to make the object instances to be later distributed 
        /// across the FDI easily. 
        /// This method makes the list of codeplug multy-instances be at the end of the codeplug
        /// units list.
        /// This simple arrangement reduces probability of gaps caused by block alignment restrictions.
        /// </summary>
        /// <param name="codeplugUnitList"></param>
        /// <returns></returns>
        private static List<KeyValuePair<ushort, List<byte[]>>> ArrangeCodeplugUnitList(List<KeyValuePair<ushort, List<byte[]>>> codeplugUnitList)
        {
            List<KeyValuePair<ushort, List<byte[]>>> arragedCodeplugUnitList = null;
            List<KeyValuePair<ushort, List<byte[]>>> tempSubunitList = null;
            List<KeyValuePair<ushort, List<byte[]>>> resultList = null;
            if(codeplugUnitList == null)
                throw new ArgumentNullException("codeplugUnitList");
            // instantiating
            arragedCodeplugUnitList = new List<KeyValuePair<ushort, List<byte[]>>>();
            tempSubunitList = new List<KeyValuePair<ushort, List<byte[]>>>();
            resultList = new List<KeyValuePair<ushort, List<byte[]>>>();
            // This is a stable partition that keeps the original order inside each group. For
            // example, [A(1 entry), B(3), C(1)] becomes [A, C, B]. A unit with zero entries counts
            // as single.
            foreach (KeyValuePair<ushort, List<byte[]>> subunit in codeplugUnitList)
            {
                if (subunit.Value.Count > 1)
                    resultList.Add(subunit);
                else
                    tempSubunitList.Add(subunit);
            }
            arragedCodeplugUnitList.AddRange(tempSubunitList);
            arragedCodeplugUnitList.AddRange(resultList);
            return arragedCodeplugUnitList;
        }
        /// <summary>
        /// The caller must supply a pointer to at least nSize readable bytes, for example a pinned
        /// array. Each byte is summed, and the 16-bit sum wraps on overflow.
        /// </summary>
        private static unsafe ushort CalcUnitDataCheckSum(byte* pData, uint nSize)
        {

            byte* pDataCurr = pData;
            ushort result = 0;
            ushort nCheckSum = 0;
            for (pDataCurr = pData; pDataCurr < pData + nSize; pDataCurr++)
            {
                if (*pDataCurr != 0)
                    nCheckSum += (ushort)(*pDataCurr & 0xFFu);
            }
            // In uint arithmetic, ~sum equals 0xFFFFFFFF - sum, so the result is 0xAAAA + sum + 1
            // truncated to 16 bits. For example, bytes 01 02 give sum 3 and result 0xAAAE, and an
            // empty range gives 0xAAAB.
            result = (ushort)(0xAAAAu - ~(uint)nCheckSum);
            return result;
        }
        #endregion Define_Interface
        #endregion Methods

        private unsafe void ResetFdiReference()
        {
            fdi = null;
        }

        private unsafe void ReleaseFdiReference()
        {
            fdi = null;
        }

        /// <summary>
        /// Both branches null the reference, so the flag changes which helper runs but not the
        /// outcome.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
        {
            if (bDisposing)
                ReleaseFdiReference();
            else
                ResetFdiReference();
        }
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance once the reference has
            // been released.
            GC.SuppressFinalize(this);
        }

    }
}
