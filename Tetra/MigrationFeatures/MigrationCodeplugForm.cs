using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.CPService;
using BELVEVEX.CPService.Interface;
using BELVEVEX.DL;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using FDISystem;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.TetraUtility;
using Pritatro.Common.LogUtility;
using Tetra.Comm.Interfaces;
using Tetra.Comm.Utility;
using Tetra.Functional.Basic;
using Tetra.Functional.Util;
using Tetra.MigrationHandler;
using Tetra.RadioOperation;

namespace Tetra.MigrationFeatures
{
    /// <summary>
    /// Upgrade codeplug: lists the codeplug files, offers the codeplug versions newer than all of
    /// them, and migrates each file to the chosen version in place (the original is kept as
    /// "&lt;file&gt;.bak"). Opened by the iTM client (-itm -u), which may give an alert-parameter file (when it
    /// exists, it is imported into each upgraded codeplug); "-fwuse upgrades19cp" upgrades an S-record codeplug
    /// through <see cref="UpgradeS19Codeplug"/>.
    /// </summary>
    public class MigrationCodeplugForm : Form
    {
        #region Fields
        private const string AlertImporterType = "Tetra.Packet.Extension.AlertParameters.Json.AlertParametersImporter";
        private static readonly ILog Logger = LogManager.GetLogger("Feature_Logger");
        private readonly string[] files;
        private readonly string alertParamsFile;
        private readonly ListView fileList = new ListView();
        private readonly ComboBox versionBox = new ComboBox();
        private readonly Button upgradeButton = new Button();
        #endregion

