/*
 * Clipboard handler for a lab data grid. Copy and paste are delegated to the grid, and the grid's
 * pending edit is committed first. Cut and delete report themselves disabled and throw if called.
 * Paste is offered only when the clipboard holds non-empty text and the grid reports the selected
 * cell as editable.
 */
using System;
using System.Windows.Forms;

namespace Tetra.Functional.LabView
{
    class LabViewClipboardHandler : BELVEVEX.Controller.IClipboardHandler
    {
        /// <summary>
        /// Grid whose selection is copied and pasted; it is set once in the constructor.
        /// </summary>
        LabDataGridView labDataGridView;

        public LabViewClipboardHandler(LabDataGridView labDataGridView)
        {
            this.labDataGridView = labDataGridView;
        }

        #region IClipboardHandler Members

        public void Copy(object sender, EventArgs e)
        {
            // The edit in progress is committed first so that it is included in the copy.
            labDataGridView.CommitValue();
            DataObject dataObject = new DataObject();
            // The object returned by the grid's Copy is stored under a format named after its
            // type.
            dataObject.SetData(labDataGridView.Copy());
            Clipboard.SetDataObject(dataObject);
        }

        public void Cut(object sender, EventArgs e)
        {
            // Cut always throws, and EnableCut returns false.
            throw new Pritatro.Common.Communication.TetraUtility.CCustomException("The method or operation is not implemented.");
        }

        public void Delete(object sender, EventArgs e)
        {
            throw new Pritatro.Common.Communication.TetraUtility.CCustomException("The method or operation is not implemented.");
        }

        public bool EnableCopy
        {
            get { return true; }
        }

        public bool EnableCut
        {
            get { return false; }
        }

        public bool EnableDelete
        {
            get { return false; }
        }

        public bool EnablePaste
        {
            get
            {
                try
                {
                    // Clipboard access errors are logged to "GUI_Logger" and disable paste instead
                    // of escaping the getter.
                    if (string.IsNullOrEmpty(Clipboard.GetText()))
                    {
                        return false;
                    }
                    return labDataGridView.IsSelectedCellEditable();
                }
                catch (Exception ex)
                {
                    Pritatro.Common.LogUtility.LogManager.GetLogger("GUI_Logger").Error(ex, null);
                    return false;
                }
            }
        }

        public void Paste(object sender, EventArgs e)
        {
            labDataGridView.CommitValue();
            // Only the clipboard's text form is pasted into the grid.
            string toBePaste = Clipboard.GetText();
            labDataGridView.Paste(toBePaste);
        }

        #endregion
    }
}
