/*
 * Holds the row helpers and the grid's two right-click menus, one for profiles and one for the
 * remark. The helpers add blank rows, show the row counts, tell whether anything is unsaved, and
 * read or write the profile cells from column 4 onward. Each context menu's Tag holds the row it
 * was opened for. Opening swaps that row's cell 1 value for an arrow image and keeps the old value
 * in checkboxValueMemo, and Closing writes it back, so each Opening must be followed by its
 * Closing. Edits made through the menus reach checkRowDataChange, either directly or, for the
 * remark, through CellValueChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace urlblocker
{
    public partial class Form1 : Form
    {
        // Paste in the profiles menu stays disabled until Copy has filled copiedProfiles.
        private bool profilesCopied;

        /// <summary>
        /// Returns true only when the message form ends with Yes; any other result counts as no.
        /// </summary>
        private bool areYouSure(string text, Form owner)
        {
            FormMessage fm = new FormMessage(LangClass.getTextFromDict("AreYouSure"), text, true, owner);
            fm.ShowDialog(owner);
            return fm.DialogResult == DialogResult.Yes;
        }

        #region rows
        private void addRow(int count)
        {
            // With 5 rows and count 2, the new rows get indexes 5 and 6, and the current cell
            // moves to row 5's host cell. count must be at least 1, since Rows[firstIndex] is read
            // after the loop.
            int firstIndex = dataGridView1.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // no host, no profiles, enabled
                dataGridView1.Rows.Add(buildRow(null, "00000100", null));
            }
            showItemNumbers();

            // An empty row holds nothing to save until something is typed into it.
            dataGridView1.CurrentCell = dataGridView1.Rows[firstIndex].Cells[3];
        }

        /// <summary>
        /// All rows / visible rows / selected (checked and visible) rows.
        /// </summary>
        private void showItemNumbers()
        {
            // For example, 10 rows, 7 of them visible and 3 of those checked, show as "10 / 7 /
            // 3".
            lbItemNumbers.Text = dataGridView1.Rows.Count + " / "
                + dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Visible) + " / "
                + getCheckedRowsNumber();
        }

        private bool existChangedRow()
        {
            // Deletions, insertions and an approved import leave no per-row mark, so these flags
            // are checked before the rows.
            if (deletedRow || insertedRow || importedApproved)
            {
                return true;
            }
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // checkRowDataChange sets this Tag on a changed row.
                if (row.Cells[1].Tag != null)
                {
                    return true;
                }
            }
            return false;
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // While blockCellValueChanged is set, no edit is re-checked; RowIndex -1 is the
                // header and is skipped.
                if (blockCellValueChanged || e.RowIndex < 0)
                {
                    return;
                }
                // host or remark edited; the other columns are re-checked by their click handlers
                if (e.ColumnIndex == 3 || e.ColumnIndex == 9)
                {
                    checkRowDataChange(dataGridView1.Rows[e.RowIndex]);
                }
            }
            catch { }
        }
        #endregion rows

        #region profiles
        private bool[] getAllProfiles(DataGridViewRow row)
        {
            // Profile i sits in column 4 + i, so with five profiles the columns are 4 to 8, just
            // before the remark in column 9.
            bool[] profiles = new bool[profilesNumber];
            for (int i = 0; i < profilesNumber; i++)
            {
                profiles[i] = getProfiles(row.Cells[4 + i]);
            }
            return profiles;
        }

        private void setAllProfiles(DataGridViewRow row, bool[] profiles)
        {
            for (int i = 0; i < profilesNumber; i++)
            {
                setProfiles(row.Cells[4 + i] as DataGridViewTextBoxCell, i, profiles[i]);
            }
        }

        private string getMenuNameByProfilesArray(bool[] profiles)
        {
            string[] profileNames = getProfileNames();
            List<string> names = new List<string>();
            for (int i = 0; i < profilesNumber; i++)
            {
                if (profiles[i])
                {
                    names.Add(profileNames[i]);
                }
            }
            // The result always starts with space; profiles {true, false, true} give space +
            // "name1, name3", and no set profile gives space alone.
            return space + string.Join(", ", names);
        }
        #endregion profiles

        #region context menus
        private string shorten(string text, int length)
        {
            if (text.Length <= length)
            {
                return text;
            }
            // For example, shorten("example.com", 7) returns "example...", and text no longer than
            // length comes back unchanged.
            return text.Substring(0, length) + "...";
        }

        private void markCurrentRow(ContextMenuStrip contextMenuStrip)
        {
            // Mono starts editing on a right click at the current cell, and that editor would
            // write its old text back over what the menu sets.
            dataGridView1.CancelEdit();
            DataGridViewCell cell = ((DataGridViewRow)contextMenuStrip.Tag).Cells[1];
            // A second Opening before Closing would overwrite this memo with the arrow image, and
            // the row's own value would be lost.
            checkboxValueMemo = cell.Value;
            cell.Value = getThemeImage(markArrowText);
        }

        private void unmarkCurrentRow(ContextMenuStrip contextMenuStrip)
        {
            ((DataGridViewRow)contextMenuStrip.Tag).Cells[1].Value = checkboxValueMemo;
        }

        private void setRemarkPasteMenu(ToolStripMenuItem menuItem)
        {
            // The item is reset first, so when the clipboard has no usable text it stays disabled,
            // reads plain Paste and has a null Tag.
            menuItem.Tag = null;
            menuItem.Text = LangClass.getTextFromDict("Paste");
            menuItem.Enabled = false;
            if (!Clipboard.ContainsText())
            {
                return;
            }
            // only the first line, at most maxPasteLength characters
            string text = Clipboard.GetText().Split('\r', '\n')[0].Trim();
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }
            // A first line longer than maxPasteLength is cut to that many characters before it is
            // shown in brackets and stored.
            if (text.Length > maxPasteLength)
            {
                text = text.Substring(0, maxPasteLength);
            }
            // The clipboard is read only here, at opening; the click writes this stored Tag, even
            // if the clipboard has changed since.
            menuItem.Tag = text;
            menuItem.Text += " [" + text + "]";
            menuItem.Enabled = true;
        }

        private void contextMenuStripProfiles_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                allProfileCtxMenu.Text = LangClass.getTextFromDict("All");
                noneProfileCtxMenu.Text = LangClass.getTextFromDict("None");
                copyProfileCtxMenu.Text = LangClass.getTextFromDict("Copy");
                pasteProfileCtxMenu.Text = LangClass.getTextFromDict("Paste");
                pasteProfileCtxMenu.Enabled = profilesCopied;
                getRowMenuName(contextMenuStripProfiles);

                markCurrentRow(contextMenuStripProfiles);
            }
            catch { }
        }

        private void contextMenuStripProfiles_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                DataGridViewRow row = (DataGridViewRow)contextMenuStripProfiles.Tag;
                if (e.ClickedItem == allProfileCtxMenu)
                {
                    setAllProfiles(row, Enumerable.Repeat(true, profilesNumber).ToArray());
                }
                else if (e.ClickedItem == noneProfileCtxMenu)
                {
                    setAllProfiles(row, new bool[profilesNumber]);
                }
                else if (e.ClickedItem == copyProfileCtxMenu)
                {
                    // getAllProfiles builds a new array, so later edits to this row do not change
                    // what Paste writes.
                    copiedProfiles = getAllProfiles(row);
                    profilesCopied = true;
                }
                else if (e.ClickedItem == pasteProfileCtxMenu)
                {
                    setAllProfiles(row, copiedProfiles);
                }
                // Runs after every item, Copy included, although Copy changes nothing in the row.
                checkRowDataChange(row);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void contextMenuStripProfiles_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            try
            {
                unmarkCurrentRow(contextMenuStripProfiles);
            }
            catch { }
        }

        private void contextMenuStripRemark_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                DataGridViewRow row = (DataGridViewRow)contextMenuStripRemark.Tag;

                copyRemarkCtxMenu.Text = LangClass.getTextFromDict("Copy");
                // Copy is enabled only for a non-empty string remark, because the click calls
                // ToString on the cell value.
                copyRemarkCtxMenu.Enabled = !string.IsNullOrEmpty(row.Cells[9].Value as string);
                deleteRemarkCtxMenu.Text = LangClass.getTextFromDict("Delete");
                groupRemarkCtxMenu.Text = LangClass.getTextFromDict("Group");
                getRowMenuName(contextMenuStripRemark);
                setRemarkPasteMenu(pasteRemarkCtxMenu);

                markCurrentRow(contextMenuStripRemark);
            }
            catch { }
        }

        private void contextMenuStripRemark_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Setting the value raises CellValueChanged, which re-checks the row.
                DataGridViewCell cell = ((DataGridViewRow)contextMenuStripRemark.Tag).Cells[9];
                if (e.ClickedItem == copyRemarkCtxMenu)
                {
                    Clipboard.SetText(cell.Value.ToString());
                }
                else if (e.ClickedItem == pasteRemarkCtxMenu)
                {
                    cell.Value = pasteRemarkCtxMenu.Tag.ToString();
                }
                else if (e.ClickedItem == deleteRemarkCtxMenu)
                {
                    // Delete stores null, not an empty string.
                    cell.Value = null;
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void contextMenuStripRemark_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            try
            {
                unmarkCurrentRow(contextMenuStripRemark);
            }
            catch { }
        }

        /// <summary>
        /// Fills a Group submenu (here and in View) with the distinct remarks of the grid, each in
        /// its Tag. The drop-down never opens empty; the placeholder has no Tag.
        /// </summary>
        private void fillRemarkGroups(ToolStripMenuItem menu)
        {
            menu.DropDownItems.Clear();
            // Rows is cast because the collection is not generic. Non-string, null and blank
            // remarks are dropped. Distinct is case-sensitive, so "Ads", "ads" and "Ads" give two
            // entries, "Ads" and "ads".
            IEnumerable<string> remarks = dataGridView1.Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells[9].Value as string)
                .Where(remark => !string.IsNullOrWhiteSpace(remark))
                .Distinct().OrderBy(remark => remark);
            foreach (string remark in remarks)
            {
                menu.DropDownItems.Add(remark).Tag = remark;
            }
            if (menu.DropDownItems.Count == 0)
            {
                // The placeholder has no Tag, so both Group click handlers return on it without
                // changing anything.
                menu.DropDownItems.Add(LangClass.getTextFromDict("Empty"));
            }
        }

        private void groupRemarkCtxMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                fillRemarkGroups(groupRemarkCtxMenu);
            }
            catch { }
        }

        private void groupRemarkCtxMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The menu is closed first, so a click on the placeholder still closes it.
                contextMenuStripRemark.Close();
                if (e.ClickedItem.Tag == null)
                {
                    return;
                }
                ((DataGridViewRow)contextMenuStripRemark.Tag).Cells[9].Value = e.ClickedItem.Tag.ToString();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        #endregion context menus
    }
}
