/*
 * After a copy that covers group "180", duplicates the tone file tarball bytes from the source
 * document into the destination. Both pre-checks always pass, and the two-argument AfterCopy does
 * nothing.
 */
using BELVEVEX.DL.Interface;
using Tetra.ProfileHandler;
using System.Collections.Generic;

namespace Tetra.Packet.Extension
{
    public class UserTonesCopyExtension : ICopyExtension
    {
        private const string UserTonesNode = "180";

        #region ICopyExtension Members

        public void AfterCopy(IDLDocument soureDoc, IDLDocument desDoc)
        {
        }

        public void AfterCopy(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            // A null document or group list, a missing field on either side, or a source value
            // that is not a byte array leaves the destination unchanged.
            if (sourceDoc != null && desDoc != null && copyGroups != null)
            {

                if (!copyGroups.Contains(UserTonesNode))
                    return;

                IField sourceId = sourceDoc.Root.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/tonefile_tarball");
                IField desId = desDoc.Root.GetField("/cp_all_t/cp_hwconst_block/hwconst_data/audio_tones/tonefile_tarball");
                if (sourceId == null || desId == null) return;
                byte[] sourceData = sourceId.CPValue as byte[];
                if (sourceData == null) return;
                // A new array is assigned, so the destination does not hold the source's array
                // instance.
                byte[] destData=new byte[sourceData.GetLength(0)];
                sourceData.CopyTo(destData,0);
                desId.CPValue = null;
                desId.CPValue = destData;
            }
        }

        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc)
        {
            return true;
        }

        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            return true;
        }

        #endregion
    }
}
