/*
 * Handles the main form's theming and its "others", languages, data and select menus, and moves
 * block-list entries between the grid, files and savedSettings.Items. Grid columns are fixed by
 * index: 0 imported, 1 checked, 2 enabled, 3 URL, 4 onward profiles, 9 remark. Each row's Tag
 * holds an ItemStruct with the row's starting values, and checkRowDataChange compares the cells
 * against it to colour edited cells. Importing parses hosts or wub lines into url, remark and
 * flags and adds rows through buildRow. saveData turns the rows back into "url, separator, flags[,
 * separator, remark]" strings, resets each row's baseline and saves the settings.
 */
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using urlblocker.Properties;

namespace urlblocker
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Reapplies the current theme to the form, menus, grid, search boxes and menu icons. It
		/// runs again after the dark theme is toggled or the change colours are edited, so every
		/// control picks up the new colours.
		/// </summary>
		private void setTheme()
		{
			Theme.setForm(this);
			Theme.setMenuTheme(menuStrip1);
			Theme.setMenuTheme(statusStrip1);
			Theme.setMenuTheme(contextMenuStripProfiles);
			Theme.setMenuTheme(contextMenuStripRemark);
            Theme.setMenuTheme(contextMenuStripUrl);
            Theme.setMenuTheme(contextMenuStripIcon);

            showMenuComboBox.BackColor = this.BackColor;
			showMenuComboBox.ForeColor = this.ForeColor;
			
			lbActivate.LinkColor = this.ForeColor;
			lbActivate.VisitedLinkColor = this.ForeColor;
			lbActivate.ActiveLinkColor = this.ForeColor;
			
			setdataGridViewTheme();
			
			//-search textbox, findmenu
			if (savedSettings.darkTheme)
			{
				// The search box colour is derived from the form background, offset by 30 grey
				// levels in the dark theme and by -10 in the light one; tbSearchMain then copies
				// both colours.
				tbSearch.BackColor = Theme.addGreyLevel(this.BackColor, 30);
				tbSearch.ForeColor = Color.White;
			}
			else
			{
				tbSearch.BackColor = Theme.addGreyLevel(this.BackColor, -10);
				tbSearch.ForeColor = Color.Black;
			}
			tbSearchMain.BackColor = tbSearch.BackColor;
			tbSearchMain.ForeColor = tbSearch.ForeColor;
			
			searchMenu.Image = getThemeImage(searchMenu.Name);
			
			aboutMenu.Image = getThemeImage(aboutMenu.Name);

			//-other menus
			foreach(ToolStripDropDownButton item in toolStripDropDownButtonList)
			{
				item.Image = getThemeImage(item.Name);
			}
		}


		/// <summary>
		/// Rebuilds the checkbox bitmaps in the current text colour, then restyles the grid. The
		/// selection colours are set equal to the normal colours, so selecting a row does not
		/// change its look and the changed-cell marks stay visible.
		/// </summary>
		private void setdataGridViewTheme()
		{
			checkboxFalse	= ClassMyImages.getCheckbox(this.ForeColor, false);
			checkboxTrue = ClassMyImages.getCheckbox(this.ForeColor, true);
			dataGridView1.DefaultCellStyle.BackColor = this.BackColor;
			dataGridView1.DefaultCellStyle.ForeColor = this.ForeColor;
			dataGridView1.BackgroundColor = this.BackColor;
			dataGridView1.ForeColor = this.ForeColor;
			dataGridView1.DefaultCellStyle.SelectionBackColor = this.BackColor;
			dataGridView1.DefaultCellStyle.SelectionForeColor = this.ForeColor;
            int idxChecked = 1;
            // The checked column stores null for an unchecked row. NullValue makes those cells
            // draw the empty checkbox.
            dataGridView1.Columns[idxChecked].DefaultCellStyle.NullValue = checkboxFalse;
            // Existing rows still hold the old checkbox image and the old change colours. Each one
            // is re-marked and its check state is written again, so it picks up the freshly built
            // checkboxTrue.
            foreach (DataGridViewRow dataRow in dataGridView1.Rows)
			{
				try
				{
					checkRowDataChange(dataRow);
                    DataGridViewImageCell dataCell = dataRow.Cells[idxChecked] as DataGridViewImageCell;
                    setChecked(dataCell, getCheckedCellStatus(dataCell));
				}
				catch{}
			}
		}


		/// <summary>
		/// Syncs the check marks with savedSettings before the menu shows, then restricts it. An
		/// unactivated copy leaves only autostart enabled. An active lock leaves only the lock item
		/// enabled.
		/// </summary>
		private void othersMenu_DropDownOpening(object sender, EventArgs e)
		{
			try
			{
				enableAllMenus(sender, true);
				darkThemeMenu.Checked = savedSettings.darkTheme;
				classicFontStyleMenu.Checked = savedSettings.classicFontStyle;
				tooltipMenu.Checked = savedSettings.tooltip;
				buttonsMenu.Checked = savedSettings.showButtons;
				
				if (FormPassword.passwordExist())
				{
					passwordMenu.Text = LangClass.getTextFromDict("ChangePassword");
				}
				else
				{
					passwordMenu.Text = LangClass.getTextFromDict("AddPassword");
				}
				// Locking is only offered once a password exists; the check mark shows whether the
				// lock is currently on.
				lockMenu.Enabled = FormPassword.passwordExist();
				lockMenu.Checked = FormPassword.checkPasswordEnabled();
				
				if (!ClassKey.activated)
				{
					enableAllMenus(sender, false);
					autostartMenu.Enabled = true;
				}
				else if (lockMenu.Checked)
				{
					enableAllMenus(sender, false);
					lockMenu.Enabled = true;
				}
			}
			catch{}
		}

		private void othersMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				// Clicking advancedMenu or openMenu keeps the drop-down open; every other item
				// closes it first.
				if (e.ClickedItem != advancedMenu && e.ClickedItem != openMenu)
				{
					othersMenu.HideDropDown();
				}
				if (e.ClickedItem == darkThemeMenu)
				{
					savedSettings.darkTheme = !savedSettings.darkTheme;
					savedSettings.Save();
					setTheme();
				}
				else if (e.ClickedItem == classicFontStyleMenu)
				{
					savedSettings.classicFontStyle = !savedSettings.classicFontStyle;
					savedSettings.Save();
					fontSettings();
				}
				else if (e.ClickedItem == autostartMenu)
				{
					// The relative path resolves against the current directory. The TaskScheduler
					// library is written there from the embedded resource if it is missing, before
					// FormAutoStart opens.
					string file = "Microsoft.Win32.TaskScheduler.dll";
					if (!File.Exists(file))
					{
						File.WriteAllBytes(file, Resources.Microsoft_Win32_TaskScheduler);
					}
					FormAutoStart fas = new FormAutoStart();
					fas.StartPosition = FormStartPosition.CenterParent;
					fas.ShowDialog(this);
				}
                else if (e.ClickedItem == sampleItemsMenu)
                {
                    sampleItemsGenerate();
                }
                else if (e.ClickedItem == settingsMenu)
                {
                    settings();
                }
				else if (e.ClickedItem == passwordMenu)
				{
					FormPassword fp = new FormPassword(true);
					fp.StartPosition = FormStartPosition.CenterParent;
					fp.ShowDialog();
				}
				else if (e.ClickedItem == lockMenu)
				{
					// Toggling the lock first asks for the password (FormPassword(false)); only an
					// OK result flips the flag.
					FormPassword fp = new FormPassword(false);
					fp.StartPosition = FormStartPosition.CenterParent;
					fp.ShowDialog();
					if (fp.DialogResult == DialogResult.OK)
					{
						FormPassword.setPasswordEnabled(!FormPassword.checkPasswordEnabled());
						// The argument is the negation of the new state, so turning the lock on
						// passes false and turning it off passes true.
						applyActivationAndLock(!FormPassword.checkPasswordEnabled());
					}
				}
				else if (e.ClickedItem == saveSizeMenu)
				{
					// Stores the window's current size in the settings.
					savedSettings.formSize = this.Size;
					savedSettings.Save();
				}
				else if (e.ClickedItem == tooltipMenu)
				{
					savedSettings.tooltip = !savedSettings.tooltip;
					savedSettings.Save();
				}
				else if (e.ClickedItem == buttonsMenu)
				{
					savedSettings.showButtons = !savedSettings.showButtons;
					savedSettings.Save();
					showHideButtons();
				}
			}
			catch(Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}


        /// <summary>
        /// Opens the settings dialog and applies its results on OK. The change colours are captured
        /// beforehand, so the theme is only reapplied when one of them was edited. The hosts file
        /// and import flags are refreshed on every OK.
        /// </summary>
        private void settings()
        {
            try
            {
				Color lightHold = savedSettings.changedLight;
				Color darkHold = savedSettings.changedDark;
				FormSettings fs = new FormSettings();
                fs.ShowDialog();
                if (fs.DialogResult == DialogResult.OK)
                {
					if ((savedSettings.changedLight != lightHold) ||
						(savedSettings.changedDark != darkHold))
					{
						setTheme();
					}
                    initHostsFile();
					setImportFlags();
                }
            }
            catch (Exception e)
            {
                FormMessage.ExceptionTextOut(e);
            }
        }





		/// <summary>
		/// Replaces every saved item with 1000 random entries and saves them; the grid itself is
		/// not rebuilt here. A random file name such as "abcd1234.xyz" loses its extension, gets a
		/// random TLD ("abcd1234.com") and then the separator. Six random 0/1 flags and "00"
		/// follow, giving eight flag characters.
		/// </summary>
		private void sampleItemsGenerate()
		{
			string[] arr = new string[] {".net", ".org", ".com", ".info" };
			savedSettings.Items.Clear();
			Random random = new Random();
			int arrCount = arr.Count();
			int flagCount = 6;
			for (int i = 0; i < 1000; i++)
			{
				string st;
				st = Path.GetRandomFileName();
				st = st.Split('.')[0] + arr[random.Next(arrCount)];
				st += savedSettings.flagSeparator;
				for (int j = 0; j < flagCount; j++)
				{
					if (random.Next(2) == 0)
					{
						st += "0";
					}
					else
					{
						st += "1";
					}
				}
				st += "0";
				st += "0";
				
				// This is true when Next(5) returns 0, roughly one entry in five. That entry gets
				// a remark of three equal letters plus a digit: randomNum 2 gives "ccc3".
				if (random.Next(5)%5 == 0)
				{
					int randomNum = random.Next(arrCount);
					st += savedSettings.flagSeparator;
					st += new string((char)(randomNum+'a'), 3);
					st += ((char)(randomNum+'1')).ToString();
				}
				savedSettings.Items.Add(st);
			}
			savedSettings.Save();
		}


        #region Languages menu
		/// <summary>
		/// Refreshes each language label with its code prefix in the current UI language. It then
		/// marks the item whose integer Tag equals the saved language with a red background and
		/// clears the mark on all others.
		/// </summary>
		private void languagesMenu_DropDownOpening(object sender, EventArgs e)
		{
			englishMenu.Text				= "[en] " + LangClass.getTextFromDict("English");
			hungarianMenu.Text				= "[hu] " + LangClass.getTextFromDict("Hungarian");
			koreanMenu.Text					= "[ko] " + LangClass.getTextFromDict("Korean");
			frenchMenu.Text					= "[fr] " + LangClass.getTextFromDict("French");
			slovenianMenu.Text				= "[sl] " + LangClass.getTextFromDict("Slovenian");
			italianMenu.Text				= "[it] " + LangClass.getTextFromDict("Italian");
			simplifiedChineseMenu.Text		= "[zhcn] " + LangClass.getTextFromDict("SimplifiedChinese");
			traditionalChineseMenu.Text		= "[zhtw] " + LangClass.getTextFromDict("TraditionalChinese");
			dutchMenu.Text					= "[nl] " + LangClass.getTextFromDict("Dutch");
			polishMenu.Text					= "[pl] " + LangClass.getTextFromDict("Polish");
			russianMenu.Text				= "[ru] " + LangClass.getTextFromDict("Russian");
			turkishMenu.Text				= "[tr] " + LangClass.getTextFromDict("Turkish");
			romanianMenu.Text				= "[ro] " + LangClass.getTextFromDict("Romanian");
			brazilianPortugueseMenu.Text	= "[pt-BR] " + LangClass.getTextFromDict("BrazilianPortuguese");
			greekMenu.Text					= "[el] " + LangClass.getTextFromDict("Greek");
			germanMenu.Text					= "[de] " + LangClass.getTextFromDict("German");
			customMenu.Text					= LangClass.getTextFromDict("CustomLanguage");
            foreach (ToolStripItem ddi in languagesMenu.DropDownItems)
			{
				if (!(ddi is ToolStripSeparator))
				{
					if (ddi.Tag != null)
					{
						try
						{
							// Items whose Tag is not an int throw on the cast; the catch leaves
							// their background unchanged.
							if ((int)ddi.Tag == savedSettings.currentLanguage)
							{
								ddi.BackgroundImage = ClassMyImages.menuBackImage(ddi as ToolStripMenuItem, Color.Red);
							}
							else
							{
								ddi.BackgroundImage = null;
							}
						}
						catch{}
					}
				}
			}
		}

		/// <summary>
		/// A separator does nothing. A null Tag saves the custom language file and opens the
		/// translation editor, applying the language only on OK. An item with an int Tag becomes
		/// the saved language and is applied at once.
		/// </summary>
		private void languagesMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			languagesMenu.HideDropDown();
			if (e.ClickedItem is ToolStripSeparator)
			{
				return;
			}
			
			LangClass.languageChangedInit();
			// languageChangedInit runs before this check, so a disabled menu still gets that call
			// and then stops.
			if (!languagesMenu.Enabled){return;}
			
			if (e.ClickedItem.Tag == null)
			{
				LangClass.saveCustomFile();
				FormTranslate ft = new FormTranslate();
				ft.ShowDialog(this);
				if (ft.DialogResult == DialogResult.OK)
				{
					LangClass.currentLanguageOut(this);
				}
			}
			else
			{
				savedSettings.currentLanguage = (int)e.ClickedItem.Tag;
				savedSettings.Save();
				if (e.ClickedItem == customMenu)
				{
					// For the custom language the file is written before currentLanguageOut
					// applies it.
					LangClass.saveCustomFile();
				}
				LangClass.currentLanguageOut(this);
			}
		}
		#endregion


		private void aboutMenu_Click(object sender, EventArgs e)
		{
			showAboutForm(AboutEnum.About);
		}
		

        /// <summary>
        /// Localises the import labels and shows the red icon on Save while any row has unsaved
        /// changes.
        /// </summary>
        private void dataMenu_DropDownOpening(object sender, System.EventArgs e)
        {
			try
			{
                importHostsDataMenu.Text = LangClass.getTextFromDict("Import") + " [Hosts]";
                importWubDataMenu.Text = LangClass.getTextFromDict("Import") + " [Wub]";

				if (existChangedRow())
				{
					saveMenu.Image = changedRed;
				}
				else
				{
					saveMenu.Image = null;
				}
			}
			catch{}
        }

        private void dataMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
			try
			{
				// ignoreExistingDataMenu keeps the drop-down open; every other item closes it.
				if (e.ClickedItem != ignoreExistingDataMenu)
				{
					dataMenu.HideDropDown();
				}
				if (e.ClickedItem == saveMenu)
				{
					saveData();
				}
                else if (e.ClickedItem == reloadMenu)
                {
                    if (areYouSure(reloadMenu.Text, this))
                    {
                        // Rebuilding the grid discards unsaved edits, which is why the user must
                        // confirm first.
                        dataGridViewBuild();
                    }
                }
                else if (e.ClickedItem == exportMenu)
                {
					exportSavedData();
                }
                else if (e.ClickedItem == importWubDataMenu)
                {
                    importData(ImportEnum.Wub);
                }
                else if (e.ClickedItem == importHostsDataMenu)
                {
                    importData(ImportEnum.Hosts);
                }
                else if (e.ClickedItem == newRowMenu)
				{
					addRow(1);
				}
			}
			catch(Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}


		/// <summary>
		/// Lets the user pick a hosts or wub file and appends each line that parses as a new grid
		/// row. Lines that fail to parse are skipped. So are URLs that exactly match an entry of
		/// the ignored list; the match is case-sensitive via List.Contains. Afterwards the item
		/// counts are refreshed and column 0 is shown, so imported rows can be approved or
		/// rejected.
		/// </summary>
		private void importData(ImportEnum importEnum)
		{
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = hostsFileDescription + "|" + hostsFileExtension;
            if (importEnum == ImportEnum.Wub)
            {
                openFileDialog.Filter = wubFileDescription + "|" + wubFileExtension;
            }
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			
			string[] lineArr = File.ReadAllLines(openFileDialog.FileName, Encoding.UTF8);
			// An empty file returns before the ignored list is built and before the imported
			// column is revealed.
			if (lineArr.Count() < 1)
			{
				return;
			}

			List<string> ignoredList = new List<string>();
			ignoredListBuild(ignoredList, IgnoreEnum.DataMenu);

			foreach (string lineToColumn in lineArr)
			{
				try
				{
					string[] dataArr = null;
					if(importEnum == ImportEnum.Wub)
					{
						dataArr = getDataFromWubLine(lineToColumn);
					}
					else
					{
						dataArr = getDataFromHostsLine(lineToColumn);
					}
					
					if (dataArr == null)
					{
						continue;
					}
					
					if (ignoredList.Contains(dataArr[0]))
					{
						continue;
					}
					
					string url = dataArr[0];
					// Hosts lines yield only url and remark, so they take the default importFlags.
					// Wub lines return a third element with their own flags.
					string flags = importFlags;
					string remark = dataArr[1];
					
					if (dataArr.Count() == 3)
					{
						flags = dataArr[2];
					}
					
					
					DataGridViewRow dataRow = buildRow(url, flags, remark);
					
					dataGridView1.Rows.Add(dataRow);
					
					// With the approved-on-import setting, importedApproved is raised so the
					// import counts as a pending change.
					if (savedSettings.importedItemApproved)
					{
						importedApproved = true;
					}
				}
				catch{}
			}
			showItemNumbers();
			dataGridView1.Columns[0].Visible = true;
		}

        private string[] getDataFromHostsLine(string hostsLine)
        {
            string[] lineToColumn = new string[2];
            hostsLine = hostsLine.Trim();
            //-tab to space
            hostsLine = hostsLine.Replace('\t', ' ');
            //-more spaces to one space
            hostsLine = String.Join(" ", hostsLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            //- name just after ip?
            hostsLine = hostsLine.Replace(". ", ".");
            //- space at the end of the ip
            hostsLine = hostsLine.Replace(" .", ".");

            string[] dividedArr = hostsLine.Split(' ');
            // A bare IP or an empty line has fewer than two tokens and is rejected.
            if (dividedArr.Count() < 2)
            {
                return null;
            }

            //-ignoring ipv6 address
            if (dividedArr[0].Count(x => x == '.') != 3)
            {
                return null;
            }
            //- 192..1.1
            if (dividedArr[0].Contains(".."))
            {
                return null;
            }

            // no dot in the url
            if (!dividedArr[1].Contains('.'))
            {
                return null;
            }

            //- like this every address will be converted to 127.0.0.1
            lineToColumn[0] = dividedArr[1];

            lineToColumn[1] = "";
            // The remark is taken only when the line contains exactly one '#'; with none or
            // several it stays empty.
            string[] explodeArr = hostsLine.Split('#');
            if (explodeArr.Count() == 2)
            {
                lineToColumn[1] = explodeArr[1].Trim();
            }
            return lineToColumn;
        }

        /// <summary>
        /// Parses a wub line into url, remark and flags. The line is split on the first character
        /// of flagSeparator and must have two or three fields, with a flag field exactly eight
        /// characters long. A remark that itself contains the separator produces more fields and
        /// rejects the line.
        /// </summary>
        private string[] getDataFromWubLine(string wubLine)
        {
            string[] tmpArr = wubLine.Split(savedSettings.flagSeparator[0]);
            int count = tmpArr.Count();
            if (count != 2 && count != 3)
            {
                return null;
            }
            if (tmpArr[1].Length != 8)
            {
                return null;
            }

            string[] lineToColumn = new string[3];
            lineToColumn[0] = tmpArr[0];
            lineToColumn[1] = "";
            // The first seven flags are kept and the eighth is taken from importFlags. For
            // example, flags "10101100" become "1010110" followed by importFlags[7].
            lineToColumn[2] = tmpArr[1].Substring(0, 7) + importFlags[7];
            if (count == 3)
            {
                lineToColumn[1] = tmpArr[2];
            }
            return lineToColumn;
        }


        /// <summary>
        /// Writes the saved items, not the grid, one per line to a wub file in UTF-8 with a
        /// byte-order mark. Unsaved grid edits are therefore not exported. Nothing is asked when
        /// the list is empty.
        /// </summary>
        private void exportSavedData()
		{
			if (savedSettings.Items.Count == 0)
			{
				return;
			}

			StringBuilder sb = new StringBuilder(100000);
			foreach (string item in savedSettings.Items)
			{
				try
				{
					sb.Append(item);
					sb.Append(System.Environment.NewLine);
				}
				catch{}
			}
			string str = sb.ToString();
			if (String.IsNullOrWhiteSpace(str))
			{
				return;
			}

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = wubFileDescription + "|" + wubFileExtension;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				File.WriteAllText(saveFileDialog.FileName, str, new UTF8Encoding(true));
			}
		}


		/// <summary>
		/// Rebuilds savedSettings.Items from the grid. Rows whose imported cell is set are skipped;
		/// the select menu treats that state as rejected. Each remaining row becomes url,
		/// separator, one profile flag per profile column ('1' when the cell has a value), the
		/// enabled flag and "00". A non-blank remark follows after another separator. With five
		/// profiles, "a.com" with profiles 1 and 4 set and enabled becomes "a.com" + separator +
		/// "10010" + "1" + "00".
		/// </summary>
		private void saveData()
		{
			// Items is cleared before the loop, so a row that throws, for example one with no URL
			// value, is missing from the saved list.
			savedSettings.Items.Clear();

            int idxUrl = 3;
			int idxProfile1 = 4;
			int idxEnabled = 2;
            int idxRemark = 9;
            int idxImported = 0;
            foreach (DataGridViewRow dataRow in dataGridView1.Rows)
			{
				try
				{
					if (getImportedCell(dataRow.Cells[idxImported]))
					{
						continue;
					}
					string url = dataRow.Cells[idxUrl].Value.ToString();
					if(String.IsNullOrWhiteSpace(url))
					{
						continue;
					}
					StringBuilder item = new StringBuilder(30);
					item.Append(url);
					item.Append(savedSettings.flagSeparator);
                    //-flags
                    for (int i = 0; i < profilesNumber; i++)
                    {
                        if (dataRow.Cells[idxProfile1 + i].Value==null)
                        {
                            item.Append('0');
                        }
                        else
                        {
                            item.Append('1');
                        }
                    }
					if (getEnabled(dataRow.Cells[idxEnabled]))
					{
						item.Append('1');
					}
					else
					{
						item.Append('0');
					}
					item.Append("00");
					if (dataRow.Cells[idxRemark].Value!=null)
					{
						string remark = dataRow.Cells[idxRemark].Value.ToString();
						if (!String.IsNullOrWhiteSpace(remark))
						{
							item.Append(savedSettings.flagSeparator);
							item.Append(remark);
						}
					}
					// The saved values become the row's new baseline; re-checking then clears its
					// change marks. The imported cell is emptied, so the row no longer counts as a
					// pending import.
					saveStartValuesToTag(dataRow);
					checkRowDataChange(dataRow);
					dataRow.Cells[idxImported].Value = null;

					savedSettings.Items.Add(item.ToString());
				}
				catch{}
			}
			
			// These flags record deletions, approvals and insertions since the last save and are
			// reset together once every row is stored.
			deletedRow = false;
			importedApproved = false;
			insertedRow = false;
			// Mono does not repaint a cell when only its Style changes, so the cleared marks are redrawn here.
			dataGridView1.Invalidate();
			
			savedSettings.Save();
		}




		
		/// <summary>
		/// Routes a click by column. Columns 0, 1 and 2 toggle their state for either mouse button.
		/// A left click on a profile column toggles that profile; a right click opens the profile
		/// menu. Right clicks on the remark and URL columns open their menus, with the row passed
		/// in the menu's Tag.
		/// </summary>
		private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				int[] profileArr = new int[] {4, 5, 6, 7, 8};
				if (e.ColumnIndex == 2)
				{
					DataGridViewImageCell dataCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewImageCell;
					setEnabled(dataCell, !getEnabled(dataCell));
					checkRowDataChange(dataGridView1.Rows[e.RowIndex]);
				}
				else if (profileArr.Contains(e.ColumnIndex))
				{
					if (e.Button == MouseButtons.Right)
					{
						contextMenuStripProfiles.Tag = dataGridView1.Rows[e.RowIndex];
						contextMenuStripProfiles.Show(Cursor.Position);
					}
					else
					{
						DataGridViewTextBoxCell dataCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewTextBoxCell;
						// The bit position is the column's place in profileArr: column 4 is
						// profile 0 and column 8 is profile 4.
						int bitPosition = Array.IndexOf(profileArr, e.ColumnIndex);
						setProfiles(dataCell, bitPosition, !getProfiles(dataCell));
						checkRowDataChange(dataGridView1.Rows[e.RowIndex]);
					}
				}
				else if (e.ColumnIndex == 1)
				{
					DataGridViewImageCell dataCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewImageCell;
					// Checking is a selection, not a data edit, so only the counts are refreshed
					// and no change marking runs.
					setChecked(dataCell, !getCheckedCellStatus(dataCell));
					showItemNumbers();
				}
				else if (e.Button == MouseButtons.Right && e.ColumnIndex ==9)
				{
					contextMenuStripRemark.Tag = dataGridView1.Rows[e.RowIndex];
					contextMenuStripRemark.Show(Cursor.Position);
				}
                else if (e.ColumnIndex == 0)
                {
                    ItemStruct itemStruct = (ItemStruct)dataGridView1.Rows[e.RowIndex].Tag;
                    // Only rows whose baseline says they were imported can be toggled between
                    // approved and rejected.
                    if (!itemStruct.Imported)
                    {
                        return;
                    }
                    DataGridViewImageCell dataCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewImageCell;
                    setImportedCell(dataCell, !getImportedCell(dataCell));
                    checkRowDataChange(dataGridView1.Rows[e.RowIndex]);
                }
                else if (e.Button == MouseButtons.Right && e.ColumnIndex == 3)
                {
                    contextMenuStripUrl.Tag = dataGridView1.Rows[e.RowIndex];
                    contextMenuStripUrl.Show(Cursor.Position);
                }
            }
			catch(Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}



		/// <summary>
		/// A checked cell holds the checkboxTrue image and an unchecked one holds null, so a
		/// non-null value alone means checked.
		/// </summary>
		private bool getCheckedCellStatus(DataGridViewCell cell)
		{
            if (cell.Value == null)
            {
                return false;
            }
            return true;
		}

		private bool getCheckedRowStatus(DataGridViewRow row)
		{
			int idxChecked = 1;
            DataGridViewImageCell dataCell = row.Cells[idxChecked] as DataGridViewImageCell;
			return getCheckedCellStatus(dataCell);
		}

        private void setChecked(DataGridViewImageCell cell, bool value)
        {
            if (value)
            {
                cell.Value = checkboxTrue;
            }
            else
            {
                cell.Value = null;
            }
        }




        /// <summary>
        /// Compares the imported, enabled, URL, profile and remark cells with the baseline
        /// ItemStruct in row.Tag. It colours each differing cell and restores the background of
        /// each matching one. The checked column is not compared; its cell Tag instead carries the
        /// row-level mark: true when any cell differs, null otherwise.
        /// </summary>
        private void checkRowDataChange(DataGridViewRow row)
		{
			bool changed = false;
			
			ItemStruct itemStruct = (ItemStruct)row.Tag;
			
			DataGridViewCell cell = row.Cells[0];
			if (itemStruct.Imported != getImportedCell(cell))
			{
				setCellBackColor(cell, true);
				changed = true;
			}
			else
			{
				setCellBackColor(cell, false);
			}
			
			cell = row.Cells[2];
			if (itemStruct.Enabled != getEnabled(cell))
			{
				setCellBackColor(cell, true);
				changed = true;
			}
			else
			{
				setCellBackColor(cell, false);
			}
			
			cell = row.Cells[3];
			if ((string)cell.Value != itemStruct.Url)
			{
				setCellBackColor(cell, true);
				changed = true;
			}
			else
			{
				setCellBackColor(cell, false);
			}
			
			for (int i = 0; i < profilesNumber; i++)
			{
				cell = row.Cells[4 + i];
				if (itemStruct.Profiles[i] != getProfiles(cell))
				{
					setCellBackColor(cell, true);
					changed = true;
				}
				else
				{
					setCellBackColor(cell, false);
				}
			}
			
			cell = row.Cells[9];
			if ((string)cell.Value != itemStruct.Remark)
			{
				setCellBackColor(cell, true);
				changed = true;
			}
			else
			{
				setCellBackColor(cell, false);
			}
			
			if (changed)
			{
                row.Cells[1].Tag = true;
			}
			else
			{
                row.Cells[1].Tag = null;
            }
        }


		/// <summary>
		/// Picks the change colour for the active theme. The selection colour is set to the same
		/// value, so a selected row still shows which cells changed. Unchanged cells return to the
		/// form background.
		/// </summary>
		private void setCellBackColor(DataGridViewCell cell, bool changed)
		{
			Color changedColor = savedSettings.changedLight;
			if (savedSettings.darkTheme)
			{
				changedColor = savedSettings.changedDark;
			}
			if (changed)
			{
				cell.Style.BackColor = changedColor;
				cell.Style.SelectionBackColor = changedColor;
			}
			else
			{
				cell.Style.BackColor = this.BackColor;
				cell.Style.SelectionBackColor = this.BackColor;
			}
		}
		
		/// <summary>
		/// Opens the activation page and applies the resulting activation state to the UI. If the
		/// copy is now activated and the password lock is on, the UI is locked again right away.
		/// </summary>
		private void lbActivate_Click(object sender, EventArgs e)
		{
			try
			{
				showAboutForm(AboutEnum.Activation);
				applyActivationAndLock(ClassKey.activated);
				
				//-if ClassKey.activated and passwordEnabled then lock it again
				if (ClassKey.activated && FormPassword.checkPasswordEnabled())
				{
					applyActivationAndLock(false);
				}
			}
			catch(Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}
		
		/// <summary>
		/// The range items depend on how many visible rows are checked. Up and down need exactly
		/// one checked row, up-down needs exactly two, and the submenu needs one or two. Imported
		/// selection is offered only while the imported column is shown.
		/// </summary>
		private void selectMenu_DropDownOpening(object sender, EventArgs e)
		{
			try
			{
				int checkedCount = getCheckedRowsNumber();
				rangeSelectMenu.Enabled = checkedCount == 1 || checkedCount == 2;
				upRangeMenu.Enabled = checkedCount == 1;
				downRangeMenu.Enabled = checkedCount == 1;
				upDownRangeMenu.Enabled = checkedCount == 2;
				importedSelectMenu.Enabled = dataGridView1.Columns[0].Visible;
			}
			catch{}
		}

		/// <summary>
		/// Rewrites the check state of visible rows that were imported; all other rows are left as
		/// they are. The Tag of the clicked item chooses the rule: all, approved (imported cell
		/// empty), rejected (imported cell set) or unique.
		/// </summary>
		private void importedSelectMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				selectMenu.HideDropDown();
				clickedMenuInfo(e.ClickedItem);
				SelectImportedEnum selectType = (SelectImportedEnum)e.ClickedItem.Tag;
				int idxChecked = 1;
				int idxImported = 0;
				int idxUrl = 3;
				List<string> duplicateList = null;
				if (e.ClickedItem == uniqueImportedMenu)
				{
					// The duplicate list is built only for the unique item. Each URL is trimmed
					// and lower-cased before lookup, so "A.com " and "a.com" count as the same
					// URL.
					duplicateList = buildDuplicateList();
				}
				foreach (DataGridViewRow dataRow in dataGridView1.Rows)
				{
					try
					{
						if (!dataRow.Visible)
						{
							continue;
						}
						if (!((ItemStruct)dataRow.Tag).Imported)
						{
							continue;
						}
						
						DataGridViewImageCell dataCell = dataRow.Cells[idxChecked] as DataGridViewImageCell;
						switch (selectType)
						{
							case SelectImportedEnum.All:
								setChecked(dataCell, true);
								break;
							case SelectImportedEnum.Approved:
								setChecked(dataCell, !getImportedCell(dataRow.Cells[idxImported]));
								break;
							case SelectImportedEnum.Rejected:
								setChecked(dataCell, getImportedCell(dataRow.Cells[idxImported]));
								break;
							case SelectImportedEnum.Unique:
								object cellValue = dataRow.Cells[idxUrl].Value;
								if (cellValue==null)
								{
									cellValue = "";
								}
								string cellString = cellValue.ToString().Trim().ToLower();
								setChecked(dataCell, !duplicateList.Contains(cellString));
								break;
						}
						
					}
					catch{}
				}
				showItemNumbers();
			}
			catch(Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}

		/// <summary>
		/// Finds the first checked row and, for up-down, the second, then checks every visible row
		/// in the chosen range. With checked rows 3 and 7, "up" checks rows 0–2, "down" checks rows
		/// 3 to the end, and "up-down" checks rows 3–6 (row 7 is already checked). Hidden rows in
		/// the range are left unchanged.
		/// </summary>
		private void rangeSelectMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				selectMenu.HideDropDown();
				clickedMenuInfo(e.ClickedItem);
				int upperIdx = -1;
				int lowerIdx = -1;
                int idxChecked = 1;
                foreach (DataGridViewRow nextRow in dataGridView1.Rows)
                {
                    // This scan also looks at hidden rows, while the menu enabling counts only
                    // visible ones.
                    if (getCheckedRowStatus(nextRow))
                    {
                        if (upperIdx < 0)
                        {
                            upperIdx = nextRow.Index;
                            if (e.ClickedItem == upDownRangeMenu)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            lowerIdx = nextRow.Index;
                            break;
                        }
                    }
                }
                if (e.ClickedItem == upRangeMenu)
				{
					for (int i = 0; i < upperIdx; i++)
					{
						if (dataGridView1.Rows[i].Visible)
                        {
                            setChecked(dataGridView1.Rows[i].Cells[idxChecked] as DataGridViewImageCell, true);
                        }
                    }
				}
				else if (e.ClickedItem == downRangeMenu)
				{
					for (int i = upperIdx; i < dataGridView1.RowCount; i++)
					{
						if (dataGridView1.Rows[i].Visible)
                        {
                            setChecked(dataGridView1.Rows[i].Cells[idxChecked] as DataGridViewImageCell, true);
                        }
                    }
				}
				else if (e.ClickedItem == upDownRangeMenu)
				{
					for (int i = upperIdx; i < lowerIdx; i++)
					{
						if (dataGridView1.Rows[i].Visible)
                        {
                            setChecked(dataGridView1.Rows[i].Cells[idxChecked] as DataGridViewImageCell, true);
                        }
                    }
				}
				showItemNumbers();
			}
			catch(Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}


		/// <summary>
		/// Counts the visible rows that are checked; hidden rows are ignored even when checked.
		/// </summary>
		private int getCheckedRowsNumber()
		{
			int count = 0;
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				if (!row.Visible)
				{
					continue;
				}
				if (getCheckedRowStatus(row))
				{
					count++;
				}
			}
			return count;
		}
		
		private void selectMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				clickedMenuInfo(e.ClickedItem);
				// The range and imported items open submenus, so they keep the drop-down open.
				if (e.ClickedItem != rangeSelectMenu && e.ClickedItem != importedSelectMenu)
				{
					selectMenu.HideDropDown();
				}
				if (e.ClickedItem == allMenu)
				{
					selectAllVisibleRows(SelectEnum.All);
				}
				else if (e.ClickedItem == noneMenu)
				{
					selectAllVisibleRows(SelectEnum.None);
				}
				else if (e.ClickedItem == invertMenu)
				{
					selectAllVisibleRows(SelectEnum.Invert);
				}
				else if (e.ClickedItem == enabledSelectMenu)
				{
					selectAllVisibleRows(SelectEnum.Enabled);
				}
				else if (e.ClickedItem == disabledSelectMenu)
				{
					selectAllVisibleRows(SelectEnum.Disabled);
				}
			}
			catch (Exception ex)
			{
				FormMessage.ExceptionTextOut(ex);
			}
		}
		
		/// <summary>
		/// Applies one selection rule to every visible row and then refreshes the counts. Enabled
		/// and Disabled replace the check state with the row's enabled flag or its negation rather
		/// than adding to the current selection.
		/// </summary>
		private void selectAllVisibleRows(SelectEnum selectEnum)
		{
			int idxChecked = 1;
			int idxEnabled = 2;
			foreach (DataGridViewRow dataRow in dataGridView1.Rows)
			{
				if (dataRow.Visible)
				{
					DataGridViewImageCell dataCell = dataRow.Cells[idxChecked] as DataGridViewImageCell;
					switch (selectEnum)
					{
						case SelectEnum.All:
							setChecked(dataCell, true);
							break;
						case SelectEnum.None:
							setChecked(dataCell, false);
							break;
						case SelectEnum.Invert:
							setChecked(dataCell, !getCheckedCellStatus(dataCell));
							break;
						case SelectEnum.Enabled:
                            setChecked(dataCell, getEnabled(dataRow.Cells[idxEnabled]));
							break;
						case SelectEnum.Disabled:
                            setChecked(dataCell, !getEnabled(dataRow.Cells[idxEnabled]));
                            break;
					}
                }
			}
			showItemNumbers();
		}
	}
}
