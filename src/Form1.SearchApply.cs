/*
 * Handles the main window's search, sort, apply, tray and advanced-menu actions, and builds and
 * writes the hosts file. Saved items are strings split on separator[0] into a URL, a flag string
 * and an optional remark, and applyProfile turns them into hosts lines. Those lines are wrapped in
 * a header, optional localhost lines and an optional external file, and then passed to
 * saveHostsFile. The main apply menu and the grid's context apply menu share
 * applyMenuDropDownOpening, applyMenuDropDownOpened, saveBeforeApply and applyEnumMode, and
 * applyEnumMode records the last mode in lastApply so the menus can check it. Search filtering and
 * sorting both work on the rows of dataGridView1, whose column 3 holds the URL and column 9 the
 * remark.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Configuration;
using Microsoft.Win32.TaskScheduler;
using System.ComponentModel;

namespace urlblocker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills ignoredList from up to three sources, chosen by ignoreEnum and the saved ignore
        /// flags. Each source has its own try block, so a failure in one still lets the others run.
        /// Hosts-file entries are added without a duplicate check, while saved items and grid rows
        /// are skipped when their URL is already in the list.
        /// </summary>
        private void ignoredListBuild(List<string> ignoredList, IgnoreEnum ignoreEnum)
        {
            try
            {
                // && binds tighter than ||, so each menu kind is paired only with its own setting:
                // DnsMenu uses ignoreHostsFile and DnsInfoMenu uses ignoreHostsFileInfoDnsMenu.
                if (ignoreEnum == IgnoreEnum.DnsMenu && savedSettings.ignoreHostsFile || ignoreEnum == IgnoreEnum.DnsInfoMenu && savedSettings.ignoreHostsFileInfoDnsMenu)
                {
                    if (File.Exists(hostsFilePath))
                    {
                        string[] allLines = File.ReadAllLines(hostsFilePath);
                        foreach (string line in allLines)
                        {
                            try
                            {
                                // Lines that getDataFromHostsLine cannot parse come back as null
                                // and are skipped; element 0 of the result is taken as the host
                                // name.
                                string[] hostData = getDataFromHostsLine(line);
                                if (hostData != null)
                                    ignoredList.Add(hostData[0]);
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
            try
            {
                if (ignoreEnum == IgnoreEnum.DnsMenu && savedSettings.ignoreSaved || ignoreEnum == IgnoreEnum.DataMenu && savedSettings.ignoreSavedData)
                {
                    foreach (string item in savedSettings.Items)
                    {
                        try
                        {
                            string[] itemData = item.Split(separator[0]);
                            // A saved item needs at least the URL and the flag string; an entry
                            // with no separator gives a single part and is skipped.
                            if (itemData.Count() < 2)
                                continue;
                            string url = itemData[0];
                            if (string.IsNullOrWhiteSpace(url))
                                continue;
                            if (ignoredList.Contains(url))
                                continue;
                            ignoredList.Add(url);
                        }
                        catch { }
                    }
                }
            }
            catch { }
            try
            {
                // Reads URLs straight from the grid rows, so edits that are not yet saved are
                // counted as well.
                if (ignoreEnum == IgnoreEnum.DnsMenu && savedSettings.ignoreUnsaved || ignoreEnum == IgnoreEnum.DataMenu && savedSettings.ignoreUnsavedData)
                {
                    int urlColumnIndex = 3;

                    foreach (DataGridViewRow item in dataGridView1.Rows)
                    {
                        try
                        {
                            object value = item.Cells[urlColumnIndex].Value;
                            if (value == null) continue;
                            string url = value.ToString();
                            if (string.IsNullOrWhiteSpace(url))
                                continue;
                            if (ignoredList.Contains(url))
                                continue;
                            ignoredList.Add(url);
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeps only the last levelNum + 1 dot-separated labels of url. For example, when
        /// (int)levelEnum is 1, "a.b.example.com" reversed is [com, example, b, a], the loop takes
        /// com and example, and the result is "example.com".
        /// </summary>
        private string convertDotLevel(string url, LevelEnum levelEnum)
        {
            if (levelEnum == LevelEnum.All)
                return url;

            int levelNum = (int)levelEnum;

            string[] allParts = url.Split('.');

            // A string with no dot (a single label) is returned unchanged.
            if (allParts.Count() < 2)
                return url;

            Array.Reverse(allParts);

            List<string> temp = new List<string>();

            for (int i = 0; i <= levelNum; i++)
            {
                // Stops early when the URL has fewer labels than asked for, so a short name like
                // "example.com" is kept whole.
                if (allParts.Count() <= i)
                    break;

                string element = allParts[i];
                temp.Add(element);
            }

            // Puts the collected labels back into their original left-to-right order before
            // joining them.
            temp.Reverse();

            url = string.Join(".", temp);

            return url;
        }

        private void searchMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // The text box inside the drop-down is shown only when the toolbar search box is
                // not placed on the main strip (for example when it has overflowed), so one search
                // box is always available.
                tbSearch.Visible = tbSearchMain.Placement != ToolStripItemPlacement.Main;
                toolStripSeparator6.Visible = tbSearchMain.Placement != ToolStripItemPlacement.Main;

                foreach (ToolStripItem item in searchMenu.DropDownItems)
                {
                    try
                    {
                        if (!(item is ToolStripMenuItem))
                            continue;

                        ((ToolStripMenuItem)item).Checked = ((int)item.Tag == savedSettings.searchEnumInt);
                    }
                    catch { }
                }

            }
            catch { }
        }

        private void searchMenu_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                if (tbSearchMain.Placement == ToolStripItemPlacement.Main)
                    return;

                // Puts the cursor in the drop-down search box, with its text selected, as soon as
                // the menu opens, so typing replaces the old query.
                tbSearch.Focus();
                tbSearch.SelectAll();
            }
            catch { }
        }

        private void searchMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                searchMenu.HideDropDown();
                // Items without a Tag, such as the search text box itself, do not change the
                // search mode.
                if (e.ClickedItem.Tag == null) return;
                savedSettings.searchEnumInt = (int)e.ClickedItem.Tag;
                savedSettings.Save();

                object obj = tbSearch;
                if (tbSearchMain.Placement == ToolStripItemPlacement.Main)
                    obj = tbSearchMain;
                // Runs the filter again under the new mode, using whichever search box is
                // currently visible. tbSearch_TextChanged reads only the sender, so passing null
                // for the event args is enough.
                tbSearch_TextChanged(obj, null);
            }
            catch (Exception ex) { FormMessage.ExceptionTextOut(ex); }
        }

        /// <summary>
        /// Filters the grid by case-insensitive substring match on the URL, the remark or both, as
        /// set by the saved search mode. An empty search text matches every row because
        /// Contains("") is true. A mode outside the three cases leaves each row's visibility as it
        /// was.
        /// </summary>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int columnIndexUrl = 3;
                int columnIndexRemark = 9;
                string searchText = ((ToolStripTextBox)sender).Text.ToLower();
                var rows = getTempRows();

                SearchEnum searchEnum = (SearchEnum)savedSettings.searchEnumInt;

                foreach (var item in rows)
                {
                    try
                    {
                        string cellTextUrl = "";
                        string cellTextRemark = "";

                        // A null cell is treated as empty text, so it matches only an empty
                        // search.
                        if (item.Cells[columnIndexUrl].Value != null)
                            cellTextUrl = item.Cells[columnIndexUrl].Value.ToString().ToLower();
                        if (item.Cells[columnIndexRemark].Value != null)
                            cellTextRemark = item.Cells[columnIndexRemark].Value.ToString().ToLower();

                        switch (searchEnum)
                        {
                            case SearchEnum.Url:
                                item.Visible = cellTextUrl.Contains(searchText);
                                break;
                            case SearchEnum.Remark:
                                item.Visible = cellTextRemark.Contains(searchText);
                                break;
                            case SearchEnum.UrlRemark:
                                item.Visible = cellTextUrl.Contains(searchText) || cellTextRemark.Contains(searchText);
                                break;
                            default:
                                break;
                        }
                    }
                    catch { }
                }

                // AddRange puts back the rows that getTempRows took out. The visibility changes
                // are made while the rows are detached from the grid.
                dataGridView1.Rows.AddRange(rows);
                showItemNumbers();
            }
            catch { }
        }

        private void defaultSort()
        {
            try
            {
                // Column 3 is the URL column, so the default order is ascending by URL.
                dataGridView1.Sort(dataGridView1.Columns[3], ListSortDirection.Ascending);
            }
            catch { }
        }

        /// <summary>
        /// Reorders the grid by a text key computed for each row. Rows are then cleared and
        /// re-added in key order. OrderBy is a stable sort, so rows with equal keys keep their
        /// current relative order. If anything fails, the catch falls back to the default URL sort.
        /// </summary>
        private void sortMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ShowMenu.HideDropDown();

                // Any click other than the default-sort item must carry a SortEnum Tag; otherwise
                // the cast below throws and the catch applies the default sort.
                clickedMenuInfo(e.ClickedItem);

                if (e.ClickedItem == defaultSortMenu)
                {
                    defaultSort();
                    return;
                }

                List<SortStruct> sortList = new List<SortStruct>(dataGridView1.RowCount);

                int urlColumnIndex = 3;
                int remarkColumnIndex = 9;
                SortEnum sortEnum = (SortEnum)e.ClickedItem.Tag;
                object value = null;
                foreach (DataGridViewRow item in dataGridView1.Rows)
                {
                    SortStruct sortStruct;
                    sortStruct.Row = item;

                    switch (sortEnum)
                    {
                        case SortEnum.Default:
                            // An empty key for every row keeps the current order, because the sort
                            // is stable.
                            sortStruct.sortText = "";
                            break;
                        case SortEnum.Normalized:
                            value = item.Cells[urlColumnIndex].Value;
                            if (value == null)
                                sortStruct.sortText = "";
                            else
                                sortStruct.sortText = value.ToString().Trim().ToLower();
                            break;
                        case SortEnum.Domain:
                            value = item.Cells[urlColumnIndex].Value;
                            if (value == null)
                                sortStruct.sortText = "";
                            else
                                sortStruct.sortText = convertDotLevel(value.ToString().Trim().ToLower(), LevelEnum.Level1);
                            break;
                        case SortEnum.SubdomainLevel:
                            value = item.Cells[urlColumnIndex].Value;
                            if (value == null)
                                sortStruct.sortText = "0";
                            else
                            {
                                // Counts the dots and pads the count to three digits, so string
                                // order matches number order: 2 becomes "002", which sorts before
                                // "010". An empty URL cell gets "0", a prefix of "000", so it
                                // sorts first.
                                int total = value.ToString().Count(x => x == '.');
                                sortStruct.sortText = total.ToString("000");
                            }
                            break;
                        case SortEnum.Profiles:
                            sortStruct.sortText = "";
                            bool[] profileList = getAllProfiles(item);
                            // Builds one character per profile, writing "1" for a profile the row
                            // is not in and "0" for one it is in. For example, [true, false] gives
                            // "01" and [false, true] gives "10", so rows in earlier profiles sort
                            // first.
                            foreach (var itemProfile in profileList)
                            {
                                sortStruct.sortText += !itemProfile ? "1" : "0";
                            }
                            break;
                        case SortEnum.Remark:
                            value = item.Cells[remarkColumnIndex].Value;
                            if (value == null)
                                sortStruct.sortText = "";
                            else
                                sortStruct.sortText = value.ToString().Trim().ToLower();
                            break;
                        default:
                            sortStruct.sortText = "";
                            break;
                    }

                    sortList.Add(sortStruct);
                }

                var sortedArray = sortList.OrderBy(x => x.sortText).ToArray();

                // The array has the same length as sortList because both come from the same Rows
                // collection.
                DataGridViewRow[] tempRows = new DataGridViewRow[dataGridView1.Rows.Count];

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    tempRows[i] = sortedArray[i].Row;
                }

                // Rows must be removed before AddRange, because a row can belong to only one grid
                // collection at a time.
                dataGridView1.Rows.Clear();
                dataGridView1.Rows.AddRange(tempRows);
            }
            catch
            {
                defaultSort();
            }
        }

        private void contextMenuStripUrl_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The row is read from the menu's Tag, which the grid's context-menu code stores
                // before the menu opens; the handlers below depend on it.
                DataGridViewRow dgvr = (DataGridViewRow)contextMenuStripUrl.Tag;

                // Copy is offered only when the URL cell has a value.
                copyUrlCtxMenu.Enabled = dgvr.Cells[3].Value != null;
                copyUrlCtxMenu.Text = LangClass.getTextFromDict("Copy");
                insertUrlCtxMenu.Text = LangClass.getTextFromDict("Insert");
                webUrlCtxMenu.Text = LangClass.getTextFromDict("Web");
                getRowMenuName(contextMenuStripUrl);
                pasteUrlCtxMenu.Text = LangClass.getTextFromDict("Paste");
                pasteSpecialUrlCtxMenu.Text = LangClass.getTextFromDict("PasteSpecial");
                setRemarkPasteMenu(pasteUrlCtxMenu);

                // Pairs with unmarkCurrentRow in the Closing handler, so the highlight lasts only
                // while the menu is open.
                markCurrentRow(contextMenuStripUrl);
            }
            catch { }
        }

        /// <summary>
        /// Localizes the first item whose Tag text equals rowText and stops there; if no item
        /// matches, nothing changes.
        /// </summary>
        private void getRowMenuName(ContextMenuStrip contextMenuStrip)
        {
            foreach (ToolStripItem item in contextMenuStrip.Items)
            {
                if (item.Tag != null)
                {
                    if (item.Tag.ToString() == rowText)
                    {
                        item.Text = LangClass.getTextFromDict(rowText);
                        return;
                    }
                }
            }
        }

        private void contextMenuStripUrl_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                DataGridViewRow dgvr = (DataGridViewRow)contextMenuStripUrl.Tag;

                int columnIndex = 3;
                DataGridViewCell cell = dgvr.Cells[columnIndex];
                object value = cell.Value;
                if (e.ClickedItem == copyUrlCtxMenu)
                {
                    if (value != null)
                        Clipboard.SetText(value.ToString());
                }
                else if (e.ClickedItem == pasteUrlCtxMenu)
                {
                    // The text to paste is read from the paste item's Tag, which
                    // setRemarkPasteMenu prepares while the menu opens. A missing or blank value
                    // leaves the URL cell unchanged.
                    if (pasteUrlCtxMenu.Tag == null)
                        return;
                    string data = pasteUrlCtxMenu.Tag.ToString();
                    if (!string.IsNullOrWhiteSpace(data))
                        cell.Value = data;
                }
            }
            catch (Exception ex) { FormMessage.ExceptionTextOut(ex); }
        }

        private void contextMenuStripUrl_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            try
            {
                unmarkCurrentRow(contextMenuStripUrl);
            }
            catch { }
        }

        private void applyMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                applyMenuDropDownOpening(sender);
            }
            catch { }
        }

        private void applyMenu_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                applyMenuDropDownOpened(sender);
            }
            catch { }
        }

        /// <summary>
        /// Colors the profile items while changes are unsaved. Orange means autosave will save them
        /// before applying, which matches saveBeforeApply, and red means they stay out of the
        /// applied file. Without unsaved changes the color is cleared.
        /// </summary>
        private void applyMenuDropDownOpened(object sender)
        {
            ToolStripMenuItem obj = (ToolStripMenuItem)sender;

            bool exist = existChangedRow();

            foreach (ToolStripItem item in obj.DropDownItems)
            {
                try
                {
                    if (item.Tag == null)
                        continue;

                    ApplyEnum tagEnum = (ApplyEnum)item.Tag;
                    // Only the "all" and profile items write saved items to the hosts file, so
                    // Original, Default and any higher tags are left uncolored.
                    if (tagEnum > ApplyEnum.Profile5)
                        continue;

                    if (exist)
                    {
                        if (savedSettings.autosave)
                            item.BackgroundImage = ClassMyImages.menuBackImage(item, Color.Orange);
                        else
                            item.BackgroundImage = ClassMyImages.menuBackImage(item, Color.Red);
                    }
                    else
                        item.BackgroundImage = null;
                }
                catch { }
            }
        }

        /// <summary>
        /// Prepares an apply menu before it is shown: it sets profile captions, checks the last
        /// applied mode, enables items by activation state and enables the Original item only when
        /// the backup file exists.
        /// </summary>
        private void applyMenuDropDownOpening(object sender)
        {
            enableAllMenus(sender, true);

            string[] profileNames = getProfileNames();

            ToolStripMenuItem menu = (ToolStripMenuItem)sender;

            // For each profile index i, finds the item tagged i + 1 and gives it the caption from
            // getProfileNames. The int cast works on boxed ApplyEnum tags because the CLR allows
            // unboxing an enum to its underlying type.
            for (int i = 0; i < profilesNumber; i++)
            {
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    try
                    {
                        if (item.Tag == null)
                            continue;

                        int tag = (int)item.Tag;

                        if (tag == (i + 1))
                        {
                            item.Text = profileNames[i];
                            break;
                        }
                    }
                    catch { }
                }
            }

            foreach (ToolStripItem item in menu.DropDownItems)
            {
                try
                {
                    if (item.Tag == null)
                        continue;
                    if (!(item is ToolStripMenuItem))
                        continue;
                    ToolStripMenuItem tsmi = (ToolStripMenuItem)item;
                    tsmi.Checked = (ApplyEnum)tsmi.Tag == lastApply;
                }
                catch { }
            }

            // The fields refer to the main menu's items. The context menu has its own copies, so
            // for that menu the loop below finds them by Tag instead.
            ToolStripItem original = yourOriginalApplyMenu;
            ToolStripItem defaultHosts = windowsDefaultApplyMenu;

            if (menu == applyCtxMenu)
            {
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    try
                    {
                        if (item.Tag == null)
                            continue;
                        if (!(item is ToolStripMenuItem))
                            continue;
                        ToolStripMenuItem tsmi = (ToolStripMenuItem)item;
                        if ((ApplyEnum)tsmi.Tag == ApplyEnum.Original)
                            original = tsmi;
                        if ((ApplyEnum)tsmi.Tag == ApplyEnum.Default)
                            defaultHosts = tsmi;
                    }
                    catch { }
                }
            }

            // Without activation every item is disabled except the one that restores the default
            // hosts file.
            if (!ClassKey.activated)
            {
                enableAllMenus(sender, false);
                defaultHosts.Enabled = true;
            }
            // Original can be chosen only when the backup file (the hosts path plus
            // originalExtension) exists.
            try { original.Enabled = File.Exists(hostsFilePath + originalExtension); }
            catch { }
            autosaveApplyMenu.Checked = savedSettings.autosave;
        }

        /// <summary>
        /// Returns one caption per profile, such as "Profile 2" or, when a custom name is saved,
        /// "Profile 2 [Work]".
        /// </summary>
        public static string[] getProfileNames()
        {
            string[] profileNames = new string[profilesNumber];
            for (int i = 0; i < profilesNumber; i++)
            {
                profileNames[i] = LangClass.getTextFromDict("Profile") + " " + (i + 1);
                if (!string.IsNullOrWhiteSpace(savedSettings.profileNames[i]))
                    profileNames[i] += " [" + savedSettings.profileNames[i] + "]";
            }
            return profileNames;
        }

        private void applyMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                applyMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);

                if (e.ClickedItem == useSchedulerApplyMenu)
                {
                    // The scheduler item turns the timer on or off instead of applying anything.
                    timer1.Enabled = !timer1.Enabled;
                    schedulerInfoOut();
                    return;
                }

                if (e.ClickedItem == autosaveApplyMenu)
                {
                    savedSettings.autosave = !savedSettings.autosave;
                    savedSettings.Save();
                    return;
                }

                if (e.ClickedItem.Tag == null)
                    return;

                // Saving comes first so the apply step reads the current items from
                // savedSettings.Items.
                ApplyEnum applyEnum = (ApplyEnum)e.ClickedItem.Tag;

                saveBeforeApply(applyEnum);

                applyEnumMode(applyEnum);
            }
            catch (Exception ex) { FormMessage.ExceptionTextOut(ex); }
        }

        /// <summary>
        /// Saves the grid only when all three hold: autosave is on, the mode is All or a profile
        /// (not above Profile5), and at least one row has changed.
        /// </summary>
        private void saveBeforeApply(ApplyEnum applyEnum)
        {
            if (!savedSettings.autosave)
                return;
            if (applyEnum > ApplyEnum.Profile5)
                return;
            if (!existChangedRow())
                return;
            saveData();
        }

        private void applyEnumMode(ApplyEnum applyEnum)
        {
            switch (applyEnum)
            {
                case ApplyEnum.All:
                    applyProfile(0);
                    break;
                case ApplyEnum.Profile1:
                    applyProfile(1);
                    break;
                case ApplyEnum.Profile2:
                    applyProfile(2);
                    break;
                case ApplyEnum.Profile3:
                    applyProfile(3);
                    break;
                case ApplyEnum.Profile4:
                    applyProfile(4);
                    break;
                case ApplyEnum.Profile5:
                    applyProfile(5);
                    break;
                case ApplyEnum.Original:
                    {
                        // Without a backup file this returns before lastApply is updated, so the
                        // previous mode stays checked in the menu.
                        if (!File.Exists(hostsFilePath + originalExtension))
                            return;

                        string originalText = File.ReadAllText(hostsFilePath + originalExtension, Encoding.UTF8);
                        saveHostsFile(originalText);
                    }
                    break;
                case ApplyEnum.Default:
                    // The default text comes from the embedded hosts resource, decoded as UTF-8.
                    saveHostsFile(Encoding.UTF8.GetString(Properties.Resources.hosts));
                    break;
                case ApplyEnum.None:
                    break;
                default:
                    break;
            }

            // Records the mode for the check marks set by applyMenuDropDownOpening; None is
            // recorded as well.
            lastApply = applyEnum;
        }

        /// <summary>
        /// Builds the full hosts text for one profile, or for all profiles when profile is 0, and
        /// writes it through saveHostsFile. Values outside 1..profilesNumber are treated as 0.
        /// </summary>
        private void applyProfile(int profile)
        {
            if (profile < 1 || profile > profilesNumber)
                profile = 0;

            // The large initial capacity avoids repeated buffer growth for long lists.
            StringBuilder stringBuilder = new StringBuilder(1000000);

            addHeader(stringBuilder, profile);
            addLocalhost(stringBuilder);

            string ipUsed = defaultLocalhost;

            // The custom IP is used when ipDefaultCustom is false; when it is true,
            // defaultLocalhost is used.
            if (!savedSettings.ipDefaultCustom)
            {
                ipUsed = savedSettings.ipCustom;
            }

            int counter = 0;

            foreach (string item in savedSettings.Items)
            {
                try
                {
                    string[] itemData = item.Split(separator[0]);
                    // An item must have the URL and flags, plus an optional remark; any other
                    // number of parts is skipped.
                    if (itemData.Count() != 2 && itemData.Count() != 3)
                        continue;

                    string values = itemData[1];

                    // Flag 5 (the sixth character) switches the item off for every profile. Flag
                    // profile - 1 decides each profile. For example, with flags "101101", profile
                    // 2 reads '0' and skips the item, while profile 3 reads '1' and includes it. A
                    // flag string that is too short throws, and the item is skipped.
                    if (values[5] == '0')
                        continue;

                    if (profile != 0 && values[profile - 1] == '0')
                        continue;

                    stringBuilder.Append(ipUsed);
                    stringBuilder.Append(" ");
                    stringBuilder.Append(itemData[0]);
                    if (itemData.Count() == 3 && !string.IsNullOrWhiteSpace(itemData[2]))
                    {
                        stringBuilder.Append(" ");
                        stringBuilder.Append("#");
                        // Pads after the '#' so remarks line up. For example, an IP of 7
                        // characters plus a URL of 15 makes 22; with arrangedRemarkLength 40, 18
                        // spaces are added. When the length is already reached, no padding is
                        // added.
                        if (savedSettings.arrangedRemark)
                        {
                            int sl = ipUsed.Length + itemData[0].Length;
                            if (sl < savedSettings.arrangedRemarkLength)
                            {
                                int add = savedSettings.arrangedRemarkLength - sl;
                                stringBuilder.Append(new string(' ', add));
                            }
                        }
                        stringBuilder.Append(savedSettings.preRemarkText);
                        stringBuilder.Append(itemData[2]);
                    }

                    stringBuilder.Append(Environment.NewLine);

                    counter++;
                }
                catch { }
            }

            // The item-count comment is written only when at least one line was produced.
            if (counter > 0)
            {
                stringBuilder.Append("# ");
                stringBuilder.Append(counter);
                stringBuilder.AppendLine(" item(s)");
            }

            addOtherHosts(stringBuilder);

            saveHostsFile(stringBuilder.ToString());
        }

        /// <summary>
        /// Appends the whole external file, after a comment block with its path and last write
        /// time, when that option is on and the file exists. Any read failure leaves the builder as
        /// it was before the call, or only partly appended.
        /// </summary>
        private void addOtherHosts(StringBuilder builder)
        {
            try
            {
                if (!savedSettings.addOtherHosts)
                    return;
                if (!File.Exists(savedSettings.pathOtherHosts))
                    return;
                string otherHostText = File.ReadAllText(savedSettings.pathOtherHosts);
                builder.Append("# ");
                builder.Append(Environment.NewLine);
                builder.Append("# File: ");
                builder.Append(savedSettings.pathOtherHosts);
                builder.Append(" [");
                builder.Append(File.GetLastWriteTime(savedSettings.pathOtherHosts).ToString());
                builder.Append("]");
                builder.Append(Environment.NewLine);
                builder.Append("# ");
                builder.Append(Environment.NewLine);

                builder.Append(otherHostText);
            }
            catch { }
        }

        private void addLocalhost(StringBuilder builder)
        {
            try
            {
                if (!savedSettings.addLocalhost)
                    return;

                builder.Append("127.0.0.1 localhost");
                builder.Append(Environment.NewLine);
                builder.Append("::1 localhost");
                builder.Append(Environment.NewLine);
                builder.Append("# ");
                builder.Append(Environment.NewLine);
            }
            catch { }
        }

        /// <summary>
        /// Writes the comment header with the application name, version, time of generation and
        /// profile number; profile 0 (all profiles) is shown as "-".
        /// </summary>
        private void addHeader(StringBuilder builder, int profile)
        {
            try
            {
                builder.Append("# ");
                builder.Append(Application.CompanyName);
                builder.Append(" | ");
                builder.Append(Application.ProductName);
                builder.Append(" | ");
                builder.Append(Application.ProductVersion);
                builder.Append(Environment.NewLine);
                builder.Append("# ");
                builder.Append(DateTime.Now.ToString());
                builder.Append(Environment.NewLine);
                builder.Append("# Profile: ");
                if (profile == 0)
                    builder.Append("-");
                else
                    builder.Append(profile);
                builder.Append(Environment.NewLine);
                builder.Append("# ");
                builder.Append(Environment.NewLine);
            }
            catch { }
        }

        /// <summary>
        /// Writes the hosts text and then sets the file's attributes. Exceptions are not caught
        /// here, so callers such as the menu click handlers report them.
        /// </summary>
        private void saveHostsFile(string hostText)
        {
            string filePath = hostsFilePath;

            var fileAttributes = FileAttributes.Normal;

            // Keeps only whether the old file was read-only; other attributes are reduced to
            // Normal. All attributes are then cleared, because writing to a read-only file would
            // fail.
            if (File.Exists(filePath))
            {
                fileAttributes = File.GetAttributes(filePath);
                if (fileAttributes.HasFlag(FileAttributes.ReadOnly))
                    fileAttributes = FileAttributes.ReadOnly;
                else
                    fileAttributes = FileAttributes.Normal;
                File.SetAttributes(filePath, FileAttributes.Normal);
            }

            // UTF-8 is written without a byte-order mark, so the file starts directly with its
            // text.
            File.WriteAllText(filePath, hostText, new UTF8Encoding(false));

            switch ((PermissionEnum)savedSettings.permission)
            {
                case PermissionEnum.Writable:
                    fileAttributes = FileAttributes.Normal;
                    break;
                case PermissionEnum.ReadOnly:
                    fileAttributes = FileAttributes.ReadOnly;
                    break;
                // Auto restores the read-only state the file had before; a newly created file
                // stays Normal.
                case PermissionEnum.Auto:
                    break;
                default:
                    break;
            }
            File.SetAttributes(filePath, fileAttributes);

            // With autoFlush on, ClassDns.flush is called after every write.
            if (savedSettings.autoFlush)
                ClassDns.flush();
        }

        private void lbItemNumbers_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = LangClass.getTextFromDict("AllVisibleSelected");
            }
            catch { }
        }

        private void lbItemNumbers_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch { }
        }

        private void applyCtxMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                applyMenuDropDownOpening(sender);

                // These items get their captions from the main apply menu. The profile items
                // already got theirs in applyMenuDropDownOpening.
                ApplyEnum[] copyTextApply = {
                    ApplyEnum.All, ApplyEnum.Default, ApplyEnum.Original
                };

                for (int i = 0; i < applyCtxMenu.DropDownItems.Count; i++)
                {
                    try
                    {
                        var item = applyCtxMenu.DropDownItems[i];
                        if (item.Tag == null)
                            continue;

                        if (!(item.Tag is ApplyEnum))
                            continue;

                        if (copyTextApply.Contains((ApplyEnum)item.Tag))
                        {
                            // Copies the text from the item at the same index in applyMenu, so
                            // both menus must list their items in the same order.
                            applyCtxMenu.DropDownItems[i].Text = applyMenu.DropDownItems[i].Text;
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void applyCtxMenu_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                applyMenuDropDownOpened(sender);
            }
            catch { }
        }

        private void applyCtxMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Closes the grid's context menu first, because this submenu belongs to it.
                contextMenuStripUrl.Close();
                clickedMenuInfo(e.ClickedItem);

                if (e.ClickedItem.Tag == null)
                    return;
                ApplyEnum applyEnum = (ApplyEnum)e.ClickedItem.Tag;
                saveBeforeApply(applyEnum);

                applyEnumMode(applyEnum);
            }
            catch (Exception ex) { FormMessage.ExceptionTextOut(ex); }
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                lbInfo.Text = "";
                if (e.Button == MouseButtons.Left)
                    changeVisible();
            }
            catch { }
        }


        /// <summary>
        /// Toggles the window; when it becomes visible, it is also restored from minimized.
        /// Flipping TopMost twice leaves its value as before, while the round trip raises the
        /// window above others.
        /// </summary>
        private void changeVisible()
        {
            Visible = !Visible;
            if (Visible)
            {
                TopMost = !TopMost;
                TopMost = !TopMost;
                WindowState = FormWindowState.Normal;
            }
        }

        private void advancedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                othersMenu.HideDropDown();

                string exist = "";
                // The warning about unsaved rows is placed before the reset and upgrade prompts,
                // because both close the form.
                if (existChangedRow())
                    exist = LangClass.getTextFromDict("UnsavedData") + Environment.NewLine;

                if (e.ClickedItem == resetSettingsMenu)
                {
                    if (areYouSure(exist + resetSettingsMenu.Text, this))
                    {
                        savedSettings.Reset();
                        Close();
                    }
                }
                else if (e.ClickedItem == upgradeSettingsMenu)
                {
                    if (areYouSure(exist + upgradeSettingsMenu.Text, this))
                    {
                        savedSettings.Upgrade();
                        Close();
                    }
                }
                else if (e.ClickedItem == openUserconfigMenu)
                {
                    // Opens the folder that holds the per-user configuration file.
                    Process.Start(
                        Path.GetDirectoryName(
                        ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath));
                }
                else if (e.ClickedItem == saveSchedulerMenu)
                {
                    saveScheduler();
                }
                else if (e.ClickedItem == loadSchedulerMenu)
                {
                    loadScheduler();
                }
                else if (e.ClickedItem == forceDeleteMenu)
                {
                    if (!areYouSure(forceDeleteMenu.Text, this)) return;
                    // Asks for deletion of the hosts file at the next boot through the Session
                    // Manager value, then clears autostart and shuts Windows down.
                    RegistryKey key = createRegistryKey("SYSTEM\\CurrentControlSet\\Control\\Session Manager");
                    // The entry is appended, so pending operations of others (an installer's)
                    // stay. createRegistryKey returns null on failure, so a missing HKLM write
                    // right surfaces as an exception in the outer catch.
                    string[] pending = key.GetValue("PendingFileRenameOperations") as string[] ?? new string[0];
                    // The NUL after the path gives an empty second string, which is the empty
                    // destination that marks the entry as a delete rather than a rename. The \??\
                    // prefix is the NT form of the path that the boot-time handler expects.
                    key.SetValue("PendingFileRenameOperations", pending.Concat(new string[] { @"\??\" + hostsFilePath + '\0' }).ToArray(), RegistryValueKind.MultiString);
                    key.Close();

                    // The autostart mode is set to 0 and saved only when it differs, so that it is
                    // stored before the shutdown.
                    if (savedSettings.autostartMode != 0)
                    {
                        savedSettings.autostartMode = 0;
                        savedSettings.Save();
                    }
                    // Creates the COM object with that class id through late binding and calls its
                    // ShutdownWindows method by reflection.
                    var shell = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("13709620-C279-11CE-A49E-444553540000")));
                    shell.GetType().InvokeMember("ShutdownWindows", System.Reflection.BindingFlags.InvokeMethod, null, shell, new object[] { });
                }
            }
            catch (Exception ex) { FormMessage.ExceptionTextOut(ex); }
        }

        /// <summary>
        /// Opens or creates a key under HKLM. On a 64-bit OS it uses the 64-bit registry view, so a
        /// 32-bit process reaches the 64-bit hive. Any failure, including missing rights, returns
        /// null.
        /// </summary>
        private RegistryKey createRegistryKey(string registryPath)
        {
            RegistryKey key = null;
            try
            {
                if (Environment.Is64BitOperatingSystem)
                    using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                        key = baseKey.CreateSubKey(registryPath);
                else
                    key = Registry.LocalMachine.CreateSubKey(registryPath);
            }
            catch
            {
                key = null;
            }
            return key;
        }

        private void saveScheduler()
        {
            // Copies the settings collection to an array so it can be checked and written as
            // lines.
            string[] clone = new string[savedSettings.schedulerData.Count];
            savedSettings.schedulerData.CopyTo(clone, 0);
            if (checkSchedulerData(clone))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                // The filter string takes the form "description|pattern" that file dialogs expect.
                sfd.Filter = ubsFileDescription + "|" + ubsFileExtension;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Writes UTF-8 with a byte-order mark; loadScheduler reads the file back as
                    // UTF-8.
                    File.WriteAllLines(sfd.FileName, clone, new UTF8Encoding(true));
                }
                sfd.Dispose();
            }
            else
            {
                FormMessage fm = new FormMessage(
                    LangClass.getTextFromDict("ErrorText"),
                    LangClass.getTextFromDict("DataIntegrityError"), false, this);
                fm.ShowDialog(this);
            }
        }

        private void loadScheduler()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = ubsFileDescription + "|" + ubsFileExtension;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string[] readAllLines = File.ReadAllLines(ofd.FileName, Encoding.UTF8);

                // A file is used only when it passes the same check as saving, so a bad file
                // changes nothing.
                if (checkSchedulerData(readAllLines))
                {
                    for (int i = 0; i < readAllLines.Count(); i++)
                    {
                        // Overwrites the existing entries in place, so the collection keeps its
                        // count.
                        savedSettings.schedulerData[i] = readAllLines[i];
                    }
                    savedSettings.Save();
                }
                else
                {
                    FormMessage fm = new FormMessage(
                        LangClass.getTextFromDict("ErrorText"),
                        LangClass.getTextFromDict("DataIntegrityError"), false, this);
                    fm.ShowDialog(this);
                }
            }
            ofd.Dispose();
        }

        /// <summary>
        /// Accepts exactly days lines of exactly hours characters each, every character being a
        /// digit from '0' to '7'. For example, a line with an '8' or a letter, or one character too
        /// short, fails.
        /// </summary>
        private bool checkSchedulerData(string[] schedulerData)
        {
            if (schedulerData.Count() != days)
                return false;
            for (int i = 0; i < days; i++)
            {
                if (schedulerData[i].Length != hours)
                    return false;
            }

            // The bound is exclusive: charValue >= '8' rejects, so '7' is the largest value
            // allowed.
            char lastChar = '8';
            for (int i = 0; i < days; i++)
            {
                for (int j = 0; j < hours; j++)
                {
                    char charValue = schedulerData[i][j];
                    if (charValue < '0' || charValue >= lastChar)
                        return false;
                }
            }
            return true;
        }
    }
}
