/*
 * Copies the groups on a BackgroundWorker that starts when the form is first shown, so the list is
 * visible before any work begins. For each path, the worker thread opens the file, checks whether
 * its model may receive the groups, copies them, saves and disposes the file. It then reports a
 * status text with the file's index. The ProgressChanged handler uses that index as the list row,
 * so row i always shows files[i]. The OK button stays disabled until the worker completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using Pritatro.Common.LogUtility;
using Tetra.Functional.Util;

namespace Tetra.ProfileHandler
{
    /// <summary>
    /// Copies groups of a document into codeplug files (copy wizard): each file is opened, takes
    /// the groups when its model may receive them, and is saved; the list shows each file's result.
    /// </summary>
    public class CopyToCpFileFrm : Form
    {
        private static readonly ILog Log = LogManager.GetLogger("CopyToCpFileFrm");
        private readonly IDLDocument source;
        private readonly IList<string> groups;
        private readonly string[] files;
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly Button close = new Button { Dock = DockStyle.Bottom, Enabled = false, DialogResult = DialogResult.OK };
        /// <summary>
        /// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true.
        /// </summary>
        private readonly BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };

        public CopyToCpFileFrm(IDLDocument source, IList<string> groups, string[] files)
        {
            this.source = source;
            this.groups = groups;
            this.files = files;
            IResourceService rs = ResourceServiceSingleton.LanguageResource();
            Text = rs.GetString("__profileFeature_form_CodePlugCopyWizardTitle");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 300);
            close.Text = rs.GetString("__Common_Button_OK");
            list.Columns.Add(string.Empty, 380);
            list.Columns.Add(string.Empty, 160);
            foreach (string file in files)
            {
                // Rows are added in the order of files, matching the loop index that CopyAll
                // reports.
                list.Items.Add(new ListViewItem(new[] { Path.GetFileName(file), string.Empty }));
            }
            Controls.Add(list);
            Controls.Add(close);
            AcceptButton = close;
            worker.DoWork += (s, e) => CopyAll();
            // ProgressPercentage holds the file index, not a percentage, and UserState holds the
            // localized status text.
            worker.ProgressChanged += (s, e) => list.Items[e.ProgressPercentage].SubItems[1].Text = (string)e.UserState;
            worker.RunWorkerCompleted += (s, e) => close.Enabled = true;
            // Starting the worker on Shown ensures the list handle exists before progress updates
            // arrive.
            Shown += (s, e) => worker.RunWorkerAsync();
        }

        /// <summary>Copies into each file in turn, reporting "Completed" or "Failed" for it.</summary>
        private void CopyAll()
        {
            IResourceService rs = ResourceServiceSingleton.LanguageResource();
            // The handler type follows the source: a CustomProfileDocument gets the custom-profile
            // handler, and any other document gets the normal profile handler.
            IProfileHandler handler = ProfileHandlerFactory.CreateHandler(source is CustomProfileDocument ? ProfileType.CustomProfile : ProfileType.Profile);
            for (int i = 0; i < files.Length; i++)
            {
                bool done = false;
                IDLDocument target = null;
                try
                {
                    FileOpenUtility.OpenDoc(files[i], out target);
                    IGroupQuery query = handler.GetGroupQuery(source.RadioInfor.Version, source.RadioInfor.Model, ZeonUtility.IsZeonCodeplug(source));
                    // A target model that the query refuses is neither copied nor saved, so done
                    // stays false and the file is reported as Failed.
                    if (query.CouldCopyTo(target.RadioInfor.Model))
                    {
                        handler.CopyCodeplug(source, target, groups);
                        done = FileSaveUtility.Run(target, files[i], true, true);
                    }
                }
                catch (Exception ex)
                {
                    // A failure in opening, copying or saving is logged, and the loop goes on with
                    // the next file.
                    Log.Error(ex, "Copy into {0} failed", files[i]);
                }
                finally
                {
                    if (target != null)
                    {
                        // The target is disposed whether or not the copy succeeded, because it may
                        // already be open when a later step throws.
                        target.Dispose();
                    }
                }
                worker.ReportProgress(i, rs.GetString(done ? "__profileFeature_CopyToCpFileFrm_WarnMsg_Completed" : "__profileFeature_CopyToCpFileFrm_WarnMsg_Failed"));
            }
        }
    }
}
