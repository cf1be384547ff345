using System.Collections.Generic;

namespace Tetra.UserData
{
    /// <summary>
    /// Gives the pre-import converters of a feature assembly, in the order they run.
    /// </summary>
    public interface IPreImportUserDataHandlerFactoryInstance
    {
        List<IPreImportUserDataHandler> CreateHandlers();
    }
}
