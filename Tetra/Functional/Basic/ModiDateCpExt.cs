/*
 * Before packing, a dirty document gets its root last-modification string set to the current local
 * time to the minute; the other two hooks do nothing.
 */
using System;
using BELVEVEX.CPService;
using BELVEVEX.DL.Interface;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// ModiDateCpExt
    /// </summary>
    public class ModiDateCpExt : ICpServiceExt
    {
        #region ICpServiceExt member.

        /// <summary>
        /// OnCreatedDefaultData
        /// </summary>
        /// <param name="doc">document</param>
        public void OnCreatedDefaultData(IDLDocument doc)
        {
        }

        /// <summary>
        /// OnUnpackedData
        /// </summary>
        /// <param name="doc">document</param>
        public void OnUnpackedData(IDLDocument doc)
        {
        }

        /// <summary>
        /// OnPrePackData
        /// </summary>
        /// <param name="doc">document</param>
        public void OnPrePackData(IDLDocument doc)
        {
            if (doc.IsDocumentDirty())
            {
                var strField = doc.Root.GetField("/cp_all_t/cp_root_block/root_data/last_modification") as IStrField;

                // A missing field, or one that is not a string field, skips the stamp silently.
                if (strField != null)
                {
                    DateTime now = DateTime.Now;
                    // Zeroing the seconds turns 14:37:52 into 14:37:00.
                    DateTime temp = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
                    // Parameterless ToString formats with the current culture, so the stored text
                    // depends on locale.
                    strField.Value = temp.ToString();
                }
            }
        }

        #endregion
    }
}
