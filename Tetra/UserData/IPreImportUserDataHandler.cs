using System.Collections.Generic;
using BELVEVEX.Controller;

namespace Tetra.UserData
{
    /// <summary>
    /// Converts user data read from a file, before it is pasted into the document of
    /// <paramref name="childWindow"/>, when the file's model or version lays a grid out otherwise.
    /// </summary>
    public interface IPreImportUserDataHandler
    {
        void ConvertUserData(IChildWindow childWindow, List<CopyData> userDataSectionList, string userDataVersion, string userDataModel);
    }
}
