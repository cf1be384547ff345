using System;
using BELVEVEX.Controller;

namespace BELVEVEX.Utility.TrackedDocument
{
    /// <summary>
    /// The clipboard handler of views that offer no clipboard: every action is disabled, so the
    /// Edit menu never calls one, and a call changes nothing.
    /// </summary>
    public sealed class NullClipBoardSigleton : IClipboardHandler
    {
        #region Fields

        private static readonly NullClipBoardSigleton clipBoard = new NullClipBoardSigleton();

        #endregion

        #region Constructors

        private NullClipBoardSigleton()
        {
        }

        #endregion

        #region Properties

        /// <summary>The one instance.</summary>
        public static IClipboardHandler ClipBoard
        {
            get { return clipBoard; }
        }

        public bool EnableCopy
        {
            get { return false; }
        }

        public bool EnablePaste
        {
            get { return false; }
        }

        #endregion

        #region Methods

        // Disabled actions: nothing is copied or pasted.
        public void Copy(object sender, EventArgs e)
        {
        }

        public void Paste(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
