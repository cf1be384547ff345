using System.Windows.Forms;
using BELVEVEX.DL.Interface;

namespace Tetra.Functional.Util
{
    /// <summary>
    /// A check run on a codeplug document before it is opened, read or written (registered in the
    /// plug-in tree, e.g. the codeplug password check).
    /// </summary>
    public interface IPreCheck
    {
        /// <summary>
        /// Runs the check on <paramref name="doc"/>; false stops the operation.
        /// </summary>
        bool RunCheck(IDLDocument doc, IWin32Window parentWindow);
    }
}
