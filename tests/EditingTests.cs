/*
 * Drives Form1's grid editing, context menus and status counts through TestUtil, each test
 * starting from reset settings with its own saved items. RightClick calls the grid's mouse click
 * handler with a right button, Choose raises the menu's ItemClicked before PerformClick, and Type
 * edits a cell through the grid's editing control, as a user would. The tests address column 3 for
 * the host, 4 to 8 for the profiles and 9 for the remark, and a Tag on a row's cell 1 marks a row
 * a menu changed. Changed asks the form whether any row is unsaved.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace urlblocker.Tests
{
    public class EditingTests
    {
        /// <summary>
        /// Settings are reset and saved with the items before Form1 starts, so the form loads
        /// exactly these rows.
        /// </summary>
        static Form1 Start(params string[] items)
        {
            TestUtil.ResetSettings();
            TestUtil.Saved.Items.AddRange(items);
            TestUtil.Saved.Save();
            return TestUtil.StartForm1(false);
        }

        static void RightClick(Form1 form, int row, int column)
        {
            // The event arguments take the column before the row; DoEvents lets pending messages
            // run before the test reads the menus.
            TestUtil.Call(form, "dataGridView1_CellMouseClick", TestUtil.Grid(form),
                new DataGridViewCellMouseEventArgs(column, row, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Application.DoEvents();
        }

        static void Choose(Form1 form, string item)
        {
            // Mono's PerformClick does not raise the menu's ItemClicked, which a mouse click raises first.
            ToolStripItem menuItem = TestUtil.Get<ToolStripItem>(form, item);
            TestUtil.Call(menuItem.Owner, "OnItemClicked", new ToolStripItemClickedEventArgs(menuItem));
            menuItem.PerformClick();
            Application.DoEvents();
        }

        static void Type(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit with selectAll and new editor text replace the whole cell, and EndEdit
            // commits it through the grid's own events, as a typed entry would.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>
        /// Worked from the asserts: two rows with none selected read 2 / 2 / 0, all selected 2 / 2
        /// / 2, and a search for b.o 2 / 1 / 1, so the middle number follows the search and the
        /// last drops with it.
        /// </summary>
        static string Counts(Form1 form) => TestUtil.Get<ToolStripStatusLabel>(form, "lbItemNumbers").Text;

        static bool Changed(Form1 form) => (bool)TestUtil.Call(form, "existChangedRow");

        [Fact]
        public void NewRowCountsAsChangedOnlyOnceTypedInto()
        {
            // The first row of a fresh start holds nothing to save: closing asks nothing.
            Form1 form = Start();
            bool asked = false;
            using (TestUtil.Answer<FormMessage>(f => { asked = true; f.DialogResult = DialogResult.No; }))
            {
                form.Close();
            }
            Assert.True(!asked && form.IsDisposed);

            form = Start("a.com%00000100");
            try
            {
                DataGridView grid = TestUtil.Grid(form);
                TestUtil.Click(form, "newRowMenu");
                Assert.Equal(2, grid.RowCount);
                // The new row becomes current at the host column, so typing goes straight into it;
                // while empty it counts as no change.
                Assert.Equal(new[] { 1, 3 }, new[] { grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex });
                Assert.Equal("2 / 2 / 0", Counts(form));
                Assert.False(Changed(form));

                Type(grid, 1, 3, "b.com");
                // Once a host is typed, closing asks; answering No keeps the form open, which
                // IsDisposed confirms.
                using (TestUtil.Answer<FormMessage>(f => f.DialogResult = DialogResult.No))
                {
                    form.Close();
                }
                Assert.False(form.IsDisposed);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void TypedCellsAreMarkedUntilSaved()
        {
            Form1 form = Start("a.com%00000100");
            DataGridView grid = TestUtil.Grid(form);
            Type(grid, 0, 3, "b.com");
            Type(grid, 0, 9, "work");
            // Each typed cell takes the changedLight colour of the settings; after saveMenu no row
            // is changed and the cell takes the form's BackColor again.
            Assert.Equal(TestUtil.Saved.changedLight, grid.Rows[0].Cells[3].Style.BackColor);
            Assert.Equal(TestUtil.Saved.changedLight, grid.Rows[0].Cells[9].Style.BackColor);
            Assert.True(Changed(form));

            TestUtil.Click(form, "saveMenu");
            Assert.False(Changed(form));
            Assert.Equal(form.BackColor, grid.Rows[0].Cells[3].Style.BackColor);
            TestUtil.Stop(form);

            // No reset here, so the new form reads the b.com and work that saveMenu saved.
            form = TestUtil.StartForm1(false);
            DataGridViewRow row = TestUtil.Grid(form).Rows[0];
            Assert.Equal(new object[] { "b.com", "work" }, new[] { row.Cells[3].Value, row.Cells[9].Value });
            TestUtil.Stop(form);
        }

        [Fact]
        public void CountsFollowSelectionAndSearch()
        {
            Form1 form = Start("a.com%00000100", "b.org%00000100");
            try
            {
                TestUtil.Click(form, "allMenu");
                Assert.Equal("2 / 2 / 2", Counts(form));
                TestUtil.Get<ToolStripTextBox>(form, "tbSearchMain").Text = "b.o";
                Assert.Equal("2 / 1 / 1", Counts(form));
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void ProfilesMenuCopiesAndPastesMarkingTheRow()
        {
            Form1 form = Start("a.com%10100100", "b.org%00000100");
            try
            {
                DataGridView grid = TestUtil.Grid(form);
                TestUtil.Click(form, "allMenu");
                object checkedImage = grid.Rows[1].Cells[1].Value;

                // Nothing is copied yet, so Paste starts disabled; row 0's image is not row 1's.
                RightClick(form, 0, 5);
                Assert.False(TestUtil.Get<ToolStripItem>(form, "pasteProfileCtxMenu").Enabled);
                Assert.NotSame(checkedImage, grid.Rows[0].Cells[1].Value);
                Choose(form, "copyProfileCtxMenu");

                RightClick(form, 1, 4);
                Assert.True(TestUtil.Get<ToolStripItem>(form, "pasteProfileCtxMenu").Enabled);
                Choose(form, "pasteProfileCtxMenu");

                // After pasting, row 1's profile cells hold 1, empty, 3, empty, empty as copied
                // from row 0, its cell 1 gets a Tag and keeps the same image object, and row 0
                // stays unmarked.
                Assert.Equal(new object[] { 1, null, 3, null, null }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Skip(4).Take(5).Select(c => c.Value));
                Assert.NotNull(grid.Rows[1].Cells[1].Tag);
                Assert.Same(checkedImage, grid.Rows[1].Cells[1].Value);
                Assert.Null(grid.Rows[0].Cells[1].Tag);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void RemarkMenuPastesDeletesAndPicksAGroup()
        {
            Form1 form = Start("a.com%00000100%work", "b.org%00000100");
            try
            {
                DataGridView grid = TestUtil.Grid(form);
                DataGridViewCell remark = grid.Rows[1].Cells[9];
                ToolStripMenuItem paste = TestUtil.Get<ToolStripMenuItem>(form, "pasteRemarkCtxMenu");

                Clipboard.Clear();
                RightClick(form, 1, 9);
                Assert.False(paste.Enabled);

                // Worked example: a first line of 60 x's is cut to 50 in the paste item's Tag and
                // the second line is never used; with home on the first line, home is pasted.
                Clipboard.SetText(new string('x', 60) + "\nsecond line");
                RightClick(form, 1, 9);
                Assert.Equal(new string('x', 50), paste.Tag);
                Clipboard.SetText("home\nsecond line");
                RightClick(form, 1, 9);
                Choose(form, "pasteRemarkCtxMenu");
                Assert.Equal("home", remark.Value);
                Assert.NotNull(grid.Rows[1].Cells[1].Tag);

                // Mono starts editing on a right click at the current cell; the menu's value must win.
                grid.CurrentCell = remark;
                grid.BeginEdit(true);
                RightClick(form, 1, 9);
                Choose(form, "deleteRemarkCtxMenu");
                grid.EndEdit();
                // The delete wins over the open editor: after EndEdit the remark is empty and the
                // row carries no Tag.
                Assert.Null(remark.Value);
                Assert.Null(grid.Rows[1].Cells[1].Tag);

                RightClick(form, 1, 9);
                ToolStripMenuItem group = TestUtil.Get<ToolStripMenuItem>(form, "groupRemarkCtxMenu");
                group.ShowDropDown();
                // The group list offers the remark already used in row 0, and choosing it fills
                // row 1's remark.
                Assert.Equal(new[] { "work" }, group.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                group.DropDownItems[0].PerformClick();
                Application.DoEvents();
                Assert.Equal("work", remark.Value);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void RowRestoreViewOriginalAndDelete()
        {
            Form1 form = Start("averyveryverylonghost.com%10100100%work");
            try
            {
                // The profile name changes after start and the call reads it then, giving profile
                // 1 with its name in brackets and profile 3 without.
                TestUtil.Saved.profileNames[0] = "Kids";
                DataGridView grid = TestUtil.Grid(form);
                Assert.Equal(" Profile 1 [Kids], Profile 3",
                    TestUtil.Call(form, "getMenuNameByProfilesArray", new[] { true, false, true, false, false }));

                // The Row submenu is found by its Tag and its items are used by index: 0 deletes
                // the row, 1 restores the saved values, 2 shows them.
                ToolStripMenuItem rowMenu = TestUtil.Get<ContextMenuStrip>(form, "contextMenuStripProfiles").Items
                    .OfType<ToolStripMenuItem>().First(i => "Row".Equals(i.Tag));
                Type(grid, 0, 9, "home");
                string title = null;
                using (TestUtil.Answer<FormMessage>(f => { title = f.Text; f.DialogResult = DialogResult.Yes; }))
                {
                    RightClick(form, 0, 4);
                    rowMenu.ShowDropDown();
                    rowMenu.DropDownItems[2].PerformClick();
                }
                // The dialog title is the OriginalValues text with the host cut to its first 16
                // characters plus an ellipsis; answering Yes puts the saved remark work back.
                Assert.Equal(LangClass.getTextFromDict("OriginalValues") + " averyveryverylon...", title);
                Assert.Equal("work", grid.Rows[0].Cells[9].Value);

                Type(grid, 0, 3, "b.com");
                RightClick(form, 0, 4);
                rowMenu.ShowDropDown();
                rowMenu.DropDownItems[1].PerformClick();
                // Restoring brings back the saved host and leaves no row changed.
                Assert.Equal("averyveryverylonghost.com", grid.Rows[0].Cells[3].Value);
                Assert.False(Changed(form));

                RightClick(form, 0, 4);
                rowMenu.ShowDropDown();
                rowMenu.DropDownItems[0].PerformClick();
                // Deleting the only row empties the grid and counts as a change.
                Assert.Equal(0, grid.RowCount);
                Assert.True(Changed(form));
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }
    }
}
