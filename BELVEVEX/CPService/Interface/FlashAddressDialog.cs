/*
 * Edits export settings for S-records: the constructor loads a Clone of the given Cp_INFO into
 * text boxes, two check boxes and a version list, and OkClick writes the fields back into that
 * same Clone only when every number parses. Cancel leaves the Clone as it was loaded, and CpInfo
 * returns it whichever button closed the dialog, so callers check DialogResult before using it.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Comm.Utility;

namespace BELVEVEX.CPService.Interface
{
    /// <summary>
    /// Lets the engineer change where and how a codeplug is exported as S-records: address, flash
    /// packing (block size and count, FDI version) and byte order. <see cref="CpInfo"/> holds the result
    /// after OK (joins the build with 019, which alone shows it).
    /// </summary>
    public class FlashAddressDialog : Form
    {
        #region Fields
        /// <summary>
        /// The Clone taken in the constructor; OkClick writes into it and CpInfo returns it.
        /// </summary>
        private readonly Cp_INFO info;
        private readonly TextBox address = new TextBox();
        private readonly CheckBox flash = new CheckBox { Text = "Flash (FDI)", AutoSize = true };
        private readonly TextBox blockSize = new TextBox();
        private readonly TextBox blockNumber = new TextBox();
        private readonly ComboBox fdiVersion = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox intel = new CheckBox { Text = "Intel byte order", AutoSize = true };
        #endregion

        public FlashAddressDialog(Cp_INFO cpInfo)
        {
            // A null cpInfo starts from the values of a new Cp_INFO.
            info = (cpInfo ?? new Cp_INFO()).Clone();
            Text = "Codeplug Address";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Two columns: each AddRow call puts a label in the first and its control in the
            // second, so rows appear in call order.
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            AddRow(table, "Address (hex)", address);
            AddRow(table, string.Empty, flash);
            AddRow(table, "Block size (hex)", blockSize);
            AddRow(table, "Block count", blockNumber);
            AddRow(table, "FDI version", fdiVersion);
            AddRow(table, string.Empty, intel);
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += OkClick;
            AddRow(table, string.Empty, new FlowLayoutPanel { AutoSize = true, Controls = { ok, cancel } });
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;

            // The items go in before SelectedItem is set below, so that the selection can match
            // one of them.
            fdiVersion.Items.AddRange(new object[] { FDIVersion.Ver2, FDIVersion.Ver5 });
            // Address and block size are shown in hex (0x8000 shows as 8000) and the block count
            // in decimal, matching the number styles OkClick parses with.
            address.Text = info.address.ToString("X", CultureInfo.InvariantCulture);
            flash.Checked = info.isFlash;
            blockSize.Text = info.blockSize.ToString("X", CultureInfo.InvariantCulture);
            blockNumber.Text = info.blockNumber.ToString(CultureInfo.InvariantCulture);
            // Any version other than Ver2 is shown as Ver5.
            fdiVersion.SelectedItem = info.fdiVersion == FDIVersion.Ver2 ? FDIVersion.Ver2 : FDIVersion.Ver5;
            intel.Checked = info.isIntelByteOrder;
        }

        /// <summary>The export settings as the dialog left them.</summary>
        public Cp_INFO CpInfo { get { return info; } }

        private static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        /// <summary>Takes the values; a number that does not read keeps the dialog open.</summary>
        private void OkClick(object sender, EventArgs e)
        {
            uint addr, size, count;
            // All three texts must parse even for a RAM export; the non-zero rule applies only
            // with Flash checked. Example: Flash checked and block size "0" shows the message and
            // keeps the dialog open.
            if (!uint.TryParse(address.Text.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out addr)
                || !uint.TryParse(blockSize.Text.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out size)
                || !uint.TryParse(blockNumber.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out count)
                || (flash.Checked && (size == 0 || count == 0)))
            {
                MessageBox.Show(this, "Enter a hexadecimal address and block size and a block count (both non-zero for the flash).", Text);
                // Returning without a DialogResult keeps the dialog open and leaves info
                // unchanged.
                return;
            }
            info.address = addr;
            info.isFlash = flash.Checked;
            // Without Flash, size and count are stored as 0, which FDIUtilImpl.Pack takes as a
            // plain image of the blocks one after another.
            info.blockSize = flash.Checked ? size : 0;
            info.blockNumber = flash.Checked ? count : 0;
            info.fdiVersion = (FDIVersion)fdiVersion.SelectedItem;
            info.isIntelByteOrder = intel.Checked;
            // Intel checked forces Intel order; unchecked turns an earlier Intel order into
            // BigEndian and keeps any other order as it was.
            info.byteOrder = intel.Checked ? ByteOrder.ByteOrderIntel
                : (info.byteOrder == ByteOrder.ByteOrderIntel ? ByteOrder.BigEndian : info.byteOrder);
            // Setting DialogResult on a form shown with ShowDialog closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
