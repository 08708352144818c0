/*
 * Shows a modal dialog that asks for an existing password, sets a first one, or changes it, and
 * keeps a single SHA-256 hash of the password as a string value under a per-user registry key. The
 * constructor flag, together with whether a valid stored value exists, picks the mode at load
 * time. That mode decides which rows are shown, how the fields are labelled and what the OK button
 * does. The stored value is an 18-character enabled or disabled prefix followed by the
 * 64-hex-character hash, so every reader demands an exact length of 82 before using it. Static
 * members read and write that value without opening the form.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;

namespace urlblocker
{
    public partial class FormPassword : Form
    {
        /// <summary>
        /// Only darkTheme is read from these settings here.
        /// </summary>
        private static Properties.Settings savedSettings = Properties.Settings.Default;
        /// <summary>
        /// Enter asks only for the stored password; Add sets a first password; Change verifies the
        /// current one and then sets a new one.
        /// </summary>
        private enum ModeEnum { Enter=0, Add, Change };

        /// <summary>
        /// True when opened to set or change the password; false when opened to ask for the
        /// existing one.
        /// </summary>
        private bool setOrChangePassword;
        /// <summary>
        /// This default is overwritten by setVisibleItems during Load, so btnOk_Click acts on the
        /// mode chosen there.
        /// </summary>
        private ModeEnum modeEnum = ModeEnum.Add;
        /// <summary>
        /// Placed as the background of the picture box beside a field that failed a check.
        /// </summary>
        private Image errorImage = ClassMyImages.getCircle(Color.Red);

        /// <summary>
        /// Cache for getAppId; empty means not yet computed. It is static, so every instance and
        /// every static call share it.
        /// </summary>
        private static string currentId = "";
        const string registryPath = @"SOFTWARE\Pridevex";
        const string passwordEnabledStartText = "f652c0c00675882d41";
        const string passwordDisabledStartText = "36b26c522e63593353";
        /// <summary>
        /// Both prefixes are 18 characters long, so one length serves both; with the 64 hash
        /// characters a valid stored value is 82 characters.
        /// </summary>
        private static int passwordStartTextLength = passwordEnabledStartText.Length;
        const int sha256Length = 64;

        public FormPassword(bool setOrChangePassword = false)
        {
            this.setOrChangePassword = setOrChangePassword;
            InitializeComponent();
        }

        private void FormPassword_Load(object sender, EventArgs e)
        {
            // fontSettings runs after generalInit and reads lbPassword's font, so it picks up the
            // size that Theme.setFontSize has just applied.
            generalInit();
            fontSettings();
            setTheme();
        }

        private void generalInit()
        {
            this.Text = Application.ProductName;
            this.Icon = Properties.Resources.iconmulti;
            this.CancelButton = btnCancel;
            this.AcceptButton = btnOk;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ActiveControl = btnOk;
            btnCancel.Text = LangClass.getTextFromDict("Cancel");
            btnOk.Text = LangClass.getTextFromDict("OK");

            // Common control styling runs before setVisibleItems hides rows and sets focus for the
            // chosen mode.
            initcontrollers();
            setVisibleItems();
        }

        private void setVisibleItems()
        { // setting size and row style
            // The width is fixed; the height follows the number of visible rows: 280 for Change,
            // 260 for Add, 200 for Enter.
            int w = 440;
            if (setOrChangePassword)
            {
                // Any valid 82-character stored value selects Change, even when the caller only
                // wanted to add a password.
                if (passwordExist() == true)
                {
                    modeEnum = ModeEnum.Change;
                    this.Size = new Size(w, 280);
                    this.Text += " - " + LangClass.getTextFromDict("ChangePassword");
                    lbPassword.Text = LangClass.getTextFromDict("Current");
                    lbConfirm1.Text = LangClass.getTextFromDict("New");
                    lbConfirm2.Text = LangClass.getTextFromDict("Confirm");
                    tbPassword.Focus();
                }
                else
                {
                    modeEnum = ModeEnum.Add;
                    this.Size = new Size(w, 260);
                    this.Text += " - " + LangClass.getTextFromDict("AddPassword");
                    lbConfirm1.Text = LangClass.getTextFromDict("Password");
                    lbConfirm2.Text = LangClass.getTextFromDict("Confirm");
                    // The designer created these rows as Percent, so 0/50/50 collapses row 0 and
                    // splits the remaining space between the other two rows.
                    tlpTextboxes.RowStyles[0].Height = 0;
                    tlpTextboxes.RowStyles[1].Height = 50;
                    tlpTextboxes.RowStyles[2].Height = 50;
                    tbPassword.Visible = false;
                    lbPassword.Visible = false;
                    pbPassword.Visible = false;
                    tbConfirm1.Focus();
                }
            }
            else
            {
                modeEnum = ModeEnum.Enter;
                this.Size = new Size(w, 200);
                this.Text += " - " + LangClass.getTextFromDict("EnterPassword");
                lbPassword.Text = LangClass.getTextFromDict("Password");
                // Only row 0 stays visible and takes 100 percent of the height.
                tlpTextboxes.RowStyles[0].Height = 100;
                tlpTextboxes.RowStyles[1].Height = 0;
                tlpTextboxes.RowStyles[2].Height = 0;
                tbConfirm1.Visible = false;
                lbConfirm1.Visible = false;
                pbConfirm1.Visible = false;
                tbConfirm2.Visible = false;
                lbConfirm2.Visible = false;
                pbConfirm2.Visible = false;
                tbPassword.Focus();
            }
            // The minimum is pinned to the size chosen for the mode, so the visible rows cannot be
            // squeezed below it.
            this.MinimumSize = Size;
            this.MaximumSize = new Size(600, 400);
        }

        private void initcontrollers()
        {
            // Buttons
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Size = new Size(80, 28);
            btnCancel.Anchor = AnchorStyles.None;
            // OK copies Cancel's style, size and anchor; with AnchorStyles.None each button sits
            // centered in its 120-pixel cell.
            btnOk.FlatStyle = btnCancel.FlatStyle;
            btnOk.Size = btnCancel.Size;
            btnOk.Anchor = btnCancel.Anchor;
            // Textbox
            var textboxAnchor = AnchorStyles.Left | AnchorStyles.Right;
            // Left|Right anchoring stretches each textbox across the percent-width column.
            tbPassword.Anchor = textboxAnchor;
            tbConfirm1.Anchor = textboxAnchor;
            tbConfirm2.Anchor = textboxAnchor;
            // Labels
            var labelAnchor = AnchorStyles.Left;
            lbPassword.Anchor = labelAnchor;
            lbConfirm1.Anchor = labelAnchor;
            lbConfirm2.Anchor = labelAnchor;
            // Picture error
            pbPassword.BackgroundImageLayout = ImageLayout.Center;
            pbConfirm1.BackgroundImageLayout = ImageLayout.Center;
            pbConfirm2.BackgroundImageLayout = ImageLayout.Center;
            // Dock Fill with Center layout centers the error image inside the 50-pixel first
            // column.
            pbPassword.Dock = DockStyle.Fill;
            pbConfirm1.Dock = DockStyle.Fill;
            pbConfirm2.Dock = DockStyle.Fill;

            // All three boxes share one handler.
            tbPassword.TextChanged += Tb_TextChanged;
            tbConfirm1.TextChanged += Tb_TextChanged;
            tbConfirm2.TextChanged += Tb_TextChanged;

            tbPassword.PasswordChar = '●';
            tbConfirm1.PasswordChar = '●';
            tbConfirm2.PasswordChar = '●';
            tbPassword.MinimumSize = new Size(28, 28);
            tbConfirm1.MinimumSize = tbPassword.MinimumSize;
            tbConfirm2.MinimumSize = tbPassword.MinimumSize;
        }

        private void Tb_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every marker is cleared, not only the one for the edited field, so each new
                // attempt starts without error images.
                pbPassword.BackgroundImage = null;
                pbConfirm1.BackgroundImage = null;
                pbConfirm2.BackgroundImage = null;
            }
            catch { }
        }

        private void fontSettings()
        {
            Theme.setFontSize(this);
            // The textboxes copy the label's point size but use bold Segoe UI.
            Font f = new Font("Segoe UI", lbPassword.Font.SizeInPoints, FontStyle.Bold);
            tbPassword.Font = f;
            tbConfirm1.Font = f;
            tbConfirm2.Font = f;
        }

        private void setTheme()
        {
            Theme.setForm(this);
            // Textbox, Direct color
            byte c = 50;
            // The dark theme gives gray 50,50,50 and the light theme 220,220,220; the button row
            // gets the same color.
            if (!savedSettings.darkTheme)
            {
                c = 220;
            }
            Color textboxColor = Color.FromArgb(c, c, c);
            tbPassword.BackColor = textboxColor;
            tbConfirm1.BackColor = textboxColor;
            tbConfirm2.BackColor = textboxColor;
            // tlp buttons only
            tlpButtons.BackColor = textboxColor;
        }

        // ****** Block when app ID changed ******

        private static String getAppId()
        {
            // The id is worked out once per process and then reused.
            if (String.IsNullOrWhiteSpace(currentId))
            {
                try
                {
                    // GetCustomAttribute returns null when the assembly has no GuidAttribute, so
                    // .Value throws and the catch falls back to the product name.
                    currentId = Assembly.GetExecutingAssembly().GetCustomAttribute<GuidAttribute>().Value;
                    currentId = currentId.ToUpper();
                }
                catch
                {
                    currentId = Application.ProductName; // maybe different name
                } // Guid before B7D9
                // this code B7D9 added to registry, if changed password not working
                currentId += "-B7D9";
            }
            // The returned id, ending in "-B7D9", is the registry value name used by every read
            // and write.
            return currentId;
        }

        // ******  Getting functions ******

        public static bool checkPasswordEnabled()
        {
            bool passwordEnabled = false;
            try
            {
                String startText = getStoredText();
                // Anything other than exactly 82 characters, including an empty value, counts as
                // disabled.
                if (startText.Length == sha256Length + passwordStartTextLength)
                {
                    // Only the enabled prefix gives true; the disabled prefix or any other start
                    // gives false.
                    passwordEnabled = startText.StartsWith(passwordEnabledStartText);
                }
            }
            catch
            {
                passwordEnabled = false;
            }
            return passwordEnabled;
        }

        public static void setPasswordEnabled(bool enabled)
        {
            String startText = "";
            String sha256Code = getPassword();
            // When nothing valid is stored, getPassword gives "" and startText stays empty, which
            // setStoredText refuses to write, so the call changes nothing.
            if (sha256Code.Length == sha256Length)
            {
                if (enabled)
                {
                    // The same hash is written back and only the prefix changes.
                    startText = passwordEnabledStartText + sha256Code;
                }
                else
                {
                    startText = passwordDisabledStartText + sha256Code;
                }
            }
            setStoredText(startText);
        }

        private static bool setPassword(string password)
        {
            bool result = false;
            try
            {
                // An empty or whitespace-only password is not stored, and the method returns
                // false.
                if (!String.IsNullOrWhiteSpace(password))
                {
                    // A newly set password starts with the disabled prefix, and
                    // setPasswordEnabled(true) is needed to turn it on.
                    setStoredText(passwordDisabledStartText + getSha256hash(password));
                    result = true;
                }
            }
            catch { }
            return result;
        }

        private static String getPassword()
        {
            String pass = "";
            try
            {
                String startText = getStoredText();
                if (startText.Length == sha256Length + passwordStartTextLength)
                {
                    // The 18 prefix characters are dropped without checking which prefix it was,
                    // so the hash comes back in either state.
                    pass = startText.Substring(passwordEnabledStartText.Length);
                }
            }
            catch
            {
                pass = ""; // not exist
            }
            return pass;
        }


        public static bool passwordExist()
        {
            bool exist = false;
            try
            {
                // CreateSubKey opens the key under HKEY_CURRENT_USER and creates it if it is
                // missing, so even this read can create an empty key.
                RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(registryPath);
                Object value = registryKey.GetValue(getAppId());
                registryKey.Close();
                if (value != null)
                {
                    // Existence ignores the enabled state; any 82-character value counts.
                    if (value.ToString().Length == sha256Length + passwordStartTextLength)
                    {
                        exist = true;
                    }
                }
            }
            catch
            {
                exist = false;
            }
            return exist;
        }

        private static String getStoredText()
        {
            // A missing value and a registry error both give "", which the callers' length checks
            // then reject.
            String text = "";
            try
            {
                RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(registryPath);
                Object value = registryKey.GetValue(getAppId());
                registryKey.Close();
                if (value != null)
                {
                    text = value.ToString();
                }
            }
            catch
            {
                text = "";
            }
            return text;
        }

        private static bool setStoredText(String storedText)
        {
            bool result = false;
            try
            {
                // Empty text is never written, so this method cannot clear an existing value.
                if (!String.IsNullOrWhiteSpace(storedText))
                {
                    RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(registryPath);
                    // Stored as a REG_SZ under the app-id name, replacing any earlier value.
                    registryKey.SetValue(getAppId(), storedText, RegistryValueKind.String);
                    registryKey.Close();
                    result = true;
                }
            }
            catch { }
            return result;
        }

        // returns 256 bits a 64 hex character
        private static String getSha256hash(string value)
        {
            // The UTF-8 bytes are hashed, and each of the 32 result bytes becomes two lowercase
            // hex digits, for example 0x0A becomes "0a", giving the 64 characters that
            // sha256Length expects.
            StringBuilder sb = new StringBuilder();
            using (SHA256 hash = SHA256.Create())
            {
                Encoding enc = Encoding.UTF8;
                foreach (Byte b in hash.ComputeHash(enc.GetBytes(value)))
                {
                    sb.Append(b.ToString("x2"));
                }
            }
            return sb.ToString();
        }

        // ****** Button clicks ******

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Enter closes with OK only on a match; Add validates and stores; Change first
                // requires the current password to match.
                switch (modeEnum)
                {
                    case ModeEnum.Enter:
                        if (checkCurrentPassword())
                        {
                            // Setting DialogResult closes a modal form; leaving it unset after a
                            // mismatch keeps the dialog open for another try.
                            DialogResult = DialogResult.OK;
                        }
                        break;
                    case ModeEnum.Add:
                        addNewPassword();
                        break;
                    case ModeEnum.Change:
                        if (checkCurrentPassword())
                        {
                            addNewPassword();
                        }
                        break;
                }
            }
            catch(Exception ex)
            {
                // Any exception from the modes is shown through FormMessage and not passed on from
                // the click handler.
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
            }
            catch { }
        }

        // return true, if matched
        private bool checkCurrentPassword()
        {
            bool result = false;
            // With no stored hash, getPassword returns "", which can never equal a 64-character
            // hash, so the check fails.
            if (getSha256hash(tbPassword.Text) == getPassword())
            {
                result = true;
            }
            else
            {              
                pbPassword.BackgroundImage = errorImage;
            }
            return result;
        }

        private void addNewPassword()
        {
            // A whitespace-only entry is rejected here by the same test that setPassword applies.
            if (String.IsNullOrWhiteSpace(tbConfirm1.Text))
            {
                pbConfirm1.BackgroundImage = errorImage;
                return;
            }
            if (tbConfirm1.Text != tbConfirm2.Text)
            {
                pbConfirm2.BackgroundImage = errorImage;
                return;
            }
            // Stores the hash with the disabled prefix, so in Change mode a previously enabled
            // password ends up disabled.
            setPassword(tbConfirm1.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
