/*
 * Migrates the per-language enable flags and the selected language. Flags at the same position are
 * copied while both are visible, up to the shorter collection. When the counts differ, the last
 * source flag is copied to the last destination flag. The language choice is copied next, and
 * enabled non-selected languages are finally capped so the selected one plus the others total at
 * most 15.
 */
using System;
using BELVEVEX.DL.Interface;
using BELVEVEX.DL;
using Tetra.MigrationHandler;
using Tetra.Packet.Constants;

namespace Tetra.Packet.Migration
{
    class LanguageSettingConverter : MigrationAction
    {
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
            // The shorter of the two counts, so neither collection is indexed past its end.
            int loopLength = srcFieldCol.Count < destFieldCol.Count ? srcFieldCol.Count : destFieldCol.Count;
            for (int i = 0; i < loopLength; i++)
            {
                srcBoolFld = srcFieldCol[i] as IBoolField;            
                destBoolFld = destFieldCol[i] as IBoolField;
                if (srcBoolFld.Visible && destBoolFld.Visible)
                {
                    StandardActions.DoCopy(srcBoolFld, destBoolFld);
                }
            }

            //Turkish is missed in language dictionary
            if (srcFieldCol.Count != destFieldCol.Count)
            {
                // For example, with 30 source and 31 destination flags, destination flag 29 is
                // reset to its default, then source flag 29 is copied into destination flag 30.
                if (destFieldCol.Count >= srcFieldCol.Count)
                {
                    IBoolField addedField = destFieldCol[srcFieldCol.Count - 1] as IBoolField;
                    addedField.CPValue = addedField.Default;
                }
                IBoolField srcBoolFldturkish = srcFieldCol[srcFieldCol.Count - 1] as IBoolField;
                IBoolField destBoolFldturkish = destFieldCol[destFieldCol.Count - 1] as IBoolField;

                if (srcBoolFldturkish != null && destBoolFldturkish != null)
                {
                    StandardActions.DoCopy(srcBoolFldturkish, destBoolFldturkish);
                }
            }
            //Language setting is missed in language dictionary
            IListField srcListFld = srcNode.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/language_choice") as IListField;
            IListField destListFld = destNode.GetField("/cp_all_t/cp_ergo_block/ergo_data/rw/language_choice") as IListField;
            if(destListFld != null && srcListFld != null)
            {
                StandardActions.DoCopy(srcListFld, destListFld);
            }
            // Starts at 1 to count the selected language, whose flag is skipped below.
            int DefaultLanguageCount = 1;
            for (int i = 0; i < destFieldCol.Count; i++)
            {
                // With no destination choice field, no position is skipped, but the count still
                // starts at 1.
                if (destListFld == null || i != Convert.ToInt32(destListFld.CPValue))
                {
                    IBoolField boolFld = destFieldCol[i] as IBoolField;
                    if (boolFld != null && Convert.ToBoolean(boolFld.CPValue))
                    {
                        DefaultLanguageCount++;
                        // For example, with language 0 selected and 20 other flags enabled, the
                        // first 14 in order are kept (count 2 to 15) and the remaining 6 are
                        // cleared.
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
