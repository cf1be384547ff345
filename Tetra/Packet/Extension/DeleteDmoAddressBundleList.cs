/*
 * Grid delete command for the DMO address bundle list. After the user confirms, it clears each
 * selected row by zeroing address range fields, emptying the bundle name and clearing status
 * flags. Run stores the view and arguments for the later steps and acts only on a selection that
 * covers every column.
 */
using System;
using System.Text;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using System.Windows.Forms;
using BELVEVEX.ResourceManager;

namespace Tetra.Packet.Extension
{
    public class DeleteDmoAddressBundleList : ICommandWithRet
    {
        IRightView _rightView;
        DataGridExtHandlerArgs _dataGridExtHandlerArgs;

        public bool Run(object sender, object param)
        {
            _rightView = sender as IRightView;
            _dataGridExtHandlerArgs = param as DataGridExtHandlerArgs;
            if (param == null || _rightView == null)
                return false;

            // Full-width check: StartCol must be 0 and EndCol must be the last column of the view.
            if (_dataGridExtHandlerArgs.StartCol == 0 &&
                _dataGridExtHandlerArgs.EndCol + 1 == _dataGridExtHandlerArgs.ViewTotalCol)
            {
                DeleteDmoAddressBundleTg();
                return true;
            }
            return false;
        }
        void DeleteDmoAddressBundleTg()
        {
            IDLDocument DocumentPointer = _rightView.ParentView.GetDocument();
            IRecSet DmoAddressBundleSet = (DocumentPointer.Root as INode).GetSet(@"/cp_all_t/cp_call_block/fixed_struct/address_bundle_dmo_list") as IRecSet;
            string msg = ResourceServiceSingleton.LanguageResource().GetString(@"__WarningMessage_Tg_AB_NameEmpty");
            // Any answer but OK, including Cancel or closing the dialog, returns before the
            // document is touched.
            if (new CMsgDialog(msg).Show(null, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
            { return; }
            // The modify flag is set once, before rows StartRow through EndRow (inclusive) are
            // cleared.
            DocumentPointer.SetModifyFlag();
            for (int Index = _dataGridExtHandlerArgs.StartRow;
                Index <= _dataGridExtHandlerArgs.EndRow; Index++)
            {
                IRecord curEntry = DmoAddressBundleSet[Index];
                DeleteOneDmoAddressBundle(curEntry);
            }

        }

        /// <summary>
        /// Clears fields by type and by a substring of the field's FullName rather than by exact
        /// name. Fields of other types, or whose names match none of the substrings, keep their
        /// values. Unlike Reset, this writes explicit values: 0, an empty string and false.
        /// </summary>
        void DeleteOneDmoAddressBundle(IRecord curEntry)
        {
            foreach (IField field in curEntry.FieldList)
            {
                IRangeField rangefield = field as IRangeField;
                if (rangefield != null && field.FullName.Contains("address"))
                {
                    rangefield.Value = 0;
                }
                IStrField strField = field as IStrField;
                if (strField != null && field.FullName.Contains("address_bundle_name"))
                {
                    strField.StrValue = string.Empty;
                }
                IBoolField boolField = field as IBoolField;
                if (boolField != null && field.FullName.Contains("status"))
                {
                    boolField.Value = false;
                }
            }
        }
    }
}
