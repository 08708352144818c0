using System.Drawing;
using System.Windows.Forms;

namespace urlblocker
{
    public partial class Form1 : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            menuStrip1 = new MenuStrip();
            dataMenu = new ToolStripMenuItem();
            newRowMenu = new ToolStripMenuItem();
            saveMenu = new ToolStripMenuItem();
            reloadMenu = new ToolStripMenuItem();
            exportMenu = new ToolStripMenuItem();
            toolStripSeparator15 = new ToolStripSeparator();
            importWubDataMenu = new ToolStripMenuItem();
            importHostsDataMenu = new ToolStripMenuItem();
            ignoreExistingDataMenu = new ToolStripMenuItem();
            savedItemDataMenu = new ToolStripMenuItem();
            unsavedItemDataMenu = new ToolStripMenuItem();
            applyMenu = new ToolStripMenuItem();
            allEnabledApplyMenu = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            profile1ApplyMenu = new ToolStripMenuItem();
            profile2ApplyMenu = new ToolStripMenuItem();
            profile3ApplyMenu = new ToolStripMenuItem();
            profile4ApplyMenu = new ToolStripMenuItem();
            profile5ApplyMenu = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            yourOriginalApplyMenu = new ToolStripMenuItem();
            windowsDefaultApplyMenu = new ToolStripMenuItem();
            onlyMainSeparator = new ToolStripSeparator();
            useSchedulerApplyMenu = new ToolStripMenuItem();
            autosaveApplyMenu = new ToolStripMenuItem();
            selectMenu = new ToolStripMenuItem();
            allMenu = new ToolStripMenuItem();
            noneMenu = new ToolStripMenuItem();
            invertMenu = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            enabledSelectMenu = new ToolStripMenuItem();
            disabledSelectMenu = new ToolStripMenuItem();
            rangeSelectMenu = new ToolStripMenuItem();
            upRangeMenu = new ToolStripMenuItem();
            downRangeMenu = new ToolStripMenuItem();
            upDownRangeMenu = new ToolStripMenuItem();
            importedSelectMenu = new ToolStripMenuItem();
            allImportedMenu = new ToolStripMenuItem();
            approvedImportedMenu = new ToolStripMenuItem();
            rejectedImportedMenu = new ToolStripMenuItem();
            uniqueImportedMenu = new ToolStripMenuItem();
            selectedMenu = new ToolStripMenuItem();
            enableSelectedMenu = new ToolStripMenuItem();
            disableSelectedMenu = new ToolStripMenuItem();
            restoreSelectedMenu = new ToolStripMenuItem();
            deleteSelectedMenu = new ToolStripMenuItem();
            profilesSelectedMenu = new ToolStripMenuItem();
            allProfilesMenu = new ToolStripMenuItem();
            noneProfilesMenu = new ToolStripMenuItem();
            pasteProfileMenu = new ToolStripMenuItem();
            remarkSelectedMenu = new ToolStripMenuItem();
            remarkPasteMenu = new ToolStripMenuItem();
            remarkRemovalMenu = new ToolStripMenuItem();
            importedSelectedMenu = new ToolStripMenuItem();
            setApprovedSelectedMenu = new ToolStripMenuItem();
            setRejectedSelectedMenu = new ToolStripMenuItem();
            copyHostSelectedMenu = new ToolStripMenuItem();
            lineCommaSelectedMenu = new ToolStripMenuItem();
            lineSpaceSelectedMenu = new ToolStripMenuItem();
            toolStripSeparator12 = new ToolStripSeparator();
            linesSelectedMenu = new ToolStripMenuItem();
            ShowMenu = new ToolStripMenuItem();
            allShowMenu = new ToolStripMenuItem();
            enabledShowMenu = new ToolStripMenuItem();
            disabledShowMenu = new ToolStripMenuItem();
            selectedShowMenu = new ToolStripMenuItem();
            changedShowMenu = new ToolStripMenuItem();
            duplicateShowMenu = new ToolStripMenuItem();
            invertShowMenu = new ToolStripMenuItem();
            importedShowMenu = new ToolStripMenuItem();
            allImportedShowMenu = new ToolStripMenuItem();
            approvedImportedShowMenu = new ToolStripMenuItem();
            rejectedImportedShowMenu = new ToolStripMenuItem();
            groupShowMenu = new ToolStripMenuItem();
            profilesShowMenu = new ToolStripMenuItem();
            profile1ShowMenu = new ToolStripMenuItem();
            profile2ShowMenu = new ToolStripMenuItem();
            profile3ShowMenu = new ToolStripMenuItem();
            profile4ShowMenu = new ToolStripMenuItem();
            profile5ShowMenu = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            showMenuComboBox = new ToolStripComboBox();
            applyShowMenu = new ToolStripMenuItem();
            sortMenu = new ToolStripMenuItem();
            defaultSortMenu = new ToolStripMenuItem();
            normalizedSortMenu = new ToolStripMenuItem();
            domainSortMenu = new ToolStripMenuItem();
            subdomainLevelSortMenu = new ToolStripMenuItem();
            profilesSortMenu = new ToolStripMenuItem();
            remarkSortMenu = new ToolStripMenuItem();
            dnsMenu = new ToolStripMenuItem();
            importLevel1DnsMenu = new ToolStripMenuItem();
            importLevel2DnsMenu = new ToolStripMenuItem();
            importLevel3DnsMenu = new ToolStripMenuItem();
            importAllDnsMenu = new ToolStripMenuItem();
            ignoreExistingDnsMenu = new ToolStripMenuItem();
            hostsFileIgnoreMenu = new ToolStripMenuItem();
            savedIgnoreMenu = new ToolStripMenuItem();
            unsavedIgnoreMenu = new ToolStripMenuItem();
            toolStripSeparator14 = new ToolStripSeparator();
            allIgnoreMenu = new ToolStripMenuItem();
            noneIgnoreMenu = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            infoDnsMenu = new ToolStripMenuItem();
            domainOnlyInfoDnsMenu = new ToolStripMenuItem();
            toolStripSeparator16 = new ToolStripSeparator();
            defaultInfoDnsMenu = new ToolStripMenuItem();
            sortByDomainLevelInfoDnsMenu = new ToolStripMenuItem();
            sortByDomainInfoDnsMenu = new ToolStripMenuItem();
            toolStripSeparator17 = new ToolStripSeparator();
            ignoreDomainInfoDnsMenu = new ToolStripMenuItem();
            flushNowDnsMenu = new ToolStripMenuItem();
            flushAutoDnsMenu = new ToolStripMenuItem();
            othersMenu = new ToolStripMenuItem();
            darkThemeMenu = new ToolStripMenuItem();
            classicFontStyleMenu = new ToolStripMenuItem();
            saveSizeMenu = new ToolStripMenuItem();
            tooltipMenu = new ToolStripMenuItem();
            buttonsMenu = new ToolStripMenuItem();
            sampleItemsMenu = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            passwordMenu = new ToolStripMenuItem();
            lockMenu = new ToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            advancedMenu = new ToolStripMenuItem();
            loadSchedulerMenu = new ToolStripMenuItem();
            saveSchedulerMenu = new ToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            resetSettingsMenu = new ToolStripMenuItem();
            upgradeSettingsMenu = new ToolStripMenuItem();
            openUserconfigMenu = new ToolStripMenuItem();
            toolStripSeparator13 = new ToolStripSeparator();
            forceDeleteMenu = new ToolStripMenuItem();
            openMenu = new ToolStripMenuItem();
            hostsFileOpenMenu = new ToolStripMenuItem();
            originalOpenMenu = new ToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            folderOpenMenu = new ToolStripMenuItem();
            autostartMenu = new ToolStripMenuItem();
            settingsMenu = new ToolStripMenuItem();
            searchMenu = new ToolStripMenuItem();
            tbSearch = new ToolStripTextBox();
            toolStripSeparator6 = new ToolStripSeparator();
            urlSearchMenu = new ToolStripMenuItem();
            remarkSearchMenu = new ToolStripMenuItem();
            urlRemarkSearchMenu = new ToolStripMenuItem();
            tbSearchMain = new ToolStripTextBox();
            aboutMenu = new ToolStripMenuItem();
            languagesMenu = new ToolStripMenuItem();
            germanMenu = new ToolStripMenuItem();
            greekMenu = new ToolStripMenuItem();
            englishMenu = new ToolStripMenuItem();
            frenchMenu = new ToolStripMenuItem();
            hungarianMenu = new ToolStripMenuItem();
            italianMenu = new ToolStripMenuItem();
            koreanMenu = new ToolStripMenuItem();
            dutchMenu = new ToolStripMenuItem();
            polishMenu = new ToolStripMenuItem();
            brazilianPortugueseMenu = new ToolStripMenuItem();
            romanianMenu = new ToolStripMenuItem();
            russianMenu = new ToolStripMenuItem();
            slovenianMenu = new ToolStripMenuItem();
            turkishMenu = new ToolStripMenuItem();
            simplifiedChineseMenu = new ToolStripMenuItem();
            traditionalChineseMenu = new ToolStripMenuItem();
            customMenu = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            translateMenu = new ToolStripMenuItem();
            dataGridView1 = new DataGridView();
            statusStrip1 = new StatusStrip();
            lbActivate = new ToolStripStatusLabel();
            toolStripAdd = new ToolStripDropDownButton();
            toolStripSaveApply = new ToolStripDropDownButton();
            toolStripSettings = new ToolStripDropDownButton();
            toolStripOpenHosts = new ToolStripDropDownButton();
            toolStripShowAll = new ToolStripDropDownButton();
            lbItemNumbers = new ToolStripStatusLabel();
            lbInfo = new ToolStripStatusLabel();
            toolStripSchedulerEnabled = new ToolStripDropDownButton();
            contextMenuStripProfiles = new ContextMenuStrip(components);
            allProfileCtxMenu = new ToolStripMenuItem();
            noneProfileCtxMenu = new ToolStripMenuItem();
            copyProfileCtxMenu = new ToolStripMenuItem();
            pasteProfileCtxMenu = new ToolStripMenuItem();
            contextMenuStripRemark = new ContextMenuStrip(components);
            copyRemarkCtxMenu = new ToolStripMenuItem();
            pasteRemarkCtxMenu = new ToolStripMenuItem();
            deleteRemarkCtxMenu = new ToolStripMenuItem();
            groupRemarkCtxMenu = new ToolStripMenuItem();
            contextMenuStripUrl = new ContextMenuStrip(components);
            copyUrlCtxMenu = new ToolStripMenuItem();
            pasteUrlCtxMenu = new ToolStripMenuItem();
            pasteSpecialUrlCtxMenu = new ToolStripMenuItem();
            insertUrlCtxMenu = new ToolStripMenuItem();
            webUrlCtxMenu = new ToolStripMenuItem();
            virusTotalUrlCtxMenu = new ToolStripMenuItem();
            googleUrlCtxMenu = new ToolStripMenuItem();
            pingUrlCtxMenu = new ToolStripMenuItem();
            notifyIcon1 = new NotifyIcon(components);
            contextMenuStripIcon = new ContextMenuStrip(components);
            showCtxMenu = new ToolStripMenuItem();
            hideCtxMenu = new ToolStripMenuItem();
            flushNowCtxMenu = new ToolStripMenuItem();
            applyCtxMenu = new ToolStripMenuItem();
            exitCtxMenu = new ToolStripMenuItem();
            timer1 = new System.Windows.Forms.Timer(components);
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            statusStrip1.SuspendLayout();
            contextMenuStripProfiles.SuspendLayout();
            contextMenuStripRemark.SuspendLayout();
            contextMenuStripUrl.SuspendLayout();
            contextMenuStripIcon.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { dataMenu, applyMenu, selectMenu, selectedMenu, ShowMenu, dnsMenu, othersMenu, searchMenu, tbSearchMain, aboutMenu, languagesMenu });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(712, 33);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            menuStrip1.Click += menuStrip1_Click;
            // 
            // dataMenu
            // 
            dataMenu.DropDownItems.AddRange(new ToolStripItem[] { newRowMenu, saveMenu, reloadMenu, exportMenu, toolStripSeparator15, importWubDataMenu, importHostsDataMenu, ignoreExistingDataMenu });
            dataMenu.Name = "dataMenu";
            dataMenu.Size = new Size(58, 29);
            dataMenu.Text = "Data";
            dataMenu.DropDownOpening += dataMenu_DropDownOpening;
            dataMenu.DropDownItemClicked += dataMenu_DropDownItemClicked;
            // 
            // newRowMenu
            // 
            newRowMenu.Name = "newRowMenu";
            newRowMenu.ShortcutKeys = Keys.N | Keys.Control;
            newRowMenu.Size = new Size(213, 26);
            newRowMenu.Text = "New Row";
            // 
            // saveMenu
            // 
            saveMenu.Name = "saveMenu";
            saveMenu.Size = new Size(213, 26);
            saveMenu.Text = "Save";
            // 
            // reloadMenu
            // 
            reloadMenu.Name = "reloadMenu";
            reloadMenu.Size = new Size(213, 26);
            reloadMenu.Text = "Reload";
            // 
            // exportMenu
            // 
            exportMenu.Name = "exportMenu";
            exportMenu.Size = new Size(213, 26);
            exportMenu.Text = "Export";
            // 
            // toolStripSeparator15
            // 
            toolStripSeparator15.Name = "toolStripSeparator15";
            toolStripSeparator15.Size = new Size(210, 6);
            // 
            // importWubDataMenu
            // 
            importWubDataMenu.Name = "importWubDataMenu";
            importWubDataMenu.Size = new Size(213, 26);
            importWubDataMenu.Text = "Import [Wub]";
            // 
            // importHostsDataMenu
            // 
            importHostsDataMenu.Name = "importHostsDataMenu";
            importHostsDataMenu.Size = new Size(213, 26);
            importHostsDataMenu.Text = "Import [Hosts]";
            // 
            // ignoreExistingDataMenu
            // 
            ignoreExistingDataMenu.DropDownItems.AddRange(new ToolStripItem[] { savedItemDataMenu, unsavedItemDataMenu });
            ignoreExistingDataMenu.Name = "ignoreExistingDataMenu";
            ignoreExistingDataMenu.Size = new Size(213, 26);
            ignoreExistingDataMenu.Text = "Ignore Existing";
            ignoreExistingDataMenu.DropDownOpening += ignoreExistingDataMenu_DropDownOpening;
            ignoreExistingDataMenu.DropDownItemClicked += ignoreExistingDataMenu_DropDownItemClicked;
            // 
            // savedItemDataMenu
            // 
            savedItemDataMenu.Name = "savedItemDataMenu";
            savedItemDataMenu.Size = new Size(185, 26);
            savedItemDataMenu.Text = "Saved Item";
            // 
            // unsavedItemDataMenu
            // 
            unsavedItemDataMenu.Name = "unsavedItemDataMenu";
            unsavedItemDataMenu.Size = new Size(185, 26);
            unsavedItemDataMenu.Text = "Unsaved Item";
            // 
            // applyMenu
            // 
            applyMenu.DropDownItems.AddRange(new ToolStripItem[] { allEnabledApplyMenu, toolStripSeparator3, profile1ApplyMenu, profile2ApplyMenu, profile3ApplyMenu, profile4ApplyMenu, profile5ApplyMenu, toolStripSeparator7, yourOriginalApplyMenu, windowsDefaultApplyMenu, onlyMainSeparator, useSchedulerApplyMenu, autosaveApplyMenu });
            applyMenu.Name = "applyMenu";
            applyMenu.Size = new Size(67, 29);
            applyMenu.Text = "Apply";
            applyMenu.DropDownOpening += applyMenu_DropDownOpening;
            applyMenu.DropDownOpened += applyMenu_DropDownOpened;
            applyMenu.DropDownItemClicked += applyMenu_DropDownItemClicked;
            // 
            // allEnabledApplyMenu
            // 
            allEnabledApplyMenu.Name = "allEnabledApplyMenu";
            allEnabledApplyMenu.Size = new Size(213, 26);
            allEnabledApplyMenu.Text = "All Enabled Items";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(210, 6);
            // 
            // profile1ApplyMenu
            // 
            profile1ApplyMenu.Name = "profile1ApplyMenu";
            profile1ApplyMenu.Size = new Size(213, 26);
            profile1ApplyMenu.Text = "Profile 1";
            // 
            // profile2ApplyMenu
            // 
            profile2ApplyMenu.Name = "profile2ApplyMenu";
            profile2ApplyMenu.Size = new Size(213, 26);
            profile2ApplyMenu.Text = "Profile 2";
            // 
            // profile3ApplyMenu
            // 
            profile3ApplyMenu.Name = "profile3ApplyMenu";
            profile3ApplyMenu.Size = new Size(213, 26);
            profile3ApplyMenu.Text = "Profile 3";
            // 
            // profile4ApplyMenu
            // 
            profile4ApplyMenu.Name = "profile4ApplyMenu";
            profile4ApplyMenu.Size = new Size(213, 26);
            profile4ApplyMenu.Text = "Profile 4";
            // 
            // profile5ApplyMenu
            // 
            profile5ApplyMenu.Name = "profile5ApplyMenu";
            profile5ApplyMenu.Size = new Size(213, 26);
            profile5ApplyMenu.Text = "Profile 5";
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(210, 6);
            // 
            // yourOriginalApplyMenu
            // 
            yourOriginalApplyMenu.Name = "yourOriginalApplyMenu";
            yourOriginalApplyMenu.Size = new Size(213, 26);
            yourOriginalApplyMenu.Text = "Your Original";
            // 
            // windowsDefaultApplyMenu
            // 
            windowsDefaultApplyMenu.Name = "windowsDefaultApplyMenu";
            windowsDefaultApplyMenu.Size = new Size(213, 26);
            windowsDefaultApplyMenu.Text = "Windows Default";
            // 
            // onlyMainSeparator
            // 
            onlyMainSeparator.Name = "onlyMainSeparator";
            onlyMainSeparator.Size = new Size(210, 6);
            // 
            // useSchedulerApplyMenu
            // 
            useSchedulerApplyMenu.Name = "useSchedulerApplyMenu";
            useSchedulerApplyMenu.Size = new Size(213, 26);
            useSchedulerApplyMenu.Text = "Use Scheduler";
            // 
            // autosaveApplyMenu
            // 
            autosaveApplyMenu.Name = "autosaveApplyMenu";
            autosaveApplyMenu.Size = new Size(213, 26);
            autosaveApplyMenu.Text = "Autosave";
            // 
            // selectMenu
            // 
            selectMenu.DropDownItems.AddRange(new ToolStripItem[] { allMenu, noneMenu, invertMenu, toolStripSeparator2, enabledSelectMenu, disabledSelectMenu, rangeSelectMenu, importedSelectMenu });
            selectMenu.Name = "selectMenu";
            selectMenu.Size = new Size(68, 29);
            selectMenu.Text = "Select";
            selectMenu.DropDownOpening += selectMenu_DropDownOpening;
            selectMenu.DropDownItemClicked += selectMenu_DropDownItemClicked;
            // 
            // allMenu
            // 
            allMenu.Name = "allMenu";
            allMenu.Size = new Size(151, 26);
            allMenu.Text = "All";
            // 
            // noneMenu
            // 
            noneMenu.Name = "noneMenu";
            noneMenu.Size = new Size(151, 26);
            noneMenu.Text = "None";
            // 
            // invertMenu
            // 
            invertMenu.Name = "invertMenu";
            invertMenu.Size = new Size(151, 26);
            invertMenu.Text = "Invert";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(148, 6);
            // 
            // enabledSelectMenu
            // 
            enabledSelectMenu.Name = "enabledSelectMenu";
            enabledSelectMenu.Size = new Size(151, 26);
            enabledSelectMenu.Text = "Enabled";
            // 
            // disabledSelectMenu
            // 
            disabledSelectMenu.Name = "disabledSelectMenu";
            disabledSelectMenu.Size = new Size(151, 26);
            disabledSelectMenu.Text = "Disabled";
            // 
            // rangeSelectMenu
            // 
            rangeSelectMenu.DropDownItems.AddRange(new ToolStripItem[] { upRangeMenu, downRangeMenu, upDownRangeMenu });
            rangeSelectMenu.Name = "rangeSelectMenu";
            rangeSelectMenu.Size = new Size(151, 26);
            rangeSelectMenu.Text = "Range";
            rangeSelectMenu.DropDownItemClicked += rangeSelectMenu_DropDownItemClicked;
            // 
            // upRangeMenu
            // 
            upRangeMenu.Name = "upRangeMenu";
            upRangeMenu.Size = new Size(154, 26);
            upRangeMenu.Text = "Up";
            // 
            // downRangeMenu
            // 
            downRangeMenu.Name = "downRangeMenu";
            downRangeMenu.Size = new Size(154, 26);
            downRangeMenu.Text = "Down";
            // 
            // upDownRangeMenu
            // 
            upDownRangeMenu.Name = "upDownRangeMenu";
            upDownRangeMenu.Size = new Size(154, 26);
            upDownRangeMenu.Text = "Up/Down";
            // 
            // importedSelectMenu
            // 
            importedSelectMenu.DropDownItems.AddRange(new ToolStripItem[] { allImportedMenu, approvedImportedMenu, rejectedImportedMenu, uniqueImportedMenu });
            importedSelectMenu.Name = "importedSelectMenu";
            importedSelectMenu.Size = new Size(151, 26);
            importedSelectMenu.Text = "Imported";
            importedSelectMenu.DropDownItemClicked += importedSelectMenu_DropDownItemClicked;
            // 
            // allImportedMenu
            // 
            allImportedMenu.Name = "allImportedMenu";
            allImportedMenu.Size = new Size(155, 26);
            allImportedMenu.Text = "All";
            // 
            // approvedImportedMenu
            // 
            approvedImportedMenu.Name = "approvedImportedMenu";
            approvedImportedMenu.Size = new Size(155, 26);
            approvedImportedMenu.Text = "Approved";
            // 
            // rejectedImportedMenu
            // 
            rejectedImportedMenu.Name = "rejectedImportedMenu";
            rejectedImportedMenu.Size = new Size(155, 26);
            rejectedImportedMenu.Text = "Rejected";
            // 
            // uniqueImportedMenu
            // 
            uniqueImportedMenu.Name = "uniqueImportedMenu";
            uniqueImportedMenu.Size = new Size(155, 26);
            uniqueImportedMenu.Text = "Unique";
            // 
            // selectedMenu
            // 
            selectedMenu.DropDownItems.AddRange(new ToolStripItem[] { enableSelectedMenu, disableSelectedMenu, restoreSelectedMenu, deleteSelectedMenu, profilesSelectedMenu, remarkSelectedMenu, importedSelectedMenu, copyHostSelectedMenu });
            selectedMenu.Name = "selectedMenu";
            selectedMenu.Size = new Size(87, 29);
            selectedMenu.Text = "Selected";
            selectedMenu.DropDownOpening += selectedMenu_DropDownOpening;
            selectedMenu.DropDownItemClicked += selectedMenu_DropDownItemClicked;
            // 
            // enableSelectedMenu
            // 
            enableSelectedMenu.Name = "enableSelectedMenu";
            enableSelectedMenu.Size = new Size(158, 26);
            enableSelectedMenu.Text = "Enable";
            // 
            // disableSelectedMenu
            // 
            disableSelectedMenu.Name = "disableSelectedMenu";
            disableSelectedMenu.Size = new Size(158, 26);
            disableSelectedMenu.Text = "Disable";
            // 
            // restoreSelectedMenu
            // 
            restoreSelectedMenu.Name = "restoreSelectedMenu";
            restoreSelectedMenu.Size = new Size(158, 26);
            restoreSelectedMenu.Text = "Restore";
            // 
            // deleteSelectedMenu
            // 
            deleteSelectedMenu.Name = "deleteSelectedMenu";
            deleteSelectedMenu.Size = new Size(158, 26);
            deleteSelectedMenu.Text = "Delete";
            // 
            // profilesSelectedMenu
            // 
            profilesSelectedMenu.DropDownItems.AddRange(new ToolStripItem[] { allProfilesMenu, noneProfilesMenu, pasteProfileMenu });
            profilesSelectedMenu.Name = "profilesSelectedMenu";
            profilesSelectedMenu.Size = new Size(158, 26);
            profilesSelectedMenu.Text = "Profiles";
            profilesSelectedMenu.DropDownItemClicked += profilesSelectedMenu_DropDownItemClicked;
            // 
            // allProfilesMenu
            // 
            allProfilesMenu.Name = "allProfilesMenu";
            allProfilesMenu.Size = new Size(176, 26);
            allProfilesMenu.Text = "All";
            // 
            // noneProfilesMenu
            // 
            noneProfilesMenu.Name = "noneProfilesMenu";
            noneProfilesMenu.Size = new Size(176, 26);
            noneProfilesMenu.Text = "None";
            // 
            // pasteProfileMenu
            // 
            pasteProfileMenu.Name = "pasteProfileMenu";
            pasteProfileMenu.Size = new Size(176, 26);
            pasteProfileMenu.Text = "Paste Profile";
            // 
            // remarkSelectedMenu
            // 
            remarkSelectedMenu.DropDownItems.AddRange(new ToolStripItem[] { remarkPasteMenu, remarkRemovalMenu });
            remarkSelectedMenu.Name = "remarkSelectedMenu";
            remarkSelectedMenu.Size = new Size(158, 26);
            remarkSelectedMenu.Text = "Remark";
            remarkSelectedMenu.DropDownItemClicked += remarkSelectedMenu_DropDownItemClicked;
            // 
            // remarkPasteMenu
            // 
            remarkPasteMenu.Name = "remarkPasteMenu";
            remarkPasteMenu.Size = new Size(147, 26);
            remarkPasteMenu.Text = "Paste";
            // 
            // remarkRemovalMenu
            // 
            remarkRemovalMenu.Name = "remarkRemovalMenu";
            remarkRemovalMenu.Size = new Size(147, 26);
            remarkRemovalMenu.Text = "Removal";
            // 
            // importedSelectedMenu
            // 
            importedSelectedMenu.DropDownItems.AddRange(new ToolStripItem[] { setApprovedSelectedMenu, setRejectedSelectedMenu });
            importedSelectedMenu.Name = "importedSelectedMenu";
            importedSelectedMenu.Size = new Size(158, 26);
            importedSelectedMenu.Text = "Imported";
            importedSelectedMenu.DropDownItemClicked += importedSelectedMenu_DropDownItemClicked;
            // 
            // setApprovedSelectedMenu
            // 
            setApprovedSelectedMenu.Name = "setApprovedSelectedMenu";
            setApprovedSelectedMenu.Size = new Size(203, 26);
            setApprovedSelectedMenu.Text = "Set as Approved";
            // 
            // setRejectedSelectedMenu
            // 
            setRejectedSelectedMenu.Name = "setRejectedSelectedMenu";
            setRejectedSelectedMenu.Size = new Size(203, 26);
            setRejectedSelectedMenu.Text = "Set as Rejected";
            // 
            // copyHostSelectedMenu
            // 
            copyHostSelectedMenu.DropDownItems.AddRange(new ToolStripItem[] { lineCommaSelectedMenu, lineSpaceSelectedMenu, toolStripSeparator12, linesSelectedMenu });
            copyHostSelectedMenu.Name = "copyHostSelectedMenu";
            copyHostSelectedMenu.Size = new Size(158, 26);
            copyHostSelectedMenu.Text = "Copy Host";
            copyHostSelectedMenu.DropDownOpening += copyHostSelectedMenu_DropDownOpening;
            copyHostSelectedMenu.DropDownItemClicked += copyHostSelectedMenu_DropDownItemClicked;
            // 
            // lineCommaSelectedMenu
            // 
            lineCommaSelectedMenu.Name = "lineCommaSelectedMenu";
            lineCommaSelectedMenu.Size = new Size(187, 26);
            lineCommaSelectedMenu.Text = "Line [Comma]";
            // 
            // lineSpaceSelectedMenu
            // 
            lineSpaceSelectedMenu.Name = "lineSpaceSelectedMenu";
            lineSpaceSelectedMenu.Size = new Size(187, 26);
            lineSpaceSelectedMenu.Text = "Line [Space]";
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new Size(184, 6);
            // 
            // linesSelectedMenu
            // 
            linesSelectedMenu.Name = "linesSelectedMenu";
            linesSelectedMenu.Size = new Size(187, 26);
            linesSelectedMenu.Text = "Lines";
            // 
            // ShowMenu
            // 
            ShowMenu.DropDownItems.AddRange(new ToolStripItem[] { allShowMenu, enabledShowMenu, disabledShowMenu, selectedShowMenu, changedShowMenu, duplicateShowMenu, invertShowMenu, importedShowMenu, groupShowMenu, profilesShowMenu, sortMenu });
            ShowMenu.Name = "ShowMenu";
            ShowMenu.Size = new Size(60, 29);
            ShowMenu.Text = "View";
            ShowMenu.DropDownOpening += ShowMenu_DropDownOpening;
            ShowMenu.DropDownItemClicked += ShowMenu_DropDownItemClicked;
            // 
            // allShowMenu
            // 
            allShowMenu.Name = "allShowMenu";
            allShowMenu.Size = new Size(154, 26);
            allShowMenu.Text = "All";
            // 
            // enabledShowMenu
            // 
            enabledShowMenu.Name = "enabledShowMenu";
            enabledShowMenu.Size = new Size(154, 26);
            enabledShowMenu.Text = "Enabled";
            // 
            // disabledShowMenu
            // 
            disabledShowMenu.Name = "disabledShowMenu";
            disabledShowMenu.Size = new Size(154, 26);
            disabledShowMenu.Text = "Disabled";
            // 
            // selectedShowMenu
            // 
            selectedShowMenu.Name = "selectedShowMenu";
            selectedShowMenu.Size = new Size(154, 26);
            selectedShowMenu.Text = "Selected";
            // 
            // changedShowMenu
            // 
            changedShowMenu.Name = "changedShowMenu";
            changedShowMenu.Size = new Size(154, 26);
            changedShowMenu.Text = "Changed";
            // 
            // duplicateShowMenu
            // 
            duplicateShowMenu.Name = "duplicateShowMenu";
            duplicateShowMenu.Size = new Size(154, 26);
            duplicateShowMenu.Text = "Duplicate";
            // 
            // invertShowMenu
            // 
            invertShowMenu.Name = "invertShowMenu";
            invertShowMenu.Size = new Size(154, 26);
            invertShowMenu.Text = "Invert";
            // 
            // importedShowMenu
            // 
            importedShowMenu.DropDownItems.AddRange(new ToolStripItem[] { allImportedShowMenu, approvedImportedShowMenu, rejectedImportedShowMenu });
            importedShowMenu.Name = "importedShowMenu";
            importedShowMenu.Size = new Size(154, 26);
            importedShowMenu.Text = "Imported";
            importedShowMenu.DropDownItemClicked += ShowMenu_DropDownItemClicked;
            // 
            // allImportedShowMenu
            // 
            allImportedShowMenu.Name = "allImportedShowMenu";
            allImportedShowMenu.Size = new Size(155, 26);
            allImportedShowMenu.Text = "All";
            // 
            // approvedImportedShowMenu
            // 
            approvedImportedShowMenu.Name = "approvedImportedShowMenu";
            approvedImportedShowMenu.Size = new Size(155, 26);
            approvedImportedShowMenu.Text = "Approved";
            // 
            // rejectedImportedShowMenu
            // 
            rejectedImportedShowMenu.Name = "rejectedImportedShowMenu";
            rejectedImportedShowMenu.Size = new Size(155, 26);
            rejectedImportedShowMenu.Text = "Rejected";
            // 
            // groupShowMenu
            // 
            groupShowMenu.Name = "groupShowMenu";
            groupShowMenu.Size = new Size(154, 26);
            groupShowMenu.Text = "Group";
            groupShowMenu.DropDownOpening += groupShowMenu_DropDownOpening;
            groupShowMenu.DropDownItemClicked += groupShowMenu_DropDownItemClicked;
            // 
            // profilesShowMenu
            // 
            profilesShowMenu.DropDownItems.AddRange(new ToolStripItem[] { profile1ShowMenu, profile2ShowMenu, profile3ShowMenu, profile4ShowMenu, profile5ShowMenu, toolStripSeparator4, showMenuComboBox, applyShowMenu });
            profilesShowMenu.Name = "profilesShowMenu";
            profilesShowMenu.Size = new Size(154, 26);
            profilesShowMenu.Text = "Profiles";
            profilesShowMenu.DropDownOpening += profilesShowMenu_DropDownOpening;
            profilesShowMenu.DropDownItemClicked += profilesShowMenu_DropDownItemClicked;
            // 
            // profile1ShowMenu
            // 
            profile1ShowMenu.Name = "profile1ShowMenu";
            profile1ShowMenu.Size = new Size(181, 26);
            profile1ShowMenu.Text = "Profile 1";
            // 
            // profile2ShowMenu
            // 
            profile2ShowMenu.Name = "profile2ShowMenu";
            profile2ShowMenu.Size = new Size(181, 26);
            profile2ShowMenu.Text = "Profile 2";
            // 
            // profile3ShowMenu
            // 
            profile3ShowMenu.Name = "profile3ShowMenu";
            profile3ShowMenu.Size = new Size(181, 26);
            profile3ShowMenu.Text = "Profile 3";
            // 
            // profile4ShowMenu
            // 
            profile4ShowMenu.Name = "profile4ShowMenu";
            profile4ShowMenu.Size = new Size(181, 26);
            profile4ShowMenu.Text = "Profile 4";
            // 
            // profile5ShowMenu
            // 
            profile5ShowMenu.Name = "profile5ShowMenu";
            profile5ShowMenu.Size = new Size(181, 26);
            profile5ShowMenu.Text = "Profile 5";
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(178, 6);
            // 
            // showMenuComboBox
            // 
            showMenuComboBox.Name = "showMenuComboBox";
            showMenuComboBox.Size = new Size(121, 29);
            // 
            // applyShowMenu
            // 
            applyShowMenu.Name = "applyShowMenu";
            applyShowMenu.Size = new Size(181, 26);
            applyShowMenu.Text = "Apply";
            applyShowMenu.Click += applyShowMenu_Click;
            // 
            // sortMenu
            // 
            sortMenu.DropDownItems.AddRange(new ToolStripItem[] { defaultSortMenu, normalizedSortMenu, domainSortMenu, subdomainLevelSortMenu, profilesSortMenu, remarkSortMenu });
            sortMenu.Name = "sortMenu";
            sortMenu.Size = new Size(154, 26);
            sortMenu.Text = "Sort";
            sortMenu.DropDownItemClicked += sortMenu_DropDownItemClicked;
            // 
            // defaultSortMenu
            // 
            defaultSortMenu.Name = "defaultSortMenu";
            defaultSortMenu.Size = new Size(212, 26);
            defaultSortMenu.Text = "Default";
            // 
            // normalizedSortMenu
            // 
            normalizedSortMenu.Name = "normalizedSortMenu";
            normalizedSortMenu.Size = new Size(212, 26);
            normalizedSortMenu.Text = "Normalized";
            // 
            // domainSortMenu
            // 
            domainSortMenu.Name = "domainSortMenu";
            domainSortMenu.Size = new Size(212, 26);
            domainSortMenu.Text = "Domain";
            // 
            // subdomainLevelSortMenu
            // 
            subdomainLevelSortMenu.Name = "subdomainLevelSortMenu";
            subdomainLevelSortMenu.Size = new Size(212, 26);
            subdomainLevelSortMenu.Text = "Subdomain Level";
            // 
            // profilesSortMenu
            // 
            profilesSortMenu.Name = "profilesSortMenu";
            profilesSortMenu.Size = new Size(212, 26);
            profilesSortMenu.Text = "Profiles";
            // 
            // remarkSortMenu
            // 
            remarkSortMenu.Name = "remarkSortMenu";
            remarkSortMenu.Size = new Size(212, 26);
            remarkSortMenu.Text = "Remark";
            // 
            // dnsMenu
            // 
            dnsMenu.DropDownItems.AddRange(new ToolStripItem[] { importLevel1DnsMenu, importLevel2DnsMenu, importLevel3DnsMenu, importAllDnsMenu, ignoreExistingDnsMenu, toolStripSeparator5, infoDnsMenu, flushNowDnsMenu, flushAutoDnsMenu });
            dnsMenu.Name = "dnsMenu";
            dnsMenu.Size = new Size(106, 29);
            dnsMenu.Text = "DNS Cache";
            dnsMenu.DropDownOpening += dnsMenu_DropDownOpening;
            dnsMenu.DropDownItemClicked += dnsMenu_DropDownItemClicked;
            // 
            // importLevel1DnsMenu
            // 
            importLevel1DnsMenu.Name = "importLevel1DnsMenu";
            importLevel1DnsMenu.Size = new Size(197, 26);
            importLevel1DnsMenu.Text = "Import Domain";
            // 
            // importLevel2DnsMenu
            // 
            importLevel2DnsMenu.Name = "importLevel2DnsMenu";
            importLevel2DnsMenu.Size = new Size(197, 26);
            importLevel2DnsMenu.Text = "Import Level 2";
            // 
            // importLevel3DnsMenu
            // 
            importLevel3DnsMenu.Name = "importLevel3DnsMenu";
            importLevel3DnsMenu.Size = new Size(197, 26);
            importLevel3DnsMenu.Text = "Import Level 3";
            // 
            // importAllDnsMenu
            // 
            importAllDnsMenu.Name = "importAllDnsMenu";
            importAllDnsMenu.Size = new Size(197, 26);
            importAllDnsMenu.Text = "Import All";
            // 
            // ignoreExistingDnsMenu
            // 
            ignoreExistingDnsMenu.DropDownItems.AddRange(new ToolStripItem[] { hostsFileIgnoreMenu, savedIgnoreMenu, unsavedIgnoreMenu, toolStripSeparator14, allIgnoreMenu, noneIgnoreMenu });
            ignoreExistingDnsMenu.Name = "ignoreExistingDnsMenu";
            ignoreExistingDnsMenu.Size = new Size(197, 26);
            ignoreExistingDnsMenu.Text = "Ignore Existing";
            ignoreExistingDnsMenu.DropDownOpening += ignoreExistingDnsMenu_DropDownOpening;
            ignoreExistingDnsMenu.DropDownItemClicked += ignoreExistingDnsMenu_DropDownItemClicked;
            // 
            // hostsFileIgnoreMenu
            // 
            hostsFileIgnoreMenu.Name = "hostsFileIgnoreMenu";
            hostsFileIgnoreMenu.Size = new Size(192, 26);
            hostsFileIgnoreMenu.Text = "Hosts File Item";
            // 
            // savedIgnoreMenu
            // 
            savedIgnoreMenu.Name = "savedIgnoreMenu";
            savedIgnoreMenu.Size = new Size(192, 26);
            savedIgnoreMenu.Text = "Saved Item";
            // 
            // unsavedIgnoreMenu
            // 
            unsavedIgnoreMenu.Name = "unsavedIgnoreMenu";
            unsavedIgnoreMenu.Size = new Size(192, 26);
            unsavedIgnoreMenu.Text = "Unsaved Item";
            // 
            // toolStripSeparator14
            // 
            toolStripSeparator14.Name = "toolStripSeparator14";
            toolStripSeparator14.Size = new Size(189, 6);
            // 
            // allIgnoreMenu
            // 
            allIgnoreMenu.Name = "allIgnoreMenu";
            allIgnoreMenu.Size = new Size(192, 26);
            allIgnoreMenu.Text = "All";
            // 
            // noneIgnoreMenu
            // 
            noneIgnoreMenu.Name = "noneIgnoreMenu";
            noneIgnoreMenu.Size = new Size(192, 26);
            noneIgnoreMenu.Text = "None";
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(194, 6);
            // 
            // infoDnsMenu
            // 
            infoDnsMenu.DropDownItems.AddRange(new ToolStripItem[] { domainOnlyInfoDnsMenu, toolStripSeparator16, defaultInfoDnsMenu, sortByDomainLevelInfoDnsMenu, sortByDomainInfoDnsMenu, toolStripSeparator17, ignoreDomainInfoDnsMenu });
            infoDnsMenu.Name = "infoDnsMenu";
            infoDnsMenu.Size = new Size(197, 26);
            infoDnsMenu.Text = "Info";
            infoDnsMenu.DropDownOpening += infoDnsMenu_DropDownOpening;
            infoDnsMenu.DropDownItemClicked += infoDnsMenu_DropDownItemClicked;
            // 
            // domainOnlyInfoDnsMenu
            // 
            domainOnlyInfoDnsMenu.Name = "domainOnlyInfoDnsMenu";
            domainOnlyInfoDnsMenu.Size = new Size(270, 26);
            domainOnlyInfoDnsMenu.Text = "Domain Only";
            // 
            // toolStripSeparator16
            // 
            toolStripSeparator16.Name = "toolStripSeparator16";
            toolStripSeparator16.Size = new Size(267, 6);
            // 
            // defaultInfoDnsMenu
            // 
            defaultInfoDnsMenu.Name = "defaultInfoDnsMenu";
            defaultInfoDnsMenu.Size = new Size(270, 26);
            defaultInfoDnsMenu.Text = "Default";
            // 
            // sortByDomainLevelInfoDnsMenu
            // 
            sortByDomainLevelInfoDnsMenu.Name = "sortByDomainLevelInfoDnsMenu";
            sortByDomainLevelInfoDnsMenu.Size = new Size(270, 26);
            sortByDomainLevelInfoDnsMenu.Text = "Sort by Subdomain Level";
            // 
            // sortByDomainInfoDnsMenu
            // 
            sortByDomainInfoDnsMenu.Name = "sortByDomainInfoDnsMenu";
            sortByDomainInfoDnsMenu.Size = new Size(270, 26);
            sortByDomainInfoDnsMenu.Text = "Sort by Domain";
            // 
            // toolStripSeparator17
            // 
            toolStripSeparator17.Name = "toolStripSeparator17";
            toolStripSeparator17.Size = new Size(267, 6);
            // 
            // ignoreDomainInfoDnsMenu
            // 
            ignoreDomainInfoDnsMenu.Name = "ignoreDomainInfoDnsMenu";
            ignoreDomainInfoDnsMenu.Size = new Size(270, 26);
            ignoreDomainInfoDnsMenu.Text = "Ignore Hosts File";
            // 
            // flushNowDnsMenu
            // 
            flushNowDnsMenu.Name = "flushNowDnsMenu";
            flushNowDnsMenu.Size = new Size(197, 26);
            flushNowDnsMenu.Text = "Flush Now";
            // 
            // flushAutoDnsMenu
            // 
            flushAutoDnsMenu.Name = "flushAutoDnsMenu";
            flushAutoDnsMenu.Size = new Size(197, 26);
            flushAutoDnsMenu.Text = "Flush Auto";
            // 
            // othersMenu
            // 
            othersMenu.DropDownItems.AddRange(new ToolStripItem[] { darkThemeMenu, classicFontStyleMenu, saveSizeMenu, tooltipMenu, buttonsMenu, sampleItemsMenu, toolStripSeparator8, passwordMenu, lockMenu, toolStripSeparator9, advancedMenu, openMenu, autostartMenu, settingsMenu });
            othersMenu.Name = "othersMenu";
            othersMenu.Size = new Size(72, 29);
            othersMenu.Text = "Others";
            othersMenu.DropDownOpening += othersMenu_DropDownOpening;
            othersMenu.DropDownItemClicked += othersMenu_DropDownItemClicked;
            // 
            // darkThemeMenu
            // 
            darkThemeMenu.Name = "darkThemeMenu";
            darkThemeMenu.Size = new Size(211, 26);
            darkThemeMenu.Text = "Dark Theme";
            // 
            // classicFontStyleMenu
            // 
            classicFontStyleMenu.Name = "classicFontStyleMenu";
            classicFontStyleMenu.Size = new Size(211, 26);
            classicFontStyleMenu.Text = "Classic Font Style";
            // 
            // saveSizeMenu
            // 
            saveSizeMenu.Name = "saveSizeMenu";
            saveSizeMenu.Size = new Size(211, 26);
            saveSizeMenu.Text = "Save Size";
            // 
            // tooltipMenu
            // 
            tooltipMenu.Name = "tooltipMenu";
            tooltipMenu.Size = new Size(211, 26);
            tooltipMenu.Text = "Tooltip";
            // 
            // buttonsMenu
            // 
            buttonsMenu.Name = "buttonsMenu";
            buttonsMenu.Size = new Size(211, 26);
            buttonsMenu.Text = "Buttons";
            // 
            // sampleItemsMenu
            // 
            sampleItemsMenu.Name = "sampleItemsMenu";
            sampleItemsMenu.Size = new Size(211, 26);
            sampleItemsMenu.Text = "Sample Items";
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new Size(208, 6);
            // 
            // passwordMenu
            // 
            passwordMenu.Name = "passwordMenu";
            passwordMenu.Size = new Size(211, 26);
            passwordMenu.Text = "Password";
            // 
            // lockMenu
            // 
            lockMenu.Name = "lockMenu";
            lockMenu.Size = new Size(211, 26);
            lockMenu.Text = "Lock";
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(208, 6);
            // 
            // advancedMenu
            // 
            advancedMenu.DropDownItems.AddRange(new ToolStripItem[] { loadSchedulerMenu, saveSchedulerMenu, toolStripSeparator10, resetSettingsMenu, upgradeSettingsMenu, openUserconfigMenu, toolStripSeparator13, forceDeleteMenu });
            advancedMenu.Name = "advancedMenu";
            advancedMenu.Size = new Size(211, 26);
            advancedMenu.Text = "Advanced";
            advancedMenu.DropDownItemClicked += advancedMenu_DropDownItemClicked;
            // 
            // loadSchedulerMenu
            // 
            loadSchedulerMenu.Name = "loadSchedulerMenu";
            loadSchedulerMenu.Size = new Size(329, 26);
            loadSchedulerMenu.Text = "Load Scheduler";
            // 
            // saveSchedulerMenu
            // 
            saveSchedulerMenu.Name = "saveSchedulerMenu";
            saveSchedulerMenu.Size = new Size(329, 26);
            saveSchedulerMenu.Text = "Save Scheduler";
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new Size(326, 6);
            // 
            // resetSettingsMenu
            // 
            resetSettingsMenu.Name = "resetSettingsMenu";
            resetSettingsMenu.Size = new Size(329, 26);
            resetSettingsMenu.Text = "Reset Settings and Close";
            // 
            // upgradeSettingsMenu
            // 
            upgradeSettingsMenu.Name = "upgradeSettingsMenu";
            upgradeSettingsMenu.Size = new Size(329, 26);
            upgradeSettingsMenu.Text = "Upgrade Settings and Close";
            // 
            // openUserconfigMenu
            // 
            openUserconfigMenu.Name = "openUserconfigMenu";
            openUserconfigMenu.Size = new Size(329, 26);
            openUserconfigMenu.Text = "Open user.config";
            // 
            // toolStripSeparator13
            // 
            toolStripSeparator13.Name = "toolStripSeparator13";
            toolStripSeparator13.Size = new Size(326, 6);
            // 
            // forceDeleteMenu
            // 
            forceDeleteMenu.Name = "forceDeleteMenu";
            forceDeleteMenu.Size = new Size(329, 26);
            forceDeleteMenu.Text = "Force delete hosts file on Reboot";
            // 
            // openMenu
            // 
            openMenu.DropDownItems.AddRange(new ToolStripItem[] { hostsFileOpenMenu, originalOpenMenu, toolStripSeparator11, folderOpenMenu });
            openMenu.Name = "openMenu";
            openMenu.Size = new Size(211, 26);
            openMenu.Text = "Open";
            openMenu.DropDownOpening += openMenu_DropDownOpening;
            openMenu.DropDownOpened += openMenu_DropDownOpened;
            openMenu.DropDownItemClicked += openMenu_DropDownItemClicked;
            // 
            // hostsFileOpenMenu
            // 
            hostsFileOpenMenu.Name = "hostsFileOpenMenu";
            hostsFileOpenMenu.Size = new Size(149, 26);
            hostsFileOpenMenu.Text = "hosts file";
            // 
            // originalOpenMenu
            // 
            originalOpenMenu.Name = "originalOpenMenu";
            originalOpenMenu.Size = new Size(149, 26);
            originalOpenMenu.Text = "Original";
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new Size(146, 6);
            // 
            // folderOpenMenu
            // 
            folderOpenMenu.Name = "folderOpenMenu";
            folderOpenMenu.Size = new Size(149, 26);
            folderOpenMenu.Text = "Folder";
            // 
            // autostartMenu
            // 
            autostartMenu.Name = "autostartMenu";
            autostartMenu.Size = new Size(211, 26);
            autostartMenu.Text = "Autostart";
            // 
            // settingsMenu
            // 
            settingsMenu.Name = "settingsMenu";
            settingsMenu.Size = new Size(211, 26);
            settingsMenu.Text = "Settings";
            // 
            // searchMenu
            // 
            searchMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            searchMenu.DropDownItems.AddRange(new ToolStripItem[] { tbSearch, toolStripSeparator6, urlSearchMenu, remarkSearchMenu, urlRemarkSearchMenu });
            searchMenu.Image = Properties.Resources.downarrow;
            searchMenu.Name = "searchMenu";
            searchMenu.Size = new Size(28, 29);
            searchMenu.Text = "Search";
            searchMenu.DropDownOpening += searchMenu_DropDownOpening;
            searchMenu.DropDownOpened += searchMenu_DropDownOpened;
            searchMenu.DropDownItemClicked += searchMenu_DropDownItemClicked;
            // 
            // tbSearch
            // 
            tbSearch.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point);
            tbSearch.Name = "tbSearch";
            tbSearch.Size = new Size(100, 29);
            tbSearch.TextChanged += tbSearch_TextChanged;
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(185, 6);
            // 
            // urlSearchMenu
            // 
            urlSearchMenu.Name = "urlSearchMenu";
            urlSearchMenu.Size = new Size(188, 26);
            urlSearchMenu.Text = "Host";
            // 
            // remarkSearchMenu
            // 
            remarkSearchMenu.Name = "remarkSearchMenu";
            remarkSearchMenu.Size = new Size(188, 26);
            remarkSearchMenu.Text = "Remark";
            // 
            // urlRemarkSearchMenu
            // 
            urlRemarkSearchMenu.Name = "urlRemarkSearchMenu";
            urlRemarkSearchMenu.Size = new Size(188, 26);
            urlRemarkSearchMenu.Text = "Host / Remark";
            // 
            // tbSearchMain
            // 
            tbSearchMain.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point);
            tbSearchMain.Name = "tbSearchMain";
            tbSearchMain.Size = new Size(100, 29);
            tbSearchMain.TextChanged += tbSearch_TextChanged;
            // 
            // aboutMenu
            // 
            aboutMenu.Alignment = ToolStripItemAlignment.Right;
            aboutMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            aboutMenu.Image = Properties.Resources.about;
            aboutMenu.Name = "aboutMenu";
            aboutMenu.Size = new Size(28, 29);
            aboutMenu.Text = "About";
            aboutMenu.Click += aboutMenu_Click;
            // 
            // languagesMenu
            // 
            languagesMenu.Alignment = ToolStripItemAlignment.Right;
            languagesMenu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            languagesMenu.DropDownItems.AddRange(new ToolStripItem[] { germanMenu, greekMenu, englishMenu, frenchMenu, hungarianMenu, italianMenu, koreanMenu, dutchMenu, polishMenu, brazilianPortugueseMenu, romanianMenu, russianMenu, slovenianMenu, turkishMenu, simplifiedChineseMenu, traditionalChineseMenu, customMenu, toolStripSeparator1, translateMenu });
            languagesMenu.Image = Properties.Resources.en;
            languagesMenu.Name = "languagesMenu";
            languagesMenu.Size = new Size(28, 29);
            languagesMenu.Text = "Languages";
            languagesMenu.DropDownOpening += languagesMenu_DropDownOpening;
            languagesMenu.DropDownItemClicked += languagesMenu_DropDownItemClicked;
            // 
            // germanMenu
            // 
            germanMenu.Image = Properties.Resources.de;
            germanMenu.Name = "germanMenu";
            germanMenu.Size = new Size(238, 26);
            germanMenu.Text = "German";
            // 
            // greekMenu
            // 
            greekMenu.Image = Properties.Resources.el;
            greekMenu.Name = "greekMenu";
            greekMenu.Size = new Size(238, 26);
            greekMenu.Text = "Greek";
            // 
            // englishMenu
            // 
            englishMenu.Image = Properties.Resources.en;
            englishMenu.Name = "englishMenu";
            englishMenu.Size = new Size(238, 26);
            englishMenu.Text = "English";
            // 
            // frenchMenu
            // 
            frenchMenu.Image = Properties.Resources.fr;
            frenchMenu.Name = "frenchMenu";
            frenchMenu.Size = new Size(238, 26);
            frenchMenu.Text = "French";
            // 
            // hungarianMenu
            // 
            hungarianMenu.Image = Properties.Resources.hu;
            hungarianMenu.Name = "hungarianMenu";
            hungarianMenu.Size = new Size(238, 26);
            hungarianMenu.Text = "Hungarian";
            // 
            // italianMenu
            // 
            italianMenu.Image = Properties.Resources.it;
            italianMenu.Name = "italianMenu";
            italianMenu.Size = new Size(238, 26);
            italianMenu.Text = "Italian";
            // 
            // koreanMenu
            // 
            koreanMenu.Image = Properties.Resources.kr;
            koreanMenu.Name = "koreanMenu";
            koreanMenu.Size = new Size(238, 26);
            koreanMenu.Text = "Korean";
            // 
            // dutchMenu
            // 
            dutchMenu.Image = Properties.Resources.nl;
            dutchMenu.Name = "dutchMenu";
            dutchMenu.Size = new Size(238, 26);
            dutchMenu.Text = "Dutch";
            // 
            // polishMenu
            // 
            polishMenu.Image = Properties.Resources.pl;
            polishMenu.Name = "polishMenu";
            polishMenu.Size = new Size(238, 26);
            polishMenu.Text = "Polish";
            // 
            // brazilianPortugueseMenu
            // 
            brazilianPortugueseMenu.Image = Properties.Resources.ptbr;
            brazilianPortugueseMenu.Name = "brazilianPortugueseMenu";
            brazilianPortugueseMenu.Size = new Size(238, 26);
            brazilianPortugueseMenu.Text = "Brazilian Portuguese";
            // 
            // romanianMenu
            // 
            romanianMenu.Image = Properties.Resources.ro;
            romanianMenu.Name = "romanianMenu";
            romanianMenu.Size = new Size(238, 26);
            romanianMenu.Text = "Romanian";
            // 
            // russianMenu
            // 
            russianMenu.Image = Properties.Resources.ru;
            russianMenu.Name = "russianMenu";
            russianMenu.Size = new Size(238, 26);
            russianMenu.Text = "Russian";
            // 
            // slovenianMenu
            // 
            slovenianMenu.Image = Properties.Resources.sl;
            slovenianMenu.Name = "slovenianMenu";
            slovenianMenu.Size = new Size(238, 26);
            slovenianMenu.Text = "Slovenian";
            // 
            // turkishMenu
            // 
            turkishMenu.Image = Properties.Resources.tr;
            turkishMenu.Name = "turkishMenu";
            turkishMenu.Size = new Size(238, 26);
            turkishMenu.Text = "Turkish";
            // 
            // simplifiedChineseMenu
            // 
            simplifiedChineseMenu.Image = Properties.Resources.zhcn;
            simplifiedChineseMenu.Name = "simplifiedChineseMenu";
            simplifiedChineseMenu.Size = new Size(238, 26);
            simplifiedChineseMenu.Text = "Simplified Chinese";
            // 
            // traditionalChineseMenu
            // 
            traditionalChineseMenu.Image = Properties.Resources.zhtw;
            traditionalChineseMenu.Name = "traditionalChineseMenu";
            traditionalChineseMenu.Size = new Size(238, 26);
            traditionalChineseMenu.Text = "Traditional Chinese";
            // 
            // customMenu
            // 
            customMenu.Image = Properties.Resources.custom;
            customMenu.Name = "customMenu";
            customMenu.Size = new Size(238, 26);
            customMenu.Text = "Custom";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(235, 6);
            // 
            // translateMenu
            // 
            translateMenu.Image = Properties.Resources.rightarrow;
            translateMenu.Name = "translateMenu";
            translateMenu.Size = new Size(238, 26);
            translateMenu.Text = "Translate";
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(0, 33);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(712, 365);
            dataGridView1.TabIndex = 1;
            dataGridView1.CellMouseClick += dataGridView1_CellMouseClick;
            dataGridView1.CellMouseEnter += dataGridView1_CellMouseEnter;
            dataGridView1.CellMouseLeave += dataGridView1_CellMouseLeave;
            dataGridView1.CellValueChanged += dataGridView1_CellValueChanged;
            dataGridView1.Click += dataGridView1_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { lbActivate, toolStripAdd, toolStripSaveApply, toolStripSettings, toolStripOpenHosts, toolStripShowAll, lbItemNumbers, lbInfo, toolStripSchedulerEnabled });
            statusStrip1.Location = new Point(0, 398);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(712, 26);
            statusStrip1.TabIndex = 2;
            statusStrip1.Text = "statusStrip1";
            // 
            // lbActivate
            // 
            lbActivate.Name = "lbActivate";
            lbActivate.Size = new Size(88, 21);
            lbActivate.Text = "lbActivate";
            lbActivate.Click += lbActivate_Click;
            // 
            // toolStripAdd
            // 
            toolStripAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripAdd.Image = Properties.Resources.add;
            toolStripAdd.ImageTransparentColor = Color.Magenta;
            toolStripAdd.Name = "toolStripAdd";
            toolStripAdd.ShowDropDownArrow = false;
            toolStripAdd.Size = new Size(20, hours);
            toolStripAdd.Text = "Add new item";
            // 
            // toolStripSaveApply
            // 
            toolStripSaveApply.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripSaveApply.Image = Properties.Resources.apply;
            toolStripSaveApply.ImageTransparentColor = Color.Magenta;
            toolStripSaveApply.Name = "toolStripSaveApply";
            toolStripSaveApply.ShowDropDownArrow = false;
            toolStripSaveApply.Size = new Size(20, hours);
            toolStripSaveApply.Text = "Save and Apply";
            // 
            // toolStripSettings
            // 
            toolStripSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripSettings.Image = Properties.Resources.settings;
            toolStripSettings.ImageTransparentColor = Color.Magenta;
            toolStripSettings.Name = "toolStripSettings";
            toolStripSettings.ShowDropDownArrow = false;
            toolStripSettings.Size = new Size(20, hours);
            toolStripSettings.Text = "Settings";
            // 
            // toolStripOpenHosts
            // 
            toolStripOpenHosts.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripOpenHosts.Image = Properties.Resources.openout;
            toolStripOpenHosts.ImageTransparentColor = Color.Magenta;
            toolStripOpenHosts.Name = "toolStripOpenHosts";
            toolStripOpenHosts.ShowDropDownArrow = false;
            toolStripOpenHosts.Size = new Size(20, hours);
            toolStripOpenHosts.Text = "OpenHosts";
            // 
            // toolStripShowAll
            // 
            toolStripShowAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripShowAll.Image = Properties.Resources.allitems;
            toolStripShowAll.ImageTransparentColor = Color.Magenta;
            toolStripShowAll.Name = "toolStripShowAll";
            toolStripShowAll.ShowDropDownArrow = false;
            toolStripShowAll.Size = new Size(20, hours);
            toolStripShowAll.Text = "Show All";
            // 
            // lbItemNumbers
            // 
            lbItemNumbers.Name = "lbItemNumbers";
            lbItemNumbers.Size = new Size(130, 21);
            lbItemNumbers.Text = "lbItemNumbers";
            lbItemNumbers.MouseEnter += lbItemNumbers_MouseEnter;
            lbItemNumbers.MouseLeave += lbItemNumbers_MouseLeave;
            // 
            // lbInfo
            // 
            lbInfo.Name = "lbInfo";
            lbInfo.Size = new Size(359, 21);
            lbInfo.Spring = true;
            lbInfo.Text = "lbInfo";
            lbInfo.TextChanged += lbInfo_TextChanged;
            // 
            // toolStripSchedulerEnabled
            // 
            toolStripSchedulerEnabled.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripSchedulerEnabled.Image = Properties.Resources.scheduler;
            toolStripSchedulerEnabled.ImageTransparentColor = Color.Magenta;
            toolStripSchedulerEnabled.Name = "toolStripSchedulerEnabled";
            toolStripSchedulerEnabled.ShowDropDownArrow = false;
            toolStripSchedulerEnabled.Size = new Size(20, hours);
            toolStripSchedulerEnabled.Text = "Scheduler enabled";
            // 
            // contextMenuStripProfiles
            // 
            contextMenuStripProfiles.Items.AddRange(new ToolStripItem[] { allProfileCtxMenu, noneProfileCtxMenu, copyProfileCtxMenu, pasteProfileCtxMenu });
            contextMenuStripProfiles.Name = "contextMenuStripProfiles";
            contextMenuStripProfiles.Size = new Size(123, 108);
            contextMenuStripProfiles.Closing += contextMenuStripProfiles_Closing;
            contextMenuStripProfiles.Opening += contextMenuStripProfiles_Opening;
            contextMenuStripProfiles.ItemClicked += contextMenuStripProfiles_ItemClicked;
            // 
            // allProfileCtxMenu
            // 
            allProfileCtxMenu.Name = "allProfileCtxMenu";
            allProfileCtxMenu.Size = new Size(122, 26);
            allProfileCtxMenu.Text = "All";
            // 
            // noneProfileCtxMenu
            // 
            noneProfileCtxMenu.Name = "noneProfileCtxMenu";
            noneProfileCtxMenu.Size = new Size(122, 26);
            noneProfileCtxMenu.Text = "None";
            // 
            // copyProfileCtxMenu
            // 
            copyProfileCtxMenu.Name = "copyProfileCtxMenu";
            copyProfileCtxMenu.Size = new Size(122, 26);
            copyProfileCtxMenu.Text = "Copy";
            // 
            // pasteProfileCtxMenu
            // 
            pasteProfileCtxMenu.Name = "pasteProfileCtxMenu";
            pasteProfileCtxMenu.Size = new Size(122, 26);
            pasteProfileCtxMenu.Text = "Paste";
            // 
            // contextMenuStripRemark
            // 
            contextMenuStripRemark.Items.AddRange(new ToolStripItem[] { copyRemarkCtxMenu, pasteRemarkCtxMenu, deleteRemarkCtxMenu, groupRemarkCtxMenu });
            contextMenuStripRemark.Name = "contextMenuStripRemark";
            contextMenuStripRemark.Size = new Size(131, 108);
            contextMenuStripRemark.Closing += contextMenuStripRemark_Closing;
            contextMenuStripRemark.Opening += contextMenuStripRemark_Opening;
            contextMenuStripRemark.ItemClicked += contextMenuStripRemark_ItemClicked;
            // 
            // copyRemarkCtxMenu
            // 
            copyRemarkCtxMenu.Name = "copyRemarkCtxMenu";
            copyRemarkCtxMenu.Size = new Size(130, 26);
            copyRemarkCtxMenu.Text = "Copy";
            // 
            // pasteRemarkCtxMenu
            // 
            pasteRemarkCtxMenu.Name = "pasteRemarkCtxMenu";
            pasteRemarkCtxMenu.Size = new Size(130, 26);
            pasteRemarkCtxMenu.Text = "Paste";
            // 
            // deleteRemarkCtxMenu
            // 
            deleteRemarkCtxMenu.Name = "deleteRemarkCtxMenu";
            deleteRemarkCtxMenu.Size = new Size(130, 26);
            deleteRemarkCtxMenu.Text = "Delete";
            // 
            // groupRemarkCtxMenu
            // 
            groupRemarkCtxMenu.Name = "groupRemarkCtxMenu";
            groupRemarkCtxMenu.Size = new Size(130, 26);
            groupRemarkCtxMenu.Text = "Group";
            groupRemarkCtxMenu.DropDownOpening += groupRemarkCtxMenu_DropDownOpening;
            groupRemarkCtxMenu.DropDownItemClicked += groupRemarkCtxMenu_DropDownItemClicked;
            // 
            // contextMenuStripUrl
            // 
            contextMenuStripUrl.Items.AddRange(new ToolStripItem[] { copyUrlCtxMenu, pasteUrlCtxMenu, pasteSpecialUrlCtxMenu, insertUrlCtxMenu, webUrlCtxMenu, virusTotalUrlCtxMenu, googleUrlCtxMenu, pingUrlCtxMenu });
            contextMenuStripUrl.Name = "contextMenuStripUrl";
            contextMenuStripUrl.Size = new Size(181, 212);
            contextMenuStripUrl.Closing += contextMenuStripUrl_Closing;
            contextMenuStripUrl.Opening += contextMenuStripUrl_Opening;
            contextMenuStripUrl.ItemClicked += contextMenuStripUrl_ItemClicked;
            // 
            // copyUrlCtxMenu
            // 
            copyUrlCtxMenu.Name = "copyUrlCtxMenu";
            copyUrlCtxMenu.Size = new Size(180, 26);
            copyUrlCtxMenu.Text = "Copy";
            // 
            // pasteUrlCtxMenu
            // 
            pasteUrlCtxMenu.Name = "pasteUrlCtxMenu";
            pasteUrlCtxMenu.Size = new Size(180, 26);
            pasteUrlCtxMenu.Text = "Paste";
            // 
            // pasteSpecialUrlCtxMenu
            // 
            pasteSpecialUrlCtxMenu.Name = "pasteSpecialUrlCtxMenu";
            pasteSpecialUrlCtxMenu.Size = new Size(180, 26);
            pasteSpecialUrlCtxMenu.Text = "Paste Special";
            // 
            // insertUrlCtxMenu
            // 
            insertUrlCtxMenu.Name = "insertUrlCtxMenu";
            insertUrlCtxMenu.Size = new Size(180, 26);
            insertUrlCtxMenu.Text = "Insert";
            // 
            // webUrlCtxMenu
            // 
            webUrlCtxMenu.Name = "webUrlCtxMenu";
            webUrlCtxMenu.Size = new Size(180, 26);
            webUrlCtxMenu.Text = "Web";
            // 
            // virusTotalUrlCtxMenu
            // 
            virusTotalUrlCtxMenu.Name = "virusTotalUrlCtxMenu";
            virusTotalUrlCtxMenu.Size = new Size(180, 26);
            virusTotalUrlCtxMenu.Text = "VirusTotal";
            // 
            // googleUrlCtxMenu
            // 
            googleUrlCtxMenu.Name = "googleUrlCtxMenu";
            googleUrlCtxMenu.Size = new Size(180, 26);
            googleUrlCtxMenu.Text = "Google";
            // 
            // pingUrlCtxMenu
            // 
            pingUrlCtxMenu.Name = "pingUrlCtxMenu";
            pingUrlCtxMenu.Size = new Size(180, 26);
            pingUrlCtxMenu.Text = "Ping";
            // 
            // notifyIcon1
            // 
            notifyIcon1.Text = "notifyIcon1";
            notifyIcon1.Visible = true;
            notifyIcon1.MouseClick += notifyIcon1_MouseClick;
            // 
            // contextMenuStripIcon
            // 
            contextMenuStripIcon.Items.AddRange(new ToolStripItem[] { showCtxMenu, hideCtxMenu, flushNowCtxMenu, applyCtxMenu, exitCtxMenu });
            contextMenuStripIcon.Name = "contextMenuStripIcon";
            contextMenuStripIcon.Size = new Size(161, 134);
            contextMenuStripIcon.Opening += contextMenuStripIcon_Opening;
            contextMenuStripIcon.ItemClicked += contextMenuStripIcon_ItemClicked;
            // 
            // showCtxMenu
            // 
            showCtxMenu.Name = "showCtxMenu";
            showCtxMenu.Size = new Size(160, 26);
            showCtxMenu.Text = "Show";
            // 
            // hideCtxMenu
            // 
            hideCtxMenu.Name = "hideCtxMenu";
            hideCtxMenu.Size = new Size(160, 26);
            hideCtxMenu.Text = "Hide";
            // 
            // flushNowCtxMenu
            // 
            flushNowCtxMenu.Name = "flushNowCtxMenu";
            flushNowCtxMenu.Size = new Size(160, 26);
            flushNowCtxMenu.Text = "Flush Now";
            // 
            // applyCtxMenu
            // 
            applyCtxMenu.Name = "applyCtxMenu";
            applyCtxMenu.Size = new Size(160, 26);
            applyCtxMenu.Text = "Apply";
            applyCtxMenu.DropDownOpening += applyCtxMenu_DropDownOpening;
            applyCtxMenu.DropDownOpened += applyCtxMenu_DropDownOpened;
            applyCtxMenu.DropDownItemClicked += applyCtxMenu_DropDownItemClicked;
            // 
            // exitCtxMenu
            // 
            exitCtxMenu.Name = "exitCtxMenu";
            exitCtxMenu.Size = new Size(160, 26);
            exitCtxMenu.Text = "Exit";
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(712, 424);
            Controls.Add(dataGridView1);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            Opacity = 0D;
            ShowInTaskbar = false;
            Text = "Form1";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            Shown += Form1_Shown;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            contextMenuStripProfiles.ResumeLayout(false);
            contextMenuStripRemark.ResumeLayout(false);
            contextMenuStripUrl.ResumeLayout(false);
            contextMenuStripIcon.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
