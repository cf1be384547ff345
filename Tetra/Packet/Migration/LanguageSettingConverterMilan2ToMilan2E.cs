/*
 * Migrates language enable flags and the selected language from one language layout to another. It
 * uses a table that maps source positions to destination positions. Mapped flags are copied when
 * both are visible, and the source flag after the mapped range goes to the last destination flag
 * when the collection sizes differ. The selected language is translated through the same table.
 * Finally, enabled non-selected languages are capped as in the other language converter.
 */
using System;
using BELVEVEX.DL.Interface;
using BELVEVEX.DL;
using Tetra.MigrationHandler;
using Tetra.Packet.Constants;

namespace Tetra.Packet.Migration
{
    class LanguageSettingConverterMilan2ToMilan2E:MigrationAction
    {
        /// <summary>
        /// Entry i gives the destination flag position for source flag i.
        /// </summary>
        int[] Milan2Milan2ELanguageMap = new int[] { 0, 6, 5, 9, 19, 48, 34, 50 };

        public override void DoMigration(INode srcNode, INode destNode)
        {
            IFieldCollection srcFieldCol = srcNode as IFieldCollection;
            IFieldCollection destFieldCol = destNode as IFieldCollection;
            if (srcFieldCol == null || destFieldCol == null)
            {
                return;
            }
            IBoolField srcBoolFld = null;
            IBoolField destBoolFld = null;
            // One less than the table length, so source flags 0 to 6 go through the table, and
            // flag 7 is handled separately below.
            int loopLength = Milan2Milan2ELanguageMap.GetLength(0)-1;
            for (int i = 0; i < loopLength; i++)
            {
                srcBoolFld = srcFieldCol[i] as IBoolField;
                int k = Milan2Milan2ELanguageMap[i];
                // Skips table targets beyond the destination collection. For example, if the
                // destination has 40 flags, source flag 5, which maps to 48, is not copied.
                if (k > destFieldCol.Count - 1)
                {
                    continue;
                }
                destBoolFld = destFieldCol[k] as IBoolField;
                if (srcBoolFld != null && destBoolFld != null)
                {
                    if (srcBoolFld.Visible && destBoolFld.Visible)
                    {
                        StandardActions.DoCopy(srcBoolFld, destBoolFld);
                    }
                }
            }
            //Turkish is missed in Boolean dictionary
            if (srcFieldCol.Count != destFieldCol.Count)
            {
                // The source flag at the first unmapped position is copied to the destination's
                // last flag.
                IBoolField srcBoolFldturkish = srcFieldCol[loopLength] as IBoolField;
                IBoolField destBoolFldturkish = destFieldCol[destFieldCol.Count - 1] as IBoolField;

                if (srcBoolFldturkish != null && destBoolFldturkish != null)
                {
                    StandardActions.DoCopy(srcBoolFldturkish, destBoolFldturkish);
                }
            }
            //Language setting is missed in language dictionary
            IListField srcListFld = srcNode.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/language_choice") as IListField;
            IListField destListFld = destNode.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/language_choice") as IListField;
            int tmp = 0;
            // A source choice equal to that unmapped position selects the destination's last
            // language. Any other choice is translated through the table, so for example a choice
            // of 2 becomes 5, and a missing source field gives 0.
            if (srcListFld != null && Convert.ToInt32(srcListFld.CPValue) == Milan2Milan2ELanguageMap.GetLength(0) - 1)
            {
                tmp = destFieldCol.Count - 1;
            }
            else
            {
                tmp = srcListFld != null ? Milan2Milan2ELanguageMap[srcListFld.Value] : 0;
            }
            // The translated choice is written only when both choice fields exist.
            if(destListFld != null && srcListFld != null)
            {
                destListFld.CPValue = tmp;
            }

            // Starts at 1 for the selected language. Once the count passes 15, each further
            // enabled non-selected flag is cleared.
            int DefaultLanguageCount=1;
            for (int i = 0; i < destFieldCol.Count; i++)
            {
                if (destListFld == null || i != Convert.ToInt32(destListFld.CPValue))
                {
                    IBoolField boolFld = destFieldCol[i] as IBoolField;
                    if (boolFld != null && Convert.ToBoolean(boolFld.CPValue))
                    {
                        DefaultLanguageCount++;
                        if (DefaultLanguageCount > 15)
                        {
                            if (Convert.ToBoolean(boolFld.CPValue))
                                boolFld.CPValue = false;
                        }

                    }
                }
            }
        }
    }
}
