/*
 * Clipboard handler for the lab tree view that reports cut, copy, paste and delete as unavailable.
 */
using BELVEVEX.Controller;

namespace Tetra.Functional.LabView
{
    class LabLeftViewClipboardHandler : IClipboardHandler
    {
        /// <summary>
        /// All four Enable flags return false. The Cut, Copy, Paste and Delete methods throw
        /// NotImplementedException if called.
        /// </summary>
        public  bool EnableCut
        {
            get
            {
                return false;
            }
        }

        public bool EnableCopy
        {
            get
            {
                return false;
            }
        }

        public bool EnablePaste
        {
            get
            {
                return false;
            }
        }

        public bool EnableDelete
        {
            get
            {
                return false;
            }
        }

        public void Cut(object sender, System.EventArgs e)
        {
            throw new System.NotImplementedException();
        }

        public void Copy(object sender, System.EventArgs e)
        {
            throw new System.NotImplementedException();
        }

        public void Paste(object sender, System.EventArgs e)
        {
            throw new System.NotImplementedException();
        }

        public void Delete(object sender, System.EventArgs e)
        {
            throw new System.NotImplementedException();
        }
    }
}
