/*
 * Shows a grid of connected radios with their ESN and lets the user copy selected cells to the
 * clipboard or save every row as a CSV file. The constructor builds the controls, localizes the
 * column header, title and buttons, sets help and icon, then registers the grid for provider
 * updates and hands the provider the binding source the grid is bound to. Each completed binding
 * re-evaluates whether Copy and Save are enabled. Dispose releases the designer components and the
 * radio info provider.
 */
using System;
using System.Windows.Forms;
using BELVEVEX.Base;
using BELVEVEX.ResourceManager;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using BELVEVEX.TaskManager;
using Tetra.Functional.Constants;

namespace Tetra.RadioOperation
{
    /// <summary>
    /// Dialog listing connected radios with their ESN; rows come from the radio info provider
    /// through the binding source, and the list can be copied to the clipboard or saved as CSV.
    /// </summary>
    public class ESNDisplayDlg : BugFreeAutoSizeForm
    {        
        #region Constructor
        /// <summary>
        /// Suppresses the warning about the registration object created below whose result is not
        /// stored.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        public ESNDisplayDlg()
        {
            // Must run first: every control, column and the binding source used below are created
            // here, and the grid is bound to that source.
            InitializeComponent();

            // Headers are localized before data binding, while the ESN column still carries its
            // designer header "ESN" as the lookup key.
            this.UpdateGUIElementStr( _dataGridView);

            // The designer code never assigns the help provider, so it is null here and one is
            // created with the dialog's keyword.
            if (null == this.helpProvider)
            {
                this.helpProvider = new BELVEVEXHelpProviderCps();
                this.helpProvider.SetHelpKeyword(this, "app0036001");
            }

            System.Drawing.Icon appIcon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            this.Icon = appIcon;

            // Registers the grid for updates from the provider; the object is not kept, so this
            // relies on the registration surviving through references it sets up itself.
            new RadioOperation.DataBindingGuiUpdateRegister<ESNDisplayRadioInfo>(this._infoProvider, this._dataGridView);

            // The provider fills this binding source, and the grid is already bound to it in the
            // designer code.
            this._infoProvider.BindingSource = this._radioListSource;
            // Subscribed after the source is assigned; from then on every binding pass refreshes
            // the button state.
            this._dataGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(_dataGridView_DataBindingComplete);
        }
        #endregion

        /// <summary>
        /// Each time binding completes, the button state follows the new row count.
        /// </summary>
        void _dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.SetButtonStatus();
        }

        /// <summary>
        /// Copy and Save are enabled only while at least one radio is listed; both start disabled
        /// in the designer.
        /// </summary>
        private void SetButtonStatus()
        {
            // Example: with 0 rows both buttons stay disabled, with 3 rows both become enabled.
            this._btnCopy.Enabled = (this._infoProvider.BindingSource.Count > 0) ? true : false;
            this._btnSave.Enabled = (this._infoProvider.BindingSource.Count > 0) ? true : false;
        }


        /// <summary>
        /// Runs the base localization first, then replaces the ESN header, the title and the three
        /// button texts with localized strings.
        /// </summary>
        protected override void UpdateGUIElementStr(DataGridView gridView)
        {
            base.UpdateGUIElementStr(gridView);
   
            foreach (DataGridViewColumn column in gridView.Columns)
            {
                // Matches on the literal header "ESN", so this has to run before the header is
                // localized, or a second call would find nothing.
                if (column.HeaderText.Equals("ESN"))
                {
                    column.HeaderText = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ESNDisplay_ESNColumn_Header");
                    // Only the first column whose header is "ESN" is renamed.
                    break;
                }
            }

            this.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ESNDisplay_Dlg_Title");

            this._btnCopy.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ESNDisplay_BtnCopy_Name");
            this._btnSave.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ESNDisplay_BtnSave_Name");
            this._btnClose.Text = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ESNDisplay_BtnClose_Name");           
        }

        /// <summary>
        /// The grid uses column-header selection and copies without header text, so the clipboard
        /// gets only the text of the selected cells.
        /// </summary>
        private void _btnCopy_Click(object sender, EventArgs e)
        {
            // GetClipboardContent returns null when no cells are selected, and then the clipboard
            // is left unchanged.
            if (this._dataGridView.GetClipboardContent() != null)
            {
                // A second data object is built here from the same selection and placed on the
                // clipboard.
                Clipboard.SetDataObject(this._dataGridView.GetClipboardContent());
            }
        }

