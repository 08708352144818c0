/*
 * Runs the Selected and View menus. Selected acts on the rows that are checked and visible: it
 * deletes them, enables or disables them, restores them, sets their profiles or remark, or marks
 * imported rows approved or rejected, re-checking the changed rows where it sets a value. Every
 * View filter goes through showRows, which takes all rows out of the grid, sets each row's Visible
 * from a predicate and adds them back. A predicate therefore sees each row's visibility from
 * before the filter, and sees an empty grid, which is why the duplicate list is built beforehand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace urlblocker
{
    public partial class Form1 : Form
    {
        #region rows
        /// <summary>
        /// Takes every row out of the grid, which is left empty, so that visibility can be set on
        /// the detached rows; the caller puts them back with AddRange.
        /// </summary>
        private DataGridViewRow[] getTempRows()
        {
            DataGridViewRow[] rows = new DataGridViewRow[dataGridView1.Rows.Count];
            dataGridView1.Rows.CopyTo(rows, 0);
            // Anything that reads dataGridView1 between this Clear and the caller's AddRange sees
            // an empty grid.
            dataGridView1.Rows.Clear();
            return rows;
        }

        /// <summary>
        /// The hosts, trimmed and in lower case, that stand in more than one row. Empty host cells
        /// are no hosts and are left out.
        /// </summary>
        private List<string> buildDuplicateList()
        {
            int idxUrl = 3;
            // Hosts are trimmed and lower-cased before grouping, so "Ads.com " and "ads.com" count
            // as one duplicate host. A null cell becomes "" and is dropped.
            return dataGridView1.Rows.Cast<DataGridViewRow>()
                .Select(row => (row.Cells[idxUrl].Value ?? "").ToString().Trim().ToLower())
                .Where(host => host != "")
                .GroupBy(host => host)
                .Where(group => group.Count() > 1)
                .Select(group => group.Key)
                .ToList();
        }

        /// <summary>
        /// The selected rows: checked and visible, as in getCheckedHosts.
        /// </summary>
        private List<DataGridViewRow> getSelectedRows()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // A row hidden by a View filter is never selected, even when it is checked.
                if (row.Visible && getCheckedRowStatus(row))
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// Shows the rows for which show is true and hides the others. The rows are detached
        /// while their visibility is set.
        /// </summary>
        private void showRows(Func<DataGridViewRow, bool> show)
        {
            DataGridViewRow[] rows = getTempRows();
            foreach (DataGridViewRow row in rows)
            {
                try
                {
                    // If the predicate throws for a row, that row keeps its previous visibility,
                    // and the remaining rows are still set.
                    row.Visible = show(row);
                }
                catch { }
            }
            // The rows come back in their old order; without this AddRange the grid would stay
            // empty.
            dataGridView1.Rows.AddRange(rows);
            showItemNumbers();
        }

        /// <summary>
        /// The numbers of the set profiles, for example "1 3", and "-" for none.
        /// </summary>
        private string getProfileCombination(bool[] profiles)
        {
            List<string> numbers = new List<string>();
            for (int i = 0; i < profilesNumber; i++)
            {
                if (profiles[i])
                {
                    numbers.Add((i + 1).ToString());
                }
            }
            // For example, {true, false, true, false, false} gives "1" + space + "3". The same
            // strings fill the View combo box and are compared by applyShowMenu_Click.
            return numbers.Count == 0 ? "-" : string.Join(space, numbers);
        }
        #endregion rows

        #region Selected menu
        private void selectedMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // The Imported entries are usable only once an import has shown column 0.
                importedSelectedMenu.Enabled = dataGridView1.Columns[0].Visible;
                pasteProfileMenu.Text = LangClass.getTextFromDict("PasteProfile") + " [" + getProfileCombination(copiedProfiles) + "]";
                remarkPasteMenu.Text = LangClass.getTextFromDict("Paste");
                setRemarkPasteMenu(remarkPasteMenu);
            }
            catch { }
        }

        private void selectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Entries that open a submenu keep the drop-down open and are handled there.
                if (((ToolStripMenuItem)e.ClickedItem).HasDropDownItems)
                {
                    return;
                }
                selectedMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);
                // The selection is read once, before anything changes, so the steps below do not
                // alter which rows are touched.
                List<DataGridViewRow> rows = getSelectedRows();
                int idxEnabled = 2;
                if (e.ClickedItem == deleteSelectedMenu)
                {
                    if (rows.Count == 0 || !areYouSure(deleteSelectedMenu.Text, this))
                    {
                        return;
                    }
                    // Deletion takes every row out and adds back all but the selected ones. Except
                    // compares row references and keeps grid order. For Delete, the loop below
                    // matches no branch and does nothing.
                    dataGridView1.Rows.AddRange(getTempRows().Except(rows).ToArray());
                    // Removing rows raises no cell value change, so the grid is marked changed.
                    deletedRow = true;
                }
                foreach (DataGridViewRow row in rows)
                {
                    if (e.ClickedItem == enableSelectedMenu || e.ClickedItem == disableSelectedMenu)
                    {
                        // A click on Enable sets the row enabled; a click on Disable clears it.
                        setEnabled(row.Cells[idxEnabled] as DataGridViewImageCell, e.ClickedItem == enableSelectedMenu);
                        checkRowDataChange(row);
                    }
                    else if (e.ClickedItem == restoreSelectedMenu)
                    {
                        restoreOriginalValues(row);
                    }
                }
                showItemNumbers();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void profilesSelectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                selectedMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);
                // Paste writes copiedProfiles, which Copy in the profiles context menu fills; All
                // and None build a new array of profilesNumber equal values.
                bool[] profiles = copiedProfiles;
                if (e.ClickedItem == allProfilesMenu || e.ClickedItem == noneProfilesMenu)
                {
                    profiles = Enumerable.Repeat(e.ClickedItem == allProfilesMenu, profilesNumber).ToArray();
                }
                foreach (DataGridViewRow row in getSelectedRows())
                {
                    // The same array goes to every selected row; setAllProfiles only reads from
                    // it.
                    setAllProfiles(row, profiles);
                    checkRowDataChange(row);
                }
                showItemNumbers();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void remarkSelectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                selectedMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);
                // Paste takes the clipboard text that the opening put into the Tag. Removal
                // leaves null, which matches a row saved without a remark.
                string remark = null;
                if (e.ClickedItem == remarkPasteMenu)
                {
                    // A null Tag means the clipboard had no usable text when the menu opened, so
                    // nothing changes.
                    if (remarkPasteMenu.Tag == null)
                    {
                        return;
                    }
                    remark = remarkPasteMenu.Tag.ToString();
                }
                // Any other item in this submenu leaves remark null and so removes the remark.
                int idxRemark = 9;
                foreach (DataGridViewRow row in getSelectedRows())
                {
                    row.Cells[idxRemark].Value = remark;
                    checkRowDataChange(row);
                }
                showItemNumbers();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void importedSelectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                selectedMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);
                int idxImported = 0;
                foreach (DataGridViewRow row in getSelectedRows())
                {
                    // Only rows that came from an import have an approve/reject mark.
                    if (!((ItemStruct)row.Tag).Imported)
                    {
                        continue;
                    }
                    // The flag is true for a click on Reject and false for any other item.
                    setImportedCell(row.Cells[idxImported] as DataGridViewImageCell, e.ClickedItem == setRejectedSelectedMenu);
                    checkRowDataChange(row);
                }
                showItemNumbers();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        #endregion Selected menu

        #region View menu
        private void ShowMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                importedShowMenu.Enabled = dataGridView1.Columns[0].Visible;
            }
            catch { }
        }

        private void ShowMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Submenus (Imported, Group, Profiles, Sort) carry no ShowEnum and stay open.
                if (!(e.ClickedItem.Tag is ShowEnum))
                {
                    return;
                }
                ShowMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);
                ShowEnum showEnum = (ShowEnum)e.ClickedItem.Tag;
                // The duplicate list is built while the rows are still in the grid.
                List<string> duplicateList = null;
                // duplicateList stays null for the other filters, and only the Duplicate case
                // reads it.
                if (showEnum == ShowEnum.Duplicate)
                {
                    duplicateList = buildDuplicateList();
                }
                showRows(row => isShownRow(row, showEnum, duplicateList));
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private bool isShownRow(DataGridViewRow row, ShowEnum showEnum, List<string> duplicateList)
        {
            bool imported = ((ItemStruct)row.Tag).Imported;
            switch (showEnum)
            {
                case ShowEnum.Enabled:
                    return getEnabled(row.Cells[2]);
                case ShowEnum.Disabled:
                    return !getEnabled(row.Cells[2]);
                case ShowEnum.Selected:
                    // Visible is the value from before this filter, so Selected keeps only rows
                    // that were already shown and are checked.
                    return row.Visible && getCheckedRowStatus(row);
                case ShowEnum.Changed:
                    return row.Cells[1].Tag != null;
                case ShowEnum.Invert:
                    // Invert swaps the shown and hidden rows: with 10 rows and 4 shown, the other
                    // 6 are shown next.
                    return !row.Visible;
                case ShowEnum.Duplicate:
                    // The host goes through the same trim and lower-casing as buildDuplicateList,
                    // so every row with that host is shown, whatever its case.
                    return duplicateList.Contains((row.Cells[3].Value ?? "").ToString().Trim().ToLower());
                case ShowEnum.ImportedAll:
                    return imported;
                case ShowEnum.ImportedApproved:
                    // setImportedCell gets true for Reject, so a true mark means rejected and
                    // approved rows are the imported rows without it.
                    return imported && !getImportedCell(row.Cells[0]);
                case ShowEnum.ImportedRejected:
                    return imported && getImportedCell(row.Cells[0]);
                default:
                    // Any other ShowEnum shows every row.
                    return true;
            }
        }

        private void groupShowMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                fillRemarkGroups(groupShowMenu);
            }
            catch { }
        }

        private void groupShowMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null)
                {
                    return;
                }
                ShowMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);
                string remark = e.ClickedItem.Tag.ToString();
                // string.Equals(object) is true only for a string cell with exactly the same
                // characters, so a different case or a null cell hides the row.
                showRows(row => remark.Equals(row.Cells[9].Value));
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void profilesShowMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                string[] profileNames = getProfileNames();
                foreach (ToolStripItem item in profilesShowMenu.DropDownItems)
                {
                    if (item.Tag is ProfileEnum)
                    {
                        // The Tag's integer value indexes profileNames, so each ProfileEnum value
                        // must match its name's position in that array.
                        item.Text = profileNames[(int)item.Tag];
                    }
                }
                // The chosen combination is kept while the list is rebuilt from the grid.
                string chosen = showMenuComboBox.Text;
                showMenuComboBox.Items.Clear();
                // Rows with profiles 1 and 3, 1 and 3, and none give two entries, "-" and "1 3".
                showMenuComboBox.Items.AddRange(dataGridView1.Rows.Cast<DataGridViewRow>()
                    .Select(row => getProfileCombination(getAllProfiles(row))).Distinct().OrderBy(x => x).ToArray());
                // The earlier text comes back even when no row has that combination any more.
                showMenuComboBox.Text = chosen;
            }
            catch { }
        }

        private void profilesShowMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The combo box and Apply carry no ProfileEnum; Apply has its own Click handler.
                if (!(e.ClickedItem.Tag is ProfileEnum))
                {
                    return;
                }
                ShowMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);
                // A Tag of value n selects column 4 + n, the same layout that getAllProfiles
                // reads.
                int idxProfile = 4 + (int)e.ClickedItem.Tag;
                showRows(row => getProfiles(row.Cells[idxProfile]));
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void applyShowMenu_Click(object sender, EventArgs e)
        {
            try
            {
                ShowMenu.HideDropDown();
                clickedMenuInfo(applyShowMenu);
                string chosen = showMenuComboBox.Text;
                // Text that matches no row's combination hides every row.
                showRows(row => getProfileCombination(getAllProfiles(row)) == chosen);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        #endregion View menu
    }
}
