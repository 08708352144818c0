using System;
using System.Drawing;
using System.Windows.Forms;

namespace urlblocker
{
    /// <summary>
    /// A message in a read-only, scrollable text box, with OK only or with Yes and No.
    /// </summary>
    public partial class FormMessage : Form
    {
        private bool yesNo;
        private Form owner;

        /// <summary>
        /// Given an owner, the message opens over it. Without one (the DNS info list of more than
        /// ten items) it opens centred on the screen, sized for long text.
        /// </summary>
        public FormMessage(string title, string text, bool yesNo, Form owner)
        {
            this.yesNo = yesNo;
            this.owner = owner;
            InitializeComponent();
            Text = title;
            tbText.Text = text;
        }

        public static void ExceptionTextOut(Exception e)
        {
            new FormMessage(LangClass.getTextFromDict("ErrorText"), e.Message, false, null).ShowDialog();
        }

        #region init

        private void FormMessage_Load(object sender, EventArgs e)
        {
            fontSettings();
            setTheme();
            generalInit();
        }

        private void generalInit()
        {
            Icon = Properties.Resources.iconmulti;
            MinimizeBox = false;
            MaximizeBox = false;
            btnOk.Text = LangClass.getTextFromDict("OK");
            btnYes.Text = LangClass.getTextFromDict("Yes");
            btnNo.Text = LangClass.getTextFromDict("No");
            btnOk.Visible = !yesNo;
            btnYes.Visible = yesNo;
            btnNo.Visible = yesNo;
            // Escape answers OK, or No when the question is Yes/No.
            CancelButton = yesNo ? btnNo : btnOk;
            ActiveControl = yesNo ? btnYes : btnOk;
            if (owner != null)
            {
                Location = new Point(owner.Left + (owner.Width - Width) / 2, owner.Top + (owner.Height - Height) / 2);
                return;
            }
            // Without an owner the box is wider and grows with the text, up to two thirds of the
            // screen's height.
            Width = 600;
            Size textSize = TextRenderer.MeasureText(tbText.Text, tbText.Font, new Size(tbText.ClientSize.Width, 0), TextFormatFlags.WordBreak);
            Height = Math.Max(Height, Math.Min(Height - tbText.ClientSize.Height + textSize.Height + 10, Screen.PrimaryScreen.WorkingArea.Height * 2 / 3));
            CenterToScreen();
        }

        private void fontSettings()
        {
            Theme.setFontSize(this);
        }

        private void setTheme()
        {
            Theme.setForm(this);
        }

        #endregion
    }
}
