/*
 * Button handler that resets one LLP entry. It copies def_message into message and
 * def_abbreviation into abbreviation for the record that owns the clicked field.
 */
#region Using Directives
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.ResourceManager;
using Tetra.Functional.Util;

#endregion

namespace Tetra.Packet.Extension
{
    public static class LlpRestBtnHandler 
    {
        /// <summary>
        /// 还原默认，点击按钮，恢复相应llp的默认值
        /// </summary>
        public static void ResetEventHandler(object sender, BtnEventArgs e)
        {
            IDLDocument dlDocument = e.Document;
            // The entry index is the record number of the first binding field's parent. That
            // parent must be an IRecord, or the cast throws.
            int nLLPIndex = ((IRecord)e.BindingFields[0].Parent).RecNum;
            IRecSet llp_entries = dlDocument.Root.GetNode("/cp_all_t/ll_pack/entry") as IRecSet;
            // A missing entry set, or an index at or beyond TotalNum, returns without setting the
            // modify flag.
            if (llp_entries == null || llp_entries.TotalNum <= nLLPIndex)
            {
                return;
            }

            // The flag is set before the fields are checked, so the document is marked modified
            // even if neither field pair exists.
            dlDocument.SetModifyFlag();

            // set message
            IStrField strMessageField = llp_entries[nLLPIndex]["message"] as IStrField;
            IStrField strDefMessageField = llp_entries[nLLPIndex]["def_message"] as IStrField;
            // Each pair is copied on its own. A missing message pair does not stop the
            // abbreviation from being reset.
            if (strMessageField != null && strDefMessageField != null)
            {
                strMessageField.Value = strDefMessageField.Value;
            }

            // set abbreviation
            IStrField strAbbreviation = llp_entries[nLLPIndex]["abbreviation"] as IStrField;
            IStrField strDefAbbreviation = llp_entries[nLLPIndex]["def_abbreviation"] as IStrField;
            if (strAbbreviation != null && strDefAbbreviation != null)
            {
                strAbbreviation.Value = strDefAbbreviation.Value;
            }
        }
    }

}
