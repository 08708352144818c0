/*
 * Handles events for the main window: the close guard, the tray icon menu, the Open menu, the
 * status label lbInfo, copying hosts to the clipboard, the ignore-option menus and the DNS info
 * menu. Most handlers read or change the shared savedSettings object and report errors through
 * FormMessage.ExceptionTextOut. When the tooltip setting is on, handlers write the clicked menu
 * path into lbInfo through clickedMenuInfo; when it is off, lbInfo_TextChanged clears any text put
 * there. The close path runs from the tray Exit item through Close() into Form1_FormClosing, which
 * can still cancel it. The DNS info handler takes names from ClassDns.DomainSearch, drops ignored
 * and duplicate names, sorts them, shows them in a message, and copies them to the clipboard only
 * if the user answers Yes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32.TaskScheduler;
using System.Security.Principal;
using System.Drawing;
using System.Text;

namespace urlblocker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Checks only closes whose reason is UserClosing; closes with any other reason are not
        /// checked. An exception inside the checks is reported and the close goes ahead.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                try
                {
                    // An enabled password lock always blocks the close, even when no rows have
                    // changed.
                    if (FormPassword.checkPasswordEnabled())
                    {
                        FormMessage fm1 = new FormMessage(LangClass.getTextFromDict("Locked"), "", false, this);
                        fm1.ShowDialog();
                        e.Cancel = true;
                    }
                    else if (existChangedRow() && areYouSure(LangClass.getTextFromDict("UnsavedData"), this) == false)
                    {
                        // Closing is blocked when changed rows exist and areYouSure returns false;
                        // with no changed rows the question is not asked.
                        e.Cancel = true;
                    }
                }
                catch (Exception ex)
                {
                    FormMessage.ExceptionTextOut(ex);
                }
            }
        }

        /// <summary>
        /// Rebuilt on every opening so that exactly one of Show or Hide is visible, matching the
        /// window's current visibility, and the labels follow the current language. Errors are
        /// swallowed and the menu opens with its previous texts.
        /// </summary>
        private void contextMenuStripIcon_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                showCtxMenu.Visible = !this.Visible;
                hideCtxMenu.Visible = this.Visible;
                showCtxMenu.Text = LangClass.getTextFromDict("Show");
                hideCtxMenu.Text = LangClass.getTextFromDict("Hide");
                // The flush label is built from two other menu texts, so it changes whenever they
                // change: texts "X" and "Y" give "X - Y".
                flushNowCtxMenu.Text = dnsMenu.Text + " - " + flushNowDnsMenu.Text;
                applyCtxMenu.Text = applyMenu.Text;
                exitCtxMenu.Text = LangClass.getTextFromDict("Exit");
            }
            catch { }
        }

        private void contextMenuStripIcon_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == showCtxMenu)
                {
                    changeVisible();
                }
                else if (e.ClickedItem == hideCtxMenu)
                {
                    this.Hide();
                }
                else if (e.ClickedItem == flushNowCtxMenu)
                {
                    // Writes the menu path into lbInfo before the flush runs.
                    clickedMenuInfo(e.ClickedItem);
                    ClassDns.flush();
                }
                else if (e.ClickedItem == exitCtxMenu)
                {
                    // With unsaved rows, the window is made visible and normal-sized first, so the
                    // unsaved-data question asked in Form1_FormClosing shows over a visible window
                    // and not a hidden or minimized one.
                    if (existChangedRow())
                    {
                        if (this.Visible == false)
                            this.Visible = true;
                        if (this.WindowState != FormWindowState.Normal)
                            this.WindowState = FormWindowState.Normal;
                    }
                    this.Close();
                    // Mono: once the window was hidden and shown again, closing it no longer ends the
                    // message loop.
                    if (IsDisposed)
                        Application.Exit();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Keeps status text only while the tooltip setting is on; otherwise any new text is
        /// cleared at once. Setting the text to "" raises this event once more, and that second
        /// call stops at the empty-text check. Nothing is cleared before initOk is set.
        /// </summary>
        private void lbInfo_TextChanged(object sender, EventArgs e)
        {
            if (initOk == false)
                return;
            if (lbInfo.Text == "")
                return;
            if (savedSettings.tooltip)
                return;
            lbInfo.Text = "";
        }

        private void openMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Each Open entry is enabled only if its file exists; the second path is
                // hostsFilePath with originalExtension appended.
                hostsFileOpenMenu.Enabled = File.Exists(hostsFilePath);
                originalOpenMenu.Enabled = File.Exists(hostsFilePath + originalExtension);
            }
            catch { }
        }

        private void openMenu_DropDownOpened(object sender, EventArgs e)
        {
            // highlight read only files
            try
            {
                // Images are reset first so that a read-only mark from an earlier opening
                // disappears once the attribute has been removed.
                hostsFileOpenMenu.Image = null;
                originalOpenMenu.Image = null;
                if (File.Exists(hostsFilePath))
                {
                    FileInfo fileInfo = new FileInfo(hostsFilePath);
                    if (fileInfo.Attributes.HasFlag(FileAttributes.ReadOnly))
                        hostsFileOpenMenu.Image = readOnlyImage;
                }

                if (File.Exists(hostsFilePath + originalExtension))
                {
                    FileInfo fileInfo = new FileInfo(hostsFilePath + originalExtension);
                    if (fileInfo.Attributes.HasFlag(FileAttributes.ReadOnly))
                        originalOpenMenu.Image = readOnlyImage;
                }
            }
            catch {  }
        }

        private void openMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == hostsFileOpenMenu)
                {
                    hostsFileOpen();
                }
                else if (e.ClickedItem == originalOpenMenu)
                {
                    // The file is not checked for existence here because the entry is disabled
                    // when the file is missing; any Process.Start failure goes to the catch below.
                    Process.Start(getCurrentNotepad(), hostsFilePath + originalExtension);
                }
                else if (e.ClickedItem == folderOpenMenu)
                {
                    // Starting a directory path opens it in the shell's file browser.
                    Process.Start(Path.GetDirectoryName(hostsFilePath));
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Opens the file in the editor chosen by getCurrentNotepad, or shows the MissingFile
        /// message with the path when the file is absent.
        /// </summary>
        private void hostsFileOpen()
        {
            if (File.Exists(hostsFilePath))
            {
                Process.Start(getCurrentNotepad(), hostsFilePath);
                return;
            }

            FormMessage fm1 = new FormMessage(LangClass.getTextFromDict("MissingFile"), hostsFilePath, false, this);
            fm1.ShowDialog(this);
        }

        /// <summary>
        /// Falls back to "notepad" unless a custom editor is enabled and its configured path
        /// exists; an exception also leads to the fallback.
        /// </summary>
        private string getCurrentNotepad()
        {
            String processStartName = "notepad";
            try
            {
                if (savedSettings.customTextEditor)
                {
                    String fileString = savedSettings.pathTextEditor;
                    if (File.Exists(fileString))
                    {
                        processStartName = fileString;
                    }
                }
            }
            catch { }
            return processStartName;
        }

        /// <summary>
        /// Acts only when tooltips are on and the item is a menu item with no submenu. It walks
        /// OwnerItem up to the top-level item and reverses the list, so a leaf "A" under "B" gives
        /// ["A","B"], then "B - A". Any error blanks lbInfo.
        /// </summary>
        private void clickedMenuInfo(ToolStripItem toolStripItem)
        {
            try
            {
                if (savedSettings.tooltip == false)
                    return;
                if ((toolStripItem is ToolStripMenuItem) == false)
                    return;
                if (((ToolStripMenuItem)toolStripItem).HasDropDownItems)
                    return;

                List<String> menuTexts = new List<string>();
                ToolStripItem currentItem = toolStripItem;
                do
                {
                    menuTexts.Add(currentItem.Text);
                    currentItem = currentItem.OwnerItem;
                } while (currentItem != null);

                menuTexts.Reverse();

                int rowCount = menuTexts.Count;
                lbInfo.Text = "";
                for (int i = 0; i < rowCount; i++)
                {
                    lbInfo.Text += menuTexts[i];
                    if (i < rowCount - 1)
                        lbInfo.Text += " - ";
                }

            }
            catch { lbInfo.Text = ""; }
        }

        /// <summary>
        /// A click on the menu bar or on the grid clears the status text.
        /// </summary>
        private void menuStrip1_Click(object sender, EventArgs e)
        {
            lbInfo.Text = "";
        }

        private void dataGridView1_Click(object sender, EventArgs e)
        {
            lbInfo.Text = "";
        }

        private void copyHostSelectedMenu_DropDownOpening(object sender, EventArgs e)
        {

        }

        private void copyHostSelectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Items without a Tag are ignored, because the Tag holds the CopyHostEnum choice
                // cast below.
                if (e.ClickedItem.Tag == null)
                    return;
                selectedMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);
                var choice = (CopyHostEnum)e.ClickedItem.Tag;

                string text = getCheckedHosts(choice);

                // An empty result leaves the clipboard unchanged, since Clipboard.SetText rejects
                // empty text.
                if (!string.IsNullOrEmpty(text))
                    Clipboard.SetText(text);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Joins the column-3 values of every visible, checked row. Comma uses ",", List uses a
        /// newline, and any other value uses a space: hosts a.com and b.com with Comma give
        /// "a.com,b.com". A row whose cell value is null throws in ToString and is skipped by the
        /// catch.
        /// </summary>
        private string getCheckedHosts(CopyHostEnum copyHostEnum)
        {
            int hostIndex = 3;
            string separator = " ";
            if (copyHostEnum == CopyHostEnum.Comma)
                separator = ",";
            else if (copyHostEnum == CopyHostEnum.List)
                separator = Environment.NewLine;

            StringBuilder text = new StringBuilder();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                try
                {
                    if (row.Visible == false)
                        continue;
                    if (getCheckedRowStatus(row) == false)
                        continue;
                    string host = row.Cells[hostIndex].Value.ToString();
                    if (text.Length > 0)
                        text.Append(separator);
                    text.Append(host);
                }
                catch { }
            }
            return text.ToString();
        }

        /// <summary>
        /// Reacts only to cells of row index 0, and only when tooltips are on. A column not listed
        /// in the switch leaves the text empty, which clears lbInfo.
        /// </summary>
        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != 0)
                    return;

                if (!savedSettings.tooltip)
                    return;

                string lbInfoText = "";
                switch ((ColumnEnum)e.ColumnIndex)
                {
                    case ColumnEnum.ImportedPb:
                        lbInfoText = LangClass.getTextFromDict("Imported");
                        break;
                    case ColumnEnum.checkPb:
                        lbInfoText = LangClass.getTextFromDict("Selected");
                        break;
                    case ColumnEnum.EnablePb:
                        lbInfoText = LangClass.getTextFromDict("Enabled") + " / " + LangClass.getTextFromDict("Disabled");
                        break;
                    case ColumnEnum.UrlTb:
                        lbInfoText = LangClass.getTextFromDict("Host");
                        break;

                    case ColumnEnum.Profile1Tb:
                    case ColumnEnum.Profile2Tb:
                    case ColumnEnum.Profile3Tb:
                    case ColumnEnum.Profile4Tb:
                    case ColumnEnum.Profile5Tb:
                        lbInfoText = LangClass.getTextFromDict("Profile");
                        // The profile number is ColumnIndex - 3, so a column at index 4 is
                        // labelled "Profile 1" and one at index 8 "Profile 5".
                        lbInfoText += " " + (e.ColumnIndex - 4 + 1).ToString();
                        break;

                    case ColumnEnum.Remark:
                        lbInfoText = LangClass.getTextFromDict("Remark");
                        break;
                }
                lbInfo.Text = lbInfoText;
            }
            catch { }
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != 0)
                    return;

                if (!savedSettings.tooltip)
                    return;

                // Clears the status text under the same row and tooltip conditions as
                // CellMouseEnter.
                lbInfo.Text = "";
            }
            catch { }
        }

        /// <summary>
        /// Syncs the check marks with savedSettings each time the submenu opens, so they never show
        /// stale values.
        /// </summary>
        private void ignoreExistingDnsMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                hostsFileIgnoreMenu.Checked = savedSettings.ignoreHostsFile;
                savedIgnoreMenu.Checked = savedSettings.ignoreSaved;
                unsavedIgnoreMenu.Checked = savedSettings.ignoreUnsaved;
            }
            catch { }
        }

        /// <summary>
        /// The first three items each toggle their own flag; the all and none items set all three
        /// together. Settings are saved after every click, including clicks that match no branch.
        /// </summary>
        private void ignoreExistingDnsMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                dnsMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);

                if (e.ClickedItem == hostsFileIgnoreMenu)
                {
                    savedSettings.ignoreHostsFile = !savedSettings.ignoreHostsFile;
                }
                else if (e.ClickedItem == savedIgnoreMenu)
                {
                    savedSettings.ignoreSaved = !savedSettings.ignoreSaved;
                }
                else if (e.ClickedItem == unsavedIgnoreMenu)
                {
                    savedSettings.ignoreUnsaved = !savedSettings.ignoreUnsaved;
                }
                else if (e.ClickedItem == allIgnoreMenu)
                {
                    savedSettings.ignoreHostsFile = true;
                    savedSettings.ignoreSaved = true;
                    savedSettings.ignoreUnsaved = true;
                }
                else if (e.ClickedItem == noneIgnoreMenu)
                {
                    savedSettings.ignoreHostsFile = false;
                    savedSettings.ignoreSaved = false;
                    savedSettings.ignoreUnsaved = false;
                }

                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void ignoreExistingDataMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                savedItemDataMenu.Checked = savedSettings.ignoreSavedData;
                unsavedItemDataMenu.Checked = savedSettings.ignoreUnsavedData;
            }
            catch { }
        }

        /// <summary>
        /// Two separate checks, each toggling one flag; Save runs after every click.
        /// </summary>
        private void ignoreExistingDataMenu_DropDownItemClicked(object sender,ToolStripItemClickedEventArgs e)
        {
            try
            {
                dataMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);

                if (e.ClickedItem == savedItemDataMenu)
                {
                    savedSettings.ignoreSavedData = !savedSettings.ignoreSavedData;
                }

                if (e.ClickedItem == unsavedItemDataMenu)
                {
                    savedSettings.ignoreUnsavedData = !savedSettings.ignoreUnsavedData;
                }
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void infoDnsMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                ignoreDomainInfoDnsMenu.Checked = savedSettings.ignoreHostsFileInfoDnsMenu;
            }
            catch { }
        }

        private void infoDnsMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Separators are skipped before the dropdown closes and before anything is written
                // to lbInfo.
                if (e.ClickedItem is ToolStripSeparator)
                    return;

                dnsMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);

                // This toggle only changes and saves the setting; it returns before any DNS query.
                if (e.ClickedItem == ignoreDomainInfoDnsMenu)
                {
                    savedSettings.ignoreHostsFileInfoDnsMenu = !savedSettings.ignoreHostsFileInfoDnsMenu;
                    savedSettings.Save();
                    return;
                }

                List<string> dnsDomain = null;
                string formText = dnsMenu.Text + " - " + e.ClickedItem.Text;
                try
                {
                    // A failed DomainSearch is shown as the "Empty" message and the handler ends
                    // there.
                    dnsDomain = ClassDns.DomainSearch();
                }
                catch
                {
                    {
                        FormMessage fmt = new FormMessage(formText, LangClass.getTextFromDict("Empty"), false, this);
                        fmt.ShowDialog(this);
                        return;
                    }
                }

                List<string> ignoreListBuilt = new List<string>();
                // Fills the list with the names to drop for the DnsInfoMenu context.
                ignoredListBuild(ignoreListBuilt, IgnoreEnum.DnsInfoMenu);

                // The Tag must hold a DnsInfoEnum; a null Tag throws here and is reported by the
                // outer catch.
                DnsInfoEnum dnsInfoChoice = (DnsInfoEnum)e.ClickedItem.Tag;
                List<DnsInfoStruct> dnsInfo = new List<DnsInfoStruct>();
                // One struct variable is reused for every line; because it is a struct, each Add
                // stores its own copy. sortText stays "" for the modes that never set it.
                DnsInfoStruct dnsInfoTemp;
                dnsInfoTemp.hostName = "";
                dnsInfoTemp.sortText = "";

                foreach (string line in dnsDomain)
                {
                    try
                    {
                        switch (dnsInfoChoice)
                        {
                            case DnsInfoEnum.DomainOnly:
                                dnsInfoTemp.hostName = convertDotLevel(line, LevelEnum.Level1);
                                break;
                            case DnsInfoEnum.Default:
                                dnsInfoTemp.hostName = line;
                                break;
                            case DnsInfoEnum.SortByLevel:
                                dnsInfoTemp.hostName = line;
                                // Dot count padded to three digits, so text order equals numeric
                                // order: "b.com" gives "001" and "a.b.com" gives "002".
                                dnsInfoTemp.sortText = line.Count(x => x == '.').ToString("000");
                                break;
                            case DnsInfoEnum.SortByDomain:
                                dnsInfoTemp.hostName = line;
                                dnsInfoTemp.sortText = convertDotLevel(line, LevelEnum.Level1);
                                break;
                        }

                        // The ignore check uses the converted name, so in DomainOnly mode the
                        // ignore list is matched against convertDotLevel's result.
                        if (ignoreListBuilt.Contains(dnsInfoTemp.hostName))
                            continue;

                        // Removes duplicates by hostName; in DomainOnly mode, lines that
                        // convertDotLevel maps to the same name collapse into one entry.
                        if (dnsInfo.Any(x => (x.hostName == dnsInfoTemp.hostName)) == false)
                        {
                            dnsInfo.Add(dnsInfoTemp);
                        }
                    }
                    catch { }
                }

                // Sorts alphabetically first. OrderBy is stable, so the second sort by sortText
                // keeps alphabetical order within each level or domain group.
                dnsInfo = dnsInfo.OrderBy(x => x.hostName).ToList();

                if (dnsInfoChoice == DnsInfoEnum.SortByDomain || dnsInfoChoice == DnsInfoEnum.SortByLevel)
                    dnsInfo = dnsInfo.OrderBy(x => x.sortText).ToList();

                StringBuilder clipboard = new StringBuilder();
                int numberOfItem = 0;

                foreach (DnsInfoStruct singleLine in dnsInfo)
                {
                    try
                    {
                        clipboard.AppendLine(singleLine.hostName);
                        numberOfItem++;
                    }
                    catch { }
                }
                string strClipboard = clipboard.ToString();

                // With zero items, only the count is shown, with no Yes/No choice. With items, the
                // copy question and Yes/No buttons are added; above 10 items, null is passed as
                // the fourth argument instead of this.
                string endItemsText = "Item(s): " + numberOfItem.ToString();
                bool useYesNo = false;
                Form copyForm = this;
                if (numberOfItem > 0)
                {
                    endItemsText = Environment.NewLine + endItemsText + Environment.NewLine;
                    endItemsText += LangClass.getTextFromDict("CopyInfoClipboard");
                    useYesNo = true;
                    if (numberOfItem > 10)
                        copyForm = null;
                }

                FormMessage fm = new FormMessage(formText, strClipboard + endItemsText, useYesNo, copyForm);
                fm.ShowDialog(this);
                if (fm.DialogResult == DialogResult.Yes)
                {
                    // Only the host list is copied, without the count text.
                    Clipboard.SetText(strClipboard);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Disposes the designer's components container when disposing, then runs the base form
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
