/*
 * For each profile prefix in the constants array, sets the destination max_data_age to 65535 when
 * the source value falls between 65536 and 2147483. Otherwise the destination is left as it was.
 */
#region Imports
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;
using Tetra.Packet.Constants;
#endregion

namespace Tetra.Packet.Migration
{
    /// <summary>
    /// This class handles the value change to 65535 profile/max_data_age
    /// 1.9.5 doesn't accept values between 65536 to 2147483 
    /// </summary>
    [MigrationName("max_data_age", MigrationType.Step)]
    internal class max_data_age : MigrationAction
    {
        #region Public Methods
        /// <summary>
        ///  Do Migration
        /// </summary>
        /// <param name="srcNode">Source Node</param>
        /// <param name="destNode">Destination Node</param>
        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode == null || destNode == null)
            {
                return;
            }
            // dstValue is parsed only so that a non-numeric destination value skips the profile;
            // its value is not used.
            int srcValue, dstValue;
            IDLDocument srcDocument = srcNode.Document;
            IDLDocument destDocument = destNode.Document;

            // Source Document Profile Info
            for (int srciter = 0; srciter < TetraConstants.GPS_LRRP_PROFILE_NODES_ARRAY.Length; srciter++)
            {
                string numStr = TetraConstants.GPS_LRRP_PROFILE_NODES_ARRAY[srciter];
                string node = @"/profile/max_data_age";

                // The path is the prefix plus "/profile/max_data_age", looked up from the root of
                // each document and not from the given nodes.
                IField srcField = srcDocument.Root.GetField(numStr + node);
                // Destination Document Profile Info
                IField destField = destDocument.Root.GetField(numStr + node);

                // A profile that is missing on either side is skipped.
                if (srcField != null && destField != null)
                {
                    if (int.TryParse(srcField.CPValue.ToString(), out srcValue) && int.TryParse(destField.CPValue.ToString(), out dstValue))
                    {
                        // A source value of 70000 gives 65535, while 65535 or 3000000 leaves the
                        // destination value unchanged.
                        if (srcValue >= 65536 && srcValue <= 2147483)
                        {
                            destField.CPValue = 65535;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
