/*
 * Writes the logical inverse of the source boolean into the destination field, and does nothing
 * when either field is missing.
 */
using Tetra.MigrationHandler;
using BELVEVEX.DL.Interface;

namespace Tetra.Packet.Migration
{
    class ConvertRotaryKnobFeature : MigrationAction
    {
        public override void DoMigration(IField srcField, IField destField)
        {
            if (srcField != null && destField != null)
            {
                destField.CPValue = !((bool)srcField.CPValue);
            }
        }
    }
}
