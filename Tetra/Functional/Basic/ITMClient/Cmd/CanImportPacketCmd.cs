/*
 * Decides whether a release packet can be imported into the current CPS and reports the answer as
 * an ITMClientResult code instead of throwing. Execute checks the output folder, then the input
 * paths, then asks PackManagerSingleton, and each failed check returns at once with its own code.
 * ConvertErrorCode turns the string IDs of pack manager exceptions into client codes.
 */
using System.IO;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Util;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    internal static class CanImportPacketCmd
    {
        //-----------------------------------------------------------------------
        //                     P R I V A T E -- P R O P E R T I E S
        //-----------------------------------------------------------------------

        private static ILog Logger { get { return LogManager.GetLogger("Client_Cmd_Logger"); } }

        //-----------------------------------------------------------------------
        //                     P U B L I C -- M E T H O D S ( E X T E R N A L )
        //-----------------------------------------------------------------------

        #region External methods

        public static ITMClientResult Execute(ITMClientInfo info)
        {
            #region error handling

            ITMClientResult ret = null;

            #endregion

            #region verfiy if output is valid

            // Checked first because the result's output path is built from this folder; on failure
            // the result carries no paths and no operation, only the error code.
            if (string.IsNullOrEmpty(info.OutputFolder))
            {
                ret = new ITMClientResult(null, null);
                ret.result_code = ITMClientErrCode.OUTPUT_PARAM_MISSED;
                Logger.Error("OutputFolder parameter is empty");
                return ret;
            }

            // The result only names this path in the output folder; nothing here writes the file.
            ret = new ITMClientResult(null, Path.Combine(info.OutputFolder, "UpdateReleasePacket.xml"));
            ret.operation = ITMClientCMDType.CanImportPacket;

            #endregion

            #region verfiy if input is valid

            // The input passes if either the file or the folder exists, so a missing file alone is
            // not rejected here.
            if (!File.Exists(info.InputFile) && !Directory.Exists(info.InputFolder))
            {
                ret.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                Logger.Error("Input file or input folder not exit. file[{0}] folder[{1}]", info.InputFile, info.InputFolder);
                return ret;
            }

            #endregion

            #region verfiy if current CPS support to import the input packet

            // OK is set before the call so that it stands unless the pack manager answers false or
            // throws.
            ret.result_code = ITMClientErrCode.OK;
            try
            {
                if (!PackManagerSingleton.Instance.CanImportRPK(info.InputFile))
                {
                    ret.result_code = ITMClientErrCode.PACKAGE_IS_HIGHER_THAN_CPS;
                }
            }
            catch (CCustomException ex)
            {
                // The pack manager's own exceptions are mapped by their ErrorID; this catch has to
                // come before the System.Exception one, since C# rejects a specific catch placed
                // after a general one.
                ret.result_code = ConvertErrorCode.Convert(ex.ErrorID);
                Logger.Error(ex, "CanImportRPK() error");
            }
            catch (System.Exception ex)
            {
                // Any other failure is reported as an invalid release package.
                ret.result_code = ITMClientErrCode.INVALID_RELEASE_PACKAGE;
                Logger.Error(ex, "CanImportRPK() error");
            }

            #endregion

            return ret;
        }

        #endregion
    }

    /// <summary>
    /// Compares an ErrorID string with the names of PMErrorCode members: DECRYPT_FAIL maps to
    /// PACKAGE_IS_HIGHER_THAN_CPS, the listed RPK_ codes and VERIFY_FAIL map to
    /// INVALID_RELEASE_PACKAGE, and any other string, null included, gives UNKNOWN_CPS_ERROR.
    /// </summary>
    internal static class ConvertErrorCode
    {
        internal static ITMClientErrCode Convert(string pmErrorCodeID)
        {
            if (PMErrorCode.DECRYPT_FAIL.ToString() == pmErrorCodeID)
            {
                return ITMClientErrCode.PACKAGE_IS_HIGHER_THAN_CPS;
            }
            else if (PMErrorCode.RPK_DECOMPRESS.ToString() == pmErrorCodeID ||
                    PMErrorCode.RPK_DECRYPT.ToString() == pmErrorCodeID ||
                    PMErrorCode.RPK_FORMAT.ToString() == pmErrorCodeID ||
                    PMErrorCode.RPK_INVALID_FILE.ToString() == pmErrorCodeID ||
                    PMErrorCode.RPK_NO_CONTENT.ToString() == pmErrorCodeID ||
                    PMErrorCode.RPK_NO_HEADER.ToString() == pmErrorCodeID ||
                    PMErrorCode.RPK_SRC_NF.ToString() == pmErrorCodeID ||
                    PMErrorCode.VERIFY_FAIL.ToString() == pmErrorCodeID)
            {
                return ITMClientErrCode.INVALID_RELEASE_PACKAGE;
            }
            else
            {
                return ITMClientErrCode.UNKNOWN_CPS_ERROR;
            }
        }
    }
}
