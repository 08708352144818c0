/*
 * Shows a small dialog with two pages: one opens first, picked by the AboutEnum given to the
 * constructor, and the menu switches between them. On load it sizes fonts, then applies the theme,
 * then generalInit swaps the designer texts for dictionary texts and shows the start page. The
 * Activation page reads the shared ClassKey state and shows either remaining and maximum days or
 * the ended text.
 */
using System;
using System.Windows.Forms;

namespace urlblocker
{
    public partial class FormAbout : Form
    {
        /// <summary>
        /// Kept until load, because showPage needs the controls and dictionary texts that exist
        /// only after InitializeComponent and generalInit.
        /// </summary>
        private AboutEnum startMode;

        public FormAbout(AboutEnum startMode)
        {
            this.startMode = startMode;
            InitializeComponent();
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            fontSettings();
            setTheme();
            generalInit();
        }

        private void generalInit()
        {
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;
            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // btnOk serves for both Enter and Escape, and its OK DialogResult closes the dialog
            // either way.
            AcceptButton = btnOk;
            CancelButton = btnOk;
            aboutMenu.Text = LangClass.getTextFromDict("About");
            activationMenu.Text = LangClass.getTextFromDict("Activation");
            btnOk.Text = LangClass.getTextFromDict("OK");
            showPage(startMode);
        }

        private void fontSettings()
        {
            Theme.setFontSize(this);
            menuStrip1.Font = Theme.getFont(menuStrip1);
        }

        private void setTheme()
        {
            Theme.setForm(this);
            Theme.setMenuTheme(menuStrip1);
        }

        /// <summary>
        /// About shows the product, its version and its maker; Activation shows the days left in
        /// the trial that Form1 checked last, or that it has ended and the program is locked.
        /// </summary>
        private void showPage(AboutEnum page)
        {
            // Both items are set on each call, so only the page being shown stays checked.
            aboutMenu.Checked = page == AboutEnum.About;
            activationMenu.Checked = page == AboutEnum.Activation;
            if (page == AboutEnum.About)
            {
                lbText.Text = Application.ProductName + Environment.NewLine
                    + LangClass.getTextFromDict("Version") + " " + Application.ProductVersion + Environment.NewLine
                    + Application.CompanyName;
            }
            else if (ClassKey.activated)
            {
                lbText.Text = LangClass.getTextFromDict("TrialDaysLeft") + ": "
                    + ClassKey.keyStruct.remainingDays + " / " + ClassKey.keyStruct.keyMaxDays;
            }
            else
            {
                lbText.Text = LangClass.getTextFromDict("TrialEnded");
            }
        }

        private void pageMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Both menu items share this handler, and any sender other than aboutMenu opens
                // Activation.
                showPage(sender == aboutMenu ? AboutEnum.About : AboutEnum.Activation);
            }
            catch (Exception ex)
            {
                // Errors go to a message box instead of escaping the click handler.
                FormMessage.ExceptionTextOut(ex);
            }
        }
    }
}
