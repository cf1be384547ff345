/*
 * Opens a document file and writes its alert parameters, as the bytes returned by
 * ExportAlertParameters.Export, to the alert parameters file, reporting success or failure in the
 * result code. A null info throws; every other failure is logged and returned as a code.
 */
using System;
using System.IO;
using BELVEVEX.DL.Interface;
using Pritatro.Common.LogUtility;
using Tetra.Functional.Basic.AlertParameters;
using Tetra.Functional.Util;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    internal static class ExportAlertParametersCmd
    {
        public static ITMClientResult Execute(ITMClientInfo info)
        {
            if (null == info)
            {
                throw new ArgumentNullException("info");
            }

            ITMClientResult result = new ITMClientResult(info.InputFile, info.OutputFile);
            // Only the input is checked; the target file is created, or overwritten if it exists,
            // by FileMode.Create.
            if (false == File.Exists(info.InputFile))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                return result;
            }

            try
            {
                IDLDocument idlDocument;
                FileOpenUtility.OpenDocForGuiThread(info.InputFile, out idlDocument);

                using (Stream output = new FileStream(info.AlertParamsFile, FileMode.Create, FileAccess.Write))
                {
                    byte[] data = ExportAlertParameters.Export(idlDocument);
                    output.Write(data, 0, data.Length);
                }

                result.result_code = ITMClientErrCode.OK;
            }
            catch (Exception ex)
            {
                // Any exception, from opening the document through writing the bytes, ends here as
                // UNKNOWN_CPS_ERROR.
                LogManager.GetLogger("Exp_Logger").Error(ex, ex.Message);
                result.result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
            }

            return result;
        }
    }
}
