/*
 * Modal dialog in which the user enters OTAP recipients as rows of a called-party type combo and a
 * digits-only identity, shown under a payload size line. Callers call SetPayloadSize before
 * ShowDialog, then read GetAddressList once ShowDialog returns OK. On Load, the type column is
 * bound to CalledPartyTypeMap. CellValidating marks cells as they are edited. The Send click
 * validates every entered row and closes with OK only when no cell fails. A payload size of zero
 * or above MaxPayloadSize disables Send for the rest of the dialog's life.
 */
namespace Tetra.Functional.Basic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using BELVEVEX.ResourceManager;
    using Tetra.Comm.Interfaces;

    /// <summary>
    /// The SendOtapWindow allow to configure the recipient address and send SDS OTAP command.
    /// </summary>
    public class SendOtapWindow : Form
    {
        /// <summary>
        /// Max Limitation of SDS payload
        /// </summary>
        public const double MaxPayloadSize = 950;
        /// <summary>
        /// Resolved once per window and used to replace the designer's English texts and to fill
        /// error messages.
        /// </summary>
        private readonly IResourceService _languageResource = ResourceServiceSingleton.LanguageResource();

        private Button SendButton;
        private Button CancelButton;
        private DataGridView AddressListDataGridView;
        private DataGridViewTextBoxColumn DataGridViewTextBoxColumn1;
        private DataGridViewComboBoxColumn CalledPartyType;
        private DataGridViewTextBoxColumn CalledPartyIdentity;
        private Label PayloadSize;

        /// <summary>
        /// The constructor.
        /// </summary>
        public SendOtapWindow()
        {
            InitializeComponent();
            SetTextResources();
        }

        /// <summary>
        /// Never assigned in this class, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components { get; set; }

        private void SetTextResources()
        {
            // Must run after InitializeComponent, which sets the literal texts these lines
            // overwrite.
            SendButton.Text = _languageResource.GetString("BUTTON_OK");
            CancelButton.Text = _languageResource.GetString("BUTTON_CANCEL");
            Text = _languageResource.GetString("__RadioOperation_SdsOtap_Replace_Caption");
            // Columns are addressed by position, relying on the AddRange order in
            // InitializeComponent: CalledPartyType first, then CalledPartyIdentity.
            AddressListDataGridView.Columns[0].HeaderText =
                _languageResource.GetString("__RadioOperation_CalledPartyType_Text");
            AddressListDataGridView.Columns[1].HeaderText =
                _languageResource.GetString("__RadioOperation_CalledPartyIdentity_Text");
        }

        /// <summary>
        /// Gets the address list
        /// </summary>
        /// <returns>Returns a list with tuples of identity types and identity values</returns>
        public IEnumerable<Tuple<AddressIdentityType, string>> GetAddressList()
        {
            // Rows are skipped when they are the new-row placeholder or when either cell is still
            // null, so partly filled rows are left out.
            List<Tuple<AddressIdentityType, string>> addresses = new List<Tuple<AddressIdentityType, string>>();
            foreach (DataGridViewRow row in AddressListDataGridView.Rows)
            {
                if (!row.IsNewRow && row.Cells["CalledPartyType"].Value != null &&
                    row.Cells["CalledPartyIdentity"].Value != null)
                {
                    // The cell holds the combo's ValueMember ("Value"); under Mono it holds the shown
                    // name of the chosen item.
                    object value = row.Cells["CalledPartyType"].Value;
                    // If a string matches no item name, First throws InvalidOperationException.
                    AddressIdentityType type = value is string ? CalledPartyTypeMap.List.First(m => m.Name == (string)value).Value : (AddressIdentityType)value;
                    addresses.Add(Tuple.Create(type, row.Cells["CalledPartyIdentity"].Value.ToString()));
                }
            }

            return addresses;
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            // The last grid row is the new-row placeholder, so it is dropped before validation.
            // For example, two entered addresses give three rows and two are checked. With nothing
            // entered there is only one row, which is kept; its empty cells then fail and the
            // window stays open.
            List<DataGridViewRow> rows = AddressListDataGridView.Rows.Cast<DataGridViewRow>().ToList();
            if (rows.Count >= 2)
            {
                rows.RemoveAt(rows.Count - 1);
            }

            if (Validate(rows).Count == 0)
            {
                // Setting DialogResult to OK makes ShowDialog return OK, which the calling
                // commands check before reading GetAddressList.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // None keeps the window open so the user can correct the flagged cells (the button
                // has no DialogResult: Mono closes a dialog on a button's OK even when this resets it).
                DialogResult = DialogResult.None;
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // CancelButton.DialogResult is Cancel, so ShowDialog returns Cancel and callers send
            // nothing.
            Close();
        }

        private void SendOtapWindow_Load(object sender, EventArgs e)
        {
            BoundComboBoxList();
        }

        /// <summary>
        /// Bound value for combobox list
        /// </summary>
        private void BoundComboBoxList()
        {
            DataGridViewComboBoxColumn combo =
                (DataGridViewComboBoxColumn)AddressListDataGridView.Columns["CalledPartyType"];
            if (combo != null)
            {
                // Each read of List builds new map objects, so the combo items and the name lookup
                // in GetAddressList are separate instances matched by Name.
                combo.DataSource = CalledPartyTypeMap.List;
                combo.DisplayMember = "Name";
                combo.ValueMember = "Value";
                // Mono gives a column's list only to its cell template, not to the new row already there.
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)AddressListDataGridView.Rows[0].Cells[combo.Index];
                cell.DataSource = combo.DataSource;
                cell.DisplayMember = combo.DisplayMember;
                cell.ValueMember = combo.ValueMember;
            }
        }

        private void AddressListDataGridView_CellValidating(object sender,
                                                            DataGridViewCellValidatingEventArgs e)
        {
            // The validators array is indexed by ColumnIndex, so its order must match the column
            // order. For example, column 0 uses TypeValidator and column 1 uses IdentityValidator.
            // Only ErrorText is set; e.Cancel is left alone, so the user can still leave an
            // invalid cell.
            if (e.ColumnIndex < 2)
            {
                ICellValidator[] validators = new ICellValidator[]
                {
                    new TypeValidator(e.FormattedValue.ToString()),
                    new IdentityValidator(e.FormattedValue.ToString()),
                };
                if (!AddressListDataGridView.Rows[e.RowIndex].IsNewRow && !validators[e.ColumnIndex].IsValid)
                {
                    AddressListDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText =
                        validators[e.ColumnIndex].ErrorText;
                }
                else
                {
                    AddressListDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText =
                        string.Empty;
                }
            }
        }

        /// <summary>
        /// Sets the otap message payload size. When payload size is too large, function disables SendButton.
        /// </summary>
        /// <param name="payloadSize">Otap message payload size</param>
        public void SetPayloadSize(string payloadSize)
        {
            // Message
            string messageWithValue = _languageResource.GetString("__SDS_Send_OTAP_payload_size");
            // The resource string is a format string whose {0} receives the size text unchanged.
            PayloadSize.Text = string.Format(messageWithValue, payloadSize);
            // double.Parse uses the current culture and throws on non-numeric text. For example,
            // "951" or "0" turns the label red and disables Send, while "950" leaves Send enabled.
            // Nothing in this class enables Send again.
            double value = double.Parse(payloadSize);
            if (value > MaxPayloadSize || value == 0)
            {
                PayloadSize.ForeColor = System.Drawing.Color.Red;
                SendButton.Enabled = false;
            }
        }

        private List<DataGridViewCell> Validate(List<DataGridViewRow> rows)
        {
            List<DataGridViewCell> targetCellCollection = new List<DataGridViewCell>();
            // Indexes are looked up by column name so the checks below do not depend on the column
            // order.
            int identityColumnIndex = AddressListDataGridView.Columns["CalledPartyIdentity"].Index;
            int typeColumnIndex = AddressListDataGridView.Columns["CalledPartyType"].Index;
            foreach (DataGridViewRow row in rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // FormattedValue is read as a string, so an unselected combo or an empty
                    // identity shows up here as null or empty.
                    string currentValue = cell.FormattedValue as string;

                    // An empty cell in any column is counted as an error. Only the identity and
                    // type columns get a message.
                    if (string.IsNullOrEmpty(currentValue))
                    {
                        if (cell.ColumnIndex == identityColumnIndex)
                        {
                            cell.ErrorText = _languageResource
                                .GetString("__RadioOperation_SendOtap_IdentityValidator_No_Value_ErrorText");
                        }
                        else if (cell.ColumnIndex == typeColumnIndex)
                        {
                            cell.ErrorText =
                                _languageResource.GetString("__RadioOperation_SendOtap_TypeValidator_ErrorText");
                        }

                        targetCellCollection.Add(cell);
                    }
                    else if (cell.ColumnIndex == identityColumnIndex && !currentValue.All(char.IsDigit))
                    {
                        cell.ErrorText =
                            _languageResource.GetString("__RadioOperation_SendOtap_IdentityValidator_ErrorText");
                        targetCellCollection.Add(cell);
                    }
                }
            }

            return targetCellCollection;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. BeginInit/EndInit and SuspendLayout/ResumeLayout group the setup
        /// so the grid and form lay out once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            PayloadSize = new Label();
            SendButton = new Button();
            CancelButton = new Button();
            AddressListDataGridView = new DataGridView();
            DataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            CalledPartyType = new DataGridViewComboBoxColumn();
            CalledPartyIdentity = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)AddressListDataGridView).BeginInit();
            SuspendLayout();

            // PayloadSize
            PayloadSize.Name = "PayloadSize";
            PayloadSize.Location = new System.Drawing.Point(12, 12);
            PayloadSize.Size = new System.Drawing.Size(288, 20);

            // SendButton
            SendButton.Location = new System.Drawing.Point(180, 217);
            SendButton.Name = "SendButton";
            SendButton.Size = new System.Drawing.Size(75, 23);
            SendButton.TabIndex = 4;
            SendButton.Text = "Send";
            SendButton.UseVisualStyleBackColor = true;
            SendButton.Click += SendButton_Click;

            // CancelButton
            CancelButton.DialogResult = DialogResult.Cancel;
            CancelButton.Location = new System.Drawing.Point(261, 217);
            CancelButton.Name = "CancelButton";
            CancelButton.Size = new System.Drawing.Size(75, 23);
            CancelButton.TabIndex = 5;
            CancelButton.Text = "Cancel";
            CancelButton.UseVisualStyleBackColor = true;
            CancelButton.Click += CancelButton_Click;

            // AddressListDataGridView
            AddressListDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            AddressListDataGridView.Columns.AddRange(new DataGridViewColumn[] { CalledPartyType, CalledPartyIdentity });
            AddressListDataGridView.Location = new System.Drawing.Point(12, 38);
            AddressListDataGridView.MultiSelect = false;
            AddressListDataGridView.Name = "AddressListDataGridView";
            AddressListDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AddressListDataGridView.Size = new System.Drawing.Size(324, 173);
            AddressListDataGridView.TabIndex = 3;
            AddressListDataGridView.CellValidating += AddressListDataGridView_CellValidating;

            // DataGridViewTextBoxColumn1
            DataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.NullValue = null;
            DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            DataGridViewTextBoxColumn1.HeaderText = "Called Party Identity";
            DataGridViewTextBoxColumn1.MaxInputLength = 17;
            DataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            DataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            DataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;

            // CalledPartyType
            CalledPartyType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            CalledPartyType.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            CalledPartyType.HeaderText = "Called Party Type";
            CalledPartyType.Name = "CalledPartyType";
            CalledPartyType.Resizable = DataGridViewTriState.False;

            // CalledPartyIdentity
            CalledPartyIdentity.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.NullValue = null;
            CalledPartyIdentity.DefaultCellStyle = dataGridViewCellStyle2;
            CalledPartyIdentity.HeaderText = "Called Party Identity";
            CalledPartyIdentity.MaxInputLength = 17;
            CalledPartyIdentity.Name = "CalledPartyIdentity";
            CalledPartyIdentity.Resizable = DataGridViewTriState.False;
            CalledPartyIdentity.SortMode = DataGridViewColumnSortMode.NotSortable;

            // SendOtapWindow
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(348, 250);
            Controls.Add(AddressListDataGridView);
            Controls.Add(CancelButton);
            Controls.Add(SendButton);
            Controls.Add(PayloadSize);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SendOtapWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SDS Over the Air Programming";
            Load += SendOtapWindow_Load;
            ((System.ComponentModel.ISupportInitialize)AddressListDataGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// One combo item: Name is the localised text shown in the cell and Value is the
        /// AddressIdentityType that GetAddressList returns.
        /// </summary>
        private class CalledPartyTypeMap
        {
            private static readonly IResourceService ResourceService = ResourceServiceSingleton.LanguageResource();

            private CalledPartyTypeMap(string name, AddressIdentityType value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; }

            public AddressIdentityType Value { get; }

            /// <summary>Mono's combo cell may show and commit an item by this before its DisplayMember is applied.</summary>
            public override string ToString() => Name;

            /// <summary>
            /// Returns the three items in a fixed order: SSI, TSI, then extended TSI.
            /// </summary>
            public static List<CalledPartyTypeMap> List
            {
                get
                {
                    return new List<CalledPartyTypeMap>()
                        {
                            new CalledPartyTypeMap(ResourceService.GetString("__RadioOperation_SendOtap_SSI"),
                                                   AddressIdentityType.Ssi),
                            new CalledPartyTypeMap(ResourceService.GetString("__RadioOperation_SendOtap_TSI"),
                                                   AddressIdentityType.Tsi),
                            new CalledPartyTypeMap(
                                ResourceService.GetString("__RadioOperation_SendOtap_ExtendedTSI"),
                                AddressIdentityType.ExtendedTsi)
                        };
                }
            }
        }

        private class IdentityValidator : ICellValidator
        {
            private static readonly IResourceService ResourceService = ResourceServiceSingleton.LanguageResource();
            private readonly string _value;

            public IdentityValidator(string value)
            {
                _value = value;
            }

            /// <summary>
            /// All returns true on an empty string, so an empty identity passes here; the Send
            /// click's Validate reports it instead.
            /// </summary>
            public bool IsValid => _value.All(char.IsDigit);

            public string ErrorText
            {
                get { return ResourceService.GetString("__RadioOperation_SendOtap_IdentityValidator_ErrorText"); }
            }
        }

        private class TypeValidator : ICellValidator
        {
            private static readonly IResourceService ResourceService = ResourceServiceSingleton.LanguageResource();
            private readonly string _value;

            public TypeValidator(string value)
            {
                _value = value;
            }

            /// <summary>
            /// Valid whenever the formatted combo text is non-empty, without checking it against
            /// the item list.
            /// </summary>
            public bool IsValid => !string.IsNullOrEmpty(_value);

            public string ErrorText
            {
                get { return ResourceService.GetString("__RadioOperation_SendOtap_TypeValidator_ErrorText"); }
            }
        }

        /// <summary>
        /// Lets CellValidating pick a validator by column index and read its result and message
        /// uniformly.
        /// </summary>
        private interface ICellValidator
        {
            bool IsValid { get; }

            string ErrorText { get; }
        }
    }
}
