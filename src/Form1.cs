/*
 * Sets up the main window of a hosts-file URL blocker and runs its startup, tray icon, scheduler
 * and status strip logic. The constructor exits the process if another instance is reported or the
 * terms stay unaccepted; Form1_Load then runs generalInit, which builds images, menus, status
 * buttons, the grid, languages, scheduler data and the autostart action, and locks the UI when not
 * activated or when a password is set. Most methods read or write the persisted savedSettings
 * object, and hostsFilePath, set by initHostsFile, decides which hosts file and ".original" backup
 * are used. A one-minute timer re-runs applyScheduler, which picks an ApplyEnum from a per-day,
 * per-hour digit table and only acts when it differs from lastApply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Win32.TaskScheduler;
using static urlblocker.Properties.Settings;
using System.Linq;
using System.Security.Cryptography;
using System.Media;

namespace urlblocker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sizes copiedProfiles and sets how many blank profile names generalInit seeds into
        /// savedSettings.profileNames when that list is empty.
        /// </summary>
        public const int profilesNumber = 5;
        private const string separator = "%";
        /// <summary>
        /// Format of two-digit year through seconds with no separators, so within one century the
        /// resulting strings sort in time order as plain text.
        /// </summary>
        public const string dateTimeToFileNameString = "yyMMddHHmmss";
        public const string space = " ";

        // images
        private Image enabledImage, disabledImage;
        private Image importedImageRed, importedImageGray, importedImageGreen;
        private Image checkboxFalse, checkboxTrue;
        private Image changedRed, readOnlyImage;

        // hosts file
        private string hostsFilePath = "";

        // url length limit
        private const int hostNameMaxLength = 255;

        // file form
        private const string wubFileDescription = "CalvoDex URL Blocker";
        /// <summary>
        /// Filter patterns paired with the descriptions around them; the hosts pattern "*.*"
        /// accepts any name, since the hosts file normally has no extension.
        /// </summary>
        private const string wubFileExtension = "*.wub";
        private const string ubsFileDescription = "URL Blocker Scheduler";
        private const string ubsFileExtension = "*.ubs";
        private const string hostsFileDescription = "Hosts File";
        private const string hostsFileExtension = "*.*";
        /// <summary>
        /// Appended to hostsFilePath to name the backup copy made on first run; applyScheduler
        /// refuses the Original mode when this file is absent.
        /// </summary>
        private const string originalExtension = ".original";
        public const string defaultLocalhost = "127.0.0.1";

        public const string itemSeparator = " ";
        /// <summary>
        /// hours and days shape the scheduler table: days strings of hours characters each, one
        /// digit per hour, indexed by DayOfWeek and by the hour from 0 to 23.
        /// </summary>
        public const int hours = 24;
        public const int days = 7;
        /// <summary>
        /// Matched exactly, case-sensitively, against the first command-line argument by
        /// checkAutostart to start hidden.
        /// </summary>
        public const string autostartText = "autostart";
        /// <summary>
        /// Eight-character flag template; setImportFlags rebuilds importFlags from it each time, so
        /// only its positions 5 and 7 ever depend on settings.
        /// </summary>
        private const string defaultImportFlags = "00000001";
        private string importFlags = "00000001";

        private bool deletedRow;
        private bool importedApproved;
        private bool insertedRow;
        /// <summary>
        /// Set only in Form1_Shown, so it stays false through the whole of Load and the setup
        /// events it triggers.
        /// </summary>
        private bool initOk;
        /// <summary>
        /// Used as the form's CancelButton so the Escape key raises its Click, which hides the form
        /// instead of closing it.
        /// </summary>
        private Button btnCancel = new Button();

        private const string rowText = "Row";
        private const string wwwText = "www.";
        private const int maxPasteLength = 50;
        private List<ToolStripDropDownButton> toolStripDropDownButtonList = new List<ToolStripDropDownButton>();
        /// <summary>
        /// One flag per profile, indexed from 0 to profilesNumber - 1.
        /// </summary>
        private bool[] copiedProfiles = new bool[profilesNumber];

        // dicts
        Dictionary<string, Bitmap> lightIcons = new Dictionary<string, Bitmap>();
        /// <summary>
        /// Keyed by icon name; getThemeImage reads one of the two dictionaries depending on
        /// savedSettings.darkTheme, and an unknown name throws KeyNotFoundException.
        /// </summary>
        Dictionary<string, Bitmap> darkIcons = new Dictionary<string, Bitmap>();

        // DataGridView DataSource binding memory
        private object checkboxValueMemo;

        // controls containing arrows
        private const string markArrowText = "markArrowText";

        /// <summary>
        /// Starts true, so the guard is already in force while the grid is built during Load.
        /// </summary>
        private bool blockCellValueChanged = true; // prevent to CellValueChanged

        // apply enum
        private ApplyEnum lastApply = ApplyEnum.None;

        #region controls
        /// <summary>
        /// The fields in this region are created and wired by InitializeComponent, which the
        /// constructor calls.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem othersMenu;
        private ToolStripMenuItem autostartMenu;
        private ToolStripMenuItem darkThemeMenu;
        private ToolStripMenuItem classicFontStyleMenu;
        private ToolStripMenuItem englishMenu;
        private ToolStripMenuItem hungarianMenu;
        private ToolStripMenuItem customMenu;
        public ToolStripMenuItem languagesMenu;
        public ToolStripMenuItem translateMenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem aboutMenu;
        private ToolStripMenuItem sampleItemsMenu;
        private DataGridView dataGridView1;
        private StatusStrip statusStrip1;
        private ToolStripMenuItem dataMenu;
        private ToolStripMenuItem selectMenu;
        private ToolStripMenuItem allMenu;
        private ToolStripMenuItem noneMenu;
        private ToolStripMenuItem invertMenu;
        private ToolStripMenuItem saveMenu;
        private ToolStripMenuItem reloadMenu;
        private ToolStripMenuItem exportMenu;
        private ToolStripMenuItem importWubDataMenu;
        private ToolStripStatusLabel lbActivate;
        private ContextMenuStrip contextMenuStripProfiles;
        private ToolStripMenuItem allProfileCtxMenu;
        private ToolStripMenuItem noneProfileCtxMenu;
        private ToolStripMenuItem copyProfileCtxMenu;
        private ToolStripMenuItem pasteProfileCtxMenu;
        private ToolStripMenuItem ShowMenu;
        private ToolStripMenuItem allShowMenu;
        private ToolStripMenuItem enabledShowMenu;
        private ToolStripMenuItem disabledShowMenu;
        private ToolStripMenuItem selectedShowMenu;
        private ToolStripStatusLabel lbItemNumbers;
        private ToolStripMenuItem profilesShowMenu;
        private ToolStripComboBox showMenuComboBox;
        private ToolStripMenuItem applyShowMenu;
        private ToolStripMenuItem changedShowMenu;
        private ToolStripMenuItem invertShowMenu;
        private ToolStripMenuItem profile1ShowMenu;
        private ToolStripMenuItem profile2ShowMenu;
        private ToolStripMenuItem profile3ShowMenu;
        private ToolStripMenuItem profile4ShowMenu;
        private ToolStripMenuItem profile5ShowMenu;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem groupShowMenu;
        private ToolStripMenuItem selectedMenu;
        private ToolStripMenuItem deleteSelectedMenu;
        private ToolStripMenuItem enableSelectedMenu;
        private ToolStripMenuItem disableSelectedMenu;
        private ToolStripMenuItem duplicateShowMenu;
        private ToolStripMenuItem newRowMenu;
        private ContextMenuStrip contextMenuStripRemark;
        private ToolStripMenuItem copyRemarkCtxMenu;
        private ToolStripMenuItem pasteRemarkCtxMenu;
        private ToolStripMenuItem deleteRemarkCtxMenu;
        private ToolStripMenuItem groupRemarkCtxMenu;
        private ToolStripMenuItem dnsMenu;
        private ToolStripMenuItem importAllDnsMenu;
        private ToolStripMenuItem importLevel1DnsMenu;
        private ToolStripMenuItem importLevel2DnsMenu;
        private ToolStripMenuItem importLevel3DnsMenu;
        private ToolStripMenuItem flushNowDnsMenu;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem searchMenu;
        private ToolStripTextBox tbSearch;
        private ToolStripMenuItem urlSearchMenu;
        private ToolStripMenuItem remarkSearchMenu;
        private ToolStripMenuItem urlRemarkSearchMenu;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem importedShowMenu;
        private ToolStripMenuItem approvedImportedShowMenu;
        private ToolStripMenuItem rejectedImportedShowMenu;
        private ToolStripMenuItem allImportedShowMenu;
        private ToolStripMenuItem profilesSelectedMenu;
        private ToolStripMenuItem allProfilesMenu;
        private ToolStripMenuItem noneProfilesMenu;
        private ToolStripMenuItem pasteProfileMenu;
        private ToolStripMenuItem remarkSelectedMenu;
        private ToolStripMenuItem remarkPasteMenu;
        private ToolStripMenuItem remarkRemovalMenu;
        private ToolStripMenuItem importedSelectedMenu;
        private ToolStripMenuItem setApprovedSelectedMenu;
        private ToolStripMenuItem setRejectedSelectedMenu;
        private ToolStripMenuItem sortMenu;
        private ToolStripMenuItem defaultSortMenu;
        private ToolStripMenuItem normalizedSortMenu;
        private ToolStripMenuItem domainSortMenu;
        private ToolStripMenuItem remarkSortMenu;
        private ToolStripMenuItem profilesSortMenu;
        private ContextMenuStrip contextMenuStripUrl;
        private ToolStripMenuItem copyUrlCtxMenu;
        private ToolStripMenuItem pasteUrlCtxMenu;
        private ToolStripMenuItem insertUrlCtxMenu;
        private ToolStripMenuItem webUrlCtxMenu;
        private ToolStripMenuItem virusTotalUrlCtxMenu;
        private ToolStripMenuItem googleUrlCtxMenu;
        private ToolStripMenuItem pingUrlCtxMenu;
        private ToolStripMenuItem subdomainLevelSortMenu;
        private ToolStripMenuItem restoreSelectedMenu;
        private ToolStripMenuItem importHostsDataMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem enabledSelectMenu;
        private ToolStripMenuItem disabledSelectMenu;
        private ToolStripMenuItem rangeSelectMenu;
        private ToolStripMenuItem upRangeMenu;
        private ToolStripMenuItem downRangeMenu;
        private ToolStripMenuItem upDownRangeMenu;
        private ToolStripMenuItem importedSelectMenu;
        private ToolStripMenuItem allImportedMenu;
        private ToolStripMenuItem approvedImportedMenu;
        private ToolStripMenuItem rejectedImportedMenu;
        private ToolStripMenuItem uniqueImportedMenu;
        private ToolStripMenuItem settingsMenu;
        private ToolStripDropDownButton toolStripSettings;
        private ToolStripMenuItem applyMenu;
        private ToolStripMenuItem allEnabledApplyMenu;
        private ToolStripMenuItem profile1ApplyMenu;
        private ToolStripMenuItem profile2ApplyMenu;
        private ToolStripMenuItem profile3ApplyMenu;
        private ToolStripMenuItem profile4ApplyMenu;
        private ToolStripMenuItem profile5ApplyMenu;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem yourOriginalApplyMenu;
        private ToolStripMenuItem windowsDefaultApplyMenu;
        private ToolStripDropDownButton toolStripSaveApply;
        private ToolStripDropDownButton toolStripAdd;
        private ToolStripStatusLabel lbInfo;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStripIcon;
        private ToolStripMenuItem applyCtxMenu;
        private ToolStripMenuItem exitCtxMenu;
        private ToolStripTextBox tbSearchMain;
        private System.Windows.Forms.Timer timer1;
        private ToolStripMenuItem flushAutoDnsMenu;
        private ToolStripMenuItem passwordMenu;
        private ToolStripMenuItem lockMenu;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator onlyMainSeparator;
        private ToolStripMenuItem useSchedulerApplyMenu;
        private ToolStripDropDownButton toolStripSchedulerEnabled;
        private ToolStripMenuItem advancedMenu;
        private ToolStripMenuItem resetSettingsMenu;
        private ToolStripMenuItem upgradeSettingsMenu;
        private ToolStripMenuItem openUserconfigMenu;
        private ToolStripMenuItem autosaveApplyMenu;
        private ToolStripMenuItem loadSchedulerMenu;
        private ToolStripMenuItem saveSchedulerMenu;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem saveSizeMenu;
        private ToolStripMenuItem showCtxMenu;
        private ToolStripMenuItem hideCtxMenu;
        private ToolStripMenuItem flushNowCtxMenu;
        private ToolStripMenuItem tooltipMenu;
        private ToolStripMenuItem openMenu;
        private ToolStripMenuItem hostsFileOpenMenu;
        private ToolStripMenuItem originalOpenMenu;
        private ToolStripMenuItem folderOpenMenu;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripDropDownButton toolStripOpenHosts;
        private ToolStripDropDownButton toolStripShowAll;
        private ToolStripMenuItem buttonsMenu;
        private ToolStripMenuItem copyHostSelectedMenu;
        private ToolStripMenuItem lineCommaSelectedMenu;
        private ToolStripMenuItem lineSpaceSelectedMenu;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem linesSelectedMenu;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem forceDeleteMenu;
        private ToolStripMenuItem ignoreExistingDnsMenu;
        private ToolStripMenuItem hostsFileIgnoreMenu;
        private ToolStripMenuItem savedIgnoreMenu;
        private ToolStripMenuItem unsavedIgnoreMenu;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem allIgnoreMenu;
        private ToolStripMenuItem noneIgnoreMenu;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem ignoreExistingDataMenu;
        private ToolStripMenuItem savedItemDataMenu;
        private ToolStripMenuItem unsavedItemDataMenu;
        private ToolStripMenuItem infoDnsMenu;
        private ToolStripMenuItem domainOnlyInfoDnsMenu;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem defaultInfoDnsMenu;
        private ToolStripMenuItem sortByDomainLevelInfoDnsMenu;
        private ToolStripMenuItem sortByDomainInfoDnsMenu;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem ignoreDomainInfoDnsMenu;
        private ToolStripMenuItem pasteSpecialUrlCtxMenu;
        private ToolStripMenuItem koreanMenu;
        private ToolStripMenuItem frenchMenu;
        private ToolStripMenuItem slovenianMenu;
        private ToolStripMenuItem italianMenu;
        private ToolStripMenuItem simplifiedChineseMenu;
        private ToolStripMenuItem traditionalChineseMenu;
        private ToolStripMenuItem dutchMenu;
        private ToolStripMenuItem polishMenu;
        private ToolStripMenuItem russianMenu;
        private ToolStripMenuItem turkishMenu;
        private ToolStripMenuItem romanianMenu;
        private ToolStripMenuItem brazilianPortugueseMenu;
        private ToolStripMenuItem greekMenu;
        private ToolStripMenuItem germanMenu;
        #endregion controls

        #region init/close functions
        /// <summary>
        /// Order matters: the instance check and the terms check both run before
        /// InitializeComponent, so a refused start ends the process before any control or window
        /// handle is created.
        /// </summary>
        public Form1()
        {
            // prevent to running other instances
            var appText = ClassInstances.getConcurrentApps();
            // Any non-blank text returned is shown to the user and the process ends with exit code
            // 0; blank or null text lets startup continue.
            if (!string.IsNullOrWhiteSpace(appText))
            {
                MessageBox.Show(appText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Environment.Exit(0);
            }

            // terms must be accepted
            if (!savedSettings.accept)
            {
                // The acceptance dialog runs modally; the setting is read again after it closes,
                // so closing it without accepting exits the program.
                new FormAccept() { TopMost = true }.ShowDialog();
            }
            if (!savedSettings.accept)
            {
                Environment.Exit(0);
            }

            InitializeComponent();
            // Before any handle exists: changing it later recreates the handle, and under Mono the
            // strip's search box then leaves a stale window behind.
            ShowInTaskbar = true;
        }

        /// <summary>
        /// generalInit runs first because it builds the menus, buttons and grid that fontSettings
        /// and setTheme then style.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            generalInit();
            fontSettings();

            setTheme();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Marks setup as finished; this is the first point after Load where the flag is true.
            initOk = true;
            ShowInTaskbar = true;
            // Full opacity makes the window visible for the normal case; the final line may still
            // hide it for an autostart launch.
            Opacity = 1;
            MaximizeBox = false;
            // Last: under Mono, the lines above show a hidden window again.
            Visible = !checkAutostart(); // show form or not in autostart
        }

        /// <summary>
        /// GetCommandLineArgs puts the executable path at index 0, so args[1] is the first real
        /// argument; "app.exe autostart" gives true, while "app.exe" or "app.exe Autostart" give
        /// false.
        /// </summary>
        private bool checkAutostart()
        {
            string[] args = Environment.GetCommandLineArgs();
            return args.Count() > 1 && args[1] == autostartText;
        }

        private void generalInit()
        {
            Text = Application.ProductName;

            Icon = urlblocker.Properties.Resources.iconmulti;
            // Floor for user resizing; the 920x560 default below may be replaced by the saved size
            // further down.
            MinimumSize = new Size(480, 360);
            // form size
            Size = new Size(920, 560);

            // avoid to automatic closing on "Escape"
            CancelButton = btnCancel;

            // hide tests menu
            sampleItemsMenu.Visible = false;

            // close form without closing application
            btnCancel.Click += new EventHandler(BtnCancel_Click);

            // buildImages must come before addMenuImages, which only assigns the image fields it
            // fills; in the other order the menus would get null images.
            buildImages();
            addMenuImages();

            // hosts file path
            initHostsFile();

            // A width of 0 in MaximumSize means no width limit, so only the strip height is capped
            // at 28 pixels.
            statusStrip1.MaximumSize = new Size(0, 28);
            statusStrip1.SizingGrip = false;

            // The left margin of 20 separates the add button from the buttons before it, and the
            // 50-pixel margin spaces the item count label.
            toolStripAdd.Margin = new Padding(20, 2, 0, 0);
            lbItemNumbers.Margin = new Padding(50, 3, 10, 2);

            // Registers the status strip buttons and their shared handlers, then sets their
            // visibility from savedSettings.showButtons.
            setStatusStripItems();

            tbSearch.BorderStyle = BorderStyle.FixedSingle;
            tbSearchMain.BorderStyle = BorderStyle.FixedSingle;

            tbSearch.Margin = new Padding(5, 10, 0, 10);
            tbSearch.AutoSize = false;
            tbSearch.Width = 120;
            // Mono gives an empty strip text box no width, which hides it.
            tbSearchMain.TextBox.MinimumSize = new Size(100, 0);

            // saved settings
            try
            {
                // Replaces the default size with the saved one; if reading or applying it throws,
                // the 920x560 default stays.
                Size = savedSettings.formSize;
            }
            catch
            {
            }

            //comboBox for showmenu
            showMenuComboBox.FlatStyle = FlatStyle.Flat;
            // Caps the drop-down list of the show combo box at 300 pixels so long lists scroll.
            showMenuComboBox.DropDownHeight = 300;

            // fake groups
            groupShowMenu.DropDownItems.Add("Cica");
            // Both group menus get one placeholder item so they have a drop-down before any real
            // groups exist.
            groupRemarkCtxMenu.DropDownItems.Add("Cica");

            // profile array initialize
            if (savedSettings.profileNames.Count == 0)
            {
                // Seeds profilesNumber empty names only when the saved list is empty; a non-empty
                // list of any other length is left as it is.
                for (int profile = 0; profile < profilesNumber; profile++)
                {
                    savedSettings.profileNames.Add("");
                }
                savedSettings.Save();
            }

            // URL and common menus are built after the images and before setTags, so tooltips can
            // be assigned to the items they create.
            buildUrlMenus();

            buildCommonMenus();

            // ToolTip and cell MsgBox
            setTags();

            // notifyIcon to minimize to
            initNotifyIcon();

            #region StatusStrip objects

            // initialize scheduler data
            initSchedulerData();

            // Shows the activation status as an icon followed by text, and underlines it on hover
            // like a link.
            lbActivate.ImageAlign = ContentAlignment.MiddleLeft;
            lbActivate.TextImageRelation = TextImageRelation.ImageBeforeText;
            lbActivate.Margin = new Padding(5, 3, 0, 2);
            lbActivate.IsLink = true;
            lbActivate.LinkBehavior = LinkBehavior.HoverUnderline;

            // info message
            lbItemNumbers.Text = "";
            lbInfo.Text = "";
            #endregion StatusStrip objects

            #region dataGridView1
            // Grid settings are applied before dataGridViewBuild loads rows into it.
            initDataGridView1();

            dataGridViewBuild();

            // add first row
            if (dataGridView1.RowCount == 0)
            {
                // Guarantees the grid shows at least one editable row when no data was loaded.
                addRow(1);
            }
            #endregion dataGridView1

            #region languages
            // set languages
            langInit();
            #endregion languages

            // Refreshes ClassKey.activated before showActivateInfo and the lock check below read
            // it.
            ClassKey.checkActivated();
            showActivateInfo();

            // timer1 for scheduler
            timer1.Interval = 60 * 1000;

            // autostart
            autostartOperations();

            // Runs after autostartOperations, which may have started the timer, so the scheduler
            // button and menu check show the real timer state.
            schedulerInfoOut();

            // Locks the UI when the program is not activated or a password is set; any exception
            // while locking is ignored and startup continues.
            if (!ClassKey.activated || FormPassword.checkPasswordEnabled())
            {
                try
                {
                    // apply lock (we don't need import values)
                    applyActivationAndLock(false);
                }
                catch
                {

                }
            }

            // import settings
            setImportFlags();
        }

        /// <summary>
        /// Builds importFlags from the template and two settings: with importedItemEnabled true and
        /// importedItemApproved true, "00000001" becomes "00000101" and then "00000100".
        /// </summary>
        private void setImportFlags()
        {
            try
            {
                // Reset first so a value from an earlier call never survives; the catch restores
                // the same template if any step throws, such as an index outside the eight
                // characters.
                importFlags = defaultImportFlags;
                StringBuilder sb = new StringBuilder(importFlags);

                // Only the Enabled and Imported positions (5 and 7) of the eight-character flag
                // string are rewritten. With both settings at their defaults, "00000001" stays
                // unchanged.
                sb[(int)FlagEnum.Enabled] = savedSettings.importedItemEnabled ? '1' : '0';
                // This flag is inverted: an approved setting writes '0' and an unapproved one
                // writes '1'.
                sb[(int)FlagEnum.Imported] = savedSettings.importedItemApproved ? '0' : '1';
                importFlags = sb.ToString();
            }
            catch
            {
                importFlags = defaultImportFlags;
            }
        }

        /// <summary>
        /// Turns the grid and every top-level item of the menu strip, status strip and tray menu on
        /// or off together; when disabling, a few items are turned back on so the user can still
        /// activate or unlock. Only top-level items change, and their drop-down children cannot be
        /// reached while a parent is off.
        /// </summary>
        private void applyActivationAndLock(bool enable)
        {
            dataGridView1.Enabled = enable;

            // Cleared first so the "Locked" text appears only in the password case and never stays
            // after enabling.
            lbInfo.Text = "";

            foreach (ToolStripItem x in menuStrip1.Items)
            {
                x.Enabled = enable;
            }

            foreach (ToolStripItem x in statusStrip1.Items)
            {
                x.Enabled = enable;
            }

            // contextMenuStripIcon
            foreach (ToolStripItem x in contextMenuStripIcon.Items)
            {
                x.Enabled = enable;
            }

            // With enable false there are two cases: not activated keeps the activation label and
            // the apply and others menus, while a set password keeps the others menu, the info
            // label and the tray show and hide items.
            if(enable == false)
            {
                // not activated yet
                if (!ClassKey.activated)
                {
                    lbActivate.Enabled = true;
                    applyMenu.Enabled = true;
                    othersMenu.Enabled = true;
                }
                else if (FormPassword.checkPasswordEnabled())
                {
                    // password
                    othersMenu.Enabled = true;
                    lbInfo.Enabled = true;
                    showCtxMenu.Enabled = true;
                    hideCtxMenu.Enabled = true;
                    lbInfo.Text = LangClass.getTextFromDict("Locked");
                }
            }
        }

        /// <summary>
        /// Sets Enabled on each direct child of the clicked item only; a sender that is not a
        /// ToolStripMenuItem makes the cast null and the loop throws NullReferenceException.
        /// </summary>
        private void enableAllMenus(object sender, bool enable)
        {
            foreach (ToolStripItem x in (sender as ToolStripMenuItem).DropDownItems)
            {
                x.Enabled = enable;
            }
        }
        #endregion init/close functions

        #region scheduler
        /// <summary>
        /// Mirrors the timer state into two places: the scheduler status button shows only while
        /// the timer runs, and the apply menu item is checked to match.
        /// </summary>
        private void schedulerInfoOut()
        {
            try
            {
                toolStripSchedulerEnabled.Visible = timer1.Enabled;
                useSchedulerApplyMenu.Checked = timer1.Enabled;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picks one startup action from savedSettings.autostartMode; only SchedulerStart also
        /// starts the timer, Scheduler1 applies the current hour's slot once, and a mode matching
        /// no case does nothing. Exceptions are reported through FormMessage instead of stopping
        /// startup.
        /// </summary>
        private void autostartOperations()
        {
            try
            {
                switch (savedSettings.autostartMode)
                {
                    case (int)autostartModeEnum.WindowsDefault:
                        {
                            applyEnumMode(ApplyEnum.Default);
                            break;
                        }
                    case (int)autostartModeEnum.Scheduler1:
                        {
                            applyScheduler();
                            break;
                        }
                    case (int)autostartModeEnum.SchedulerStart:
                        {
                            applyScheduler();
                            timer1.Start();
                            break;
                        }
                    case (int)autostartModeEnum.Original:
                        {
                            applyEnumMode(ApplyEnum.Original);
                            break;
                        }
                    // The state loaded during startup is kept as it is.
                    case (int)autostartModeEnum.Last:
                        {
                            // we don't do anything because we already load the last state
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                FormMessage.ExceptionTextOut(e);
            }
        }

        /// <summary>
        /// Reads the current day's string and hour's character and turns the digit into an
        /// ApplyEnum; on a Wednesday at 14:00 it reads schedulerData[3][14], and a '2' there gives
        /// ApplyEnum value 2. It returns without action when the value equals lastApply, so the
        /// minute timer only applies again after the slot value changes.
        /// </summary>
        private void applyScheduler()
        {
            var day = DateTime.Now.DayOfWeek;
            var hour = DateTime.Now.Hour;
            // DayOfWeek runs from Sunday as 0 to Saturday as 6, matching the seven stored strings;
            // a string shorter than the current hour throws, which timer1_Tick and
            // autostartOperations catch.
            ApplyEnum applyEnum = (ApplyEnum)(savedSettings.schedulerData[(int)day][hour] - '0');
            if (lastApply == applyEnum)
            {
                return;
            }
            // we don't use original setting
            if (applyEnum == ApplyEnum.Original && !File.Exists(hostsFilePath + originalExtension))
            {
                return;
            }
            applyEnumMode(applyEnum);

            // The balloon, shown for 5000 ms with the enum name, and the sound exclude each other:
            // the sound plays only when warnings are off.
            if (savedSettings.ShowWarning)
            {
                notifyIcon1.ShowBalloonTip(5000, "", applyEnum.ToString(), ToolTipIcon.None);
            }
            else if (savedSettings.ActionSound)
            {
                try
                {
                    // Play starts the sound without waiting for it to finish; any failure to load
                    // or play it is ignored.
                    SoundPlayer play = new SoundPlayer(urlblocker.Properties.Resources.sound95);
                    play.Play();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs every 60 seconds once started; exceptions are swallowed so one bad table entry does
        /// not surface an error every minute.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                applyScheduler();
            }
            catch { }
        }

        /// <summary>
        /// Keeps the saved table when it has exactly seven entries; any other count, including
        /// zero, rebuilds the whole table and saves it at once.
        /// </summary>
        private void initSchedulerData()
        {
            if (savedSettings.schedulerData.Count == days)
            {
                return;
            }
            savedSettings.schedulerData.Clear();
            // One string of 24 copies of the None digit '6', one per hour from 0 to 23, is shared
            // by all seven days.
            string twentyfour = new string((char)('0' + (int)ApplyEnum.None), hours);
            for (int i = 0; i < days; i++)
            {
                savedSettings.schedulerData.Add(twentyfour);
            }
            savedSettings.Save();
        }

        #endregion scheduler

        #region notifyIcon
        /// <summary>
        /// Escape and this button only hide the window; the process keeps running with the tray
        /// icon.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Hide(); // only hide the form
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the apply menu's items, up to onlyMainSeparator, into the tray icon's apply
        /// submenu, copying only Text and Tag, so the copies carry no click handlers or images of
        /// their own. Without that separator in the list, every item is copied.
        /// </summary>
        private void initNotifyIcon()
        {
            notifyIcon1.Icon = urlblocker.Properties.Resources.iconmulti;
            notifyIcon1.Text = Application.ProductName;
            notifyIcon1.ContextMenuStrip = contextMenuStripIcon;
            foreach (ToolStripItem o in applyMenu.DropDownItems)
            {
                if (o == onlyMainSeparator)
                {
                    // This return ends the whole method, so items after the marker separator are
                    // left out.
                    return; // we only need "apply" menu items
                }
                if (o is ToolStripSeparator)
                {
                    // Adding the text "-" to a drop-down collection creates a separator, keeping
                    // the copied groups aligned with the main menu.
                    applyCtxMenu.DropDownItems.Add("-");
                }
                else
                {
                    ToolStripMenuItem x = new ToolStripMenuItem();
                    x.Text = o.Text;
                    x.Tag = o.Tag;
                    applyCtxMenu.DropDownItems.Add(x);
                }
            }
        }
        #endregion notifyicon

        #region common
        /// <summary>
        /// Uses the system folder's drivers\etc\hosts unless a custom folder is configured and
        /// exists, then on first run copies the hosts file to a ".original" backup. The first-run
        /// flag is cleared and saved before the copy, so a failed copy is not tried again on later
        /// starts; File.Copy without overwrite also leaves an existing backup untouched.
        /// </summary>
        private void initHostsFile()
        {
            try
            {
                // windows system32
                var systemPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
                hostsFilePath = Path.Combine(systemPath, @"drivers\etc\hosts");

                if (!savedSettings.hostsLocationDefault && Directory.Exists(savedSettings.hostsLocationPath))
                {
                    hostsFilePath = System.IO.Path.Combine(savedSettings.hostsLocationPath, "hosts");
                }
                // create first original file
                if (savedSettings.firstRun)
                {
                    try
                    {
                        savedSettings.firstRun = false;
                        savedSettings.Save();
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (!File.Exists(hostsFilePath + originalExtension))
                        {
                            File.Copy(hostsFilePath, hostsFilePath + originalExtension);
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {
                // Fallback used when resolving the path throws; the custom location is then
                // ignored.
                hostsFilePath = @"c:\Windows\System32\drivers\etc\hosts";
            }
        }

        /// <summary>
        /// Registers the six status strip buttons in one list so visibility, padding and the click
        /// and hover handlers are managed in one place.
        /// </summary>
        private void setStatusStripItems()
        {
            toolStripDropDownButtonList.Add(toolStripSettings);
            toolStripDropDownButtonList.Add(toolStripAdd);
            toolStripDropDownButtonList.Add(toolStripSaveApply);
            toolStripDropDownButtonList.Add(toolStripSchedulerEnabled);
            toolStripDropDownButtonList.Add(toolStripOpenHosts);
            toolStripDropDownButtonList.Add(toolStripShowAll);

            foreach (var o in toolStripDropDownButtonList)
            {
                o.Padding = new Padding(3, 0, 3, 0);
                o.Click += new EventHandler(toolStripButtonItem_Click);
                o.MouseEnter += new EventHandler(imageButton_MouseEnter);
                o.MouseLeave += new EventHandler(imageButton_MouseLeave);
            }

            showHideButtons();
        }

        /// <summary>
        /// The scheduler button is skipped because schedulerInfoOut ties its visibility to the
        /// timer, not to the showButtons setting.
        /// </summary>
        private void showHideButtons()
        {
            foreach (var b in toolStripDropDownButtonList)
            {
                if (b != toolStripSchedulerEnabled)
                {
                    b.Visible = savedSettings.showButtons;
                }
            }
        }

        /// <summary>
        /// Clearing lbInfo on leave drops the hover text, but it also clears any other message
        /// shown there.
        /// </summary>
        private void imageButton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch
            { }
        }

        /// <summary>
        /// The hover text is looked up by the button's Name, so each button needs a matching entry
        /// in the language dictionary.
        /// </summary>
        private void imageButton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownButton button = (ToolStripDropDownButton)sender;
                lbInfo.Text = LangClass.getTextFromDict(button.Name);
            }
            catch
            { }
        }

        /// <summary>
        /// Dispatches on which registered button was clicked; the scheduler button has no branch,
        /// so clicking it does nothing here.
        /// </summary>
        private void toolStripButtonItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDownButton button = (ToolStripDropDownButton)sender;
                if (button == toolStripSettings)
                {
                    settings();
                }
                else if (button == toolStripAdd)
                {
                    addRow(1);
                }
                else if (button == toolStripSaveApply)
                {
                    // Saves before applying so the hosts file is written from the stored data,
                    // then profile index 0 is applied.
                    saveData();
                    applyProfile(0);
                    lastApply = ApplyEnum.All; // to show active profile only
                }
                else if (button == toolStripOpenHosts)
                {
                    hostsFileOpen();
                }
                else if (button == toolStripShowAll)
                {
                    allShowMenu.PerformClick();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Chooses the dark or light dictionary from the current setting on every call, so a theme
        /// change affects only images fetched afterwards.
        /// </summary>
        private Bitmap getThemeImage(string name)
        {
            if (savedSettings.darkTheme)
            {
                return darkIcons[name];
            }
            else
            {
                return lightIcons[name];
            }
        }

        /// <summary>
        /// Assigns the images built by buildImages, so it must run after that method.
        /// </summary>
        private void addMenuImages()
        {
            // menus
            enabledSelectMenu.Image = enabledImage;
            disabledSelectMenu.Image = disabledImage;
            approvedImportedMenu.Image = importedImageGreen;
            rejectedImportedMenu.Image = importedImageRed;

            // edit menu
            enableSelectedMenu.Image = enabledImage;
            disableSelectedMenu.Image = disabledImage;
            setApprovedSelectedMenu.Image = importedImageGreen;
            setRejectedSelectedMenu.Image = importedImageRed;

            // show menu
            enabledShowMenu.Image = enabledImage;
            disabledShowMenu.Image = disabledImage;
            approvedImportedShowMenu.Image = importedImageGreen;
            rejectedImportedShowMenu.Image = importedImageRed;
            // The selected filter uses a drawn black, checked checkbox instead of one of the
            // stored images.
            selectedShowMenu.Image = ClassMyImages.getCheckbox(Color.Black, true);

        }

        #endregion common

    }
}
