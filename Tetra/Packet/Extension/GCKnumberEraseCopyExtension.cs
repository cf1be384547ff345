/*
 * After a document copy, resets the gck_number entry in each row of the destination's nam1_tg_list
 * whenever the destination's GCK_AIE_OTAR flag is false. The pre-copy and per-node hooks return
 * true without acting, and the overloads taking copy groups change nothing, so only the
 * two-document AfterCopy alters data.
 */
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using Tetra.ProfileHandler;

namespace Tetra.Packet.Extension
{
    public class GCKnumberEraseCopyExtension : ICopyExtension
    {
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
            IBoolField field = desDoc.Root.GetField("/cp_all_t/cp_mm_block/mm_data/GCK_AIE_OTAR") as IBoolField;
            IRecSet nam1TgField = desDoc.Root.GetSet("/cp_all_t/cp_call_block/fixed_struct/nam1_tg_list") as IRecSet;
            if (field == null)
            {
                // A destination without a boolean GCK_AIE_OTAR field is left as copied.
                return;
            }
            if (!field.Value)
            {
                for (int i = 0; i < nam1TgField.TotalNum; i++)
                {
                    // Rows whose gck_number is missing or is not a range field are skipped.
                    IRangeField gck_number = nam1TgField[i,"gck_number"] as IRangeField;
                    if (gck_number != null)
                    {
                        gck_number.Reset();
                    }
                }
            }
        }

        public void AfterCopy(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            if (sourceDoc != null && desDoc != null)
            {
            }
        }

        public bool PreCheck(IDLDocument sourceDoc, IDLDocument desDoc, IList<string> copyGroups)
        {
            if (sourceDoc != null && desDoc != null)
            {
            }

            return true;
        }
    }
}
