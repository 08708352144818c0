/*
 * Runs the DNS menu, which can flush the Windows DNS client cache, turn the saved auto-flush
 * setting on or off, or import the cached host names as grid rows at the level held in the clicked
 * item's Tag. importDns reads the cache through ClassDns.DomainSearch and cuts each name with
 * convertDotLevel. It then adds each result that is not already in the ignore list as an imported
 * row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace urlblocker
{
    public partial class Form1 : Form
    {
        #region dns menu
        private void dnsMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                flushAutoDnsMenu.Checked = savedSettings.autoFlush;
            }
            catch { }
        }

        private void dnsMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Clicks on these two items return before HideDropDown, so they neither close the
                // menu nor do anything.
                if (e.ClickedItem == ignoreExistingDnsMenu || e.ClickedItem == infoDnsMenu)
                    return;

                dnsMenu.HideDropDown();
                clickedMenuInfo(e.ClickedItem);

                if (e.ClickedItem == flushNowDnsMenu)
                {
                    ClassDns.flush();
                }
                else if (e.ClickedItem == flushAutoDnsMenu)
                {
                    savedSettings.autoFlush = !savedSettings.autoFlush;
                    savedSettings.Save();
                }
                else if (e.ClickedItem.Tag is LevelEnum)
                {
                    // Any item whose Tag is a LevelEnum starts an import at that level.
                    importDns((LevelEnum)e.ClickedItem.Tag);
                }
            }
            catch (Exception ex)
            {
                // DomainSearch throws when ipconfig fails, so a failed cache read ends here as an
                // error before any row is added.
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Adds every cached name, cut to the level, as an imported row, as Data > Import does.
        /// Each added name joins the ignore list, so it is added only once.
        /// </summary>
        private void importDns(LevelEnum levelEnum)
        {
            List<string> dnsDomain = ClassDns.DomainSearch();

            List<string> ignoredList = new List<string>();
            ignoredListBuild(ignoredList, IgnoreEnum.DnsMenu);

            foreach (string domain in dnsDomain)
            {
                try
                {
                    string url = convertDotLevel(domain, levelEnum);
                    // Two cached names that convertDotLevel turns into the same text give one row:
                    // the first is added to ignoredList, and the second is skipped.
                    if (ignoredList.Contains(url))
                        continue;
                    ignoredList.Add(url);

                    dataGridView1.Rows.Add(buildRow(url, importFlags, null));

                    if (savedSettings.importedItemApproved)
                    {
                        importedApproved = true;
                    }
                }
                catch { }
            }
            showItemNumbers();
            // Column 0 holds the import mark; the Selected and View menus enable their Imported
            // entries only while this column is visible.
            dataGridView1.Columns[0].Visible = true;
        }
        #endregion
    }
}
