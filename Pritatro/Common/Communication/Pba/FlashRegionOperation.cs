/*
 * Serializable record of one flash-region backup or restore: the caller sets the direction, region
 * and file path, and the reply fills OperationResult and ErrorReason.
 */
using System;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.Communication.Pba
{
    /// <summary>
    /// Input and reply of the flash-region backup/restore command.
    /// </summary>
    [Serializable]
    public class FlashRegionOperation
    {
        public FlashOperationType OperationType { get; set; }

        public GemstoneFlashType RegionType { get; set; }

        public string FilePathForOperation { get; set; }

        public bool OperationResult { get; set; }

        public CommRC ErrorReason { get; set; }
    }
}
