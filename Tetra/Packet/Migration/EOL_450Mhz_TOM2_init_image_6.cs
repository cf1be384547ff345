/*
 * Carries two bytes of a byte-array field value from the source into the destination during a step
 * migration, while every other destination byte keeps the value it already had.
 */
#region Imports
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;
#endregion

namespace Tetra.Packet.Migration
{
    /// <summary>
    /// EOL_450Mhz_TOM2_init_image_6 migration
    /// </summary>
    [MigrationName("EOL_450Mhz_TOM2_init_image_6", MigrationType.Step)]
    internal class EOL_450Mhz_TOM2_init_image_6 : MigrationAction
    {
        #region Public Methods
        /// <summary>
        ///  Do Migration
        /// </summary>
        /// <param name="srcField">Source Field</param>
        /// <param name="destField">Destination Field</param>
        public override void DoMigration(IField srcField, IField destField)
        {
            // A missing field on either side leaves nothing to carry over, so the destination
            // stays as it is.
            if (srcField == null || destField == null)
            {
                return;
            }

            byte[] destinationFieldCPValue = destField.CPValue as byte[];
            byte[] sourceFieldCPValue = srcField.CPValue as byte[];
            // Positions 7 and 8 come from the source; the modified destination array is then
            // assigned back through CPValue.
            destinationFieldCPValue[7] = sourceFieldCPValue[7];
            destinationFieldCPValue[8] = sourceFieldCPValue[8];
            destField.CPValue = destinationFieldCPValue;
        }
        #endregion
    }
}
