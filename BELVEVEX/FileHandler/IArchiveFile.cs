using System.Collections.Generic;

namespace BELVEVEX.FileHandler
{
    /// <summary>A codeplug archive (.cpe): named items (the codeplug image first) and the facts about the radio it is for.</summary>
    public interface IArchiveFile
    {
        /// <summary>Reads the items of the archive at <paramref name="path"/>; false when it is not a codeplug archive.</summary>
        bool ReadArchiveFile(string path, ref List<KeyValuePair<string, byte[]>> contents);
        /// <summary>
        /// Answers a query on the archive read last (QUERYRADIOCODEPLUGVERSION, ModelNumber, HomeMcc,
        /// QUERYRADIOSERIALNUMBER, QUERYRADIOTERMINALID, QUERYRADIOISSI, QUIRYRADIOAPPIMAGE, PROTECTION_STATUS);
        /// with <paramref name="set"/> the value is stored instead. False for an unknown query.
        /// </summary>
        bool IoControl(string code, ref string value, bool set = false);
        /// <summary>True when the archive's codeplug is protected by a codeplug password.</summary>
        bool IsCPAuthenticationProtected(string path);
    }
}
