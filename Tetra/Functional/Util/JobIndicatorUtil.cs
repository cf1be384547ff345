using System;
using BELVEVEX.DL.Interface;

namespace Tetra.Functional.Util
{
    /// <summary>
    /// The job indicator of a codeplug: the UUID of the last job that installed a codeplug into
    /// the radio, in the codeplugs whose definition has the field.
    /// </summary>
    public static class JobIndicatorUtil
    {
        /// <summary>The field of the last installed codeplug job's UUID.</summary>
        public const string LastInstalledCpJobUuidPath = "/cp_all_t/cp_root_block/root_data/last_installed_cp_job_uuid";

        /// <summary>Gives the field (when the codeplug has it) a new UUID: as text, or as its 16 bytes.</summary>
        public static void UpdateLastInstalledCpJobUuidIfExistsWithGeneratedUuidValue(IDLDocument doc)
        {
            IField field = doc == null ? null : doc.Root.GetField(LastInstalledCpJobUuidPath);
            if (field == null)
            {
                return;
            }
            Guid uuid = Guid.NewGuid();
            if (field.CPValue is byte[])
            {
                field.CPValue = uuid.ToByteArray();
            }
            else
            {
                field.StrValue = uuid.ToString("D");
            }
        }
    }
}
