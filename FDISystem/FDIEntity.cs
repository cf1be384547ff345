/*
 * Builds an IFDI for one of two format versions, either around an existing byte stream or from
 * empty block geometry. Both factories handle failures the same way. An FDIException keeps its own
 * code through GetCustomErrorCode, and any other exception gets the generic .NET code, so callers
 * see only CCustomException. A version other than V2x or V5x yields null instead of an exception.
 */
using System;


using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;

namespace FDISystem
{
    /// <summary>
    /// Factory that turns construction errors into CCustomException codes.
    /// </summary>
    public static class FDIEntity
    {
        /// <summary>
        /// V2x gives an FdiBlockFile and V5x an FdiImage. Each constructor receives fdiStream and
        /// byteOrder, so anything those constructors throw is wrapped by the handlers below.
        /// </summary>
        public static IFDI CreateFDI(Byte[] fdiStream, FDIVersion version, ByteOrder byteOrder)
        {
            IFDI fdiObject = null;
            CCustomException ce;

            try
            {
                switch (version)
                {
                    case FDIVersion.V2x:
                        {
                            fdiObject = new FdiBlockFile(fdiStream, byteOrder);
                            break;
                        }
                    case FDIVersion.V5x:
                        fdiObject = new FdiImage(fdiStream, byteOrder);
                        break;
                    // An unknown version gives back null rather than throwing.
                    default:
                        fdiObject = null;
                        break;
                }
            }
            catch (FDIException fe)
            {
                ce = new CCustomException(FDIException.GetCustomErrorCode(fe.ErrorCode), fe.Message, fe);
                throw ce;
            }
            catch (Exception e)
            {
                ce = new CCustomException(FDIException.DotFXExceptionCode, e.Message, e);
                throw ce;
            }
            // Null here means only that the version matched neither case, because a constructor
            // failure leaves through a throw.
            return fdiObject;
        }

        /// <summary>
        /// Uses the same version switch as the stream overload, but the image is sized from nBlock
        /// blocks of blockSize bytes with the given granularity. The version is the last argument
        /// here, not the second.
        /// </summary>
        public static IFDI CreateFDI(UInt32 nBlock, UInt32 blockSize, UInt32 granularity, ByteOrder byteOrder, FDIVersion fdiVersion)
        {
            IFDI fdiObject = null;
            CCustomException ce;

            try
            {
                switch (fdiVersion)
                {
                    case FDIVersion.V2x:
                            fdiObject = new FdiBlockFile(nBlock, blockSize, granularity, byteOrder);
                            break;
                    case FDIVersion.V5x:
                            fdiObject = new FdiImage(nBlock, blockSize, granularity, byteOrder);
                            break;
                    // An unknown version gives back null rather than throwing.
                    default:
                            break;
                }
            }
            catch (FDIException fe)
            {
                // Same error mapping as the stream overload, so both factories report a given
                // failure with the same code.
                ce = new CCustomException(FDIException.GetCustomErrorCode(fe.ErrorCode), fe.Message, fe);
                throw ce;
            }
            catch (Exception e)
            {
                ce = new CCustomException(FDIException.DotFXExceptionCode, e.Message, e);
                throw ce;
            }
            return fdiObject;
        }

        public static uint GetMaxFDIBlockHeaderSize()
        {
            // Room for the larger header of the two format versions.
            return (Math.Max(Module1.block_header_size(), Module1.sizeof_gen_trailer()));
        }
    }
}
