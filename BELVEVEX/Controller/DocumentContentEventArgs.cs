using System;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// A view changed values of the document.
    /// </summary>
    public class DocumentContentEventArgs : EventArgs
    {
    }
}
