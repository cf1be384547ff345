/*
 * Loads a document, applies the alert parameters from a separate file to it, and saves the changed
 * document to the output file. A null info throws; a missing input or parameters file gives
 * FILE_NOT_FOUND, and any failure while opening, importing or saving is logged and returned as
 * UNKNOWN_CPS_ERROR.
 */
using System;
using System.IO;
using BELVEVEX.DL.Interface;
using Pritatro.Common.LogUtility;
using Tetra.Functional.Basic.AlertParameters;
using Tetra.Functional.Util;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    internal static class ImportAlertParametersCmd
    {
        public static ITMClientResult Execute(ITMClientInfo info)
        {
            ITMClientResult result;

            if (null == info)
            {
                throw new ArgumentNullException("info");
            }

            result = new ITMClientResult(info.InputFile, info.OutputFile);

            // Both the document and the parameters file must exist before anything is opened.
            if (false == File.Exists(info.InputFile) || false == File.Exists(info.AlertParamsFile))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                return result;
            }

            try
            {
                IDLDocument idlDocument;
                FileOpenUtility.OpenDocForGuiThread(info.InputFile, out idlDocument);

                ImportAlertParameters.Import(idlDocument, info.AlertParamsFile);

                FileSaveUtility.Run(idlDocument, info.OutputFile, true, true);
                result.result_code = ITMClientErrCode.OK;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("Exp_Logger").Error(ex, ex.Message);
                result.result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
            }

            return result;
        }
    }
}
