/*
 * Migration step that clears the ADD_table entry at the descriptor's IndexOfPlace. The entry is
 * cleared only when its stored model number matches the descriptor's, ignoring surrounding spaces
 * and letter case. Clearing empties the model number and sets model type, accessory type and
 * version number to 0.
 */
using System;
using System.Globalization;

namespace Tetra.Packet.Extension
{
    using DL = BELVEVEX.DL;

    public class MigrationHandlerFromADDToADDWithMBC : IADDTypeMigrationHandler
    {
        AccessoryDeviceDescriptor ADDToRemoveMbcOverflow;
        
        public MigrationHandlerFromADDToADDWithMBC(AccessoryDeviceDescriptor addToRemoveMbcOverflow)
        {
            ADDToRemoveMbcOverflow = addToRemoveMbcOverflow;
        }
        
        public void Migrate(DL.Interface.IDLDocument document)
        {
            var hwDataRecordList = document.Root.GetSet("/cp_all_t/cp_hwconst_block/hwconst_data/ADD_table") as DL.Interface.IRecSet;
            var modelNumberField = hwDataRecordList[ADDToRemoveMbcOverflow.IndexOfPlace, "model_number"] as DL.Interface.IStrField;
            var modelTypeField = hwDataRecordList[ADDToRemoveMbcOverflow.IndexOfPlace, "model_type"] as DL.Interface.IListField;
            var deviceTypeField = hwDataRecordList[ADDToRemoveMbcOverflow.IndexOfPlace, "accessory_type"] as DL.Interface.IListField;
            var versionNumField = hwDataRecordList[ADDToRemoveMbcOverflow.IndexOfPlace, "Version_Number"] as DL.Interface.IRangeField;

            // For example, a stored " ab12 " and a descriptor "AB12" both compare as "AB12", so
            // the entry is cleared. Any other number leaves the entry as it is. The invariant
            // culture keeps the uppercasing the same under any system locale.
            if (string.Equals(modelNumberField.Value.Trim().ToUpper(CultureInfo.InvariantCulture), ADDToRemoveMbcOverflow.ModelNumber.Trim().ToUpper(CultureInfo.InvariantCulture)))
            {
                modelNumberField.SetFieldValue(string.Empty);
                modelTypeField.SetFieldValue(0);
                deviceTypeField.SetFieldValue(0);
                versionNumField.SetFieldValue(0);

            }

       
        }
    }
}