        #region Constructor
        /// <param name="files">the codeplug files (.cpe) to upgrade</param>
        /// <param name="alertParamsFile">an alert-parameter file to import into each upgraded codeplug; null or empty for none</param>
        public MigrationCodeplugForm(string[] files, string alertParamsFile)
        {
            this.files = files ?? new string[0];
            this.alertParamsFile = alertParamsFile;
            InitializeComponent();
            FillLists();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Migrates the codeplug file <paramref name="file"/> to <paramref name="targetVersion"/> and
        /// writes it back, keeping the original as "&lt;file&gt;.bak"; imports <paramref name="alertParamsFile"/>
        /// when it exists.
        /// </summary>
        public static void UpgradeCodeplugFile(string file, string targetVersion, string alertParamsFile)
        {
            IDLDocument srcDoc;
            FileOpenUtility.OpenDoc(file, out srcDoc);
            using (srcDoc)
            using (IDLDocument newDoc = CodeplugMigrator.MigrateCodeplug(srcDoc, targetVersion, null))
            {
                newDoc.SetAppImage(srcDoc.GetAppImage());
                if (!string.IsNullOrEmpty(alertParamsFile) && File.Exists(alertParamsFile))
                {
                    ImportAlertParameters(newDoc, alertParamsFile);
                }
                File.Copy(file, file + ".bak", true);
                if (!FileSaveUtility.Run(newDoc, file, true, true))
                {
                    throw new IOException("Cannot write " + file);
                }
            }
            Logger.UserOperation("Codeplug {0} upgraded to {1}", file, targetVersion);
        }

        /// <summary>
        /// "-fwuse upgrades19cp": reads the codeplug of the S-record file <paramref name="srcS19"/> (as File &gt;
        /// Export S19 and the batch S19 export write it: its S0 signature tells a flash image, "^t=1", with its FDI
        /// version "^v=" and byte order "^o=" from a plain one), migrates it to <paramref name="targetVersion"/> and
        /// writes it to <paramref name="outputS19"/> as a flash image of <paramref name="maxBlockNumber"/> blocks of
        /// <paramref name="blockSize"/> bytes.
        /// </summary>
        public static void UpgradeS19Codeplug(string srcS19, string targetVersion, string outputS19, int maxBlockNumber, int blockSize)
        {
            SRecord s19 = new SRecord();
            if (!s19.LoadFromFile(srcS19))
            {
                throw new InvalidDataException("No codeplug data in " + srcS19);
            }
            byte[] data = s19.Image[0].Data;
            bool intel = SignatureValue(s19.Signature, "o") == "0";
            byte[] image;
            if (SignatureValue(s19.Signature, "t") == "1")
            {
                FDISystem.FDIVersion version = SignatureValue(s19.Signature, "v") == "5" ? FDISystem.FDIVersion.V5x : FDISystem.FDIVersion.V2x;
                using (IFDI fdi = FDIEntity.CreateFDI(data, version, intel ? ByteOrder.ByteOrderIntel : ByteOrder.ByteOrderPritatro))
                using (ICodeplugFDIPack pack = version == FDISystem.FDIVersion.V5x ? (ICodeplugFDIPack)new CodeplugPack((FdiImage)fdi) : new CodeplugSplitter((FdiBlockFile)fdi))
                {
                    image = new FDIAdapter().ComposeBlock(pack.GetCodeplugBlockDataSet(), !intel);
                }
            }
            else if (data.Length > CommUtil.GEMSTONE_CP_HEADER_SIZE && BitConverter.ToUInt16(data, 0) == CommUtil.GEMSTONE_CP_HEADER_SIZE
                     && BitConverter.ToUInt32(data, 8) == data.Length - CommUtil.GEMSTONE_CP_HEADER_SIZE)
            {
                // A Gemstone codeplug: its header (size, model, version, length), then the little-endian image.
                image = data.Skip(CommUtil.GEMSTONE_CP_HEADER_SIZE).ToArray();
                ReverseCpByteOrderUtil.ReverseCpByteOrder(image, true);
                intel = false;
            }
            else
            {
                image = data;
            }
            if (intel)
            {
                ReverseCpByteOrderUtil.ReverseCpByteOrder(image, false);
            }

            IModel model;
            string cpVersion;
            ParseCpImage.GetCpVersionAndCpModel(image, true, out model, out cpVersion);
            if (model == null)
            {
                throw new InvalidDataException("The codeplug of " + srcS19 + " is of no known model");
            }
            using (IDLDocument srcDoc = DLDocumentFactory.CreateDLDocument())
            {
                using (ICPServices cps = CPServiceFactory.CreateCPServices(cpVersion, model.ModelType.ToString(CultureInfo.InvariantCulture)))
                {
                    cps.UnpackData(image, srcDoc);
                }
                using (IDLDocument newDoc = CodeplugMigrator.MigrateCodeplug(srcDoc, targetVersion, null))
                {
                    new ExportS19Cmd().RunWithCommandLine(newDoc, maxBlockNumber, blockSize, outputS19);
                }
            }
            Logger.UserOperation("S19 codeplug {0} upgraded from {1} to {2} in {3}", srcS19, cpVersion, targetVersion, outputS19);
        }
        #endregion

        #region Private Methods
        /// <summary>The value of "^key=value" in an S-record signature ("^s=CPS CP^t=1^o=3^v=5"); null when absent.</summary>
        private static string SignatureValue(string signature, string key)
        {
            return (signature ?? string.Empty).Split('^').Where(part => part.StartsWith(key + "=", StringComparison.Ordinal))
                .Select(part => part.Substring(key.Length + 1)).FirstOrDefault();
        }

        private void InitializeComponent()
        {
            Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_MigrationCPFrm_Title");
            Width = 560;
            Height = 360;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            fileList.View = View.Details;
            fileList.FullRowSelect = true;
            fileList.Dock = DockStyle.Fill;
            fileList.Columns.Add(ResourceServiceSingleton.LanguageResource().GetString("__Functional_MigrationCPFrm_ColFile"), 330);
            fileList.Columns.Add(ResourceServiceSingleton.LanguageResource().GetString("__Functional_MigrationCPFrm_ColModel"), 80);
            fileList.Columns.Add(ResourceServiceSingleton.LanguageResource().GetString("__Functional_MigrationCPFrm_ColVersion"), 80);

            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancelButton = new Button { Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_MigrationCPFrm_BtnCancel_Text"), DialogResult = DialogResult.Cancel };
            upgradeButton.Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_MigrationCPFrm_BtnUpgrade_Text");
            upgradeButton.Click += UpgradeButton_Click;
            versionBox.DropDownStyle = ComboBoxStyle.DropDownList;
            bottom.Controls.Add(cancelButton);
            bottom.Controls.Add(upgradeButton);
            bottom.Controls.Add(versionBox);
            bottom.Controls.Add(new Label { Text = ResourceServiceSingleton.LanguageResource().GetString("__Functional_MigrationCPFrm_TargetVersion"), AutoSize = true, Padding = new Padding(0, 6, 0, 0) });

            Controls.Add(fileList);
            Controls.Add(bottom);
            AcceptButton = upgradeButton;
            CancelButton = cancelButton;
        }

        /// <summary>Lists the files and offers the versions that are newer than every file and supported by every file's model.</summary>
        private void FillLists()
        {
            IEnumerable<string> targets = null;
            foreach (string file in files)
            {
                string version, model, password;
                FileOpenUtility.GetFileModelVersion(file, out version, out model, out password);
                fileList.Items.Add(new ListViewItem(new[] { file, model, version }));
                IEnumerable<string> newer = ModelHandlerFactorySingleton.GetInstance().GetSupportedCpVersions(model)
                    .Where(v => CPVersion.Compare(v, version) > 0);
                targets = targets == null ? newer.ToList() : targets.Intersect(newer).ToList();
            }
            versionBox.Items.AddRange((targets ?? new string[0]).Cast<object>().ToArray());
            if (versionBox.Items.Count > 0)
            {
                versionBox.SelectedIndex = 0;
            }
            upgradeButton.Enabled = versionBox.Items.Count > 0;
        }

        private void UpgradeButton_Click(object sender, EventArgs e)
        {
            string target = versionBox.SelectedItem as string;
            List<string> failed = new List<string>();
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (string file in files)
                {
                    try
                    {
                        UpgradeCodeplugFile(file, target, alertParamsFile);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "Upgrade of codeplug {0} to {1} failed", file, target);
                        failed.Add(file);
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (failed.Count > 0)
            {
                new CMsgDialog("__Functional_MigrationCPFrm_Failed", string.Join(Environment.NewLine, failed.ToArray()))
                    .Show(this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>Imports an alert-parameter file through the packet extension's importer.</summary>
        private static void ImportAlertParameters(IDLDocument doc, string file)
        {
            Type importer = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(AlertImporterType, false)).FirstOrDefault(t => t != null);
            if (importer == null)
            {
                throw new InvalidOperationException("No alert parameter importer: " + AlertImporterType);
            }
            object instance = Activator.CreateInstance(importer, doc);
            importer.GetMethod("Import", new[] { typeof(string) }).Invoke(instance, new object[] { file });
        }
        #endregion
    }
}
