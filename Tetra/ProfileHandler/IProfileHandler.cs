using System.Collections.Generic;
using BELVEVEX.DL.Interface;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// Makes, reads, writes, upgrades and applies the profiles of one kind (group, SDS or custom
    /// profile), and copies the fields of profile groups between documents.
    /// </summary>
    public interface IProfileHandler
    {
        #region Files
        /// <summary>Reads a profile file into a new profile document.</summary>
        IProfileDocument LoadProfileFile(string fileName);
        /// <summary>Reads only the model and codeplug version a profile file is for.</summary>
        void GetModelVersionOfProfileFile(string fileName, out string model, out string version);
        /// <summary>Reads only the group ids a profile file holds.</summary>
        IList<string> GetProfileSelGrpsWithoutReadCP(string fileName);
        /// <summary>Writes a profile document to a file.</summary>
        void SaveProfile(IProfileDocument profile, string fileName);
        /// <summary>Makes a profile of the groups of a document and writes it to a file.</summary>
        void GenProfile(IDLDocument doc, IList<string> groups, string fileName);
        #endregion

        #region Groups
        IGroupQuery GetGroupQuery(string version, string model, bool isZeon);
        #endregion

        #region Copy
        /// <summary>Copies a profile's groups (a plain document: every field but the radio's identity) into a document.</summary>
        void CopyCodeplug(IDLDocument source, IDLDocument destination);
        /// <summary>Copies the fields of the groups (null: as <see cref="CopyCodeplug(IDLDocument, IDLDocument)"/>) into a document.</summary>
        void CopyCodeplug(IDLDocument source, IDLDocument destination, IList<string> groups);
        /// <summary>Copies the groups into a fresh document and returns the paths of the fields that end up invalid there.</summary>
        List<string> GetCopyPotentialInvalidList(IDLDocument source, IDLDocument freshDestination, IList<string> groups);
        #endregion

        #region Upgrade
        bool IsProfileUpgradeSupported(string fromVersion, string toVersion, string model);
        /// <summary>A new profile of the target codeplug version holding the groups and values of an older one.</summary>
        IProfileDocument UpgradeProfileDocument(IProfileDocument profile, string targetVersion, string oldVersion);
        /// <summary>Turns a new document (of its target model and version) into a profile holding the groups that version offers.</summary>
        IDLDocument GenProfileWithUpgrade(IDLDocument newDoc, IList<string> groups, string oldVersion);
        #endregion
    }
}
