/*
 * Checks the Selected and View menus of the main form on four saved items, including a duplicate
 * host with a leading space and two remarks. Selection menus check rows, and the Selected entries
 * then enable, restore, delete, give profiles or remarks to the checked rows that are visible.
 * View entries show rows by state, remark group, profile or import mark. Run resets the settings,
 * starts the form on the items and always stops it; Shown lists visible hosts trimmed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace urlblocker.Tests
{
    /// <summary>The Selected and View menus on a small saved list.</summary>
    public class SelectedViewTests
    {
        // a: profile 1, enabled; b: profiles 1 3, disabled; A: enabled, the host of a; c: disabled
        static void Run(Action<Form1> test)
        {
            TestUtil.ResetSettings();
            // The third item begins with a space; Shown trims it so it reads "A.com".
            TestUtil.Saved.Items.AddRange(new[] { "a.com%10000100%work", "b.com%10100000%work", " A.com%00000100", "c.com%00000000%home" });
            Form1 form = TestUtil.StartForm1(false);
            try
            {
                test(form);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        static DataGridViewRow[] Rows(Form1 form) => TestUtil.Grid(form).Rows.Cast<DataGridViewRow>().ToArray();

        static string Shown(Form1 form) => string.Join(",", Rows(form).Where(r => r.Visible).Select(r => ((string)r.Cells[3].Value).Trim()));

        [Fact]
        public void SelectedEntriesActOnCheckedVisibleRowsOnly() => Run(form =>
        {
            TestUtil.Click(form, "disabledSelectMenu");
            // Disabled select checks b.com and c.com; the search "c." then leaves only c.com
            // visible, so only row 3 is enabled.
            TestUtil.Get<ToolStripTextBox>(form, "tbSearchMain").Text = "c.";
            TestUtil.Click(form, "enableSelectedMenu");
            DataGridViewRow[] rows = Rows(form);
            Assert.NotNull(rows[3].Cells[2].Tag);
            Assert.NotNull(rows[3].Cells[1].Tag);
            Assert.Null(rows[1].Cells[2].Tag);

            // Restore takes back the unsaved changes of the selected row and clears both marks.
            TestUtil.Click(form, "restoreSelectedMenu");
            Assert.Null(rows[3].Cells[2].Tag);
            Assert.Null(rows[3].Cells[1].Tag);

            using (TestUtil.Answer<FormMessage>(f => f.DialogResult = DialogResult.No))
            {
                TestUtil.Click(form, "deleteSelectedMenu");
            }
            // Answering No deletes nothing.
            Assert.Equal(4, Rows(form).Length);
            using (TestUtil.Answer<FormMessage>(f => f.DialogResult = DialogResult.Yes))
            {
                TestUtil.Click(form, "deleteSelectedMenu");
            }
            TestUtil.Click(form, "allShowMenu");
            // Yes deletes only the visible checked row, c.com; b.com stays.
            Assert.Equal("a.com,b.com,A.com", Shown(form));
            Assert.True(TestUtil.Get<bool>(form, "deletedRow"));
        });

        // Needs setAllProfiles and setRemarkPasteMenu.
        [Fact]
        public void SelectedProfilesAndRemarkChangeTheSelectedRows() => Run(form =>
        {
            TestUtil.Click(form, "enabledSelectMenu");
            // Five flags, one per profile, name profiles 2 and 5.
            TestUtil.Set(form, "copiedProfiles", new[] { false, true, false, false, true });
            TestUtil.Click(form, "pasteProfileMenu");
            Assert.EndsWith("[2 5]", TestUtil.Get<ToolStripMenuItem>(form, "pasteProfileMenu").Text);
            DataGridViewRow[] rows = Rows(form);
            // Cells 4 to 8 hold the numbers of the row's profiles; row 2, checked by the enabled
            // select, now has 2 and 5. Row 1, b.com, was not checked and keeps profile 1.
            Assert.Equal(new object[] { null, 2, null, null, 5 }, Enumerable.Range(4, 5).Select(i => rows[2].Cells[i].Value));
            Assert.NotNull(rows[1].Cells[4].Value);

            Clipboard.SetText("team");
            TestUtil.Click(form, "remarkPasteMenu");
            Assert.Equal("team", rows[2].Cells[9].Value);
            // Removal clears the remark of checked row 0; the unchecked b.com keeps "work".
            TestUtil.Click(form, "remarkRemovalMenu");
            Assert.Null(rows[0].Cells[9].Value);
            Assert.Equal("work", rows[1].Cells[9].Value);
            Assert.NotNull(rows[0].Cells[1].Tag);
        });

        [Fact]
        public void ImportedEntriesWaitForAnImportAndSetItsMarks() => Run(form =>
        {
            TestUtil.Click(form, "allShowMenu");
            // With nothing imported yet, the imported view entry is disabled.
            Assert.False(TestUtil.Get<ToolStripMenuItem>(form, "importedShowMenu").Enabled);
            string file = Path.Combine(TestUtil.NewFolder(), "hosts");
            File.WriteAllLines(file, new[] { "127.0.0.1 d.com", "127.0.0.1 a.com" });
            using (TestUtil.AnswerFile(file))
            {
                TestUtil.Click(form, "importHostsDataMenu");
            }
            TestUtil.Click(form, "allImportedMenu");
            // Every imported row, d.com and a.com, is approved, so the rejected view is empty.
            TestUtil.Click(form, "setApprovedSelectedMenu");
            TestUtil.Click(form, "rejectedImportedShowMenu");
            Assert.Equal("", Shown(form));
            TestUtil.Click(form, "approvedImportedShowMenu");
            Assert.Equal("d.com,a.com", Shown(form));

            // Unique leaves out the imported a.com, which is saved as " A.com" too.
            TestUtil.Click(form, "uniqueImportedMenu");
            TestUtil.Click(form, "setRejectedSelectedMenu");
            TestUtil.Click(form, "rejectedImportedShowMenu");
            Assert.Equal("d.com", Shown(form));
        });

        // Changed needs getAllProfiles: the start values of a row hold its profiles.
        [Fact]
        public void ViewEntriesShowTheRowsTheyName() => Run(form =>
        {
            // a.com and " A.com" are enabled; invert shows the others. Duplicate shows a.com and
            // A.com, counted as the same host despite case and the space.
            TestUtil.Click(form, "enabledShowMenu");
            Assert.Equal("a.com,A.com", Shown(form));
            TestUtil.Click(form, "invertShowMenu");
            Assert.Equal("b.com,c.com", Shown(form));
            TestUtil.Click(form, "duplicateShowMenu");
            Assert.Equal("a.com,A.com", Shown(form));

            TestUtil.Click(form, "allShowMenu");
            TestUtil.Click(form, "disabledSelectMenu");
            TestUtil.Click(form, "selectedShowMenu");
            Assert.Equal("b.com,c.com", Shown(form));

            // A left click on column 2 of row 3, c.com, changes it, so the changed view shows only
            // that row.
            TestUtil.Call(form, "dataGridView1_CellMouseClick", null, new DataGridViewCellMouseEventArgs(2, 3, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            TestUtil.Click(form, "changedShowMenu");
            Assert.Equal("c.com", Shown(form));

            TestUtil.Get<ToolStripDropDownButton>(form, "toolStripShowAll").PerformClick();
            Assert.Equal(4, Rows(form).Count(r => r.Visible));
        });

        [Fact]
        public void GroupListsTheRemarksAndShowsOneOfThem() => Run(form =>
        {
            ToolStripMenuItem group = TestUtil.Get<ToolStripMenuItem>(form, "groupShowMenu");
            TestUtil.Get<ToolStripMenuItem>(form, "ShowMenu").ShowDropDown();
            group.ShowDropDown();
            // The group lists the remarks of the items, home and work.
            Assert.Equal(new[] { "home", "work" }, group.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            group.DropDownItems[1].PerformClick();
            // Choosing work shows a.com and b.com, the rows with that remark.
            Assert.Equal("a.com,b.com", Shown(form));
        });

        // The combinations need getAllProfiles.
        [Fact]
        public void ProfilesShowOneProfileOrExactlyTheChosenCombination() => Run(form =>
        {
            TestUtil.Saved.profileNames[2] = "Kids";
            TestUtil.Click(form, "profile3ShowMenu");
            Assert.Equal("b.com", Shown(form));
            // The item text follows the changed name, as getProfileNames returns it.
            Assert.Equal(Form1.getProfileNames()[2], TestUtil.Get<ToolStripMenuItem>(form, "profile3ShowMenu").Text);

            ToolStripComboBox combo = TestUtil.Get<ToolStripComboBox>(form, "showMenuComboBox");
            // The combo lists each profile combination the items have: none, 1, and 1 with 3.
            Assert.Equal(new[] { "-", "1", "1 3" }, combo.Items.Cast<string>());
            combo.Text = "1";
            TestUtil.Click(form, "applyShowMenu");
            // Choosing "1" shows only a.com; b.com, in profiles 1 and 3, does not match exactly.
            Assert.Equal("a.com", Shown(form));
        });
    }
}
