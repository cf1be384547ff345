/*
 * Lets the user convert the active codeplug or profile document into other radio models and
 * versions, run the conversions in the background, and then open or save the results and export a
 * report. LoadData fills the grid with one row per convertible model, under blue label rows that
 * name each model group. Convert keeps only the checked rows, rebuilds the grid from them, and
 * passes the jobs to a background worker. The worker reports each job twice through
 * ProgressChanged. OnCompleted then opens the new documents, or disposes them if the run was
 * cancelled. With autoSave, the form selects and converts everything at construction, and
 * ProgressChanged saves each finished document to a Convert_Output folder instead of opening it.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.DL.Interface;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Utility;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Util;
using Tetra.ProfileHandler;
#endregion
namespace Tetra.ProfileFeatures
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class ConvertModelFrm : Form
    {
        /// <summary>
        /// One conversion job: the target model, the chosen version, and the grid row that receives
        /// the job's status text.
        /// </summary>
        private class CovertModelVerion
        {
            public string modelType { get; set; }
            public string version { get; set; }
            public string modelNum { get; set; }
            public string modelName { get; set; }
            public DataGridViewRow currentRow { get; set; }
        }
        /// <summary>
        /// Pairs a grid row with a string. As a row Tag, the string is the row's group label text,
        /// which reLoadData uses to regroup rows. As a progress payload, it is the status text that
        /// is written into the Result column.
        /// </summary>
        private class CovertStatus
        {
            private string _status;
            private DataGridViewRow _currentRow;
            public CovertStatus(DataGridViewRow currentRow, string status)
            {
                this._currentRow = currentRow;
                this._status = status;
            }
            public DataGridViewRow CurrentRow
            {
                get
                {
                    return this._currentRow;
                }
                set
                {
                    this._currentRow = value;
                }
            }
            public string Status
            {
                get
                {
                    return this._status;
                }
                set
                {
                    this._status = value;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label _lbModelName;
        private Label _lbModelNumber;
        private Label _lbVer;
        private Label _lbProgress;
        private ProgressBar _pgbConvert;
        private Button _btnSelAll;
        private Button _btnDeSelAll;
        private Button _btnConvert;
        private Button _btnCancel;
        private DataGridView dataGridView1;
        private Button _btnReport;
        private DataGridViewCheckBoxColumn _colSel;
        private DataGridViewTextBoxColumn _colModelName;
        private DataGridViewTextBoxColumn _colModelNum;
        private DataGridViewComboBoxColumn _colVer;
        private DataGridViewTextBoxColumn _colResult;

        /// <summary>
        /// Captured once, when the form is constructed, from the workbench's active child window.
        /// Every conversion uses this document as its source.
        /// </summary>
        private IDLDocument _currentDocument = WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument();
        private IResourceService rs = ResourceServiceSingleton.LanguageResource();
        /// <summary>
        /// Converted documents waiting to be opened in OnCompleted, or, in autoSave mode, saved one
        /// at a time by ProgressChanged.
        /// </summary>
        private List<IDLDocument> docList = new List<IDLDocument>();
        /// <summary>
        /// Number of jobs in the current run. ProgressChanged uses twice this value as the
        /// denominator of the progress bar.
        /// </summary>
        private int selectedFilesCount;
        /// <summary>
        /// When true, the open-window limits are skipped and each converted document is saved to
        /// disk instead of being shown.
        /// </summary>
        private bool _isSaveDocAfterAConvertFinsh;
        /// <summary>
        /// Picks the limit on open windows: 16 for a 32-bit process, 30 for 64-bit. It also decides
        /// whether the Select All and Deselect All buttons are shown.
        /// </summary>
        private bool _is64Bit = Environment.Is64BitProcess;
        private CultureSafeBackGroundWorker br = new CultureSafeBackGroundWorker();
        /// <summary>
        /// Source model type and version. Both are embedded in the file names that ProgressChanged
        /// writes in autoSave mode.
        /// </summary>
        private string currentModelType = string.Empty;
        private string currentCpVer = string.Empty;

        /// <summary>
        /// The order matters: UpdateGuiString sets the " : " label prefixes that LoadData then
        /// appends the current model's values to.
        /// </summary>
        public ConvertModelFrm()
        {
            this.InitializeComponent();
            UpdateGuiString();
            LoadData();
        }

        public ConvertModelFrm(bool autoSave)
        {
            this.InitializeComponent();
            UpdateGuiString();
            LoadData();
            // Selects every row that has a real target version and starts the conversion at once.
            // The source model type and version are read after the worker has been started.
            if (autoSave)
            {
                _isSaveDocAfterAConvertFinsh = true;
                _btnSelAll_Click(null, new EventArgs());
                _btnConvert_Click(null, new EventArgs());
                if (_currentDocument != null)
                {
                    // Both root fields are strings whose first two characters are dropped before
                    // they are joined. For example, "xx12" and "yy34" give "1234".
                    String strFileName = ((_currentDocument.Root.GetField("/cp_all_t/cp_root_block/root_data/codeplug_struct_version")) as IStrField).Value;
                    String strVersion = ((_currentDocument.Root.GetField("/cp_all_t/cp_root_block/root_data/codeplug_default_version")) as IStrField).Value;
                    currentCpVer = strFileName.Substring(2) + strVersion.Substring(2);
                    IListField listField = (_currentDocument.Root.GetField("/cp_all_t/cp_root_block/root_data/model_type") as IListField);
                    currentModelType = listField.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Chooses the window title by whether the source is a profile document, then localises
        /// every label, button and column header.
        /// </summary>
        private void UpdateGuiString()
        {
            if (_currentDocument is IProfileDocument)
            {
                Text = rs.GetString("__convertModelFrm_convertProfileModel");
            }
            else
            {
                Text = rs.GetString("__convertModelFrm_convertCodeplugModel");
            }
            _lbModelName.Text = rs.GetString("__convertModelFrm_lblModeName") + " : ";
            _lbModelNumber.Text = rs.GetString("__convertModelFrm_lblModeNumber") + " : ";
            _lbVer.Text = rs.GetString("__convertModelFrm_lblVersion");
            _lbProgress.Text = rs.GetString("__convertModelFrm_lblConvertingProgress");
            _btnSelAll.Text = rs.GetString("__userdata_form_btn_select_all");
            _btnDeSelAll.Text = rs.GetString("__userdata_form_btn_deselect_all");
            _btnConvert.Text = rs.GetString("__convertModelFrm_btnConvert");
            _btnCancel.Text = rs.GetString("__Functional_MigrationCPFrm_BtnCancel_Text");
            _colModelName.HeaderText = rs.GetString("__convertModelFrm_lblModeName");
            _colModelNum.HeaderText = rs.GetString("__convertModelFrm_lblModeNumber");
            _colVer.HeaderText = rs.GetString("__convertModelFrm_colTargetVersion");
            _colResult.HeaderText = rs.GetString("__convertModelFrm_colTargetResult");
            _btnReport.Text = rs.GetString("__convertModelFrm_btnReport");
            // On 32-bit, bulk selection is hidden because the 16-window limit makes converting
            // everything at once likely to be refused.
            _btnDeSelAll.Visible = _btnSelAll.Visible = _is64Bit;
            // Convert stays disabled until a row is checked. Report stays disabled until a run
            // completes.
            _btnReport.Enabled = _btnConvert.Enabled = false;
        }

        /// <summary>
        /// Builds the grid. It skips the first model group and any group with no convertible model,
        /// and adds a label row followed by one row per model for each remaining group.
        /// </summary>
        private void LoadData()
        {
            Dictionary<String, ModelGroupInfo> groups = FileNewUtility.GetAllSupportedGroupModels();
            // The document's model id is stored as a string and parsed here. A non-numeric value
            // would throw a FormatException.
            IModel currentModel = ModelHandlerFactorySingleton.GetInstance().GetModel(int.Parse(_currentDocument.RadioInfor.Model));
            _lbModelName.Text += currentModel.MarketingName;
            _lbModelNumber.Text += currentModel.UniqueModelNumber;
            _lbVer.Text += _currentDocument.RadioInfor.Version;

            foreach (ModelGroupInfo modelGroup in groups.Values)
            {
                // Compares by reference against the first dictionary value, so the first group in
                // enumeration order is never offered.
                if (modelGroup != groups.Values.First())
                {
                    Dictionary<IModel, List<string>> modelVerList = GetSupportedModelList(modelGroup);
                    if (modelVerList.Count == 0)
                        continue;
                    String radioGroupName = AddLabelRowInDataGrid(modelGroup.Name);
                    foreach (IModel m in modelVerList.Keys)
                    {
                        // Leaves out the source model itself, matched by marketing name and unique
                        // model number.
                        if (m.MarketingName.Equals(currentModel.MarketingName) && m.UniqueModelNumber.Equals(currentModel.UniqueModelNumber))
                            continue;
                        AddModelInDataGrid(m.MarketingName, m.UniqueModelNumber, modelVerList[m], radioGroupName, true);
                    }
                }
            }

            AdjustLabels();
        }

        /// <summary>
        /// Appends a row with the model's name, number and version choices, and returns it.
        /// Versions arrive newest first, so the combo box defaults to the newest convertible
        /// version.
        /// </summary>
        private DataGridViewRow AddModelInDataGrid(String marketingName, String uniqueModelNumber, List<String> targetVerList, String radioGroupName, Boolean isInit)
        {
            dataGridView1.Rows.Add();
            DataGridViewRow row = dataGridView1.Rows[dataGridView1.Rows.Count - 1];
            row.Cells[_colModelName.Name].Value = marketingName;
            row.Cells[_colModelNum.Name].Value = uniqueModelNumber;
            DataGridViewComboBoxCell combCell = row.Cells[_colVer.Name] as DataGridViewComboBoxCell;
            foreach (String version in targetVerList)
            {
                combCell.Items.Add(version);
            }
            // With no convertible version, the combo shows a localised placeholder, and the
            // checkbox is locked unchecked so the row can never be selected.
            if (combCell.Items.Count > 0)
            {
                combCell.Value = combCell.Items[0];
            }
            else
            {
                combCell.Items.Add(rs.GetString("__convertModelFrm_noTargetVersionAvailable"));
                combCell.Value = combCell.Items[0];
                row.Cells[_colSel.Name].Value = false;
                row.Cells[_colSel.Name].ReadOnly = true;
            }

            // Stores the group label text on the row so reLoadData can restore the grouping after
            // the grid is cleared.
            row.Tag = new CovertStatus(row, radioGroupName);
            // Rows rebuilt for a running conversion are shown checked and locked, so the selection
            // cannot change during the run.
            if (!isInit)
            {
                (row.Cells[_colSel.Name] as DataGridViewCheckBoxCell).Value = true;
                (row.Cells[_colSel.Name] as DataGridViewCheckBoxCell).ReadOnly = true;
            }
            return row;
        }

        /// <summary>
        /// Adds an empty grid row and overlays it with a bold blue Label, because DataGridView has
        /// no built-in group header row. The label lives in the grid's Controls and is positioned
        /// by AdjustLabels.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private string AddLabelRowInDataGrid(string text)
        {
            dataGridView1.Rows.Add();
            Label label = new Label();
            // Line breaks are turned into spaces so the header fits on one row. The dashed suffix
            // draws a rule after the group name.
            label.Text = text.Replace('\r', ' ').Replace('\n', ' ') + "       ----------------------------------------------------------";
            label.Font = new Font(dataGridView1.Font, FontStyle.Bold);
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.ForeColor = Color.Blue;
            label.BackColor = dataGridView1.BackgroundColor;
            dataGridView1.Controls.Add(label);
            // The row's Tag holds the Label, which is how AdjustLabels and the grid code tell
            // header rows apart from model rows.
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Tag = label;
            return label.Text;
        }

        /// <summary>
        /// Maps each model in the group, except the source model type, to its convertible versions.
        /// A model with no versions is still included, with an empty list.
        /// </summary>
        private Dictionary<IModel, List<string>> GetSupportedModelList(ModelGroupInfo info)
        {
            Dictionary<IModel, List<string>> models = new Dictionary<IModel, List<string>>();

            foreach (IModel item in info.Models)
            {
                if (item.ModelType.ToString() == _currentDocument.RadioInfor.Model)
                    continue;

                List<string> list = GetTargetVersionList(item);
                models.Add(item, list);
            }

            return models;
        }

        /// <summary>
        /// Asks the CP profile handler's group query, built for the source version and model, which
        /// of the target model's supported codeplug versions it can convert to.
        /// </summary>
        private List<string> GetTargetVersionList(IModel targetModel)
        {
            IGroupQuery query = ProfileHandlerFactory.CreateHandler(ProfileType.CPProfile).GetGroupQuery
                (_currentDocument.RadioInfor.Version, _currentDocument.RadioInfor.Model, false);
            List<string> verList = new List<string>();

            List<string> versionlist = new List<string>();
            versionlist.AddRange(ModelHandlerFactorySingleton.GetInstance().GetSupportedCpVersions(targetModel.ModelType.ToString()));
            // Negating the comparison sorts the versions in descending order, so the newest comes
            // first.
            versionlist.Sort(delegate (String x, String y)
            {
                return -CPVersion.Compare(x, y);
            });

            for (int i = 0; i < versionlist.Count; i++)
            {
                if (query.CouldCovertTo(targetModel.ModelType.ToString(), versionlist[i]))
                {
                    verList.Add(versionlist[i]);
                }
            }

            return verList;
        }

        /// <summary>
        /// Checks every row whose version cell holds a real version. Label rows, with no version
        /// value, and placeholder rows are skipped.
        /// </summary>
        private void _btnSelAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                Object obj = item.Cells[_colVer.Name].Value;
                if (obj != null && !String.IsNullOrEmpty(obj.ToString()) && !obj.ToString().Equals(rs.GetString("__convertModelFrm_noTargetVersionAvailable")))
                {
                    (item.Cells[_colSel.Name] as DataGridViewCheckBoxCell).Value = true;
                }
            }
            // Enabled even if no row qualified. _btnConvert_Click then finds nothing checked and
            // returns without doing anything.
            _btnConvert.Enabled = true;
        }

        /// <summary>
        /// Unchecks every row, including the locked placeholder rows, which are already unchecked,
        /// and disables Convert.
        /// </summary>
        private void _btnDeSelAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                (item.Cells[_colSel.Name] as DataGridViewCheckBoxCell).Value = false;
            }
            _btnConvert.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the cleared grid from the selected jobs. A label row is inserted whenever a
        /// job's group differs from the previous job's group. Each job gets a fresh locked row
        /// offering only its chosen version. The returned list points to the new rows, which the
        /// worker's status reports must target.
        /// </summary>
        private List<CovertModelVerion> reLoadData(List<CovertModelVerion> modelVerList)
        {
            List<CovertModelVerion> newList = new List<CovertModelVerion>();
            for (int i = 0; i < modelVerList.Count; i++)
            {
                List<string> verlist = new List<string>();
                // Reads the group text from the old row's Tag. The old rows have already left the
                // grid but still hold their Tag.
                string currentRadioGroupName = (modelVerList[i].currentRow.Tag as CovertStatus).Status;
                if (i - 1 >= 0)
                {
                    string lastRadioGroupName = (modelVerList[i - 1].currentRow.Tag as CovertStatus).Status;
                    if (!currentRadioGroupName.Equals(lastRadioGroupName))
                    {
                        AddLabelRowInDataGrid(currentRadioGroupName);
                    }
                }
                else
                {
                    AddLabelRowInDataGrid(currentRadioGroupName);
                }
                verlist.Add(modelVerList[i].version);
                CovertModelVerion cmv = new CovertModelVerion();
                cmv.currentRow = AddModelInDataGrid(modelVerList[i].modelName, modelVerList[i].modelNum, verlist, currentRadioGroupName, false);
                cmv.modelName = modelVerList[i].modelName;
                cmv.modelNum = modelVerList[i].modelNum;
                cmv.modelType = modelVerList[i].modelType;
                cmv.version = modelVerList[i].version;
                newList.Add(cmv);
            }
            AdjustLabels();
            return newList;
        }

        /// <summary>
        /// Gathers the checked rows into jobs, applies the open-window limits, then rebuilds the
        /// grid with just those rows and starts the background run.
        /// </summary>
        private void _btnConvert_Click(object sender, EventArgs e)
        {
            List<CovertModelVerion> covertList = new List<CovertModelVerion>();
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                CovertModelVerion cmv = new CovertModelVerion();
                Object obj = (item.Cells[_colSel.Name] as DataGridViewCheckBoxCell).Value;
                // The checkbox value is compared through its text, so only a boolean true counts
                // as selected.
                if (obj != null && obj.ToString() == bool.TrueString)
                {
                    String modelNum = item.Cells[_colModelNum.Name].Value.ToString();
                    // The model type is looked up again from the model number shown in the row.
                    String modelType = ModelHandlerFactorySingleton.GetInstance().GetModel(modelNum).ModelType.ToString();
                    String version = item.Cells[_colVer.Name].Value.ToString();
                    string modelName = item.Cells[_colModelName.Name].Value.ToString();
                    cmv.modelType = modelType;
                    cmv.version = version;
                    cmv.modelNum = modelNum;
                    cmv.currentRow = item;
                    cmv.modelName = modelName;
                    covertList.Add(cmv);
                }
            }
            selectedFilesCount = covertList.Count;

            if (selectedFilesCount == 0)
                return;

            // Open child windows are counted because every converted document opens in its own
            // window unless autoSave is set.
            int count = WorkbenchSingleton.Workbench.ChildWindows.Count();
            if (!_isSaveDocAfterAConvertFinsh)
            {
                if (!_is64Bit)
                {
                    // A hard limit of 16 windows. For example, with 10 windows open and 8 rows
                    // selected, 18 exceeds 16 and the message reports 6 free slots.
                    if (count + selectedFilesCount > 16)
                    {
                        new CMsgDialog(string.Format(rs.GetString("__convertModelFrm_WarningMsgOpenCount32bit"), (16 - count).ToString()).ToString())
                            .Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else if (selectedFilesCount > 16)
                    {
                        new CMsgDialog(rs.GetString("__convertModelFrm_WarningMsg32bit"))
                            .Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (selectedFilesCount > 30 || count + selectedFilesCount > 30)
                {
                    if (new CMsgDialog(rs.GetString("__convertModelFrm_WarningMsg64bit"))
                            .Show(WorkbenchSingleton.Workbench, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return;
                }
            }
            // The old rows and labels must be removed before reLoadData appends the rebuilt ones.
            ClearControls();
            //Reload and readd dataGridView
            covertList = reLoadData(covertList);
            DoConvert(covertList);
            DisableForm();
        }

        /// <summary>
        /// Removes every row, then removes each overlay Label from the grid's controls, matched by
        /// runtime type name.
        /// </summary>
        private void ClearControls()
        {
            dataGridView1.Rows.Clear();
            //Remove label rows
            int count = dataGridView1.Controls.Count;
            for (int i = 0; i < count; i++)
            {
                if (dataGridView1.Controls[i].GetType().Name.Equals("Label"))
                {
                    dataGridView1.Controls.Remove(dataGridView1.Controls[i]);
                    // Stepping back after a removal checks the control that has shifted into index
                    // i, and shrinking count keeps the loop within the smaller collection.
                    i--;
                    count--;
                }
            }
        }

        /// <summary>
        /// Locks the whole form for the run. With Cancel disabled, FormClosing also refuses to
        /// close the form until OnCompleted re-enables it.
        /// </summary>
        private void DisableForm()
        {
            dataGridView1.ReadOnly = true;
            _btnCancel.Enabled = false;
            _btnDeSelAll.Enabled = false;
            _btnSelAll.Enabled = false;
            _btnConvert.Enabled = false;
            _btnReport.Enabled = false;
        }

        /// <summary>
        /// Wires the handlers and starts the worker with the job list as its argument. The Convert
        /// button is disabled right afterwards, so the handlers are not attached twice from the
        /// button.
        /// </summary>
        private void DoConvert(List<CovertModelVerion> modelVerList)
        {
            br.WorkerReportsProgress = true;
            br.WorkerSupportsCancellation = true;
            br.DoWork += DoWork;
            br.ProgressChanged += bgWorker_ProgressChanged;
            br.RunWorkerCompleted += OnCompleted;
            br.RunWorkerAsync(modelVerList);
        }

        /// <summary>
        /// Runs on the worker thread. Each job creates a blank document for the target version and
        /// model, upgrades the profile groups if the source is a profile, applies the selling
        /// features, and copies the codeplug data. It checks for cancellation between these steps.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            // Each job reports twice, once as "converting" and once with its result, so for the
            // k-th job, counting from 0, the values are 2k+1 and 2k+2, and the last report equals
            // 2n.
            int progress = 1;

            List<CovertModelVerion> modelVerList = e.Argument as List<CovertModelVerion>;
            if (modelVerList == null)
                return;

            foreach (CovertModelVerion vm in modelVerList)
            {
                if (br.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                bool isFailed = false;
                CovertStatus cs = new CovertStatus(vm.currentRow, rs.GetString("__convertModelFrm_Converting"));
                IDLDocument newDoc = null;
                try
                {
                    newDoc = FileNewUtility.CreateDocument(vm.version, vm.modelType);
                    IProfileDocument oldDoc = _currentDocument as IProfileDocument;
                    // Overwrites the field with the source document's version. This is the value
                    // later embedded in autoSave file names.
                    currentCpVer = _currentDocument.RadioInfor.Version;
                    if (oldDoc != null)
                    {
                        // 带profile
                        newDoc = ProfileHandlerFactory.CreateHandler(ProfileType.CPProfile).GenProfileWithUpgrade(
                            newDoc, oldDoc.GroupList, currentCpVer);
                    }
                    // Applied to every new document, whether or not the source is a profile.
                    ApplyProfile2RadioTask.EnableSellingFeature(_currentDocument, newDoc, null, true);

                    if (br.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    br.ReportProgress(progress++, cs);

                    if (oldDoc != null)
                    {
                        // 带profile
                        ProfileHandlerFactory.CreateHandler(ProfileType.CPProfile).CopyCodeplug(oldDoc, newDoc);

                        // A converted profile keeps the source title, and its archive path swaps
                        // "Codeplug" for "Profile".
                        if (newDoc is IProfileDocument)
                        {
                            IProfileDocument profilenewDoc = newDoc as IProfileDocument;
                            profilenewDoc.Title = oldDoc.Title;
                            string path = profilenewDoc.ArchFilePath;
                            profilenewDoc.ArchFilePath = path.Replace("Codeplug", "Profile");
                        }
                    }
                    else
                    {
                        ProfileHandlerFactory.CreateHandler(ProfileType.CPProfile).CopyCodeplug(_currentDocument, newDoc, null);
                    }

                    if (br.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                catch
                {
                    isFailed = true;
                }
                if (isFailed)
                {
                    cs.Status = rs.GetString("__profileFeature_CopyToCpFileFrm_WarnMsg_Failed");
                }
                else if (newDoc != null)
                {
                    // Only successful documents are queued for opening or saving.
                    docList.Add(newDoc);                    
                    cs.Status = rs.GetString("__profileFeature_CopyToCpFileFrm_WarnMsg_Completed");
                }
                else
                {
                    cs.Status = rs.GetString("__profileFeature_CopyToCpFileFrm_WarnMsg_Failed");
                }
                br.ReportProgress(progress++, cs);
            }
        }

        /// <summary>
        /// Runs on the UI thread. In autoSave mode, each report takes the oldest queued document,
        /// if any, and saves and disposes it. The report then advances the bar and writes the
        /// status into the job's row.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_isSaveDocAfterAConvertFinsh)
            {
                IDLDocument doc = null;
                lock (docList)
                {
                    doc = docList.FirstOrDefault();
                    if (doc != null)
                    {
                        docList.Remove(doc);
                    }
                }
                if(doc != null)
                {
                    String convertOutputFolder = Path.Combine(FileSystem.BinDir, "Convert_Output");
                    if(!Directory.Exists(convertOutputFolder))
                    {
                        Directory.CreateDirectory(convertOutputFolder);
                    }

                    String strFileName = ((doc.Root.GetField("/cp_all_t/cp_root_block/root_data/codeplug_struct_version")) as IStrField).Value;
                    String strVersion = ((doc.Root.GetField("/cp_all_t/cp_root_block/root_data/codeplug_default_version")) as IStrField).Value;
                    int intModelType = ((doc.Root.GetField("/cp_all_t/cp_root_block/root_data/model_type")) as IListField).Value;
                    // The name is built as "[sourceType_sourceVersion]2_targetType_" followed by
                    // both version fields with their first two characters dropped, plus ".cpe".
                    // For example, "5", "V1", 7, "xx12" and "yy34" give "[5_V1]2_7_1234.cpe".
                    String targetCpVer = "[" + currentModelType + "_" + currentCpVer + "]2_" + intModelType + "_" + strFileName.Substring(2) + strVersion.Substring(2)+@".cpe";
                    String targetCpPath = Path.Combine(convertOutputFolder, targetCpVer);

                    doc.ArchFilePath = targetCpPath;
                    FileSaveUtility.Run(doc, doc.ArchFilePath, true,false);
                    doc.Dispose();
                    doc = null;
                }
            }

            // For example, with 3 jobs, the report valued 2 gives 2*100/6 = 33, and the last
            // report, valued 6, gives 100.
            _pgbConvert.Value = e.ProgressPercentage * 100 / (selectedFilesCount * 2);
            if (e.UserState != null)
            {
                CovertStatus cs = e.UserState as CovertStatus;
                DataGridViewRow row = cs.CurrentRow;
                // A row removed from the grid has an index of -1, so no result is written for it.
                if (row.Index < 0)
                    return;
                row.Cells[_colResult.Name].Value = cs.Status;
            }
        }

        /// <summary>
        /// On success, opens each converted document, using the profile viewer for profile
        /// documents, unless they were already saved in autoSave mode, and enables Report. On
        /// cancellation, disposes all queued documents.
        /// </summary>
        public void OnCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                _pgbConvert.Value = 100;
                if (!e.Cancelled)
                {
                    if (!_isSaveDocAfterAConvertFinsh)
                    {
                        foreach (IDLDocument doc in docList)
                        {
                            IProfileDocument profileDoc = doc as IProfileDocument;
                            if (profileDoc == null)
                            {
                                WorkbenchSingleton.Workbench.ShowDocument(doc);
                            }
                            else
                            {
                                ProfileFileUtil.ShowDocument(null, profileDoc);
                            }
                        }
                    }
                    _btnReport.Enabled = true;
                }
                else
                {
                    foreach (IDLDocument doc in docList)
                    {
                        doc.Dispose();
                    }
                    docList.Clear();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Re-enables the Cancel button, now captioned Close, which also lets FormClosing
                // accept a close request again.
                _btnCancel.Enabled = _btnReport.Enabled = true;
                _btnCancel.Text = rs.GetString("__convertModelFrm_btnClose");
            }
        }

        private delegate void MyDelegate();

        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            AdjustLabels();
        }

        /// <summary>
        /// Moves each header Label over its row's on-screen rectangle. The height is trimmed by 2
        /// pixels to leave the row's grid line visible. A row that is not displayed yields an empty
        /// rectangle, which hides its label.
        /// </summary>
        private void AdjustLabels()
        {
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                Label lbl = item.Tag as Label;
                if (lbl != null)
                {
                    Rectangle rect = dataGridView1.GetRowDisplayRectangle(item.Index, false);
                    rect.Height -= 2;
                    lbl.Bounds = rect;
                    lbl.Visible = true;
                }
            }
        }

        /// <summary>
        /// Reacts to clicks in column 0, the checkbox. It reads EditedFormattedValue because the
        /// cell's Value is not committed yet during the click, then enables Convert if any row is
        /// still checked.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex > -1)
            {
                DataGridViewCheckBoxCell cell = dataGridView1.Rows[e.RowIndex].Cells[_colSel.Name] as DataGridViewCheckBoxCell;
                // Locked rows, such as placeholder rows and rebuilt rows, do not change the button
                // state.
                if (cell.ReadOnly)
                    return;

                Object obj = cell.EditedFormattedValue;
                if ((bool)obj == true)
                {
                    _btnConvert.Enabled = (bool)obj;
                }
                else
                {
                    bool isDeselectAll = true;
                    foreach (DataGridViewRow item in dataGridView1.Rows)
                    {
                        if ((bool)(item.Cells[_colSel.Name] as DataGridViewCheckBoxCell).EditedFormattedValue == true)
                        {
                            isDeselectAll = false;
                            break;
                        }
                    }
                    _btnConvert.Enabled = !isDeselectAll;
                }
            }
        }

        /// <summary>
        /// Repositions the labels by calling AdjustLabels through Invoke from a worker thread, so
        /// the call lands on the UI thread after the current scroll message.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (sender1, exp) =>
            {
                MyDelegate d = new MyDelegate(AdjustLabels);
                Invoke(d);
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Positions the header labels once the form has loaded, when the row rectangles are known.
        /// </summary>
        private void ConvertModelFrm_Load(object sender, EventArgs e)
        {
            AdjustLabels();
        }

        private void ColseForm(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the grid's checked rows, using columns 1 to 4, as tab-separated text when the
        /// chosen name ends in .txt, and as an Excel XML sheet otherwise. After a run, the grid
        /// holds only the converted rows, each checked.
        /// </summary>
        private void _btnReport_Click(object sender, EventArgs e)
        {
            FileStream fs = null;
            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "txt files (*.txt)|*.txt|excel xml files (*.xml)|*.xml";
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        // The writer now owns the stream. Clearing fs stops the finally block from
                        // disposing it a second time, while a failure before this point still
                        // closes the file there.
                        fs = null;
                        if (System.IO.Path.GetExtension(dlg.FileName).EndsWith(@".txt", StringComparison.OrdinalIgnoreCase))
                        {
                            sw.Write(this.dataGridView1.Columns[1].HeaderText);
                            sw.Write("\t");
                            sw.Write(this.dataGridView1.Columns[2].HeaderText);
                            sw.Write("\t");
                            sw.Write(this.dataGridView1.Columns[3].HeaderText);
                            sw.Write("\t");
                            sw.WriteLine(this.dataGridView1.Columns[4].HeaderText);
                            foreach (DataGridViewRow item in this.dataGridView1.Rows)
                            {
                                Object obj = (item.Cells[_colSel.Name] as DataGridViewCheckBoxCell).Value;
                                if (obj != null && obj.ToString() == bool.TrueString)
                                {
                                    sw.Write(item.Cells[1].Value);
                                    sw.Write("\t");
                                    sw.Write(item.Cells[2].Value);
                                    sw.Write("\t");
                                    sw.Write(item.Cells[3].Value);
                                    sw.Write("\t");
                                    sw.WriteLine(item.Cells[4].Value);
                                }
                            }
                        }
                        else
                        {
                            ExcelXml excel = new ExcelXml();
                            List<string> content = new List<string>();
                            content.Add(this.dataGridView1.Columns[1].HeaderText);
                            content.Add(this.dataGridView1.Columns[2].HeaderText);
                            content.Add(this.dataGridView1.Columns[3].HeaderText);
                            content.Add(this.dataGridView1.Columns[4].HeaderText);
                            excel.AppendHeader(content);
                            content.Clear();
                            foreach (DataGridViewRow item in this.dataGridView1.Rows)
                            {
                                Object obj = (item.Cells[_colSel.Name] as DataGridViewCheckBoxCell).Value;
                                if (obj != null && obj.ToString() == bool.TrueString)
                                {
                                    // Empty cells are written as empty strings so that every row
                                    // has exactly four values.
                                    content.Add(item.Cells[1].Value == null ? string.Empty : item.Cells[1].Value.ToString());
                                    content.Add(item.Cells[2].Value == null ? string.Empty : item.Cells[2].Value.ToString());
                                    content.Add(item.Cells[3].Value == null ? string.Empty : item.Cells[3].Value.ToString());
                                    content.Add(item.Cells[4].Value == null ? string.Empty : item.Cells[4].Value.ToString());
                                    excel.AppendRow(content);
                                    content.Clear();
                                }
                            }
                            excel.Save(sw);
                        }
                    }
                }
            }
            catch (IOException)
            {
                new CMsgDialog("Write File error!")
                    .Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                new CMsgDialog("Generate Report error!")
                    .Show(WorkbenchSingleton.Workbench, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// Refuses to close while a conversion has the form locked. Otherwise, a busy worker is
        /// asked to cancel, and DoWork stops at its next check, while an idle worker is disposed.
        /// </summary>
        private void ConvertModelFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_btnCancel.Enabled)
            {
                e.Cancel = true;
                return;
            }

            if (br.IsBusy)
            {
                br.CancelAsync();
            }
            else
            {
                br.Dispose();
            }
        }

        /// <summary>
        /// Disposes the designer container, then lets the base Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A five-column table holds the header labels, the grid in the row that
        /// takes all remaining height, the progress bar, and the button row. The grid's columns are
        /// added in the order select, name, number, version, result, and the report and click
        /// handlers rely on those indexes.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this._lbModelName = new Label();
            this._lbModelNumber = new Label();
            this._lbVer = new Label();
            this._lbProgress = new Label();
            this._pgbConvert = new ProgressBar();
            this._btnSelAll = new Button();
            this._btnDeSelAll = new Button();
            this._btnConvert = new Button();
            this._btnCancel = new Button();
            this.dataGridView1 = new DataGridView();
            this._btnReport = new Button();
            this._colSel = new DataGridViewCheckBoxColumn();
            this._colModelName = new DataGridViewTextBoxColumn();
            this._colModelNum = new DataGridViewTextBoxColumn();
            this._colVer = new DataGridViewComboBoxColumn();
            this._colResult = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 176F));
            this.tableLayoutPanel1.Controls.Add(this._lbModelName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._lbModelNumber, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._lbVer, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this._lbProgress, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._pgbConvert, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this._btnSelAll, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._btnDeSelAll, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this._btnConvert, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this._btnCancel, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._btnReport, 4, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Size = new Size(816, 512);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // _lbModelName
            // 
            this._lbModelName.Anchor = AnchorStyles.Left;
            this._lbModelName.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this._lbModelName, 2);
            this._lbModelName.Location = new Point(3, 10);
            this._lbModelName.Name = "_lbModelName";
            this._lbModelName.Size = new Size(85, 13);
            this._lbModelName.TabIndex = 0;
            this._lbModelName.Text = " __Model Name:";
            // 
            // _lbModelNumber
            // 
            this._lbModelNumber.Anchor = AnchorStyles.Left;
            this._lbModelNumber.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this._lbModelNumber, 2);
            this._lbModelNumber.Location = new Point(3, 43);
            this._lbModelNumber.Name = "_lbModelNumber";
            this._lbModelNumber.Size = new Size(91, 13);
            this._lbModelNumber.TabIndex = 1;
            this._lbModelNumber.Text = "__Model Number:";
            // 
            // _lbVer
            // 
            this._lbVer.Anchor = AnchorStyles.Left;
            this._lbVer.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this._lbVer, 2);
            this._lbVer.Location = new Point(323, 43);
            this._lbVer.Name = "_lbVer";
            this._lbVer.Size = new Size(57, 13);
            this._lbVer.TabIndex = 2;
            this._lbVer.Text = "__Version:";
            // 
            // _lbProgress
            // 
            this._lbProgress.Anchor = AnchorStyles.Right;
            this._lbProgress.AutoSize = true;
            this._lbProgress.Location = new Point(43, 451);
            this._lbProgress.Name = "_lbProgress";
            this._lbProgress.Size = new Size(114, 13);
            this._lbProgress.TabIndex = 3;
            this._lbProgress.Text = "__Converting Progress";
            // 
            // _pgbConvert
            // 
            this._pgbConvert.Anchor = AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this._pgbConvert, 4);
            this._pgbConvert.Location = new Point(163, 446);
            this._pgbConvert.Name = "_pgbConvert";
            this._pgbConvert.Size = new Size(606, 23);
            this._pgbConvert.TabIndex = 4;
            // 
            // _btnSelAll
            // 
            this._btnSelAll.Anchor = AnchorStyles.None;
            this._btnSelAll.Location = new Point(3, 483);
            this._btnSelAll.Name = "_btnSelAll";
            this._btnSelAll.Size = new Size(154, 23);
            this._btnSelAll.TabIndex = 5;
            this._btnSelAll.Text = "__Select All";
            this._btnSelAll.UseVisualStyleBackColor = true;
            this._btnSelAll.Click += new EventHandler(this._btnSelAll_Click);
            // 
            // _btnDeSelAll
            // 
            this._btnDeSelAll.Anchor = AnchorStyles.Left;
            this._btnDeSelAll.Location = new Point(163, 483);
            this._btnDeSelAll.Name = "_btnDeSelAll";
            this._btnDeSelAll.Size = new Size(154, 23);
            this._btnDeSelAll.TabIndex = 7;
            this._btnDeSelAll.Text = "__Deselect All";
            this._btnDeSelAll.UseVisualStyleBackColor = true;
            this._btnDeSelAll.Click += new EventHandler(this._btnDeSelAll_Click);
            // 
            // _btnConvert
            // 
            this._btnConvert.Anchor = AnchorStyles.Right;
            this._btnConvert.Location = new Point(323, 483);
            this._btnConvert.Name = "_btnConvert";
            this._btnConvert.Size = new Size(154, 23);
            this._btnConvert.TabIndex = 8;
            this._btnConvert.Text = "__Convert";
            this._btnConvert.UseVisualStyleBackColor = true;
            this._btnConvert.Click += new EventHandler(this._btnConvert_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = AnchorStyles.None;
            this._btnCancel.DialogResult = DialogResult.Cancel;
            this._btnCancel.Location = new Point(483, 483);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new Size(154, 23);
            this._btnCancel.TabIndex = 9;
            this._btnCancel.Text = "__Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new EventHandler(this.ColseForm);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this._colSel,
            this._colModelName,
            this._colModelNum,
            this._colVer,
            this._colResult});
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridView1, 5);
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(3, 69);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(810, 365);
            this.dataGridView1.TabIndex = 10;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.Scroll += new ScrollEventHandler(this.dataGridView1_Scroll);
            this.dataGridView1.SizeChanged += new EventHandler(this.dataGridView1_SizeChanged);
            // 
            // _btnReport
            // 
            this._btnReport.Location = new Point(643, 481);
            this._btnReport.Name = "_btnReport";
            this._btnReport.Size = new Size(154, 23);
            this._btnReport.TabIndex = 11;
            this._btnReport.Text = "__Report";
            this._btnReport.UseVisualStyleBackColor = true;
            this._btnReport.Click += new EventHandler(this._btnReport_Click);
            // 
            // _colSel
            // 
            this._colSel.HeaderText = "                  ";
            this._colSel.Name = "_colSel";
            this._colSel.Width = 67;
            // 
            // _colModelName
            // 
            this._colModelName.HeaderText = "__Model Name";
            this._colModelName.Name = "_colModelName";
            this._colModelName.ReadOnly = true;
            this._colModelName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this._colModelName.Width = 85;
            // 
            // _colModelNum
            // 
            this._colModelNum.HeaderText = "__Model Number";
            this._colModelNum.Name = "_colModelNum";
            this._colModelNum.ReadOnly = true;
            this._colModelNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            this._colModelNum.Width = 94;
            // 
            // _colVer
            // 
            this._colVer.HeaderText = "__Target Version";
            this._colVer.Name = "_colVer";
            this._colVer.Width = 94;
            // 
            // _colResult
            // 
            this._colResult.HeaderText = "__Covert Result";
            this._colResult.Name = "_colResult";
            this._colResult.ReadOnly = true;
            this._colResult.SortMode = DataGridViewColumnSortMode.NotSortable;
            this._colResult.Width = 89;
            // 
            // ConvertModelFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(816, 512);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ConvertModelFrm";
            this.Text = "__Title";
            this.FormClosing += new FormClosingEventHandler(this.ConvertModelFrm_FormClosing);
            this.Load += new EventHandler(this.ConvertModelFrm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
