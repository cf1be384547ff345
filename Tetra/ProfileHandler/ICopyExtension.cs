using System.Collections.Generic;
using BELVEVEX.DL.Interface;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// A hook around every profile, clone and copy-wizard copy. Each class that implements it
    /// (with a public parameterless constructor) is found in the loaded assemblies and called for
    /// every copy: the two-document members always, the group members with the copied groups.
    /// </summary>
    public interface ICopyExtension
    {
        /// <summary>Runs before the copy; false leaves this extension's AfterCopy out.</summary>
        bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc);
        bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups);
        void AfterCopy(IDLDocument soureDoc, IDLDocument desDoc);
        void AfterCopy(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups);
    }
}
