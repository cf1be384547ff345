/*
 * Handles a command line that compares two codeplug files. It checks that exactly two options were
 * given, that both paths exist and open as documents, and that both report the same version and
 * model. Only then does it show both documents in the workbench and open a modal CompareForm on
 * them. Each failed check shows a warning dialog, chosen by a resource key and owned by the
 * workbench window, and returns without comparing.
 */
using System.IO;
using BELVEVEX.Base;
using BELVEVEX.ComFeature.Basic;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using Tetra.Functional.Util;
using BELVEVEX.Utility;

namespace Tetra.Functional.Basic
{
    class CompareCPCommandLine : AbstractCpsCommandLine
    {
        public override void Run()
        {
            if (Options.Length != 2)
            {
                CMsgDialog msg = new CMsgDialog("__Commandline_CompareCP_ArgsNotMatch", new string[0]);
                msg.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window,
                     System.Windows.Forms.MessageBoxButtons.OK,
                     System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            IDLDocument sourceRadio = null;
            IDLDocument targetRadio = null;
            // The conditions are evaluated left to right and stop at the first failure, so the
            // second file is opened only after the first one opened to a non-null document; the
            // casts to object compare the references themselves against null.
            if (!File.Exists(Options[0])
                || !File.Exists(Options[1])
                || !FileOpenUtility.OpenDocForGuiThread(Options[0], out sourceRadio)
                || null == (object)sourceRadio
                || !FileOpenUtility.OpenDocForGuiThread(Options[1], out targetRadio)
                || null == (object)targetRadio)
            {
                CMsgDialog msg = new CMsgDialog("__Commandline_CompareCP_CpFileInvalid", new string[0]);
                msg.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window,
                     System.Windows.Forms.MessageBoxButtons.OK,
                     System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // Both version and model must match; a difference in either one rejects the pair.
            if (sourceRadio.RadioInfor.Version != targetRadio.RadioInfor.Version
                || sourceRadio.RadioInfor.Model != targetRadio.RadioInfor.Model)
            {
                CMsgDialog msg = new CMsgDialog("__Commandline_CompareCP_VerModelNotMatch", new string[0]);
                msg.Show(WorkbenchSingleton.Workbench as System.Windows.Forms.IWin32Window,
                     System.Windows.Forms.MessageBoxButtons.OK,
                     System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            WorkbenchSingleton.Workbench.ShowDocument(sourceRadio);
            WorkbenchSingleton.Workbench.ShowDocument(targetRadio);

            // The source document is passed first and the target second, and ShowDialog blocks
            // until the compare window closes.
            Tetra.Functional.LabView.CompareForm comparer = new Tetra.Functional.LabView.CompareForm(WorkbenchSingleton.Workbench as System.Windows.Forms.Form, sourceRadio, targetRadio, false);
            comparer.ShowDialog();

        }
    }
}
