/*
 * Removes imported packets whose generated description matches the requested one and reports the
 * outcome in an ITMClientResult. The output folder is checked first, because the result points to
 * an UpdateReleasePacket.xml inside it. The input description is checked next. Then every import
 * history entry is compared, and each match has its metadata removed.
 */
using Pritatro.Common.Communication.TetraUtility;
using System;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    static class RemovePacketCmd
    {
        public static ITMClientResult Execute(ITMClientInfo info)
        {
            ITMClientResult result = null;

            if (string.IsNullOrEmpty(info.OutputFolder))
            {
                result = new ITMClientResult(null, null);
                // This early result has no output path, and its operation is left unset.
                result.result_code = ITMClientErrCode.OUTPUT_PARAM_MISSED;

                Logger.Error("OutputFolder parameter is empty");

                return result;
            }

            result = new ITMClientResult(null, System.IO.Path.Combine(info.OutputFolder, "UpdateReleasePacket.xml"));
            result.operation = ITMClientCMDType.RemovePacket;

            if (string.IsNullOrEmpty(info.File))
            {
                result.result_code = ITMClientErrCode.FILE_NOT_FOUND;
                Logger.Error("Input packet description is empty.");

                return result;
            }

            var histories = BELVEVEX.Tetra.PackManager.PackManagerSingleton.Instance.GetImportHistoryLst();
            foreach (var history in histories)
            {
                // The comparison ignores case, and the loop does not stop at the first hit, so
                // every history with the same description is removed.
                if (ITMClientUtil.GenPacketDesc(history).Equals(info.File, StringComparison.InvariantCultureIgnoreCase))
                {
                    var metas = BELVEVEX.Tetra.PackManager.PackManagerSingleton.Instance.GetMetadataInfoLst(history.ID);
                    // The cache is cleared at most once per matched history: when any of its
                    // metadata is of a type other than UserProfile. A packet that holds only user
                    // profiles leaves the cache as it is.
                    foreach (var meta in metas)
                    {
                        if (meta.DataType != MetadataType.UserProfile)
                        {
                            CacheUtil.ClearCache();
                            break;
                        }
                    }

                    BELVEVEX.Tetra.PackManager.PackManagerSingleton.Instance.RemoveMetadata(history.ID);
                }
            }

            // OK is reported even when no history matched.
            result.result_code = ITMClientErrCode.OK;

            return result;
        }

        /// <summary>
        /// A logger is fetched from the log manager on every access instead of being kept in a
        /// field.
        /// </summary>
        private static Pritatro.Common.LogUtility.ILog Logger
        {
            get
            {
                return Pritatro.Common.LogUtility.LogManager.GetLogger("Client_Cmd_Logger");
            }
        }
    }
}
