/*
 * Supplies the dialling-scheme base number from a record's base_id field as its string value, or
 * an empty string when the record is disabled or base_id is zero.
 */
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Packet.Constraints;

namespace Tetra.Packet.Extension
{
    internal class ISSIDailingSchemeMask : DailingSchemeMask
    {
        protected override string GetBaseScheme(IRecord record)
        {
            IListField enabled = record["enabled"] as IListField;
            IRangeField baseIdField = record["base_id"] as IRangeField;

            string baseScheme = baseIdField.StrValue;
            // The 1e-7 threshold treats a zero or negative base_id as unset.
            if (enabled.AbsIndex == 0 || baseIdField.Value < 1e-7)
                baseScheme=string.Empty;
            return baseScheme;
        }
    }
}