        private void _btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Suppresses the warning about showing a message box without right-to-left options.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        private void _btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlgSaveFile = new System.Windows.Forms.SaveFileDialog())
            {
                // Lists only .csv files; a cancelled dialog writes nothing.
                dlgSaveFile.Filter = "CSV Files (*.csv) |*.csv";
                if (DialogResult.OK == dlgSaveFile.ShowDialog())
                {
                    //export file
                    string fileName = dlgSaveFile.FileName;

                    try
                    {
                        // Overwrites an existing file and writes it in the system's default ANSI
                        // code page.
                        using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.Default))
                        {
                            StringBuilder sb = new StringBuilder();
                            // Example: headers A, B and C give ",A,B,C" and, after the first comma
                            // is removed, the line "A,B,C".
                            for (int j = 0; j < this._dataGridView.Columns.Count; j++)
                            {
                                // Each field gets a leading comma, and the first one is removed
                                // afterwards; with zero columns that removal would throw.
                                sb.Append("," + this._dataGridView.Columns[j].HeaderText ?? "");
                            }
                            sb.Remove(0, 1);
                            sb.AppendLine();
                            sw.Write(sb.ToString());
                            // Flushing after each line writes it to the file before the next row
                            // is built.
                            sw.Flush();
                            
                            //save content of DataGridView.
                            foreach (DataGridViewRow row in this._dataGridView.Rows)
                            {
                                // Users cannot add rows, so the grid has no placeholder row and
                                // each exported line is a real radio.
                                StringBuilder sbr = new StringBuilder();
                                // Example: values 1, null and X give the line "1","","X" once the
                                // leading comma is removed.
                                for (int j = 0; j < this._dataGridView.Columns.Count; j++)
                                {
                                       // Cell values are wrapped in double quotes, but header
                                       // texts are not; a null value becomes an empty string.
                                       sbr.AppendFormat(",\"{0}\"", Convert.ToString(row.Cells[j].Value));
                                }
                                sbr.Remove(0, 1);
                                sbr.AppendLine();
                                sw.Write(sbr.ToString());
                                sw.Flush();
                            }

                            // Shown inside the writer's using block, before the file is closed;
                            // the caption is a fixed English word, not a resource string.
                            string succmsg = ResourceServiceSingleton.LanguageResource().GetString("__RadioOperation_ESNDisplay_SuccessMsg");
                            string caption = "Success";
                            MessageBox.Show(succmsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception x)
                    {
                        // Any write failure is rethrown as a localized custom exception that
                        // carries the original message.
                        throw new Pritatro.Common.Communication.TetraUtility.CCustomException("__RadioOperation_ESNDisplay_ErrorMsg", x.Message);
                    }
                }
            }
        }

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            // The container holds the binding source, so disposing it releases that as well.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The provider is not part of the components container, so it is disposed here, on its
            // own.
            if (disposing && this._infoProvider != null)
            {
                this._infoProvider.Dispose();
                // Setting the field to null means a second Dispose call skips the provider.
                this._infoProvider = null;
            }

            // The base form is disposed last, after the provider has been released.
            base.Dispose(disposing);
        }
        #endregion        

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this._dataGridView = new System.Windows.Forms.DataGridView();
            this._portNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._modelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._tei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._radioVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._applicable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._radioListSource = new System.Windows.Forms.BindingSource(this.components);
            this._btnClose = new System.Windows.Forms.Button();
            this._btnSave = new System.Windows.Forms.Button();
            this._btnCopy = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioListSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.AutoGenerateColumns = false;
            this._dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._portNumber,
            this._modelName,
            this._colSerialNumber,
            this._tei,
            this._radioVersion,
            this._applicable});
            this._dataGridView.DataSource = this._radioListSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this._dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dataGridView.Location = new System.Drawing.Point(3, 3);
            this._dataGridView.Name = "_dataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.RowTemplate.Height = 24;
            this._dataGridView.Size = new System.Drawing.Size(556, 306);
            this._dataGridView.TabIndex = 1;
            // 
            // _portNumber
            // 
            this._portNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._portNumber.DataPropertyName = "RadioDisplayName";
            this._portNumber.FillWeight = 40F;
            this._portNumber.HeaderText = "Port";
            this._portNumber.MinimumWidth = 40;
            this._portNumber.Name = "_portNumber";
            this._portNumber.ReadOnly = true;
            this._portNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._portNumber.Width = 40;
            // 
            // _modelName
            // 
            this._modelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._modelName.DataPropertyName = "ModelName";
            this._modelName.HeaderText = "Model Name";
            this._modelName.MinimumWidth = 73;
            this._modelName.Name = "_modelName";
            this._modelName.ReadOnly = true;
            this._modelName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._modelName.Width = 73;
            // 
            // _colSerialNumber
            // 
            this._colSerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._colSerialNumber.DataPropertyName = "SerialNumber";
            this._colSerialNumber.HeaderText = "Serial Number";
            this._colSerialNumber.MinimumWidth = 79;
            this._colSerialNumber.Name = "_colSerialNumber";
            this._colSerialNumber.ReadOnly = true;
            this._colSerialNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._colSerialNumber.Width = 79;
            // 
            // _tei
            // 
            this._tei.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._tei.DataPropertyName = "TEI";
            this._tei.HeaderText = "TEI";
            this._tei.Name = "_tei";
            this._tei.ReadOnly = true;
            this._tei.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._tei.Width = 30;
            // 
            // _radioVersion
            // 
            this._radioVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this._radioVersion.DataPropertyName = "RadioDisplayVersion";
            this._radioVersion.HeaderText = "Terminal Version";
            this._radioVersion.MinimumWidth = 105;
            this._radioVersion.Name = "_radioVersion";
            this._radioVersion.ReadOnly = true;
            this._radioVersion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._radioVersion.Width = 105;
            // 
            // _applicable
            // 
            this._applicable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._applicable.DataPropertyName = "ESN";
            this._applicable.HeaderText = "ESN";
            this._applicable.MinimumWidth = 105;
            this._applicable.Name = "_applicable";
            this._applicable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Set once every column is NotSortable: Mono checks the columns at once, .NET at EndInit.
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._btnClose.AutoSize = true;
            this._btnClose.Location = new System.Drawing.Point(457, 15);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(75, 23);
            this._btnClose.TabIndex = 2;
            this._btnClose.Text = "Close";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _btnSave
            // 
            this._btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._btnSave.AutoSize = true;
            this._btnSave.Enabled = false;
            this._btnSave.Location = new System.Drawing.Point(268, 15);
            this._btnSave.Name = "_btnSave";
            this._btnSave.Size = new System.Drawing.Size(89, 23);
            this._btnSave.TabIndex = 1;
            this._btnSave.Text = "Save to file";
            this._btnSave.UseVisualStyleBackColor = true;
            this._btnSave.Click += new System.EventHandler(this._btnSave_Click);
            // 
            // _btnCopy
            // 
            this._btnCopy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._btnCopy.AutoSize = true;
            this._btnCopy.Enabled = false;
            this._btnCopy.Location = new System.Drawing.Point(3, 15);
            this._btnCopy.Name = "_btnCopy";
            this._btnCopy.Size = new System.Drawing.Size(165, 23);
            this._btnCopy.TabIndex = 0;
            this._btnCopy.Text = "Copy to ClipBoard";
            this._btnCopy.UseVisualStyleBackColor = true;
            this._btnCopy.Click += new System.EventHandler(this._btnCopy_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._dataGridView, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(562, 372);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.25688F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.74312F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel2.Controls.Add(this._btnCopy, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnClose, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this._btnSave, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 315);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(556, 54);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // ESNDisplayDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 372);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ESNDisplayDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ESN";
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioListSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Fields
        /// <summary>
        /// Created during field initialization; the constructor gives it the binding source and
        /// Dispose releases it.
        /// </summary>
        private RadioInfoProvider<ESNDisplayRadioInfo> _infoProvider = new RadioInfoProvider<ESNDisplayRadioInfo>();
        /// <summary>
        /// Role lookup runs when the field is initialized, before the constructor body.
        /// </summary>
        private bool _isLab = TetraCPSRolesManagerSingleton.IsInRole("Lab");
        private BELVEVEXHelpProviderCps helpProvider;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Button _btnSave;
        private System.Windows.Forms.Button _btnCopy;
        /// <summary>
        /// Created inside the components container and bound as the grid's data source.
        /// </summary>
        private System.Windows.Forms.BindingSource _radioListSource;
        private System.Windows.Forms.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _portNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn _modelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn _tei;
        private System.Windows.Forms.DataGridViewTextBoxColumn _radioVersion;
        /// <summary>
        /// The column bound to the ESN property with designer header "ESN", the one whose header is
        /// localized in UpdateGUIElementStr.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn _applicable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        #endregion
    }
}
