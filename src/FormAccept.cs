/*
 * Shows the terms of use in a read-only text box and records the user's acceptance in the saved
 * settings. Loading applies the font, then the theme, then the window setup and text. Accept sets
 * the accept flag and saves it before closing, while Decline (also the Escape button) closes
 * without touching it. The menu opens web pages, copies the text, or flips and saves the dark
 * theme.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace urlblocker {
    public partial class FormAccept : Form {

        public FormAccept() {
            InitializeComponent();
        }

        /// <summary>
        /// generalInit runs last, so the size limits it copies from Size reflect the form after the
        /// font and theme steps.
        /// </summary>
        private void FormAccept_Load(object sender, EventArgs e) {
            fontSettings();
            setTheme();
            generalInit();
        }

        private void generalInit() {
            Text = Application.ProductName + " - Terms of Use";
            Icon = Properties.Resources.iconmulti;
            // Focus starts on Decline, so a stray Enter or Space declines rather than accepts.
            ActiveControl = btnDecline;
            // The current size becomes the floor and the ceiling is 200 pixels larger each way,
            // e.g. a 650 by 480 window may grow to 850 by 680.
            MinimumSize = Size;
            MaximumSize = new System.Drawing.Size(Width + 200, Height + 200);
            MinimizeBox = false;
            MaximizeBox = false;
            CancelButton = btnDecline;
            richTextBox1.ScrollBars = RichTextBoxScrollBars.Vertical;
            richTextBox1.WordWrap = true;
            richTextBox1.ReadOnly = true;
            richTextBox1.Text = Properties.Resources.termofuse;
        }

        private void fontSettings() {
            Theme.setFontSize(this);
        }

        /// <summary>
        /// The explicit colours come after the shared Theme calls, so they are what the form and
        /// its menu end with.
        /// </summary>
        private void setTheme() {
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
            if (savedSettings.darkTheme == true) {
                BackColor = System.Drawing.Color.Black;
                menuStrip1.BackColor = BackColor;
            } else {
                BackColor = System.Drawing.Color.FromArgb(0xe8, 0xe8, 0xe8);
                menuStrip1.BackColor = BackColor;
            }
        }

        /// <summary>
        /// If Save throws, the form stays open and shows the error, though the in-memory flag is
        /// already true.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e) {
            try {
                savedSettings.accept = true;
                savedSettings.Save();
                Close();
            } catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void btnDecline_Click(object sender, EventArgs e) {
            Close();
        }

        private void homeMenu_Click(object sender, EventArgs e) {
            try {
                Process.Start("https://www.calvodex.info/index.php/url-blocker");
            } catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void copyMenu_Click(object sender, EventArgs e) {
            try {
                Clipboard.SetText(richTextBox1.Text);
            } catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void translateMenu_Click(object sender, EventArgs e) {
            try {
                Process.Start("https://translate.google.com");
            } catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Each click flips and persists the setting, then reapplies the theme at once; any failure
        /// is ignored without a message.
        /// </summary>
        private void themeMenu_Click(object sender, EventArgs e) {
            try {
                savedSettings.darkTheme = !savedSettings.darkTheme;
                savedSettings.Save();
                setTheme();
            } catch {
                // Do nothing
            }
        }

        private void calvoDexInfoMenu_Click(object sender, EventArgs e) {
            try {
                Process.Start("https://www.calvodex.info");
            } catch (Exception ex) {
                FormMessage.ExceptionTextOut(ex);
            }
        }
    }
}
