using System;

namespace BELVEVEX.Tetra.PackManager.Helper
{
    /// <summary>The text of an <see cref="EntitlementIDTextBox"/> after a change.</summary>
    public class TextChangedEventEventArgs : EventArgs
    {
        public TextChangedEventEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
