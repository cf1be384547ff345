
/*
 * Migration step that frees the MBC table row held by the earlier ADD-with-MBC descriptor and
 * zeroes that ADD entry's mbc_id, using MbcRecordHandler. A row position of -1 makes it do
 * nothing.
 */
namespace Tetra.Packet.Extension
{
    using DL = BELVEVEX.DL;

    public class MigrationHandlerFromADDWithMBCToADD : IADDTypeMigrationHandler
    {
        AccessoryDeviceDescriptorWithMbc _previousADDWithMbc;

        public MigrationHandlerFromADDWithMBCToADD(AccessoryDeviceDescriptorWithMbc previousAddWithMbc)
        {
            _previousADDWithMbc = previousAddWithMbc;
          
        }
        
        public void Migrate(DL.Interface.IDLDocument document)
        {
            MbcRecordHandler.RemoveMBCTableIndexFromCodeplugIfNecessary(_previousADDWithMbc.MbcRecord.TableIndex, _previousADDWithMbc.IndexOfPlace, document);

        }
    }
}
