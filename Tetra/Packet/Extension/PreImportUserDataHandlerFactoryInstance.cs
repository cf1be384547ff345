/*
 * Supplies the pre-import user-data handlers as a new list on each call: contact list status,
 * N-level TMO folder, and DMO talkgroup list status conversion.
 */
using System.Collections.Generic;
using BELVEVEX.CPService;
using BELVEVEX.DL.Interface;
using Tetra.UserData;

namespace Tetra.Packet.Extension
{
    internal class PreImportUserDataHandlerFactoryInstance : IPreImportUserDataHandlerFactoryInstance
    {
        public List<IPreImportUserDataHandler> CreateHandlers()
        {
            return new List<IPreImportUserDataHandler>() {new UserDataContactList(), new UserDataNLevelTMOFolder(), new UserDataDMOTgListStatus()};
        }
    }
}
