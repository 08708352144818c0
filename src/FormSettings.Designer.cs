using System.Drawing;
using System.Windows.Forms;

namespace urlblocker
{
    partial class FormSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The texts set here are the English texts; currentLanguageOut replaces them by control
        /// name at load. rbIpDefault, rbIpCustom and cbLocalhost keep theirs, and the profile
        /// labels are set from getProfileNames.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            tpHostsFile = new TabPage();
            gbHostsLocation = new GroupBox();
            rbHostsDefault = new RadioButton();
            rbHostsCustom = new RadioButton();
            tbHostsPath = new TextBox();
            btnHostsPath = new Button();
            gbIp = new GroupBox();
            rbIpDefault = new RadioButton();
            rbIpCustom = new RadioButton();
            tbIpCustom = new TextBox();
            pbIpCustom = new PictureBox();
            cbLocalhost = new CheckBox();
            cbOtherHosts = new CheckBox();
            tbOtherHosts = new TextBox();
            btnOtherHosts = new Button();
            gbPermission = new GroupBox();
            rbPermissionAuto = new RadioButton();
            rbPermissionWritable = new RadioButton();
            rbPermissionReadOnly = new RadioButton();
            cbArrangedRemark = new CheckBox();
            nudRemarkLength = new NumericUpDown();
            lbPreRemark = new Label();
            tbPreRemark = new TextBox();
            tpItems = new TabPage();
            cbImportedEnabled = new CheckBox();
            cbImportedApproved = new CheckBox();
            cbInsertedEnabled = new CheckBox();
            lbInsertedText = new Label();
            tbInsertedText = new TextBox();
            gbProfiles = new GroupBox();
            lbProfile1 = new Label();
            lbProfile2 = new Label();
            lbProfile3 = new Label();
            lbProfile4 = new Label();
            lbProfile5 = new Label();
            tbProfile1 = new TextBox();
            tbProfile2 = new TextBox();
            tbProfile3 = new TextBox();
            tbProfile4 = new TextBox();
            tbProfile5 = new TextBox();
            lbChangedLight = new Label();
            btnChangedLight = new Button();
            lbChangedDark = new Label();
            btnChangedDark = new Button();
            tpOthers = new TabPage();
            cbTextEditor = new CheckBox();
            tbTextEditor = new TextBox();
            btnTextEditor = new Button();
            cbPingCustom = new CheckBox();
            lbPingCommand = new Label();
            tbPingCommand = new TextBox();
            lbPingParam = new Label();
            tbPingParam = new TextBox();
            cbAutoClose = new CheckBox();
            cbShowWarning = new CheckBox();
            cbActionSound = new CheckBox();
            gbAutostart = new GroupBox();
            rbAutostartLast = new RadioButton();
            rbAutostartDefault = new RadioButton();
            rbAutostartScheduler1 = new RadioButton();
            rbAutostartSchedulerStart = new RadioButton();
            rbAutostartOriginal = new RadioButton();
            tlpButtons = new TableLayoutPanel();
            btnOk = new Button();
            btnCancel = new Button();
            tabControl1.SuspendLayout();
            tpHostsFile.SuspendLayout();
            gbHostsLocation.SuspendLayout();
            gbIp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbIpCustom).BeginInit();
            gbPermission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudRemarkLength).BeginInit();
            tpItems.SuspendLayout();
            gbProfiles.SuspendLayout();
            tpOthers.SuspendLayout();
            gbAutostart.SuspendLayout();
            tlpButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tpHostsFile);
            tabControl1.Controls.Add(tpItems);
            tabControl1.Controls.Add(tpOthers);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Name = "tabControl1";
            // 
            // tpHostsFile
            // 
            tpHostsFile.Controls.Add(gbHostsLocation);
            tpHostsFile.Controls.Add(gbIp);
            tpHostsFile.Controls.Add(cbLocalhost);
            tpHostsFile.Controls.Add(cbOtherHosts);
            tpHostsFile.Controls.Add(tbOtherHosts);
            tpHostsFile.Controls.Add(btnOtherHosts);
            tpHostsFile.Controls.Add(gbPermission);
            tpHostsFile.Controls.Add(cbArrangedRemark);
            tpHostsFile.Controls.Add(nudRemarkLength);
            tpHostsFile.Controls.Add(lbPreRemark);
            tpHostsFile.Controls.Add(tbPreRemark);
            tpHostsFile.Name = "tpHostsFile";
            tpHostsFile.Text = "Hosts file";
            // 
            // gbHostsLocation
            // 
            gbHostsLocation.Controls.Add(rbHostsDefault);
            gbHostsLocation.Controls.Add(rbHostsCustom);
            gbHostsLocation.Controls.Add(tbHostsPath);
            gbHostsLocation.Controls.Add(btnHostsPath);
            gbHostsLocation.Location = new Point(8, 8);
            gbHostsLocation.Name = "gbHostsLocation";
            gbHostsLocation.Size = new Size(560, 80);
            gbHostsLocation.Text = "Hosts file location";
            // 
            // rbHostsDefault
            // 
            rbHostsDefault.AutoSize = true;
            rbHostsDefault.Location = new Point(12, 22);
            rbHostsDefault.Name = "rbHostsDefault";
            rbHostsDefault.Text = "Default";
            // 
            // rbHostsCustom
            // 
            rbHostsCustom.AutoSize = true;
            rbHostsCustom.Location = new Point(12, 50);
            rbHostsCustom.Name = "rbHostsCustom";
            rbHostsCustom.Text = "Folder";
            // 
            // tbHostsPath
            // 
            tbHostsPath.Location = new Point(120, 48);
            tbHostsPath.Name = "tbHostsPath";
            tbHostsPath.Size = new Size(380, 20);
            // 
            // btnHostsPath
            // 
            btnHostsPath.Location = new Point(508, 46);
            btnHostsPath.Name = "btnHostsPath";
            btnHostsPath.Size = new Size(40, 24);
            btnHostsPath.Text = "...";
            btnHostsPath.Click += btnHostsPath_Click;
            // 
            // gbIp
            // 
            gbIp.Controls.Add(rbIpDefault);
            gbIp.Controls.Add(rbIpCustom);
            gbIp.Controls.Add(tbIpCustom);
            gbIp.Controls.Add(pbIpCustom);
            gbIp.Location = new Point(8, 96);
            gbIp.Name = "gbIp";
            gbIp.Size = new Size(560, 80);
            gbIp.Text = "IP address";
            // 
            // rbIpDefault
            // 
            rbIpDefault.AutoSize = true;
            rbIpDefault.Location = new Point(12, 22);
            rbIpDefault.Name = "rbIpDefault";
            rbIpDefault.Text = "127.0.0.1";
            // 
            // rbIpCustom
            // 
            rbIpCustom.Location = new Point(12, 50);
            rbIpCustom.Name = "rbIpCustom";
            rbIpCustom.Size = new Size(20, 20);
            // 
            // tbIpCustom
            // 
            tbIpCustom.Location = new Point(120, 50);
            tbIpCustom.Name = "tbIpCustom";
            tbIpCustom.Size = new Size(150, 20);
            tbIpCustom.TextChanged += tbIpCustom_TextChanged;
            // 
            // pbIpCustom
            // 
            pbIpCustom.BackgroundImageLayout = ImageLayout.Center;
            pbIpCustom.Location = new Point(276, 46);
            pbIpCustom.Name = "pbIpCustom";
            pbIpCustom.Size = new Size(28, 28);
            pbIpCustom.TabStop = false;
            // 
            // cbLocalhost
            // 
            cbLocalhost.AutoSize = true;
            cbLocalhost.Location = new Point(20, 186);
            cbLocalhost.Name = "cbLocalhost";
            cbLocalhost.Text = "127.0.0.1 localhost";
            // 
            // cbOtherHosts
            // 
            cbOtherHosts.AutoSize = true;
            cbOtherHosts.Location = new Point(20, 214);
            cbOtherHosts.Name = "cbOtherHosts";
            cbOtherHosts.Text = "Add another hosts file after the items";
            // 
            // tbOtherHosts
            // 
            tbOtherHosts.Location = new Point(38, 240);
            tbOtherHosts.Name = "tbOtherHosts";
            tbOtherHosts.Size = new Size(470, 20);
            // 
            // btnOtherHosts
            // 
            btnOtherHosts.Location = new Point(516, 238);
            btnOtherHosts.Name = "btnOtherHosts";
            btnOtherHosts.Size = new Size(40, 24);
            btnOtherHosts.Text = "...";
            btnOtherHosts.Click += fileButton_Click;
            // 
            // gbPermission
            // 
            gbPermission.Controls.Add(rbPermissionAuto);
            gbPermission.Controls.Add(rbPermissionWritable);
            gbPermission.Controls.Add(rbPermissionReadOnly);
            gbPermission.Location = new Point(8, 272);
            gbPermission.Name = "gbPermission";
            gbPermission.Size = new Size(560, 56);
            gbPermission.Text = "Hosts file permission";
            // 
            // rbPermissionAuto
            // 
            rbPermissionAuto.AutoSize = true;
            rbPermissionAuto.Location = new Point(12, 24);
            rbPermissionAuto.Name = "rbPermissionAuto";
            rbPermissionAuto.Text = "Auto";
            // 
            // rbPermissionWritable
            // 
            rbPermissionWritable.AutoSize = true;
            rbPermissionWritable.Location = new Point(190, 24);
            rbPermissionWritable.Name = "rbPermissionWritable";
            rbPermissionWritable.Text = "Writable";
            // 
            // rbPermissionReadOnly
            // 
            rbPermissionReadOnly.AutoSize = true;
            rbPermissionReadOnly.Location = new Point(370, 24);
            rbPermissionReadOnly.Name = "rbPermissionReadOnly";
            rbPermissionReadOnly.Text = "Read-only";
            // 
            // cbArrangedRemark
            // 
            cbArrangedRemark.AutoSize = true;
            cbArrangedRemark.Location = new Point(20, 340);
            cbArrangedRemark.Name = "cbArrangedRemark";
            cbArrangedRemark.Text = "Remarks in a column at";
            // 
            // nudRemarkLength
            // 
            nudRemarkLength.Location = new Point(240, 338);
            nudRemarkLength.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudRemarkLength.Name = "nudRemarkLength";
            nudRemarkLength.Size = new Size(60, 20);
            // 
            // lbPreRemark
            // 
            lbPreRemark.AutoSize = true;
            lbPreRemark.Location = new Point(20, 370);
            lbPreRemark.Name = "lbPreRemark";
            lbPreRemark.Text = "Text before each remark";
            // 
            // tbPreRemark
            // 
            tbPreRemark.Location = new Point(240, 367);
            tbPreRemark.Name = "tbPreRemark";
            tbPreRemark.Size = new Size(150, 20);
            // 
            // tpItems
            // 
            tpItems.Controls.Add(cbImportedEnabled);
            tpItems.Controls.Add(cbImportedApproved);
            tpItems.Controls.Add(cbInsertedEnabled);
            tpItems.Controls.Add(lbInsertedText);
            tpItems.Controls.Add(tbInsertedText);
            tpItems.Controls.Add(gbProfiles);
            tpItems.Controls.Add(lbChangedLight);
            tpItems.Controls.Add(btnChangedLight);
            tpItems.Controls.Add(lbChangedDark);
            tpItems.Controls.Add(btnChangedDark);
            tpItems.Name = "tpItems";
            tpItems.Text = "Items";
            // 
            // cbImportedEnabled
            // 
            cbImportedEnabled.AutoSize = true;
            cbImportedEnabled.Location = new Point(20, 16);
            cbImportedEnabled.Name = "cbImportedEnabled";
            cbImportedEnabled.Text = "Imported items enabled";
            // 
            // cbImportedApproved
            // 
            cbImportedApproved.AutoSize = true;
            cbImportedApproved.Location = new Point(20, 42);
            cbImportedApproved.Name = "cbImportedApproved";
            cbImportedApproved.Text = "Imported items approved";
            // 
            // cbInsertedEnabled
            // 
            cbInsertedEnabled.AutoSize = true;
            cbInsertedEnabled.Location = new Point(20, 76);
            cbInsertedEnabled.Name = "cbInsertedEnabled";
            cbInsertedEnabled.Text = "Inserted items enabled";
            // 
            // lbInsertedText
            // 
            lbInsertedText.AutoSize = true;
            lbInsertedText.Location = new Point(20, 106);
            lbInsertedText.Name = "lbInsertedText";
            lbInsertedText.Text = "Remark of inserted items";
            // 
            // tbInsertedText
            // 
            tbInsertedText.Location = new Point(240, 103);
            tbInsertedText.Name = "tbInsertedText";
            tbInsertedText.Size = new Size(320, 20);
            // 
            // gbProfiles
            // 
            gbProfiles.Controls.Add(lbProfile1);
            gbProfiles.Controls.Add(tbProfile1);
            gbProfiles.Controls.Add(lbProfile2);
            gbProfiles.Controls.Add(tbProfile2);
            gbProfiles.Controls.Add(lbProfile3);
            gbProfiles.Controls.Add(tbProfile3);
            gbProfiles.Controls.Add(lbProfile4);
            gbProfiles.Controls.Add(tbProfile4);
            gbProfiles.Controls.Add(lbProfile5);
            gbProfiles.Controls.Add(tbProfile5);
            gbProfiles.Location = new Point(8, 140);
            gbProfiles.Name = "gbProfiles";
            gbProfiles.Size = new Size(560, 170);
            gbProfiles.Text = "Profile names";
            // 
            // lbProfile1
            // 
            lbProfile1.AutoEllipsis = true;
            lbProfile1.Location = new Point(12, 26);
            lbProfile1.Name = "lbProfile1";
            lbProfile1.Size = new Size(210, 20);
            // 
            // lbProfile2
            // 
            lbProfile2.AutoEllipsis = true;
            lbProfile2.Location = new Point(12, 54);
            lbProfile2.Name = "lbProfile2";
            lbProfile2.Size = new Size(210, 20);
            // 
            // lbProfile3
            // 
            lbProfile3.AutoEllipsis = true;
            lbProfile3.Location = new Point(12, 82);
            lbProfile3.Name = "lbProfile3";
            lbProfile3.Size = new Size(210, 20);
            // 
            // lbProfile4
            // 
            lbProfile4.AutoEllipsis = true;
            lbProfile4.Location = new Point(12, 110);
            lbProfile4.Name = "lbProfile4";
            lbProfile4.Size = new Size(210, 20);
            // 
            // lbProfile5
            // 
            lbProfile5.AutoEllipsis = true;
            lbProfile5.Location = new Point(12, 138);
            lbProfile5.Name = "lbProfile5";
            lbProfile5.Size = new Size(210, 20);
            // 
            // tbProfile1
            // 
            tbProfile1.Location = new Point(232, 24);
            tbProfile1.Name = "tbProfile1";
            tbProfile1.Size = new Size(310, 20);
            // 
            // tbProfile2
            // 
            tbProfile2.Location = new Point(232, 52);
            tbProfile2.Name = "tbProfile2";
            tbProfile2.Size = new Size(310, 20);
            // 
            // tbProfile3
            // 
            tbProfile3.Location = new Point(232, 80);
            tbProfile3.Name = "tbProfile3";
            tbProfile3.Size = new Size(310, 20);
            // 
            // tbProfile4
            // 
            tbProfile4.Location = new Point(232, 108);
            tbProfile4.Name = "tbProfile4";
            tbProfile4.Size = new Size(310, 20);
            // 
            // tbProfile5
            // 
            tbProfile5.Location = new Point(232, 136);
            tbProfile5.Name = "tbProfile5";
            tbProfile5.Size = new Size(310, 20);
            // 
            // lbChangedLight
            // 
            lbChangedLight.AutoSize = true;
            lbChangedLight.Location = new Point(20, 326);
            lbChangedLight.Name = "lbChangedLight";
            lbChangedLight.Text = "Changed items, light theme";
            // 
            // btnChangedLight
            // 
            btnChangedLight.FlatStyle = FlatStyle.Flat;
            btnChangedLight.Location = new Point(240, 322);
            btnChangedLight.Name = "btnChangedLight";
            btnChangedLight.Size = new Size(60, 24);
            btnChangedLight.Click += colorButton_Click;
            // 
            // lbChangedDark
            // 
            lbChangedDark.AutoSize = true;
            lbChangedDark.Location = new Point(20, 358);
            lbChangedDark.Name = "lbChangedDark";
            lbChangedDark.Text = "Changed items, dark theme";
            // 
            // btnChangedDark
            // 
            btnChangedDark.FlatStyle = FlatStyle.Flat;
            btnChangedDark.Location = new Point(240, 354);
            btnChangedDark.Name = "btnChangedDark";
            btnChangedDark.Size = new Size(60, 24);
            btnChangedDark.Click += colorButton_Click;
            // 
            // tpOthers
            // 
            tpOthers.Controls.Add(cbTextEditor);
            tpOthers.Controls.Add(tbTextEditor);
            tpOthers.Controls.Add(btnTextEditor);
            tpOthers.Controls.Add(cbPingCustom);
            tpOthers.Controls.Add(lbPingCommand);
            tpOthers.Controls.Add(tbPingCommand);
            tpOthers.Controls.Add(lbPingParam);
            tpOthers.Controls.Add(tbPingParam);
            tpOthers.Controls.Add(cbAutoClose);
            tpOthers.Controls.Add(cbShowWarning);
            tpOthers.Controls.Add(cbActionSound);
            tpOthers.Controls.Add(gbAutostart);
            tpOthers.Name = "tpOthers";
            tpOthers.Text = "Others";
            // 
            // cbTextEditor
            // 
            cbTextEditor.AutoSize = true;
            cbTextEditor.Location = new Point(20, 16);
            cbTextEditor.Name = "cbTextEditor";
            cbTextEditor.Text = "Custom text editor";
            // 
            // tbTextEditor
            // 
            tbTextEditor.Location = new Point(38, 42);
            tbTextEditor.Name = "tbTextEditor";
            tbTextEditor.Size = new Size(470, 20);
            // 
            // btnTextEditor
            // 
            btnTextEditor.Location = new Point(516, 40);
            btnTextEditor.Name = "btnTextEditor";
            btnTextEditor.Size = new Size(40, 24);
            btnTextEditor.Text = "...";
            btnTextEditor.Click += fileButton_Click;
            // 
            // cbPingCustom
            // 
            cbPingCustom.AutoSize = true;
            cbPingCustom.Location = new Point(20, 78);
            cbPingCustom.Name = "cbPingCustom";
            cbPingCustom.Text = "Custom ping command";
            // 
            // lbPingCommand
            // 
            lbPingCommand.AutoSize = true;
            lbPingCommand.Location = new Point(38, 106);
            lbPingCommand.Name = "lbPingCommand";
            lbPingCommand.Text = "Command";
            // 
            // tbPingCommand
            // 
            tbPingCommand.Location = new Point(130, 103);
            tbPingCommand.Name = "tbPingCommand";
            tbPingCommand.Size = new Size(130, 20);
            // 
            // lbPingParam
            // 
            lbPingParam.AutoSize = true;
            lbPingParam.Location = new Point(280, 106);
            lbPingParam.Name = "lbPingParam";
            lbPingParam.Text = "Parameters";
            // 
            // tbPingParam
            // 
            tbPingParam.Location = new Point(380, 103);
            tbPingParam.Name = "tbPingParam";
            tbPingParam.Size = new Size(176, 20);
            // 
            // cbAutoClose
            // 
            cbAutoClose.AutoSize = true;
            cbAutoClose.Location = new Point(20, 134);
            cbAutoClose.Name = "cbAutoClose";
            cbAutoClose.Text = "Close the console when ping ends";
            // 
            // cbShowWarning
            // 
            cbShowWarning.AutoSize = true;
            cbShowWarning.Location = new Point(20, 168);
            cbShowWarning.Name = "cbShowWarning";
            cbShowWarning.Text = "Show a notice when the scheduler applies";
            // 
            // cbActionSound
            // 
            cbActionSound.AutoSize = true;
            cbActionSound.Location = new Point(20, 194);
            cbActionSound.Name = "cbActionSound";
            cbActionSound.Text = "Play a sound when the scheduler applies";
            // 
            // gbAutostart
            // 
            gbAutostart.Controls.Add(rbAutostartLast);
            gbAutostart.Controls.Add(rbAutostartDefault);
            gbAutostart.Controls.Add(rbAutostartScheduler1);
            gbAutostart.Controls.Add(rbAutostartSchedulerStart);
            gbAutostart.Controls.Add(rbAutostartOriginal);
            gbAutostart.Location = new Point(8, 226);
            gbAutostart.Name = "gbAutostart";
            gbAutostart.Size = new Size(560, 160);
            gbAutostart.Text = "At logon";
            // 
            // rbAutostartLast
            // 
            rbAutostartLast.AutoSize = true;
            rbAutostartLast.Location = new Point(12, 24);
            rbAutostartLast.Name = "rbAutostartLast";
            rbAutostartLast.Text = "Keep the last hosts file";
            // 
            // rbAutostartDefault
            // 
            rbAutostartDefault.AutoSize = true;
            rbAutostartDefault.Location = new Point(12, 50);
            rbAutostartDefault.Name = "rbAutostartDefault";
            rbAutostartDefault.Text = "Write the Windows default hosts file";
            // 
            // rbAutostartScheduler1
            // 
            rbAutostartScheduler1.AutoSize = true;
            rbAutostartScheduler1.Location = new Point(12, 76);
            rbAutostartScheduler1.Name = "rbAutostartScheduler1";
            rbAutostartScheduler1.Text = "Apply the scheduler's current hour once";
            // 
            // rbAutostartSchedulerStart
            // 
            rbAutostartSchedulerStart.AutoSize = true;
            rbAutostartSchedulerStart.Location = new Point(12, 102);
            rbAutostartSchedulerStart.Name = "rbAutostartSchedulerStart";
            rbAutostartSchedulerStart.Text = "Apply the scheduler and keep it running";
            // 
            // rbAutostartOriginal
            // 
            rbAutostartOriginal.AutoSize = true;
            rbAutostartOriginal.Location = new Point(12, 128);
            rbAutostartOriginal.Name = "rbAutostartOriginal";
            rbAutostartOriginal.Text = "Write the original hosts file";
            // 
            // tlpButtons
            // 
            tlpButtons.ColumnCount = 3;
            tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tlpButtons.Controls.Add(btnOk, 1, 0);
            tlpButtons.Controls.Add(btnCancel, 2, 0);
            tlpButtons.Dock = DockStyle.Bottom;
            tlpButtons.Name = "tlpButtons";
            tlpButtons.RowCount = 1;
            tlpButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpButtons.Size = new Size(600, 50);
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.None;
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(80, 28);
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.None;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(80, 28);
            btnCancel.Text = "Cancel";
            // 
            // FormSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(600, 500);
            Controls.Add(tabControl1);
            Controls.Add(tlpButtons);
            Name = "FormSettings";
            Text = "FormSettings";
            Load += FormSettings_Load;
            tabControl1.ResumeLayout(false);
            tpHostsFile.ResumeLayout(false);
            tpHostsFile.PerformLayout();
            gbHostsLocation.ResumeLayout(false);
            gbHostsLocation.PerformLayout();
            gbIp.ResumeLayout(false);
            gbIp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbIpCustom).EndInit();
            gbPermission.ResumeLayout(false);
            gbPermission.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudRemarkLength).EndInit();
            tpItems.ResumeLayout(false);
            tpItems.PerformLayout();
            gbProfiles.ResumeLayout(false);
            gbProfiles.PerformLayout();
            tpOthers.ResumeLayout(false);
            tpOthers.PerformLayout();
            gbAutostart.ResumeLayout(false);
            gbAutostart.PerformLayout();
            tlpButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private TabControl tabControl1;
        private TabPage tpHostsFile;
        private GroupBox gbHostsLocation;
        private RadioButton rbHostsDefault;
        private RadioButton rbHostsCustom;
        private TextBox tbHostsPath;
        private Button btnHostsPath;
        private GroupBox gbIp;
        private RadioButton rbIpDefault;
        private RadioButton rbIpCustom;
        private TextBox tbIpCustom;
        private PictureBox pbIpCustom;
        private CheckBox cbLocalhost;
        private CheckBox cbOtherHosts;
        private TextBox tbOtherHosts;
        private Button btnOtherHosts;
        private GroupBox gbPermission;
        private RadioButton rbPermissionAuto;
        private RadioButton rbPermissionWritable;
        private RadioButton rbPermissionReadOnly;
        private CheckBox cbArrangedRemark;
        private NumericUpDown nudRemarkLength;
        private Label lbPreRemark;
        private TextBox tbPreRemark;
        private TabPage tpItems;
        private CheckBox cbImportedEnabled;
        private CheckBox cbImportedApproved;
        private CheckBox cbInsertedEnabled;
        private Label lbInsertedText;
        private TextBox tbInsertedText;
        private GroupBox gbProfiles;
        private Label lbProfile1;
        private Label lbProfile2;
        private Label lbProfile3;
        private Label lbProfile4;
        private Label lbProfile5;
        private TextBox tbProfile1;
        private TextBox tbProfile2;
        private TextBox tbProfile3;
        private TextBox tbProfile4;
        private TextBox tbProfile5;
        private Label lbChangedLight;
        private Button btnChangedLight;
        private Label lbChangedDark;
        private Button btnChangedDark;
        private TabPage tpOthers;
        private CheckBox cbTextEditor;
        private TextBox tbTextEditor;
        private Button btnTextEditor;
        private CheckBox cbPingCustom;
        private Label lbPingCommand;
        private TextBox tbPingCommand;
        private Label lbPingParam;
        private TextBox tbPingParam;
        private CheckBox cbAutoClose;
        private CheckBox cbShowWarning;
        private CheckBox cbActionSound;
        private GroupBox gbAutostart;
        private RadioButton rbAutostartLast;
        private RadioButton rbAutostartDefault;
        private RadioButton rbAutostartScheduler1;
        private RadioButton rbAutostartSchedulerStart;
        private RadioButton rbAutostartOriginal;
        private TableLayoutPanel tlpButtons;
        private Button btnOk;
        private Button btnCancel;
    }
}
