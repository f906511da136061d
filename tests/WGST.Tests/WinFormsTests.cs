/*
 * Drives UtilityFunction's WinForms helpers on real controls: ClearForm, ListViewSum, and the
 * clipboard copiers for a ListView, one DataGridView and two grids side by side. NewListView,
 * NewGrid and Lines build the inputs and the expected text. In the copied text, every cell, the
 * last one too, is followed by a tab, and every row ends with Environment.NewLine.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    // Runs under Xvfb.
    public class WinFormsTests
    {
        [Fact]
        public void ClearFormClearsTextBoxesOnTheFormAndInAGroupBox()
        {
            using (Form vmForm = new Form())
            {
                TextBox vmName = new TextBox { Text = "Trader" };
                TextBox vmGstin = new TextBox { Text = "27AAACB1234F1Z5" };
                CheckBox vmFiled = new CheckBox { Checked = true };
                GroupBox vmGroup = new GroupBox();
                vmGroup.Controls.Add(vmGstin);
                vmGroup.Controls.Add(vmFiled);
                vmForm.Controls.Add(vmName);
                vmForm.Controls.Add(vmGroup);

                // ClearForm reaches the TextBox inside the GroupBox and unchecks the CheckBox as
                // well.
                UtilityFunction.ClearForm(vmForm);

                Assert.Equal("", vmName.Text);
                Assert.Equal("", vmGstin.Text);
                Assert.False(vmFiled.Checked);
            }
        }

        [Fact]
        public void ListViewSumPutsEachTotalUnderItsColumn()
        {
            ListView vmList = NewListView();

            // Column 1 totals 1180.50 + 236 = 1416.50, shown with "0.00". Column 2 totals 2 + 1 =
            // 3, shown with "0".
            UtilityFunction.ListViewSum(vmList, new List<ListViewSummary>
            {
                new ListViewSummary { column_index = 1, decimal_format = "0.00" },
                new ListViewSummary { column_index = 2, decimal_format = "0" }
            });

            ListViewItem vmTotal = vmList.Items[vmList.Items.Count - 1];
            // Two rows go in and four come out, so the call adds two items; the totals sit in the
            // last one.
            Assert.Equal(4, vmList.Items.Count);
            Assert.Equal(3, vmTotal.SubItems.Count);
            // Column 0 is not listed, so its cell is empty; the three subitems match the three
            // columns.
            Assert.Equal("", vmTotal.SubItems[0].Text);
            Assert.Equal("1416.50", vmTotal.SubItems[1].Text);
            Assert.Equal("3", vmTotal.SubItems[2].Text);
        }

        [Fact]
        public void CopyDataToClipBoardPutsTheListViewOneRowALine()
        {
            // With true, true, the column headers come first as their own line.
            UtilityFunction.CopyDataToClipBoard(NewListView(), true, true);

            Assert.Equal(Lines("Party\tAmount\tInvoices\t", "A\t1180.50\t2\t", "B\t236\t1\t"), Clipboard.GetText());
        }

        [Fact]
        public void CopyDataToClipBoardKeepsMinusSignsAndSlashes()
        {
            ListView vmList = NewListView();
            // This adds a third row with a minus sign and slashes to the list.
            vmList.Items.Add(new ListViewItem(new[] { "CN/2017/7", "-236", "1" }));

            UtilityFunction.CopyDataToClipBoard(vmList, true, false);

            Assert.EndsWith(Lines("CN/2017/7\t-236\t1\t"), Clipboard.GetText());
        }

        [Fact]
        public void CopyDataToClipBoardGridViewPutsTheGridOneRowALine()
        {
            using (DataGridView vmGrid = NewGrid("Party", "A", "B"))
            {
                UtilityFunction.CopyDataToClipBoardGridView(vmGrid, true, true, new int[0]);

                // The grid copy uses the same layout: the header, then one line per row.
                Assert.Equal(Lines("Party\t", "A\t", "B\t"), Clipboard.GetText());
            }
        }

        [Fact]
        public void CopyDataToClipBoardPutsTwoGridsSideBySideOneRowALine()
        {
            using (DataGridView vmLeft = NewGrid("Party", "A", "B"))
            using (DataGridView vmRight = NewGrid("Amount", "1180.50", "236"))
            {
                // Rows are paired by index: left row i, then right row i, on one line.
                UtilityFunction.CopyDataToClipBoard(vmLeft, vmRight, true, true);

                Assert.Equal(Lines("Party\tAmount\t", "A\t1180.50\t", "B\t236\t"), Clipboard.GetText());
            }
        }

        [Fact]
        public void CopyDataToClipBoardOfTwoGridsTakesOnlyTheSelectedRows()
        {
            using (DataGridView vmLeft = NewGrid("Party", "A", "B", "C"))
            using (DataGridView vmRight = NewGrid("Amount", "1180.50", "236", "50"))
            {
                vmLeft.ClearSelection();
                // ClearSelection drops any default selection, so only row 1, "B", is selected.
                vmLeft.Rows[1].Selected = true;

                UtilityFunction.CopyDataToClipBoard(vmLeft, vmRight, false, false);

                // With false, false, only the selected row is copied and no header line appears.
                // The right grid's row at the same index, 236, comes with it, although nothing is
                // selected there.
                Assert.Equal(Lines("B\t236\t"), Clipboard.GetText());
            }
        }

        private static ListView NewListView()
        {
            ListView vmList = new ListView();
            vmList.Columns.Add("Party");
            vmList.Columns.Add("Amount");
            vmList.Columns.Add("Invoices");
            vmList.Items.Add(new ListViewItem(new[] { "A", "1180.50", "2" }));
            vmList.Items.Add(new ListViewItem(new[] { "B", "236", "1" }));
            return vmList;
        }

        private static DataGridView NewGrid(string Header, params string[] Values)
        {
            // Turning off AllowUserToAddRows removes the blank new-row line that would otherwise
            // be copied as an extra row.
            DataGridView vmGrid = new DataGridView { AllowUserToAddRows = false };
            vmGrid.Columns.Add(Header, Header);
            foreach (string vmValue in Values)
            {
                vmGrid.Rows.Add(vmValue);
            }
            return vmGrid;
        }

        private static string Lines(params string[] Rows)
        {
            // Every line, the last one included, ends with NewLine, to match the copied text.
            return string.Join(System.Environment.NewLine, Rows) + System.Environment.NewLine;
        }
    }
}
