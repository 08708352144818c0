/*
 * Builds and fills the host-list grid, and drives the right-click menus that act on its rows. Each
 * saved entry is a separator-delimited line holding a host, an eight-character flag string and an
 * optional remark. buildRow turns the flags into image and number cells, and saveStartValuesToTag
 * snapshots the row into its Tag so the row menu can show or restore the loaded values later. The
 * URL context menu rebuilds its submenus each time one opens, from host variants of the clicked
 * row or of the clipboard. The menu handlers then insert rows, open web searches, run ping, or
 * paste a host. The grid columns from initDataGridView1 must be created before dataGridViewBuild
 * adds rows, because every row's cell order has to match the column order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32.TaskScheduler;

using System.Windows.Forms;

namespace urlblocker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates the status images used by the grid cells and the toolbar icon sets for the light
        /// and dark themes.
        /// </summary>
        void buildImages()
        {
            enabledImage = ClassMyImages.getCircle(Color.Green);
            disabledImage = ClassMyImages.getCircle(Color.Red);

            // The gray circle becomes the imported column's NullValue, so it is what a cell with
            // no image value shows.
            importedImageGray = ClassMyImages.getCircle(Color.FromArgb(127, 127, 127));
            importedImageRed = ClassMyImages.getCross(Color.Red);
            importedImageGreen = ClassMyImages.getPlus(Color.Green);
            // changedRed and readOnlyImage are separate fields that currently hold the same red
            // circle as disabledImage.
            changedRed = ClassMyImages.getCircle(Color.Red);
            readOnlyImage = ClassMyImages.getCircle(Color.Red);

            lightIcons.Add(searchMenu.Name, Properties.Resources.downarrow);
            lightIcons.Add(markArrowText, Properties.Resources.rightarrow);
            lightIcons.Add(toolStripSettings.Name, Properties.Resources.settings);
            lightIcons.Add(toolStripSaveApply.Name, Properties.Resources.apply);
            lightIcons.Add(toolStripAdd.Name, Properties.Resources.add);
            lightIcons.Add(aboutMenu.Name, Properties.Resources.about);
            lightIcons.Add(toolStripSchedulerEnabled.Name, Properties.Resources.scheduler);
            lightIcons.Add(toolStripOpenHosts.Name, Properties.Resources.openout);
            lightIcons.Add(toolStripShowAll.Name, Properties.Resources.allitems);

            // create darkIcons
            foreach (var item in lightIcons)
            {
                // Each dark icon is a recoloured copy of the light one; if recolouring throws, the
                // light icon is reused so that darkIcons still gets an entry for every key in
                // lightIcons.
                try
                {
                    darkIcons.Add(item.Key, ClassMyImages.ChangeToColor(item.Value, Theme.foreColorDark));
                }
                catch
                {
                    darkIcons.Add(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// Appends a separator and a row submenu to each of the three context menus, with one
        /// sub-item per RowMenuEnum value.
        /// </summary>
        void buildCommonMenus()
        {
            // build context menus

            ContextMenuStrip[] menus = { contextMenuStripProfiles, contextMenuStripRemark, contextMenuStripUrl };

            foreach (ContextMenuStrip menu in menus)
            {
                menu.Items.Add("-");

                ToolStripMenuItem rowMenuItem = new ToolStripMenuItem();
                rowMenuItem.Text = rowText;
                rowMenuItem.Tag = rowText;

                // Opening refreshes the sub-item texts and enabled states, and clicks are
                // dispatched by the sub-item's enum Tag.
                rowMenuItem.DropDownOpening += RowMenuItem_DropDownOpening;
                rowMenuItem.DropDownItemClicked += RowMenuItem_DropDownItemClicked;

                foreach (RowMenuEnum subVal in Enum.GetValues(typeof(RowMenuEnum)))
                {

                    ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();

                    // The enum name is only a starting text; RowMenuItem_DropDownOpening replaces
                    // it with the translated text every time the submenu opens.
                    toolStripMenuItem.Text = Enum.GetName(typeof(RowMenuEnum), subVal);
                    toolStripMenuItem.Tag = subVal;

                    rowMenuItem.DropDownItems.Add(toolStripMenuItem);
                }

                menu.Items.Add(rowMenuItem);
            }

        }

        /// <summary>
        /// Translates the row sub-items and enables Restore and ViewOriginal only when the clicked
        /// row's second cell carries a Tag.
        /// </summary>
        void RowMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // The list is indexed by the integer value of each item's RowMenuEnum Tag, so its
                // order must follow the enum's values: Delete, Restore, ViewOriginal.
                List<string> itemTexts = new List<string>();
                itemTexts.Add(LangClass.getTextFromDict("Delete"));
                itemTexts.Add(LangClass.getTextFromDict("Restore"));
                itemTexts.Add(LangClass.getTextFromDict("ViewOriginal"));

                ToolStripMenuItem currentDropDown = (ToolStripMenuItem)sender;
                // The row comes from the Tag of the context menu that owns this submenu, so the
                // menu's Tag has to be set to the clicked row before the menu is shown.
                DataGridViewRow selectedRow = (DataGridViewRow)currentDropDown.Owner.Tag;

                // Restore and ViewOriginal are enabled only when this cell's Tag is set; Delete is
                // always left enabled.
                bool hasOriginalValues = (selectedRow.Cells[1].Tag != null);


                foreach (ToolStripMenuItem itm in currentDropDown.DropDownItems)
                {
                    itm.Text = itemTexts[(int)itm.Tag];

                    RowMenuEnum currentItem = (RowMenuEnum)itm.Tag;
                    if ((currentItem == RowMenuEnum.Restore) || (currentItem == RowMenuEnum.ViewOriginal))
                    {
                        itm.Enabled = hasOriginalValues;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the chosen row action on the row stored in the owning context menu's Tag; any
        /// exception is shown through FormMessage.
        /// </summary>
        void RowMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ToolStripMenuItem currentDropDown = (ToolStripMenuItem)sender;
                DataGridViewRow currentRow = (DataGridViewRow)currentDropDown.Owner.Tag;

                switch ((RowMenuEnum)e.ClickedItem.Tag)
                {
                    case RowMenuEnum.Delete:
                        dataGridView1.Rows.Remove(currentRow);
                        // deletedRow tells other code that the grid differs from what was loaded;
                        // dataGridViewBuild clears it again.
                        deletedRow = true;
                        showItemNumbers();
                        break;
                    case RowMenuEnum.Restore:
                        restoreOriginalValues(currentRow);
                        break;
                    case RowMenuEnum.ViewOriginal:
                        showOriginalValues(currentRow);
                        break;
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }


        /// <summary>
        /// Writes the snapshot taken by saveStartValuesToTag back into the row's imported, enabled,
        /// host, profile and remark cells.
        /// </summary>
        void restoreOriginalValues(DataGridViewRow row)
        {
            var original = (ItemStruct)row.Tag;

            // The flag is raised while several cells are rewritten and lowered only after
            // checkRowDataChange, so code that reads it can skip handling each cell change on its
            // own.
            blockCellValueChanged = true;

            var cellImported = row.Cells[0] as DataGridViewImageCell;
            setImportedCell(cellImported, original.Imported);

            // This overwrites the image that setImportedCell chose. A non-imported row ends up
            // with a null value and so shows the column's gray NullValue, as it did when buildRow
            // first created it, while the cell's Tag keeps the imported state.
            if (original.Imported)
            {
                cellImported.Value = importedImageRed;
            }
            else
            {
                cellImported.Value = null;
            }

            setEnabled(row.Cells[2] as DataGridViewImageCell, original.Enabled);

            row.Cells[3].Value = original.Url;

            setAllProfiles(row, original.Profiles);

            // Index 9 is the remark cell only when profilesNumber is 5, that is with profile cells
            // at indices 4 to 8.
            row.Cells[9].Value = original.Remark;

            checkRowDataChange(row);
            blockCellValueChanged = false;

        }

        /// <summary>
        /// Shows the loaded values next to the row's current host in a message dialog and restores
        /// them when the user answers Yes.
        /// </summary>
        void showOriginalValues(DataGridViewRow row)
        {
            var original = (ItemStruct)row.Tag;

            StringBuilder stringBuilder = new StringBuilder();

            object urlObject = row.Cells[3].Value;

            // A row with an empty host cell still gets a dialog title, because a null value is
            // turned into an empty string.
            if (urlObject == null) { urlObject = ""; }

            string currentHost = urlObject.ToString();

            string enabledText = LangClass.getTextFromDict("Enabled");
            string disabledText = LangClass.getTextFromDict("Disabled");

            string noText = LangClass.getTextFromDict("No");
            string yesText = LangClass.getTextFromDict("Yes");

            stringBuilder.Append(Environment.NewLine);

            stringBuilder.Append(LangClass.getTextFromDict("Host"));
            stringBuilder.Append(": ");
            stringBuilder.Append(original.Url);

            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(LangClass.getTextFromDict("Profiles"));
            stringBuilder.Append(":");
            stringBuilder.Append(getMenuNameByProfilesArray(original.Profiles));

            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(LangClass.getTextFromDict("Remark"));
            stringBuilder.Append(": ");
            stringBuilder.Append(original.Remark);

            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(LangClass.getTextFromDict("Status"));
            stringBuilder.Append(": ");
            stringBuilder.Append((original.Enabled) ? enabledText : disabledText);

            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(LangClass.getTextFromDict("Imported"));
            stringBuilder.Append(": ");
            stringBuilder.Append((original.Imported ? yesText : noText));

            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(Environment.NewLine);

            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(Environment.NewLine);

            stringBuilder.Append(LangClass.getTextFromDict("RestoreOriginal"));

            // The title uses the current host shortened to 16, while the body lists the original
            // host, profiles, remark, status and imported state.
            FormMessage frmMessage = new FormMessage(LangClass.getTextFromDict("OriginalValues") + " " + shorten(currentHost, 16), stringBuilder.ToString(),true,this);
            frmMessage.ShowDialog();

            if (frmMessage.DialogResult == DialogResult.Yes)
            {
                restoreOriginalValues(row);
            }
        }



        /// <summary>
        /// Gives each URL submenu a single drop-down entry so that it opens as a submenu;
        /// UrlMenuItem_DropDownOpening clears that entry and rebuilds the list every time the
        /// submenu opens.
        /// </summary>
        void buildUrlMenus()
        {
            ToolStripMenuItem[] menuItems = { insertUrlCtxMenu, webUrlCtxMenu, virusTotalUrlCtxMenu, googleUrlCtxMenu, pingUrlCtxMenu, pasteSpecialUrlCtxMenu };

            for (int i = 0; i < menuItems.Length; i++)
            {
                menuItems[i].DropDownItems.Add("Cica");
                menuItems[i].DropDownOpening += UrlMenuItem_DropDownOpening;
                menuItems[i].DropDownItemClicked += UrlMenuItem_DropDownItemClicked;
            }
        }

        /// <summary>
        /// Rebuilds a URL submenu from the host of the row stored in contextMenuStripUrl.Tag or,
        /// for paste special, from the clipboard. The entries are the hosts returned by
        /// getUrlVariants, with each item's Text and Tag set to the host.
        /// </summary>
        void UrlMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow currentRow = (DataGridViewRow)contextMenuStripUrl.Tag;

                ToolStripMenuItem currentDropDown = sender as ToolStripMenuItem;

                int urlColumnIndex = 3;


                object urlObject = currentRow.Cells[urlColumnIndex].Value;

                if (urlObject == null)
                {
                    urlObject = "";
                }

                string currentHost = urlObject.ToString();

                // Paste special ignores the row's host and takes the host out of the clipboard
                // text instead.
                if (currentDropDown == pasteSpecialUrlCtxMenu)
                {
                    currentHost = "";

                    if (Clipboard.ContainsText())
                    {

                        try 
                        {
                            string clipboardLink = Clipboard.GetText();

                            if ((!clipboardLink.StartsWith("http://")) && (!clipboardLink.StartsWith("https://")))
                            {
                                clipboardLink = "http://" + clipboardLink;
                            }

                            Uri uri = new Uri(clipboardLink);

                            currentHost = uri.Host;
                        }
                        catch
                        {
                            // Clipboard text that Uri cannot parse leaves the host empty, so the
                            // submenu ends up with only the "Empty" entry.
                            currentHost = "";
                        }
                    }
                }


                currentDropDown.DropDownItems.Clear();

                // Only a host with at least one dot gets variants; anything else leaves the
                // submenu empty.
                if (currentHost.Contains('.'))
                {
                    foreach (string item in getUrlVariants(currentHost))
                    {
                        try
                        {
                            ToolStripMenuItem itemMenu = new ToolStripMenuItem();
                            itemMenu.Text = item;
                            itemMenu.Tag = item;

                            // An arrow marks the variant that equals the host exactly as it was
                            // read.
                            if (item == currentHost)
                            {
                                itemMenu.Image = Properties.Resources.rightarrow;
                            }

                            currentDropDown.DropDownItems.Add(itemMenu);

                        }
                        catch
                        {
                        }
                    }

                }

                // For insert and paste special, a variant is disabled when some row's host cell
                // already equals it. The comparison is an exact, case-sensitive string match, so
                // duplicate hosts cannot be added through these menus.
                if ((currentDropDown == insertUrlCtxMenu) || (currentDropDown == pasteSpecialUrlCtxMenu))
                {
                    try
                    {

                        object[] urlList = new object[dataGridView1.Rows.Count];

                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            urlList[i] = dataGridView1.Rows[i].Cells[urlColumnIndex].Value;
                        }

                        foreach (ToolStripMenuItem item in currentDropDown.DropDownItems)
                        {

                            item.Enabled = !urlList.Contains(item.Tag);
                        }
                    }
                    catch
                    {
                    }

                }


                // A placeholder keeps the submenu from opening empty. It has no Tag, so
                // UrlMenuItem_DropDownItemClicked returns at once when it is clicked.
                if (currentDropDown.DropDownItems.Count == 0)
                {
                    currentDropDown.DropDownItems.Add(LangClass.getTextFromDict("Empty"));
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Acts on the clicked host variant. The context menu is closed first, because the actions
        /// either change the grid or start another program.
        /// </summary>
        void UrlMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                contextMenuStripUrl.Close();

                if (e.ClickedItem.Tag == null) { return; }

                ToolStripMenuItem currentDropDown = (ToolStripMenuItem)sender;

                if (currentDropDown == insertUrlCtxMenu)
                {
                    DataGridViewRow senderRow = (DataGridViewRow)contextMenuStripUrl.Tag;


                    // The new row goes directly below the row that was right-clicked.
                    int insertRowIndex = senderRow.Index + 1;

                    string domain = e.ClickedItem.Tag.ToString();

                    // Flag characters 0 to 4 are profiles, 5 is enabled and 7 is imported.
                    // "00000100" makes an enabled row with no profiles that is not imported;
                    // otherwise every flag is off.
                    string flags = "00000000";
                    if (savedSettings.insertedItemEnabled)
                    {
                        flags = "00000100";
                    }

                    string remark = savedSettings.defaultInsertedText;

                    DataGridViewRow dataGridViewRow = buildRow(domain, flags, remark);

                    dataGridView1.Rows.Insert(insertRowIndex, dataGridViewRow);

                    showItemNumbers();
                    insertedRow = true;
                }
                else if (currentDropDown == webUrlCtxMenu)
                {
                    // Process.Start with a URL hands it to the system's default browser.
                    System.Diagnostics.Process.Start("http://" + e.ClickedItem.Tag.ToString());
                }
                else if (currentDropDown == virusTotalUrlCtxMenu)
                {
                    System.Diagnostics.Process.Start("https://www.virustotal.com/gui/domain/" + e.ClickedItem.ToString());
                }
                else if (currentDropDown == googleUrlCtxMenu)
                {
                    // The host is wrapped in %22, which is an encoded double quote, so that the
                    // search is for the exact phrase.
                    System.Diagnostics.Process.Start("https://www.google.com/search?q=%22" + e.ClickedItem.Tag.ToString() + "%22");
                }
                else if (currentDropDown == pingUrlCtxMenu)
                {
                    // The item's ToString gives its text, which was set to the same host string as
                    // its Tag.
                    string host = e.ClickedItem.ToString();

                    // Hosts are passed to the console only when they consist of letters, digits,
                    // dots, underscores, colons and hyphens; anything else ends the handler
                    // without starting a process.
                    if (!Regex.IsMatch(host, @"^[A-Za-z0-9._:\-]+$"))
                    {
                        return;
                    }

                    // With cmd.exe, /k keeps the console window open after the command finishes,
                    // while /c closes it; autoClose chooses /c.
                    string param = "/k ";

                    if (savedSettings.autoClose)
                    {
                        param = "/c ";
                    }

                    Process p = new Process();

                    ProcessStartInfo processStartInfo = new ProcessStartInfo();
                    processStartInfo.FileName = "cmd.exe";
                    processStartInfo.Arguments = param + "ping.exe " + host;

                    // When the default is turned off, the configured command replaces ping.exe and
                    // the configured parameters are appended after the host.
                    if (!savedSettings.pingDefault)
                    {
                        processStartInfo.Arguments = param + savedSettings.pingCommand + " " + host + " " + savedSettings.pingParam;
                    }

                    p.StartInfo = processStartInfo;

                    // The process is started on a separate thread. The using block disposes only
                    // the Process object after Start returns, so the console keeps running.
                    Thread t = new Thread(() => { using (p) p.Start(); });
                    t.Start();
                }
                // paste special mode
                else if (currentDropDown == pasteSpecialUrlCtxMenu)
                {
                    // Paste special writes the chosen host into the clicked row's host cell,
                    // unless the text is blank. blockCellValueChanged is not raised here.
                    DataGridViewRow currentRow = (DataGridViewRow)contextMenuStripUrl.Tag;


                    int urlColumnIndex = 3;

                    DataGridViewCell url = currentRow.Cells[urlColumnIndex];

                    string urlText = e.ClickedItem.ToString();

                    if (!(string.IsNullOrWhiteSpace(urlText)))
                    {
                        url.Value = urlText;
                    }
                }
            }

            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        #region Get special domain list, numbers
        /// <summary>
        /// Returns an ordered list of host variants: level 1, then www plus level 1, level 2, level
        /// 3 and finally the trimmed source. Each of the last three is added only if the list does
        /// not already contain it.
        /// </summary>
        List<string> getUrlVariants(string sourceUrl)
        {
            sourceUrl = sourceUrl.Trim();

            List<string> variants = new List<string>();

            string domainLevel1 = convertDotLevel(sourceUrl, LevelEnum.Level1);

            string domainLevel2 = convertDotLevel(sourceUrl, LevelEnum.Level2);

            string domainLevel3 = convertDotLevel(sourceUrl, LevelEnum.Level3);



            variants.Add(domainLevel1);
            variants.Add(wwwText + domainLevel1);

            if (!variants.Contains(domainLevel2))
            {
                variants.Add(domainLevel2);

                string[] domainLevel2Split = domainLevel2.Split('.');

                if ((domainLevel2Split.Count() == 3) && (domainLevel2Split[2].Length <= 3) && (domainLevel2Split[1].Length <= 3))
                {
                    variants.Add(wwwText + domainLevel2);
                }
            }

            if (!variants.Contains(domainLevel3))
            {
                variants.Add(domainLevel3);
            }

            if (!variants.Contains(sourceUrl))
            {
                variants.Add(sourceUrl);
            }

            return variants;
        }
        #endregion
        /// <summary>
        /// Stores an enum value in each menu item's Tag so that shared click handlers can read the
        /// choice from the Tag instead of checking which menu item was clicked.
        /// </summary>
        void setTags()
        {
            allEnabledApplyMenu.Tag = ApplyEnum.All;
            profile1ApplyMenu.Tag = ApplyEnum.Profile1;
            profile2ApplyMenu.Tag = ApplyEnum.Profile2;
            profile3ApplyMenu.Tag = ApplyEnum.Profile3;
            profile4ApplyMenu.Tag = ApplyEnum.Profile4;
            profile5ApplyMenu.Tag = ApplyEnum.Profile5;
            yourOriginalApplyMenu.Tag = ApplyEnum.Original;
            windowsDefaultApplyMenu.Tag = ApplyEnum.Default;

            allImportedMenu.Tag = SelectImportedEnum.All;
            approvedImportedMenu.Tag = SelectImportedEnum.Approved;
            rejectedImportedMenu.Tag = SelectImportedEnum.Rejected;
            uniqueImportedMenu.Tag = SelectImportedEnum.Unique;

            defaultSortMenu.Tag = SortEnum.Default;
            normalizedSortMenu.Tag = SortEnum.Normalized;
            domainSortMenu.Tag = SortEnum.Domain;
            subdomainLevelSortMenu.Tag = SortEnum.SubdomainLevel;
            remarkSortMenu.Tag = SortEnum.Remark;
            profilesSortMenu.Tag = SortEnum.Profiles;

            importAllDnsMenu.Tag = LevelEnum.All;
            importLevel1DnsMenu.Tag = LevelEnum.Level1;
            importLevel2DnsMenu.Tag = LevelEnum.Level2;
            importLevel3DnsMenu.Tag = LevelEnum.Level3;

            urlSearchMenu.Tag = SearchEnum.Url;
            remarkSearchMenu.Tag = SearchEnum.Remark;
            urlRemarkSearchMenu.Tag = SearchEnum.UrlRemark;

            allShowMenu.Tag = ShowEnum.All;
            enabledShowMenu.Tag = ShowEnum.Enabled;
            disabledShowMenu.Tag = ShowEnum.Disabled;
            selectedShowMenu.Tag = ShowEnum.Selected;
            changedShowMenu.Tag = ShowEnum.Changed;
            invertShowMenu.Tag = ShowEnum.Invert;
            duplicateShowMenu.Tag = ShowEnum.Duplicate;

            approvedImportedShowMenu.Tag = ShowEnum.ImportedApproved;
            rejectedImportedShowMenu.Tag = ShowEnum.ImportedRejected;
            allImportedShowMenu.Tag = ShowEnum.ImportedAll;

            profile1ShowMenu.Tag = ProfileEnum.Profile1;
            profile2ShowMenu.Tag = ProfileEnum.Profile2;
            profile3ShowMenu.Tag = ProfileEnum.Profile3;
            profile4ShowMenu.Tag = ProfileEnum.Profile4;
            profile5ShowMenu.Tag = ProfileEnum.Profile5;

            lineSpaceSelectedMenu.Tag = CopyHostEnum.Space;
            lineCommaSelectedMenu.Tag = CopyHostEnum.Comma;
            linesSelectedMenu.Tag = CopyHostEnum.List;

            domainOnlyInfoDnsMenu.Tag = DnsInfoEnum.DomainOnly;
            defaultInfoDnsMenu.Tag = DnsInfoEnum.Default;
            sortByDomainLevelInfoDnsMenu.Tag = DnsInfoEnum.SortByLevel;
            sortByDomainInfoDnsMenu.Tag = DnsInfoEnum.SortByDomain;
        }

        #region dataGridView init, save, build
        /// <summary>
        /// Clears the grid and fills it again from savedSettings.Items, then resets the change
        /// flags so that the freshly loaded list counts as unchanged.
        /// </summary>
        void dataGridViewBuild()
        {

            blockCellValueChanged = true;

            dataGridView1.Rows.Clear();

            // The imported column is hidden after each rebuild.
            dataGridView1.Columns[0].Visible = false;

            foreach (string item in savedSettings.Items)
            {
                try
                {

                    if (string.IsNullOrWhiteSpace(item)) { continue; }

                    // Fields are split on the first character of separator: the host comes first,
                    // then the flags, then an optional remark.
                    string[] itemSplit = item.Split(separator[0]);

                    // Blank lines and lines with fewer than two fields are skipped.
                    if (itemSplit.Count() < 2) { continue; }

                    string urlLine = itemSplit[0];

                    string flags = itemSplit[1];

                    string remark = null;
                    // An empty remark field is stored as null, the same as a missing one.
                    if ((itemSplit.Count() > 2) && (!string.IsNullOrEmpty(itemSplit[2])))
                    {
                        remark = itemSplit[2];
                    }

                    DataGridViewRow dataGridViewRow = buildRow(urlLine, flags, remark);


                    // A line whose flags string is shorter than 8 characters throws inside
                    // buildRow, and the catch skips that line without stopping the rest of the
                    // list.
                    dataGridView1.Rows.Add(dataGridViewRow);

                }
                catch
                {
                }

            }


            showItemNumbers();

            blockCellValueChanged = false;

            deletedRow = false;
            importedApproved = false;
            insertedRow = false;
        }


        /// <summary>
        /// Creates one row whose cells follow the column order set in initDataGridView1: imported,
        /// selected, enabled, host, profilesNumber profile cells and remark. The flags string must
        /// have at least 8 characters.
        /// </summary>
        DataGridViewRow buildRow(string url, string flags, string remark)
        {
            DataGridViewRow row = new DataGridViewRow();

            row.Height = 26;

            // imported cell
            DataGridViewImageCell cellImported = new DataGridViewImageCell();

            // Only imported rows get an image here; the others keep a null value and show the
            // column's gray NullValue.
            if (flags[7] != '0')
            {
                setImportedCell(cellImported, true);
            }

            row.Cells.Add(cellImported);

            // selected cell
            DataGridViewImageCell cellSelected = new DataGridViewImageCell();
            row.Cells.Add(cellSelected);

            // enabled cell
            DataGridViewImageCell cellEnabled = new DataGridViewImageCell();

            bool enabled = (flags[5] != '0');

            setEnabled(cellEnabled, enabled);

            row.Cells.Add(cellEnabled);

            // url cell
            DataGridViewTextBoxCell cellUrl = new DataGridViewTextBoxCell();
            cellUrl.Value = url;
            row.Cells.Add(cellUrl);

            // profile cells
            for (int i = 0; i < profilesNumber; i++)
            {
                DataGridViewTextBoxCell cellProfile = new DataGridViewTextBoxCell();

                // Profile i is on when flags[i] is not '0', and its cell then shows the number
                // i+1. For example, flags "10100100" gives profile cells 1, empty, 3, empty,
                // empty, with the row enabled and not imported.
                setProfiles(cellProfile, i, (flags[i] != '0'));

                row.Cells.Add(cellProfile);
            }

            // remark cell
            DataGridViewTextBoxCell cellRemark = new DataGridViewTextBoxCell();

            cellRemark.Value = remark;

            row.Cells.Add(cellRemark);

            // tag
            saveStartValuesToTag(row);

            return row;
        }

        /// <summary>
        /// Copies the row's current state into an ItemStruct. The struct is boxed into row.Tag as a
        /// copy, and restoreOriginalValues and showOriginalValues read it back from there.
        /// </summary>
        void saveStartValuesToTag(DataGridViewRow row)
        {

            ItemStruct itemStruct;

            // The imported and enabled states are read from the cells' Tags rather than from their
            // images.
            itemStruct.Imported = getImportedCell(row.Cells[0]);

            itemStruct.Enabled = getEnabled(row.Cells[2]);

            object url = row.Cells[3].Value;

            if (url != null)
            {
                itemStruct.Url = url.ToString();
            }
            else
            {
                itemStruct.Url = null;
            }

            itemStruct.Profiles = getAllProfiles(row);

            object remark = row.Cells[9].Value;

            if (remark != null)
            {
                itemStruct.Remark = remark.ToString();
            }
            else
            {
                itemStruct.Remark = null;
            }

            itemStruct.Deleted = false;

            row.Tag = itemStruct;
        }

        /// <summary>
        /// Keeps the cell image and the Tag in step. The Tag is what getImportedCell reads back, so
        /// imported state should always be set through this method.
        /// </summary>
        void setImportedCell(DataGridViewImageCell cell, bool value)
        {
            if (value)
            {
                cell.Value = importedImageRed;
                cell.Tag = true;
            }
            else
            {
                cell.Value = importedImageGreen;
                cell.Tag = null;
            }
        }

        /// <summary>
        /// Any non-null Tag counts as imported.
        /// </summary>
        bool getImportedCell(DataGridViewCell cell)
        {
            if (cell.Tag == null) 
            {
                return false;
            }
            else
            {
                return true;
            }
        }



        /// <summary>
        /// A set profile cell shows its number, counted from 1, and a cleared one is null; the
        /// return value just echoes the requested value.
        /// </summary>
        bool setProfiles(DataGridViewTextBoxCell textBoxCell, int profileIndex, bool value)
        {
            if (value)
            {
                textBoxCell.Value = profileIndex+1;
                return true;
            }
            else
            {
                textBoxCell.Value = null;
                return false;
            }
        }

        /// <summary>
        /// Any non-null value counts as the profile being set, whatever number the cell holds.
        /// </summary>
        bool getProfiles(DataGridViewCell cell)
        {
            if (cell.Value == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The enabled state is stored as a non-null Tag next to the green or red image, and
        /// getEnabled reads only that Tag.
        /// </summary>
        void setEnabled(DataGridViewImageCell imageCell, bool value)
        {
            if (value)
            {
                imageCell.Value = enabledImage;
                imageCell.Tag = true;
            }
            else
            {
                imageCell.Value = disabledImage;
                imageCell.Tag = null;
            }
        }

        bool getEnabled(DataGridViewCell imageCell)
        {
            if (imageCell.Tag == null)
            {
                return false;

            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Configures the grid and creates its columns in the fixed order that buildRow and the
        /// hard-coded cell indices rely on. This must run once before dataGridViewBuild.
        /// </summary>
        void initDataGridView1()
        {
            dataGridView1.ShowCellToolTips = false;

            dataGridView1.MultiSelect = false;

            dataGridView1.AllowUserToDeleteRows = false;

            dataGridView1.AllowUserToAddRows = false;

            dataGridView1.AllowUserToResizeRows = false;

            dataGridView1.AllowUserToResizeColumns = false;

            dataGridView1.ColumnHeadersVisible = false;

            dataGridView1.RowHeadersVisible = false;

            dataGridView1.GridColor = Color.Gray;

            dataGridView1.ScrollBars = ScrollBars.Vertical;

            dataGridView1.BorderStyle = BorderStyle.None;

            try
            {
                // DoubleBuffered is a non-public property of Control, so it is set through
                // reflection to reduce flicker while the grid repaints; if that fails, the grid
                // simply stays without it.
                typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, this.dataGridView1, new object[] { true });
            }
            catch
            {
            }

            int baseColumnWidth = 30;


            // imported column
            DataGridViewImageColumn columnImported = new DataGridViewImageColumn();
            columnImported.Width = baseColumnWidth;

            // Cells with a null value in this column show the gray circle.
            columnImported.DefaultCellStyle.NullValue = importedImageGray;
            dataGridView1.Columns.Add(columnImported);

            // selected column
            DataGridViewImageColumn columnSelected = new DataGridViewImageColumn();
            columnSelected.Width = baseColumnWidth;

            dataGridView1.Columns.Add(columnSelected);

            // enabled column
            DataGridViewImageColumn columnEnabled = new DataGridViewImageColumn();
            columnEnabled.Width = baseColumnWidth;
            dataGridView1.Columns.Add(columnEnabled);

            // url column
            DataGridViewTextBoxColumn columnUrl = new DataGridViewTextBoxColumn();

            columnUrl.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            columnUrl.Resizable = DataGridViewTriState.True;
            columnUrl.MinimumWidth = 180;
            columnUrl.DividerWidth = 2;
            columnUrl.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dataGridView1.Columns.Add(columnUrl);

            // profile columns
            for (int i = 0; i < profilesNumber; i++)
            {
                DataGridViewTextBoxColumn columnProfile = new DataGridViewTextBoxColumn();

                columnProfile.Width = baseColumnWidth;

                columnProfile.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Profile cells are read-only, so they are changed only through code paths that
                // call setProfiles and not by typing.
                columnProfile.ReadOnly = true;

                dataGridView1.Columns.Add(columnProfile);
            }

            // urlListRemarkColumn
            DataGridViewTextBoxColumn columnRemark = new DataGridViewTextBoxColumn();
            columnRemark.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            columnRemark.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dataGridView1.Columns.Add(columnRemark);
        }


        #endregion

        #region About forms
        /// <summary>
        /// The About dialog is not shown while the window is minimized. After it closes, the
        /// activation label is refreshed.
        /// </summary>
        void showAboutForm(AboutEnum startMode = AboutEnum.About)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }

            FormAbout formAbout = new FormAbout(startMode);

            formAbout.StartPosition = FormStartPosition.CenterParent;

            formAbout.ShowDialog(this);

            showActivateInfo();
        }

        /// <summary>
        /// Shows the activation label only close to expiry: at most 25 remaining days when
        /// keyMaxDays equals the shareware length, otherwise at most 15. For example, a shareware
        /// key with 20 days left shows "[20]" without an image, a key with another length and 20
        /// days left keeps the label hidden, and any key with 3 days left shows the red signal
        /// image.
        /// </summary>
        void showActivateInfo()
        {
            lbActivate.Visible = false;

            if (ClassKey.keyStruct.remainingDays > 25)
            {
                return;
            }

            if ((ClassKey.keyStruct.keyMaxDays != ClassKey.sharewareDays.Days)
                &&(ClassKey.keyStruct.remainingDays > 15))
            {
                return;
            }

            

            lbActivate.Visible = true;

            lbActivate.Text = LangClass.getTextFromDict("Activate");

            // The day count is appended only while it is positive, so zero or fewer remaining days
            // shows the plain text.
            if (ClassKey.keyStruct.remainingDays > 0)
            {
                lbActivate.Text += " [" + ClassKey.keyStruct.remainingDays + "]";
            }

            if (ClassKey.keyStruct.remainingDays > 5)
            {
                lbActivate.Image = null;
            }
            else
            {
                lbActivate.Image = Properties.Resources.redsignal;
            }
        }
        #endregion

        #region languages
        /// <summary>
        /// Registers the menu names that LangClass should leave untranslated, such as the language
        /// names, the numbered profile menus and a few others, then builds the language menu. Texts
        /// are translated only when the saved language is not English.
        /// </summary>
        void langInit()
        {
            LangClass.ignoredItems.Add(englishMenu.Name);
            LangClass.ignoredItems.Add(hungarianMenu.Name);
            LangClass.ignoredItems.Add(customMenu.Name);
            LangClass.ignoredItems.Add(koreanMenu.Name);
            LangClass.ignoredItems.Add(frenchMenu.Name);
            LangClass.ignoredItems.Add(slovenianMenu.Name);
            LangClass.ignoredItems.Add(italianMenu.Name);
            LangClass.ignoredItems.Add(simplifiedChineseMenu.Name);
            LangClass.ignoredItems.Add(traditionalChineseMenu.Name);
            LangClass.ignoredItems.Add(dutchMenu.Name);
            LangClass.ignoredItems.Add(polishMenu.Name);
            LangClass.ignoredItems.Add(russianMenu.Name);
            LangClass.ignoredItems.Add(turkishMenu.Name);
            LangClass.ignoredItems.Add(romanianMenu.Name);
            LangClass.ignoredItems.Add(brazilianPortugueseMenu.Name);
            LangClass.ignoredItems.Add(greekMenu.Name);
            LangClass.ignoredItems.Add(germanMenu.Name);
            LangClass.ignoredItems.Add(sampleItemsMenu.Name);
            LangClass.ignoredItems.Add(profile1ApplyMenu.Name);
            LangClass.ignoredItems.Add(profile2ApplyMenu.Name);
            LangClass.ignoredItems.Add(profile3ApplyMenu.Name);
            LangClass.ignoredItems.Add(profile4ApplyMenu.Name);
            LangClass.ignoredItems.Add(profile5ApplyMenu.Name);
            LangClass.ignoredItems.Add(profile1ShowMenu.Name);
            LangClass.ignoredItems.Add(profile2ShowMenu.Name);
            LangClass.ignoredItems.Add(profile3ShowMenu.Name);
            LangClass.ignoredItems.Add(profile4ShowMenu.Name);
            LangClass.ignoredItems.Add(profile5ShowMenu.Name);
            LangClass.ignoredItems.Add(passwordMenu.Name);
            LangClass.ignoredItems.Add(remarkPasteMenu.Name);
            LangClass.ignoredItems.Add(importHostsDataMenu.Name);
            LangClass.ignoredItems.Add(importWubDataMenu.Name);
            LangClass.ignoredItems.Add(pasteProfileMenu.Name);

            // These additional names are controls that are not fields of this form, so they are
            // added as plain strings.
            addIgnoredItems();

            LangClass.langMenuInit(languagesMenu);

            if (savedSettings.currentLanguage != (int)LanguagesEnum.English)
            {
                LangClass.languageChangedInit();
                LangClass.currentLanguageOut(this);
            }
        }

        void addIgnoredItems()
        {
            LangClass.ignoredItems.Add("rbIpDefault");
            LangClass.ignoredItems.Add("rbIpCustom");
            LangClass.ignoredItems.Add("cbLocalhost");
        }


        #endregion

        #region fonts


        /// <summary>
        /// Applies the theme's font size to the form, then gives each menu and status strip its own
        /// font from the theme.
        /// </summary>
        void fontSettings()
        {
            Theme.setFontSize(this);

            menuStrip1.Font = Theme.getFont(menuStrip1);
            statusStrip1.Font = Theme.getFont(statusStrip1);

            contextMenuStripProfiles.Font = Theme.getFont(contextMenuStripProfiles);
            contextMenuStripRemark.Font = Theme.getFont(contextMenuStripRemark);

            // The search boxes take the menu strip's font so that they match it.
            tbSearch.Font = menuStrip1.Font;
            tbSearchMain.Font = menuStrip1.Font;

            contextMenuStripUrl.Font = Theme.getFont(contextMenuStripUrl);
            contextMenuStripIcon.Font = Theme.getFont(contextMenuStripIcon);
        }
        #endregion
    }
}
