using System;

namespace BELVEVEX.Controller.Args
{
    /// <summary>
    /// The document window finished loading its document.
    /// </summary>
    public class DocLoadedEventArgs : EventArgs
    {
    }
}
