/*
 * Before a copy that includes copy group "10", resets the TMO zone records of the destination. The
 * work happens in the three-argument PreCheck, which needs both documents and the group list. It
 * then needs the max_tmo_tg_folder_depth range field in both documents and nam1_zone_list as a
 * record set in the destination. Every other member returns true or does nothing. So the folder
 * reset depends on PreCheck being called with the group list before the copy.
 */
using BELVEVEX.DL.Interface;
using System.Collections.Generic;
using System;

using Tetra.ProfileHandler;
using Tetra.Packet.Constraints;

namespace Tetra.Packet.Extension
{
    public class NLevelTMOFolderCopyExtension : ICopyExtension
    {
        /// <summary>
        /// Copy-group id of the TMO talkgroup node. The folder reset below runs only when this
        /// group is copied.
        /// </summary>
        private const string TMO_TG_COPYNODE_ID = "10";
        /// <summary>
        /// Returns true for any input, so this overload does not affect the copy.
        /// </summary>
        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc)
        {
            if (sourceDoc == null)
            {
            }

            return true;
        }

        public bool OnCopy(INode sourceNode, INode desNode)
        {
            if (sourceNode == null)
            {
            }

            return true;
        }

        public void AfterCopy(IDLDocument soureDoc, IDLDocument desDoc)
        {
            if (soureDoc == null) return;
        }

        public void AfterCopy(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            if (sourceDoc != null && desDoc != null)
            {

            }
        }

        /// <summary>
        /// Every path returns true, including null arguments and missing fields. This method only
        /// changes the destination and never stops the copy.
        /// </summary>
        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            if (sourceDoc != null && desDoc != null && copyGroups != null)
            {
                // The group id is matched as an exact string in the list. Without "10", the
                // destination is left as it is.
                if (!copyGroups.Contains(TMO_TG_COPYNODE_ID))
                {
                    return true;
                }
                // The two depth values are never compared. Both fields only need to exist as
                // IRangeField for the reset to go ahead.
                IRangeField sourceMaxLvRange = sourceDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/nam_header/nam_hdr_data/max_tmo_tg_folder_depth") as IRangeField;
                IRangeField desMaxLvRange = desDoc.Root.GetField("/cp_all_t/cp_call_block/fixed_struct/nam_header/nam_hdr_data/max_tmo_tg_folder_depth") as IRangeField;
                if (sourceMaxLvRange == null || desMaxLvRange == null)
                {
                    return true;
                }
                // If the path resolves to a node that is not a record set, no zone is reset.
                IRecSet desTmoZoneSet = desDoc.Root.GetNode("/cp_all_t/cp_call_block/fixed_struct/nam1_zone_list") as IRecSet;
                if (desTmoZoneSet == null)
                {
                    return true;
                }
                // Before the copy, each TMO zone that is not a DGNA record has its Tag cleared and
                // its parent folder reset to absolute index 0.
                foreach (IRecord tmoZone in desTmoZoneSet)
                {
                    //This is one of TMO zone 
                    if (!TmoZone.IsInDGNARecord(tmoZone))
                    {
                        if (tmoZone.Tag != null)
                        {
                            tmoZone.Tag = null;
                        }
                        // A zone without a parent_folder ref field still has its Tag cleared but
                        // gets no folder reset.
                        IRefField desRefField = tmoZone["parent_folder"] as IRefField;
                        if (desRefField != null)
                        {
                            desRefField.AbsIndex = 0;
                        }
                    }
                }
            }
            return true;
        }

    }
}
