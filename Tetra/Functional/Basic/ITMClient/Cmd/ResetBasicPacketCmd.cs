/*
 * Resets packet storage from _radio_feature.rpk in the bin folder. It clears the cache, erases
 * every imported packet, force-imports that file, and deletes the cache folder. The result starts
 * as OK. It becomes FILE_NOT_FOUND when the file is absent, before anything is erased, or
 * UNKNOWN_CPS_ERROR when any step throws.
 */
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.PackManager.Util.Super;
using Pritatro.Common.Communication.TetraUtility;
using System;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    static class ResetBasicPacketCmd
    {
        public static ITMClientResult Execute(ITMClientInfo info)
        {
            // OutputFolder must be non-null here, because Path.Combine is called on it before any
            // check.
            ITMClientResult result = new ITMClientResult(null, System.IO.Path.Combine(info.OutputFolder, "UpdateReleasePacket.xml"));
            result.operation = ITMClientCMDType.ResetBasicPacket;
            result.result_code = ITMClientErrCode.OK;

            string rpkPath = System.IO.Path.Combine(FileSystem.BinDir, "_radio_feature.rpk");
            rpkPath = System.IO.Path.ChangeExtension(rpkPath, "rpk");

            if (!System.IO.File.Exists(rpkPath))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                return result;
            }

            // A failure part-way leaves the earlier steps in effect. The exception is logged and
            // not rethrown.
            try
            {
                CacheUtil.ClearCache();

                PackManagerSingleton.Instance.EraseAll();
                PackManagerSingleton.Instance.ForceImportRPK(rpkPath);

                FileSystem.DeleteDirectory(SuperRPKUtil.CacheFolder, true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "ResetBasicPacket():ImportPacketIntoCPSForce() error");

                result.result_code = ITMClientErrCode.UNKNOWN_CPS_ERROR;
            }


            return result;
        }

        private static Pritatro.Common.LogUtility.ILog Logger
        {
            get
            {
                return Pritatro.Common.LogUtility.LogManager.GetLogger("Client_Cmd_Logger");
            }
        }
    }
}
