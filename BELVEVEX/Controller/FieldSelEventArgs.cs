using System;

namespace BELVEVEX.Controller
{
    /// <summary>
    /// The field (its full data-layer name) that was selected in the right view.
    /// </summary>
    public class FieldSelEventArgs : EventArgs
    {
        public FieldSelEventArgs(string fieldFullName)
        {
            FieldFullName = fieldFullName;
        }

        public string FieldFullName { get; private set; }
    }
}
