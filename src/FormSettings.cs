/*
 * A settings dialog that copies the stored application settings into its controls and writes them
 * back when OK is pressed. On Load, font sizing runs first, then the theme, then generalInit.
 * generalInit builds the control arrays before showSettings reads them, so that order must be
 * kept. The folder, file and colour pickers only change controls; nothing is stored until btnOk
 * passes the IP check and saveSettings runs. The edited object is the static
 * Properties.Settings.Default, shared by every instance of the dialog.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace urlblocker
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Static, so every FormSettings instance edits the same settings object; saveSettings
        /// changes it in memory before Save persists it.
        /// </summary>
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        /// <summary>
        /// Created once per dialog and shown beside the custom IP box when btnOk refuses the
        /// address.
        /// </summary>
        private Image errorImage = ClassMyImages.getCircle(Color.Red);
        // Indexed by the stored value: PermissionEnum and autostartModeEnum.
        private RadioButton[] permissionButtons;
        private RadioButton[] autostartButtons;
        /// <summary>
        /// profileLabels and profileBoxes are parallel: index i pairs a label, a box and
        /// profileNames[i] in both Form1.getProfileNames and the stored settings.
        /// </summary>
        private Label[] profileLabels;
        private TextBox[] profileBoxes;

        public FormSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sizing and theming run before generalInit, which fills the texts and values into the
        /// already styled controls.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            fontSettings();
            setTheme();
            generalInit();
        }

        private void generalInit()
        {
            Text = Application.ProductName + " - " + LangClass.getTextFromDict("Settings");
            Icon = Properties.Resources.iconmulti;
            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // Enter goes through btnOk_Click and its IP check; btnOk sets DialogResult itself only
            // after validation succeeds.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            LangClass.currentLanguageOut(this);
            btnOk.Text = LangClass.getTextFromDict("OK");
            btnCancel.Text = LangClass.getTextFromDict("Cancel");

            // The arrays are built here, not in the constructor, and showSettings and saveSettings
            // index them, so they must exist before showSettings runs. An element's position is
            // the integer that is stored.
            permissionButtons = new RadioButton[] { rbPermissionAuto, rbPermissionWritable, rbPermissionReadOnly };
            autostartButtons = new RadioButton[] { rbAutostartLast, rbAutostartDefault, rbAutostartScheduler1, rbAutostartSchedulerStart, rbAutostartOriginal };
            profileLabels = new Label[] { lbProfile1, lbProfile2, lbProfile3, lbProfile4, lbProfile5 };
            profileBoxes = new TextBox[] { tbProfile1, tbProfile2, tbProfile3, tbProfile4, tbProfile5 };

            showSettings();
        }

        private void fontSettings()
        {
            Theme.setFontSize(this);
        }

        private void setTheme()
        {
            Theme.setForm(this);
        }

        #region settings

        private void showSettings()
        {
            (savedSettings.hostsLocationDefault ? rbHostsDefault : rbHostsCustom).Checked = true;
            tbHostsPath.Text = savedSettings.hostsLocationPath;
            // ipDefaultCustom true means the default IP, as applyProfile reads it.
            (savedSettings.ipDefaultCustom ? rbIpDefault : rbIpCustom).Checked = true;
            tbIpCustom.Text = savedSettings.ipCustom;
            cbLocalhost.Checked = savedSettings.addLocalhost;
            cbOtherHosts.Checked = savedSettings.addOtherHosts;
            tbOtherHosts.Text = savedSettings.pathOtherHosts;
            cbArrangedRemark.Checked = savedSettings.arrangedRemark;
            nudRemarkLength.Value = savedSettings.arrangedRemarkLength;
            tbPreRemark.Text = savedSettings.preRemarkText;
            // A stored value outside 0..2 leaves every permission button unchecked.
            showChoice(permissionButtons, savedSettings.permission);

            cbImportedEnabled.Checked = savedSettings.importedItemEnabled;
            cbImportedApproved.Checked = savedSettings.importedItemApproved;
            cbInsertedEnabled.Checked = savedSettings.insertedItemEnabled;
            tbInsertedText.Text = savedSettings.defaultInsertedText;
            // The loop runs five times, bounded by profileBoxes; both getProfileNames and
            // savedSettings.profileNames need at least five entries, or indexing throws.
            string[] profileNames = Form1.getProfileNames();
            for (int i = 0; i < profileBoxes.Length; i++)
            {
                profileLabels[i].Text = profileNames[i];
                profileBoxes[i].Text = savedSettings.profileNames[i];
            }
            btnChangedLight.BackColor = savedSettings.changedLight;
            btnChangedDark.BackColor = savedSettings.changedDark;

            cbTextEditor.Checked = savedSettings.customTextEditor;
            tbTextEditor.Text = savedSettings.pathTextEditor;
            // The stored flag means "default", so the check box, which means "custom", shows and
            // saves its inverse.
            cbPingCustom.Checked = !savedSettings.pingDefault;
            tbPingCommand.Text = savedSettings.pingCommand;
            tbPingParam.Text = savedSettings.pingParam;
            cbAutoClose.Checked = savedSettings.autoClose;
            cbShowWarning.Checked = savedSettings.ShowWarning;
            cbActionSound.Checked = savedSettings.ActionSound;
            showChoice(autostartButtons, savedSettings.autostartMode);
        }

        private void saveSettings()
        {
            savedSettings.hostsLocationDefault = rbHostsDefault.Checked;
            savedSettings.hostsLocationPath = tbHostsPath.Text;
            savedSettings.ipDefaultCustom = rbIpDefault.Checked;
            savedSettings.ipCustom = tbIpCustom.Text;
            savedSettings.addLocalhost = cbLocalhost.Checked;
            savedSettings.addOtherHosts = cbOtherHosts.Checked;
            savedSettings.pathOtherHosts = tbOtherHosts.Text;
            savedSettings.arrangedRemark = cbArrangedRemark.Checked;
            savedSettings.arrangedRemarkLength = (int)nudRemarkLength.Value;
            savedSettings.preRemarkText = tbPreRemark.Text;
            // FindIndex gives -1 when no button is checked. That value is stored, and on the next
            // load showChoice(-1) checks none.
            savedSettings.permission = Array.FindIndex(permissionButtons, b => b.Checked);

            savedSettings.importedItemEnabled = cbImportedEnabled.Checked;
            savedSettings.importedItemApproved = cbImportedApproved.Checked;
            savedSettings.insertedItemEnabled = cbInsertedEnabled.Checked;
            savedSettings.defaultInsertedText = tbInsertedText.Text;
            for (int i = 0; i < profileBoxes.Length; i++)
            {
                // Writes into the existing profileNames array element by element; the setting
                // itself is never reassigned.
                savedSettings.profileNames[i] = profileBoxes[i].Text;
            }
            savedSettings.changedLight = btnChangedLight.BackColor;
            savedSettings.changedDark = btnChangedDark.BackColor;

            savedSettings.customTextEditor = cbTextEditor.Checked;
            savedSettings.pathTextEditor = tbTextEditor.Text;
            savedSettings.pingDefault = !cbPingCustom.Checked;
            savedSettings.pingCommand = tbPingCommand.Text;
            savedSettings.pingParam = tbPingParam.Text;
            savedSettings.autoClose = cbAutoClose.Checked;
            savedSettings.ShowWarning = cbShowWarning.Checked;
            savedSettings.ActionSound = cbActionSound.Checked;
            savedSettings.autostartMode = Array.FindIndex(autostartButtons, b => b.Checked);
            // If Save throws, the assignments above have already changed the shared in-memory
            // settings; btnOk_Click reports the error and the dialog stays open.
            savedSettings.Save();
        }

        private static void showChoice(RadioButton[] buttons, int value)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                // Each button is set explicitly, so exactly the button at index value is checked.
                // For example, value 2 checks only the third button, and -1 checks none.
                buttons[i].Checked = i == value;
            }
        }

        /// <summary>
        /// The custom IP goes in front of every entry of the hosts file, so only a plain dotted
        /// IPv4 address passes: "1.2.3" or "010.0.0.1" parse, but do not read back the same.
        /// </summary>
        private static bool isIpv4(string text)
        {
            return IPAddress.TryParse(text, out IPAddress address) &&
                address.AddressFamily == AddressFamily.InterNetwork &&
                address.ToString() == text;
        }

        #endregion

        #region clicks

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // A refused address keeps the dialog open with the field marked, as
                // FormPassword marks its fields; editing it clears the mark.
                if (rbIpCustom.Checked && !isIpv4(tbIpCustom.Text))
                {
                    pbIpCustom.BackgroundImage = errorImage;
                    // Switches to the tab that holds the IP box so the marked field is visible.
                    tabControl1.SelectedTab = tpHostsFile;
                    return;
                }
                // Validation comes first, so a refused address stores nothing at all.
                saveSettings();
                // Setting DialogResult closes the modal dialog; if saveSettings throws, this line
                // is skipped and the dialog stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void tbIpCustom_TextChanged(object sender, EventArgs e)
        {
            // Any edit clears the mark, whether or not the new text is valid; the check runs again
            // at the next OK.
            pbIpCustom.BackgroundImage = null;
        }

        private void btnHostsPath_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    // The browser opens at the folder currently typed in the box.
                    folderBrowserDialog.SelectedPath = tbHostsPath.Text;
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        tbHostsPath.Text = folderBrowserDialog.SelectedPath;
                        // Picking a folder selects the custom location, so the chosen path is the
                        // one that gets saved.
                        rbHostsCustom.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Serves the other hosts file and the text editor: the picked file goes into the box
        /// beside the button, and its check box is ticked.
        /// </summary>
        private void fileButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Any sender other than btnOtherHosts falls to the text editor branch.
                bool otherHosts = sender == btnOtherHosts;
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        (otherHosts ? tbOtherHosts : tbTextEditor).Text = openFileDialog.FileName;
                        (otherHosts ? cbOtherHosts : cbTextEditor).Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void colorButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast requires the handler to be attached only to buttons. The chosen colour
                // lives in the button's BackColor until saveSettings reads it.
                Button button = (Button)sender;
                using (ColorDialog colorDialog = new ColorDialog())
                {
                    colorDialog.Color = button.BackColor;
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Cancelling the colour dialog leaves the previous colour unchanged.
                        button.BackColor = colorDialog.Color;
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        #endregion
    }
}
