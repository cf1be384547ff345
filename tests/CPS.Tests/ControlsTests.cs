/*
 * Drives the 014 number box and two grid column types through their public properties, checking
 * the value each keeps. The grid tests show a form and begin an edit so that an editing control
 * exists to act on.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELVEVEX.Controls;
using NUnit.Framework;
using Pritatro.Common.Communication.TetraUtility;

namespace CPS.Tests
{
    /// <summary>
    /// 014 controls: the number box's range, padding and base rules and the check box combo cell.
    /// </summary>
    [TestFixture]
    public class ControlsTests
    {
        /// <summary>
        /// Sets the data type before the maximum, because a maximum is checked against the current
        /// type's range, as the SByte test shows.
        /// </summary>
        private static NumberEditBox NewBox(NumberDataType type, long max, NumberBaseType baseType)
        {
            NumberEditBox box = new NumberEditBox();
            box.EditDataType = type;
            box.MaxValue = max;
            box.BaseType = baseType;
            return box;
        }

        [Test]
        public void NumberEditBoxRejectsValueAboveMaximum()
        {
            NumberEditBox box = NewBox(NumberDataType.ByteType, 200, NumberBaseType.DEC);
            box.Text = "150";
            // 201 is over MaxValue 200, so the assignment is refused and 150 stays. Byte alone
            // would allow 255, so this checks MaxValue rather than the type.
            box.Text = "201";
            Assert.AreEqual("150", box.Text);
        }

        [Test]
        public void NumberEditBoxPadsHexToMaximumWidth()
        {
            NumberEditBox box = NewBox(NumberDataType.UShortType, 0xFFF, NumberBaseType.HEX);
            // Input is read as hex: "a" is 10. It is shown upper-case after 0x and padded to three
            // digits, because MaxValue 0xFFF has three hex digits.
            box.Text = "a";
            Assert.AreEqual("0x00A", box.Text);
        }

        [Test]
        public void NumberEditBoxConvertsValueWhenBaseChanges()
        {
            NumberEditBox box = NewBox(NumberDataType.ByteType, 255, NumberBaseType.Dec);
            box.Text = "255";
            // Changing base rewrites the held value 255: first as 0xFF, then as eight ones after
            // the 0% prefix.
            box.BaseType = NumberBaseType.HEX;
            Assert.AreEqual("0xFF", box.Text);
            box.BaseType = NumberBaseType.BIN;
            Assert.AreEqual("0%11111111", box.Text);
        }

        [Test]
        public void NumberEditBoxStringTypeEditsUnsigned32BitRange()
        {
            NumberEditBox box = NewBox(NumberDataType.StringType, 4294967295, NumberBaseType.DEC);
            box.Text = "4294967295";
            // StringType takes values up to 4294967295, the unsigned 32-bit maximum; one more is
            // refused and the old text stays.
            box.Text = "4294967296";
            Assert.AreEqual("4294967295", box.Text);
        }

        [Test]
        public void NumberEditBoxMaximumBeyondTypeRangeThrows()
        {
            NumberEditBox box = new NumberEditBox();
            box.EditDataType = NumberDataType.SByteType;
            // SByte's largest value is 127, so a maximum of 128 lies outside the type and throws.
            Assert.Throws<CCustomException>(() => box.MaxValue = 128);
        }

        [Test]
        public void EditboxButtonInCellCallsColumnHandlerWhoseValueOutlastsTheEdit()
        {
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.AllowUserToAddRows = false;
                DataGridViewEditboxButtonColumn column = new DataGridViewEditboxButtonColumn();
                int clicks = 0;
                // The handler writes to the cell while its edit is still open; the last assert
                // requires EndEdit to keep that value rather than the editor's old text.
                column.BtnClickHandler += () => { clicks++; grid[0, 0].Value = "picked.s19"; };
                grid.Columns.Add(column);
                form.Controls.Add(grid);
                form.Show();
                grid.Rows.Add("log.txt");
                grid.CurrentCell = grid[0, 0];
                Assert.IsTrue(grid.BeginEdit(false));
                // The button named btn_in_cell is looked for in the Panel that hosts the editing
                // control when there is one, otherwise in the control itself.
                Control host = grid.EditingControl.Parent as Panel ?? grid.EditingControl;
                ((Button)host.Controls.Find("btn_in_cell", false)[0]).PerformClick();
                Assert.AreEqual(1, clicks);
                Assert.IsTrue(grid.EndEdit());
                Assert.AreEqual("picked.s19", grid[0, 0].Value, "the value the handler set is kept when the edit ends");
            }
        }

        [Test]
        public void CheckBoxComboCellKeepsForcedItemsAndDropsUnlisted()
        {
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.AllowUserToAddRows = false;
                grid.Columns.Add(new DataGridViewCheckBoxComboBoxExColumn());
                form.Controls.Add(grid);
                form.Show();
                // German is in the data source set below, Klingon is not.
                grid.Rows.Add("German; Klingon");
                DataGridViewCheckBoxComboBoxExCell cell = (DataGridViewCheckBoxComboBoxExCell)grid[0, 0];
                cell.DataSource = new List<string> { "English", "French", "German" };
                // English is forced: it counts as checked even though the cell value lacks it.
                cell.ForceCheckItems = new List<string> { "English" };
                grid.CurrentCell = cell;
                Assert.IsTrue(grid.BeginEdit(false));
                IDataGridViewEditingControl editor = (IDataGridViewEditingControl)grid.EditingControl;
                // Opening the edit gives forced English plus listed German, joined by ';' without
                // a space. Unlisted Klingon is dropped.
                Assert.AreEqual("English;German", editor.EditingControlFormattedValue);

                editor.EditingControlFormattedValue = "French";
                Assert.IsTrue(grid.EndEdit());
                // Setting only French still commits the forced English with it.
                Assert.AreEqual("English;French", cell.Value);
            }
        }
    }
}
