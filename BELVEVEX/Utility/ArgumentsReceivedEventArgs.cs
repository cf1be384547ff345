using System;

namespace BELVEVEX.Utility
{
    /// <summary>
    /// Command-line arguments handed over by a later start of the program.
    /// </summary>
    public class ArgumentsReceivedEventArgs : EventArgs
    {
        public ArgumentsReceivedEventArgs(string[] args)
        {
            Args = args;
        }

        public string[] Args { get; private set; }
    }
}
