/*
 * Covers codeplug password protection, the issue report, custom and BFN profile handling and the
 * model conversion form on shipped 7500 definitions, which PackHelper.Init loads once for the
 * fixture. A temp folder unique to each run holds every file the tests save, and TearDown deletes
 * it. Tests that open windows create their own workbench, store it in
 * WorkbenchSingleton.Workbench, and in a finally block clear the singleton and close the window,
 * so a failed test does not leave it behind. ReceiveOneMail answers one SMTP session on a
 * background task so the issue report has a server to send to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.DL.Interface;
using BELVEVEX.Gui;
using BELVEVEX.Tetra.PackManager.Helper;
using ICSharpCode.SharpZipLib.Zip;
using NUnit.Framework;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Pritatro.Common.Manager;
using Tetra.Functional.Basic;
using Tetra.Functional.Util;
using Tetra.ProfileFeatures;
using Tetra.ProfileHandler;
using Tetra.UserOptions;

namespace CPS.Tests
{
    /// <summary>
    /// Codeplug password, issue report and profiles on the shipped
    /// definition (7500, models 7301/7302).
    /// </summary>
    [TestFixture]
    public class PasswordAndProfileTests
    {
        /// <summary>
        /// Home MCC field; password protection marks its stored value, which
        /// MCCConverter.IsHomeMccEncrypted detects.
        /// </summary>
        private const string HomeMcc = "/cp_all_t/cp_root_block/root_data/home_mcc";
        /// <summary>
        /// Free-text field used to make a document dirty and as one of the fields added to a custom
        /// profile.
        /// </summary>
        private const string Comment = "/cp_all_t/cp_root_block/root_data/comment";
        private string folder;

        [TestFixtureSetUp]
        public void SetUp()
        {
            // Loads the shipped packs once, before any document is created.
            PackHelper.Init();
            // The GUID suffix keeps each run's files separate.
            folder = Path.Combine(Path.GetTempPath(), "PasswordAndProfileTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }

        [TestFixtureTearDown]
        public void TearDown()
        {
            Directory.Delete(folder, true);
        }

        [Test]
        public void ChangedPasswordIsAskedForWhenTheSavedFileIsOpenedAgain()
        {
            using (ChangePasswordForm form = new ChangePasswordForm())
            {
                // The password form's layout is expected to have 7 row styles.
                Assert.AreEqual(7, form.SetRadioPasswordControl.TableLayoutPanel.RowStyles.Count);
            }
            string file = Path.Combine(folder, "protected.cpe");
            IDLDocument doc = FileNewUtility.CreateDocument("7500", "7301");
            // Protects the document with password "abc" in enhanced manual mode, then saves it.
            CpaClass.SrpByMode(doc, "abc", 1, MixedProtectionMode.Enhanced_Manual);
            FileSaveUtility.Run(doc, file, true, true);

            IDLDocument reopened;
            FileOpenUtility.OpenDoc(file, out reopened);
            // The protection mark on the home MCC is kept through save and reopen.
            Assert.IsTrue(MCCConverter.IsHomeMccEncrypted(Convert.ToUInt32(reopened.Root.GetField(HomeMcc).CPValue)));
            // A password one letter off is rejected.
            Assert.IsFalse(CpaClass.Vp(reopened, "abd"));
            // Puts the right password in a .pwc file beside the codeplug, where the check looks
            // for it.
            File.WriteAllText(file + ".pwc", "abc");
            // With that file present the check passes with a null second argument, and the file is
            // gone afterwards.
            Assert.IsTrue(new CheckPassword().RunCheck(reopened, null));
            Assert.IsFalse(File.Exists(file + ".pwc"), "the enhanced check takes the password kept beside the file");

            // Setting an empty password removes the protection, so the home MCC is no longer
            // marked.
            CpaClass.SrpByMode(reopened, "", 1, MixedProtectionMode.Enhanced_Manual);
            Assert.IsFalse(MCCConverter.IsHomeMccEncrypted(Convert.ToUInt32(reopened.Root.GetField(HomeMcc).CPValue)));
        }

        [Test]
        public void IssueReportHoldsTheLogsAndACopyOfTheOpenCodeplugWhichKeepsItsPath()
        {
            // Writes a log entry so a GUI_Logger log exists to be packed into the report.
            LogManager.GetLogger("GUI_Logger").UserOperation("issue report test");
            string own = Path.Combine(folder, "own.cpe");
            IDLDocument doc = FileNewUtility.CreateDocument("7500", "7301");
            // Saved first and then edited, so the document has a path and unsaved changes when the
            // report copies it.
            FileSaveUtility.Run(doc, own, true, true);
            doc.Root.GetField(Comment).StrValue = "edited";
            string zipPath = Path.Combine(folder, "report.zip");
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                try
                {
                    workbench.Show();
                    workbench.ShowDocument(doc);

                    // Dialogs raised while the report is built are answered with OK, and the
                    // finally block resets this.
                    CMsgDialog.UnattendedResult = DialogResult.OK;
                    // The SMTP responder runs on a pool thread, because the report call below
                    // blocks until sending ends.
                    Task<string> mail = Task.Run(() => ReceiveOneMail(2526));
                    Assert.IsTrue(new GenerateIssueReport().GenerateReportEmail(zipPath, "me", "it failed", true, false, true, true));
                    // Result waits for the SMTP session to finish and gives the DATA lines it
                    // collected.
                    StringAssert.Contains("report.zip", mail.Result, "the report goes to the mail setting's server with its zip");

                    // Copying the open codeplug into the report leaves its file path and dirty
                    // state unchanged.
                    Assert.AreEqual(own, doc.ArchFilePath);
                    Assert.IsTrue(doc.IsDocumentDirty());
                }
                finally
                {
                    CMsgDialog.UnattendedResult = null;
                    // Marked clean only after the dirty check above, before the workbench is
                    // closed.
                    doc.SetDocumentClean();
                    WorkbenchSingleton.Workbench = null;
                    workbench.Close();
                }
            }
            // The zip is read after the workbench has closed.
            using (ZipFile zip = new ZipFile(zipPath))
            {
                // Backslashes become slashes so entry names can be compared in one form.
                List<string> names = zip.Cast<ZipEntry>().Select(e => e.Name.Replace('\\', '/')).ToList();
                // The log sits under a folder named by the current day in year-month-day form.
                CollectionAssert.Contains(names, DateTime.Now.ToString("yyyy-MM-dd") + "/GUI_Logger.log");
                // The codeplug copy is any .cpe entry under cps/.
                Assert.IsTrue(names.Any(n => n.StartsWith("cps/", StringComparison.Ordinal) && n.EndsWith(".cpe", StringComparison.Ordinal)));
            }
        }

        /// <summary>Answers one SMTP session on the port of the tests' mail setting and returns its DATA.</summary>
        private static string ReceiveOneMail(int port)
        {
            // Listens only on the loopback address, on the port passed in.
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            try
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream()))
                using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    StringBuilder data = new StringBuilder();
                    // Sends the 220 greeting first, which a client waits for before its first
                    // command.
                    writer.WriteLine("220 test");
                    // Every command up to QUIT is answered with 250; a closed connection also ends
                    // the loop.
                    for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT", StringComparison.Ordinal); line = reader.ReadLine())
                    {
                        if (line.StartsWith("DATA", StringComparison.Ordinal))
                        {
                            // After 354 every line up to the single "." is kept; the "." is not
                            // stored, and 250 follows it.
                            writer.WriteLine("354 go");
                            for (string body = reader.ReadLine(); body != "."; body = reader.ReadLine())
                            {
                                data.AppendLine(body);
                            }
                        }
                        writer.WriteLine("250 ok");
                    }
                    // Sends 221 and returns the message text collected from DATA.
                    writer.WriteLine("221 bye");
                    return data.ToString();
                }
            }
            finally
            {
                // Stopped in finally, so the port is freed even when the session fails.
                listener.Stop();
            }
        }

        [Test]
        public void CustomProfileSavedByFileSaveKeepsItsAddedFields()
        {
            // The file takes the extension the factory defines for custom profiles.
            string file = Path.Combine(folder, "custom" + ProfileHandlerFactory.CustomProfileFileExt);
            IProfileHandler handler = ProfileHandlerFactory.CreateHandler(ProfileType.CustomProfile);
            // Generates the profile file from a new 7500 document of model 7301.
            handler.GenProfile(FileNewUtility.CreateDocument("7500", "7301"), null, file);
            CustomProfileDocument profile = (CustomProfileDocument)handler.LoadProfileFile(file);
            // Each call is expected to add the field to the profile's group list, which the reload
            // below checks.
            profile.FindGuiFieldDependencies(profile.Root.GetField(Comment));
            profile.FindGuiFieldDependencies(profile.Root.GetField("/cp_all_t/cp_root_block/root_data/issi"));

            // Saves through the general file-save command, not through the profile handler.
            Assert.IsTrue(FileSaveCmd.SaveDocument(profile, false));

            IProfileDocument reopened = handler.LoadProfileFile(file);
            // Subset rather than equality, because the saved group list may hold other paths
            // besides these two.
            CollectionAssert.IsSubsetOf(new[] { Comment, "/cp_all_t/cp_root_block/root_data/issi" }, reopened.GroupList);
            // The reloaded profile keeps the model type 7301 of the document it was made from.
            Assert.AreEqual(7301, Convert.ToInt32(reopened.Root.GetField("/cp_all_t/cp_root_block/root_data/model_type").CPValue));
        }

        [Test]
        public void ApplyingAFileThatIsNotAProfileFailsWithTheOpenMessageKey()
        {
            string file = Path.Combine(folder, "plain.cpe");
            // Saved as a plain codeplug with the first flag false, so the file is not a profile.
            FileSaveUtility.Run(FileNewUtility.CreateDocument("7500", "7301"), file, false, true);
            string model, version;

            // Reading the model and version of a non-profile file through the BFN handler throws
            // CCustomException.
            CCustomException ex = Assert.Throws<CCustomException>(() =>
                ProfileHandlerFactory.CreateHandler(ProfileType.BFNProfile).GetModelVersionOfProfileFile(file, out model, out version));

            // The error id is the name of the enum member, compared as a string.
            Assert.AreEqual(ProfileFeatureErrorCode.TF0555_PF_Cmd_Open.ToString(), ex.ErrorID);
        }

        [Test]
        public void ConvertToOtherModelsListsTheModelGroupOfTheOtherModel()
        {
            using (frmDefaultWorkbench workbench = new frmDefaultWorkbench())
            {
                WorkbenchSingleton.Workbench = workbench;
                try
                {
                    workbench.Show();
                    // The workbench has one open 7301 document for the conversion form to offer
                    // other models for.
                    workbench.ShowDocument(FileNewUtility.CreateDocument("7500", "7301", false));
                    using (ConvertModelFrm form = new ConvertModelFrm())
                    {
                        // The first DataGridView met in a depth-first walk of the form's controls.
                        DataGridView grid = Descendants(form).OfType<DataGridView>().First();
                        // Group header rows carry a Label in their Tag; the first word of its text
                        // is the group name, and MILAN2E must be the only one.
                        List<string> groupHeaders = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Tag).OfType<Label>().Select(l => l.Text.Split(' ')[0]).ToList();
                        CollectionAssert.AreEqual(new[] { "MILAN2E" }, groupHeaders);
                        // The other model, 7302, appears in column 2 of some row.
                        CollectionAssert.Contains(grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToList(), "7302");
                    }
                }
                finally
                {
                    WorkbenchSingleton.Workbench = null;
                    workbench.Close();
                }
            }
        }

        /// <summary>
        /// Yields every control below the parent depth-first, each control before its children,
        /// lazily as the caller enumerates.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control below in Descendants(child))
                {
                    yield return below;
                }
            }
        }
    }
}
