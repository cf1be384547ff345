using System;
using System.Collections.Generic;
using BELVEVEX.DL.Interface;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// A button of a field view was pressed: the document and the data-layer fields the button is
    /// bound to.
    /// </summary>
    public class BtnEventArgs : EventArgs
    {
        public BtnEventArgs(IDLDocument document, IList<IField> bindingFields)
        {
            Document = document;
            BindingFields = bindingFields;
        }

        public IDLDocument Document { get; private set; }

        public IList<IField> BindingFields { get; private set; }
    }
}
