/*
 * Collects terminal models with codeplug ranges in one grid and codeplug field/value pairs in a
 * second grid, then writes SDS OTAP files into a folder the user picks. The constructor builds the
 * model list once from the models that support the SdsOtap feature, and the cell-edit handler
 * attaches that same list to the combo column again. Each committed cell is checked as it is
 * typed, and Generate checks every column again before the folder dialog opens. After validation
 * passes and a folder is chosen, CreateSDSFiles collects the terminal rows, builds the XFH
 * document from the form through its IFieldUpdateForm grid and column properties, and writes the
 * files. One dialog then reports the outcome.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using BELVEVEX.Tetra.PackManager;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Basic.Contracts;
using Tetra.Functional.Basic.Lab;

#endregion

namespace Tetra.Functional.Basic.SDS
{
    /// <summary>
    /// Form for entering terminal models with codeplug ranges and field/value pairs, then writing
    /// SDS OTAP files into a folder the user picks.
    /// </summary>
    public class ApplySDSFrm : Form, IFieldUpdateForm
    {
        #region Private Variables

        /// <summary>
        /// Static fields read the language resources once per process, so a later language switch
        /// does not change these texts.
        /// </summary>
        private static readonly string ErrorMsgCellValueIsNull =
            ResourceServiceSingleton.LanguageResource().GetString("__Hotfix_CreateForm_ErrorMsg_CellValueIsNull");

        /// <summary>
        /// Shown while editing when a range, field path or value cell fails its check; the bad text
        /// stays in the cell.
        /// </summary>
        private static readonly string ErrorMsgCellValueIsInvalid =
            ResourceServiceSingleton.LanguageResource().GetString("__Hotfix_CreateForm_ErrorMsg_CellValueIsInvalid");

        private static readonly string MsgSuccess =
            ResourceServiceSingleton.LanguageResource().GetString("__SDS_CreateForm_Warning_Message_Success");

        /// <summary>
        /// On failure this text heads the result dialog and is followed by a colon, a line break
        /// and the error detail.
        /// </summary>
        private static readonly string MsgError =
            ResourceServiceSingleton.LanguageResource().GetString("__SDS_CreateForm_Warning_Message_Fail");

        /// <summary>
        /// A range is one decimal number or two joined by a hyphen. "12" and "3-40" pass, while
        /// "3-" and "3 - 40" fail. The order of the two numbers is not checked here.
        /// </summary>
        private const string PatternCodeplugRange = "^\\d+(-\\d+)?$";
        /// <summary>
        /// A field path must start with "cp_all_t" and "cp_" and may then hold only lowercase
        /// letters, digits, brackets, dots or underscores. For example "cp_all_t.cp_list[2].id"
        /// passes, while uppercase letters or spaces fail.
        /// </summary>
        private const string PatternPayloadField = "^cp_all_t.cp_[a-z0-9\\[\\]\\._]+$";

        /// <summary>
        /// Holds the sorted "ModelType(MarketingName)" entries. It is the only item source for the
        /// model combo column, assigned in the constructor and again on each cell edit.
        /// </summary>
        private readonly List<string> _allModelList;
        /// <summary>
        /// Filled in InitCtrlsTextProperty during construction, so the folder dialog text follows
        /// the language current when the form opens, unlike the static messages.
        /// </summary>
        private string _selectFolderDescription;

        /// <summary>
        /// Not assigned by the designer code here, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Button btnGenerate;
        private TableLayoutPanel tableLayoutPanel;
        private GroupBox groupBox_TerminalSpec;
        /// <summary>
        /// CreateSDSFiles reads this grid row by row, using the column names as cell keys.
        /// </summary>
        private DataGridView dataGridView_TerminalSpec;
        /// <summary>
        /// A combo column can only show values found in its attached items, so the model list is
        /// attached before editing.
        /// </summary>
        private DataGridViewComboBoxColumn colModelList;
        private DataGridViewTextBoxColumn colCodeplugRange;
        private Label lblNote;
        private GroupBox groupBox_FieldsDef;
        private DataGridView dataGridView_FieldsDef;
        private DataGridViewTextBoxColumn colCodeplugField;
        private DataGridViewTextBoxColumn colValue;
        private Label lblCPFiledNote;

        #endregion

        #region Property

        /// <summary>
        /// These properties let LabUtils.GenerateXFHFile, which receives the whole form, reach both
        /// grids and their four columns.
        /// </summary>
        public DataGridView GridViewModels
        {
            get { return dataGridView_TerminalSpec; }
        }

        public DataGridView GridViewFields
        {
            get { return dataGridView_FieldsDef; }
        }

        public DataGridViewColumn ColumnModels
        {
            get { return colModelList; }
        }

        public DataGridViewColumn ColumnCpRange
        {
            get { return colCodeplugRange; }
        }

        public DataGridViewColumn ColumnFields
        {
            get { return colCodeplugField; }
        }

        public DataGridViewColumn ColumnValues
        {
            get { return colValue; }
        }

        public TextBox CreatorTextBox { get; }
        public RichTextBox DescriptionTextBox { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// The order is required: InitializeComponent creates the controls that
        /// InitCtrlsTextProperty and the DataSource assignment use, and calling either first would
        /// reach null fields.
        /// </summary>
        public ApplySDSFrm()
        {
            InitializeComponent();

            var icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            Icon = icon;

            InitCtrlsTextProperty();

            // init model list
            _allModelList =
                ModelHandlerFactorySingleton.GetInstance().GetSupportedModelsWithCpRangesByFeature("SdsOtap").Keys
                    .Select(m => $"{m.ModelType.ToString()}({m.MarketingName})")
                    .ToList();
            // Entries read "ModelType(MarketingName)" and are sorted so the combo list is
            // alphabetical. The list is built once per form instance.
            _allModelList.Sort();
            // The column offers the list from the start: Mono leaves cells without items when the
            // list only arrives as their edit begins.
            colModelList.DataSource = _allModelList;
        }

        /// <summary>
        /// Overwrites the designer's placeholder texts for the title, group boxes, column headers,
        /// notes and button with resource strings read at each construction.
        /// </summary>
        private void InitCtrlsTextProperty()
        {
            var languageResource = ResourceServiceSingleton.LanguageResource();
            Text = languageResource.GetString("__SDS_CreateForm_Title");
            groupBox_TerminalSpec.Text = languageResource.GetString("__SDS_CreateForm_GroupBox_TerminalSpec_Text");
            colModelList.HeaderText =
                languageResource.GetString("__SDS_CreateForm_DataGridView_ColModelList_HeaderText");
            colCodeplugRange.HeaderText =
                languageResource.GetString("__SDS_CreateForm_DataGridView_ColCodeplugRange_HeaderText");
            lblNote.Text = languageResource.GetString("__SDS_CreateForm_Label_Note_Text");
            lblCPFiledNote.Text = languageResource.GetString("__Hotfix_CreateForm_Label_CP_Field__Note_Text");
            groupBox_FieldsDef.Text = languageResource.GetString("__SDS_CreateForm_GroupBox_FieldsDef_Text");
            colCodeplugField.HeaderText =
                languageResource.GetString("__SDS_CreateForm_DataGridView_ColCodeplugField_HeaderText");
            colValue.HeaderText = languageResource.GetString("__SDS_CreateForm_DataGridView_ColValue_HeaderText");
            btnGenerate.Text = languageResource.GetString("__SDS_CreateForm_BtnGenerate_Text");
            _selectFolderDescription =
                languageResource.GetString("__SDS_CreateForm_FolderBrowser_DescriptionText");
        }

        #endregion

        #region Evnet

        /// <summary>
        /// Runs the whole export: validate both grids, ask for a folder, write the files, report.
        /// Nothing is written when validation fails or the dialog is cancelled.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // All four checks must pass before the folder dialog opens. The && chain stops at the
            // first failing grid, and any failure shows only the generic format message below.
            if (LabUtils.VerifyGridViewData(dataGridView_TerminalSpec, colModelList)
                && LabUtils.VerifyGridViewData(dataGridView_TerminalSpec, colCodeplugRange,
                    PatternCodeplugRange)
                && LabUtils.VerifyGridViewData(dataGridView_FieldsDef, colCodeplugField,
                    PatternPayloadField)
                && LabUtils.VerifyGridViewData(dataGridView_FieldsDef, colValue,
                    LabUtils.MatchPatternFieldValueString))
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    // With MyComputer as the root the user can browse every drive. The dialog is
                    // disposed when the using block ends.
                    fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                    fbd.Description = _selectFolderDescription;
                    fbd.ShowNewFolderButton = true;
                    // Opens at a folder: Mono's dialog answers OK with an empty path when none was picked.
                    fbd.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    // Cancel closes the dialog with no message and no files.
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        // DirectoryInfo does not require the folder to exist; CreateSDSFiles uses
                        // only its FullName.
                        var selectedPath = new DirectoryInfo(fbd.SelectedPath);

                        var isSuccess = true;
                        // msg starts as the failure text and isSuccess as true, and each catch
                        // sets both. The finally block therefore always shows exactly one dialog,
                        // with the icon matching the outcome.
                        var msg = MsgError;
                        try
                        {
                            // msg becomes the success text only when CreateSDSFiles returns
                            // normally; an exception skips this line and the catch rewrites msg.
                            CreateSDSFiles(selectedPath);
                            msg = MsgSuccess;
                        }
                        catch (CCustomException cce)
                        {
                            // CCustomException must stay before the general catch. Its text is
                            // composed by the shared handler instead of taken from Message.
                            isSuccess = false;
                            msg = $"{MsgError}:\n{CustomExceptionHandler.ComposeErrorMessage(cce)}";
                        }
                        catch (Exception ex)
                        {
                            isSuccess = false;
                            msg = $"{MsgError}:\n{ex.Message}";

                            // Only the message reaches the user; the full exception, with its
                            // stack trace, goes to the console.
                            Console.WriteLine(ex);
                        }
                        finally
                        {
                            var msgBoxIcon = isSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error;

                            // The result dialog is owned by this form, while the per-cell warnings
                            // are owned by the workbench window.
                            var msgDialog = new CMsgDialog(msg);
                            msgDialog.Show(this, MessageBoxButtons.OK, msgBoxIcon);
                        }
                    }
                }
            }
            else
            {
                // Unlike the other dialogs, this one receives a resource key instead of an already
                // resolved text.
                var msgDialog = new CMsgDialog("__Hotfix_CreateForm_DataGridView_CellValueFormatIsNotCorrect");
                msgDialog.Show(this, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Exceptions are not caught here. The Generate click handler turns them into the failure
        /// dialog.
        /// </summary>
        private void CreateSDSFiles(DirectoryInfo dirInfo)
        {
            // Each filled terminal row becomes one SDSRadioModel holding the combo text and the
            // range string as typed.
            var modelList = new List<SDSRadioModel>();
            // The grid keeps its default blank row for adding entries, so with two filled rows
            // RowCount is 3 and i runs over 0 and 1 only.
            for (int i = 0; i < dataGridView_TerminalSpec.RowCount - 1; i++) // excluding the last "new row".
            {
                var gridViewRow = dataGridView_TerminalSpec.Rows[i];
                // A direct cast: a null cell yields null, and a non-string value throws
                // InvalidCastException, which the click handler reports in the failure dialog.
                var model = ((string)gridViewRow.Cells[colModelList.Name].Value);
                var cpRange = (string)gridViewRow.Cells[colCodeplugRange.Name].Value;

                modelList.Add(new SDSRadioModel(model, cpRange));
            }

            // The form itself is passed, and it exposes its grids and columns through the
            // properties above.
            XmlDocument xfhDocument = LabUtils.GenerateXFHFile(this);

            // The XFH document is built before this call, so an exception while building it skips
            // file creation entirely.
            LabUtils.CreatedSdsOtapFileBasedOnXfh(dirInfo.FullName, xfhDocument);
        }

        /// <summary>
        /// Header cells give a negative row or column index and are skipped; for any real cell the
        /// model list is attached before the edit starts.
        /// </summary>
        private void dataGridView_TerminalSpec_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // The model column's cell is used whatever column is being edited, so the sorted
                // list is attached to the combo column before any edit in the row.
                var selectedCell = dataGridView_TerminalSpec.Rows[e.RowIndex].Cells[colModelList.Index];
                // The type test guards the cast. Because colModelList is a combo column, the
                // assignment runs on every edit.
                if (selectedCell.OwningColumn is DataGridViewComboBoxColumn)
                {
                    ((DataGridViewComboBoxColumn)selectedCell.OwningColumn).DataSource = _allModelList;
                }
            }
        }

        /// <summary>
        /// Checks a value as soon as it is committed. For the range column the text is trimmed and
        /// lowercased first, so " 3-40 " is checked as "3-40"; a model cell with a value gets no
        /// check here.
        /// </summary>
        private void dataGridView_TerminalSpec_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                var selectedCell = dataGridView_TerminalSpec.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (selectedCell.Value != null)
                {
                    var cellValStr = selectedCell.Value.ToString().Trim().ToLowerInvariant();
                    if (e.ColumnIndex == colCodeplugRange.Index)
                    {
                        // An invalid range only raises a warning and stays in the cell. The
                        // Generate button checks every cell again before writing.
                        if (!LabUtils.VerifyCpValue(cellValStr))
                        {
                            var msgDialog = new CMsgDialog(ErrorMsgCellValueIsInvalid);
                            msgDialog.Show(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                        }
                    }
                }
                // Mono commits a value typed into the new row while that row still reads empty
                // (it becomes a row of its own only afterwards); nothing was cleared there.
                else if (!dataGridView_TerminalSpec.Rows[e.RowIndex].IsNewRow)
                {
                    // Reached when a cell is cleared. This warning is owned by the workbench
                    // window, not by this form.
                    var msgDialog = new CMsgDialog(ErrorMsgCellValueIsNull);
                    // A cleared cell in either column of a saved row raises this warning, but the
                    // empty value stays until Generate rejects it.
                    msgDialog.Show(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the terminal grid handler, but checks the field column against
        /// PatternPayloadField and the value column against LabUtils.MatchPatternFieldValueString.
        /// </summary>
        private void dataGridView_FieldsDef_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                var selectedCell = dataGridView_FieldsDef.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (selectedCell.Value != null)
                {
                    // The text is trimmed and lowercased only for the check, so "CP_ALL_T.CP_X "
                    // is tested as "cp_all_t.cp_x". The cell itself keeps what the user typed.
                    var cellValStr = selectedCell.Value.ToString().Trim().ToLowerInvariant();
                    if (e.ColumnIndex == colCodeplugField.Index)
                    {
                        if (!Regex.Match(cellValStr, PatternPayloadField).Success)
                        {
                            var msgDialog = new CMsgDialog(ErrorMsgCellValueIsInvalid);
                            msgDialog.Show(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    else if (e.ColumnIndex == colValue.Index)
                    {
                        // The value is tested in its trimmed, lowercased form, for example " ABC "
                        // is tested as "abc"; the cell keeps its original text.
                        if (!Regex.Match(cellValStr, LabUtils.MatchPatternFieldValueString).Success)
                        {
                            var msgDialog = new CMsgDialog(ErrorMsgCellValueIsInvalid);
                            msgDialog.Show(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else if (!dataGridView_FieldsDef.Rows[e.RowIndex].IsNewRow)
                {
                    var msgDialog = new CMsgDialog(ErrorMsgCellValueIsNull);
                    msgDialog.Show(BELVEVEX.Base.WorkbenchSingleton.Workbench as Form, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// base.Dispose disposes the form's child controls, including both grids and the table
        /// layout.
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
        /// Creates both grids with two columns each inside group boxes placed in a six-column
        /// table, with layout suspended until all properties are set. The two outer columns are 11
        /// pixels wide and the four 25 percent columns share the rest: with a client width of 589
        /// each gets about (589 - 22) / 4 ≈ 142 pixels. The Generate button spans two of them and
        /// docks right. Here the click and cell event handlers are subscribed, and that is the only
        /// way they run.
        /// </summary>
        private void InitializeComponent()
        {
            var fieldsHeaderStyle = new DataGridViewCellStyle();
            var fieldsCellStyle = new DataGridViewCellStyle();
            var fieldsRowHeaderStyle = new DataGridViewCellStyle();
            var terminalHeaderStyle = new DataGridViewCellStyle();
            var terminalCellStyle = new DataGridViewCellStyle();
            var terminalRowHeaderStyle = new DataGridViewCellStyle();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.btnGenerate = new Button();
            this.groupBox_FieldsDef = new GroupBox();
            this.lblCPFiledNote = new Label();
            this.dataGridView_FieldsDef = new DataGridView();
            this.colValue = new DataGridViewTextBoxColumn();
            this.colCodeplugField = new DataGridViewTextBoxColumn();
            this.groupBox_TerminalSpec = new GroupBox();
            this.lblNote = new Label();
            this.dataGridView_TerminalSpec = new DataGridView();
            this.colCodeplugRange = new DataGridViewTextBoxColumn();
            this.colModelList = new DataGridViewComboBoxColumn();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.groupBox_FieldsDef.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_FieldsDef).BeginInit();
            this.groupBox_TerminalSpec.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_TerminalSpec).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // dataGridViewTextBoxColumn4
            //
            this.dataGridViewTextBoxColumn4.HeaderText = "Value";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 214;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.HeaderText = "Codeplug Range";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 214;
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.HeaderText = "Model List";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 215;
            //
            // dataGridViewTextBoxColumn3
            //
            this.dataGridViewTextBoxColumn3.HeaderText = "Codeplug Field";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 215;
            //
            // btnGenerate
            //
            this.tableLayoutPanel.SetColumnSpan(this.btnGenerate, 2);
            this.btnGenerate.Dock = DockStyle.Right;
            this.btnGenerate.Location = new Point(316, 559);
            this.btnGenerate.Margin = new Padding(4);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new Size(255, 39);
            this.btnGenerate.TabIndex = 5;
            this.btnGenerate.Text = "Generate SDS Payload";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new EventHandler(this.btnGenerate_Click);
            //
            // groupBox_FieldsDef
            //
            this.tableLayoutPanel.SetColumnSpan(this.groupBox_FieldsDef, 4);
            this.groupBox_FieldsDef.Controls.Add(this.dataGridView_FieldsDef);
            this.groupBox_FieldsDef.Controls.Add(this.lblCPFiledNote);
            this.groupBox_FieldsDef.Dock = DockStyle.Fill;
            this.groupBox_FieldsDef.Location = new Point(15, 270);
            this.groupBox_FieldsDef.Margin = new Padding(4);
            this.groupBox_FieldsDef.Name = "groupBox_FieldsDef";
            this.groupBox_FieldsDef.Padding = new Padding(4);
            this.groupBox_FieldsDef.Size = new Size(556, 281);
            this.groupBox_FieldsDef.TabIndex = 2;
            this.groupBox_FieldsDef.TabStop = false;
            this.groupBox_FieldsDef.Text = "Fields Definition";
            //
            // lblCPFiledNote
            //
            this.lblCPFiledNote.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblCPFiledNote.Location = new Point(4, 206);
            this.lblCPFiledNote.Margin = new Padding(4, 0, 4, 0);
            this.lblCPFiledNote.Name = "lblCPFiledNote";
            this.lblCPFiledNote.Size = new Size(548, 73);
            this.lblCPFiledNote.TabIndex = 1;
            this.lblCPFiledNote.Text = "Note:";
            //
            // dataGridView_FieldsDef
            //
            this.dataGridView_FieldsDef.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_FieldsDef.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            fieldsHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            fieldsHeaderStyle.BackColor = SystemColors.Control;
            fieldsHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            fieldsHeaderStyle.ForeColor = SystemColors.WindowText;
            fieldsHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            fieldsHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            fieldsHeaderStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView_FieldsDef.ColumnHeadersDefaultCellStyle = fieldsHeaderStyle;
            this.dataGridView_FieldsDef.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_FieldsDef.Columns.AddRange(new DataGridViewColumn[]
            {
                this.colCodeplugField,
                this.colValue
            });
            fieldsCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            fieldsCellStyle.BackColor = SystemColors.Window;
            fieldsCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            fieldsCellStyle.ForeColor = SystemColors.ControlText;
            fieldsCellStyle.SelectionBackColor = SystemColors.Highlight;
            fieldsCellStyle.SelectionForeColor = SystemColors.HighlightText;
            fieldsCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView_FieldsDef.DefaultCellStyle = fieldsCellStyle;
            this.dataGridView_FieldsDef.Location = new Point(4, 23);
            this.dataGridView_FieldsDef.Margin = new Padding(4);
            this.dataGridView_FieldsDef.Name = "dataGridView_FieldsDef";
            fieldsRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            fieldsRowHeaderStyle.BackColor = SystemColors.Control;
            fieldsRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            fieldsRowHeaderStyle.ForeColor = SystemColors.WindowText;
            fieldsRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            fieldsRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            fieldsRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView_FieldsDef.RowHeadersDefaultCellStyle = fieldsRowHeaderStyle;
            this.dataGridView_FieldsDef.Size = new Size(548, 179);
            this.dataGridView_FieldsDef.TabIndex = 0;
            this.dataGridView_FieldsDef.CellValueChanged +=
                new DataGridViewCellEventHandler(this.dataGridView_FieldsDef_CellValueChanged);
            //
            // colValue
            //
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            //
            // colCodeplugField
            //
            this.colCodeplugField.FillWeight = 150F;
            this.colCodeplugField.HeaderText = "Codeplug Field";
            this.colCodeplugField.Name = "colCodeplugField";
            //
            // groupBox_TerminalSpec
            //
            this.tableLayoutPanel.SetColumnSpan(this.groupBox_TerminalSpec, 4);
            this.groupBox_TerminalSpec.Controls.Add(this.dataGridView_TerminalSpec);
            this.groupBox_TerminalSpec.Controls.Add(this.lblNote);
            this.groupBox_TerminalSpec.Dock = DockStyle.Fill;
            this.groupBox_TerminalSpec.Location = new Point(15, 19);
            this.groupBox_TerminalSpec.Margin = new Padding(4);
            this.groupBox_TerminalSpec.Name = "groupBox_TerminalSpec";
            this.groupBox_TerminalSpec.Padding = new Padding(4);
            this.groupBox_TerminalSpec.Size = new Size(556, 243);
            this.groupBox_TerminalSpec.TabIndex = 1;
            this.groupBox_TerminalSpec.TabStop = false;
            this.groupBox_TerminalSpec.Text = "Terminal Specification";
            //
            // lblNote
            //
            this.lblNote.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblNote.Location = new Point(4, 175);
            this.lblNote.Margin = new Padding(4, 0, 4, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(540, 62);
            this.lblNote.TabIndex = 1;
            this.lblNote.Text = "Note:";
            //
            // dataGridView_TerminalSpec
            //
            this.dataGridView_TerminalSpec.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_TerminalSpec.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            terminalHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            terminalHeaderStyle.BackColor = SystemColors.Control;
            terminalHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            terminalHeaderStyle.ForeColor = SystemColors.WindowText;
            terminalHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            terminalHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            terminalHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView_TerminalSpec.ColumnHeadersDefaultCellStyle = terminalHeaderStyle;
            this.dataGridView_TerminalSpec.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_TerminalSpec.Columns.AddRange(new DataGridViewColumn[]
            {
                this.colModelList,
                this.colCodeplugRange
            });
            terminalCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            terminalCellStyle.BackColor = SystemColors.Window;
            terminalCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            terminalCellStyle.ForeColor = SystemColors.ControlText;
            terminalCellStyle.SelectionBackColor = SystemColors.Highlight;
            terminalCellStyle.SelectionForeColor = SystemColors.HighlightText;
            terminalCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView_TerminalSpec.DefaultCellStyle = terminalCellStyle;
            this.dataGridView_TerminalSpec.Location = new Point(4, 23);
            this.dataGridView_TerminalSpec.Margin = new Padding(4);
            this.dataGridView_TerminalSpec.Name = "dataGridView_TerminalSpec";
            terminalRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            terminalRowHeaderStyle.BackColor = SystemColors.Control;
            terminalRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            terminalRowHeaderStyle.ForeColor = SystemColors.WindowText;
            terminalRowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            terminalRowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            terminalRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView_TerminalSpec.RowHeadersDefaultCellStyle = terminalRowHeaderStyle;
            this.dataGridView_TerminalSpec.Size = new Size(548, 148);
            this.dataGridView_TerminalSpec.TabIndex = 3;
            this.dataGridView_TerminalSpec.CellBeginEdit +=
                new DataGridViewCellCancelEventHandler(this.dataGridView_TerminalSpec_CellBeginEdit);
            this.dataGridView_TerminalSpec.CellValueChanged +=
                new DataGridViewCellEventHandler(this.dataGridView_TerminalSpec_CellValueChanged);
            //
            // colCodeplugRange
            //
            this.colCodeplugRange.HeaderText = "CodeplugRange";
            this.colCodeplugRange.Name = "colCodeplugRange";
            //
            // colModelList
            //
            this.colModelList.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colModelList.FillWeight = 150F;
            this.colModelList.HeaderText = "ModelList";
            this.colModelList.Name = "colModelList";
            this.colModelList.Resizable = DataGridViewTriState.True;
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.ColumnCount = 6;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 11F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 11F));
            this.tableLayoutPanel.Controls.Add(this.groupBox_TerminalSpec, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.groupBox_FieldsDef, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.btnGenerate, 3, 4);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Margin = new Padding(4);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 9F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 1.244168F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 45.98131F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 52.8972F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel.Size = new Size(589, 612);
            this.tableLayoutPanel.TabIndex = 7;
            //
            // ApplySDSFrm
            //
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(589, 612);
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplySDSFrm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ApplySDSFrm";
            this.groupBox_FieldsDef.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView_FieldsDef).EndInit();
            this.groupBox_TerminalSpec.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView_TerminalSpec).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
