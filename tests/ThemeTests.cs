/*
 * Checks the look of the program: the dark theme toggle, the classic font style, the themed
 * FormMessage dialogs and their height limit. Two pure helpers are checked without a window: the
 * grey-level shift of Theme and the recolouring of ClassMyImages. The last test starts a second
 * process of the program and polls ClassInstances until it is listed. Window tests start Form1 on
 * reset settings, answer any modal FormMessage from a timer and dispose the window in finally.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace urlblocker.Tests
{
    /// <summary>
    /// Theme, fonts, images, the message dialog and the single-instance check.
    /// </summary>
    public class ThemeTests
    {
        /// <summary>
        /// Reads a private control of a form by field name.
        /// </summary>
        static T Field<T>(Form form, string name) => TestUtil.Get<T>(form, name);

        [Fact]
        public void DarkThemeMenuColoursTheWindowAndItsMenusAndBack()
        {
            Form1 form = TestUtil.StartForm1();
            try
            {
                // The colour before the toggle, used to tell the dark theme apart and to check
                // that the second click restores it.
                Color light = form.BackColor;
                TestUtil.Click(form, "darkThemeMenu");
                ToolStripMenuItem others = Field<ToolStripMenuItem>(form, "othersMenu");
                Assert.Equal(Theme.foreColorDark, form.ForeColor);
                Assert.NotEqual(light, form.BackColor);
                Assert.Equal(form.BackColor, Field<MenuStrip>(form, "menuStrip1").BackColor);
                // Drop-downs are coloured as well as the strip, checked here on the others menu.
                Assert.Equal(form.BackColor, others.DropDown.BackColor);
                Assert.Equal(Theme.foreColorDark, others.DropDown.ForeColor);

                // A second click on the same item switches back to the light theme.
                TestUtil.Click(form, "darkThemeMenu");
                Assert.Equal(light, form.BackColor);
                Assert.Equal(form.BackColor, others.DropDown.BackColor);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void ClassicFontStyleChangesTheFontsAndKeepsTheWindowSize()
        {
            Form1 form = TestUtil.StartForm1();
            try
            {
                Font before = form.Font;
                Size size = form.Size;
                TestUtil.Click(form, "classicFontStyleMenu");
                Assert.NotEqual(before.Name, form.Font.Name);
                // Both the face and the size of the font change, yet the window keeps its size.
                Assert.NotEqual(before.Size, form.Font.Size);
                Assert.Equal(form.Font.Name, Field<MenuStrip>(form, "menuStrip1").Font.Name);
                Assert.Equal(size, form.Size);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void FailingOpenFolderShowsTheErrorInAThemedOkMessage()
        {
            Form1 form = TestUtil.StartForm1();
            // Dark theme is set in the settings after the window started, so the message is
            // expected to read it when it opens.
            TestUtil.Saved.darkTheme = true;
            string title = null, text = null;
            bool okOnly = false;
            Color textColour = Color.Empty;
            try
            {
                using (TestUtil.Answer<FormMessage>(f =>
                {
                    title = f.Text;
                    text = Field<TextBox>(f, "tbText").Text;
                    textColour = Field<TextBox>(f, "tbText").ForeColor;
                    // An error message carries only an OK button.
                    okOnly = Field<Button>(f, "btnOk").Visible && !Field<Button>(f, "btnYes").Visible;
                    Field<Button>(f, "btnOk").PerformClick();
                }))
                {
                    // The test relies on opening the folder failing here and being reported
                    // through FormMessage.
                    TestUtil.Click(form, "folderOpenMenu");
                }
                Assert.Equal(LangClass.getTextFromDict("ErrorText"), title);
                Assert.False(string.IsNullOrWhiteSpace(text));
                Assert.True(okOnly);
                Assert.Equal(Theme.foreColorDark, textColour);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void ReloadAsksAndReloadsOnlyOnYes()
        {
            TestUtil.ResetSettings();
            // One row saved to disk before the window starts without a fresh reset, so it is
            // loaded into the grid.
            TestUtil.Saved.Items.Add("example.com%10000100%");
            TestUtil.Saved.Save();
            Form1 form = TestUtil.StartForm1(false);
            try
            {
                // Cells[3] holds the URL of the row.
                DataGridViewCell url = TestUtil.Grid(form).Rows[0].Cells[3];
                url.Value = "changed.test";
                // Answering No must keep the unsaved edit, and Yes below restores the saved value.
                using (TestUtil.Answer<FormMessage>(f => Field<Button>(f, "btnNo").PerformClick()))
                {
                    TestUtil.Click(form, "reloadMenu");
                }
                Assert.Equal("changed.test", TestUtil.Grid(form).Rows[0].Cells[3].Value);
                using (TestUtil.Answer<FormMessage>(f => Field<Button>(f, "btnYes").PerformClick()))
                {
                    TestUtil.Click(form, "reloadMenu");
                }
                Assert.Equal("example.com", TestUtil.Grid(form).Rows[0].Cells[3].Value);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void MessageWithoutOwnerGrowsWithLongTextWithinTheScreen()
        {
            int screen = Screen.PrimaryScreen.WorkingArea.Height;
            // Without an owner, the message sizes itself from its text.
            using (FormMessage small = new FormMessage("t", "short", false, null))
            using (FormMessage large = new FormMessage("t", string.Join(Environment.NewLine, new string[300]), false, null))
            {
                small.Show();
                large.Show();
                Application.DoEvents();
                Assert.True(large.Height > small.Height);
                // Growth stops at two thirds of the working area, for example 600 pixels of a
                // 900-pixel height.
                Assert.True(large.Height <= screen * 2 / 3);
            }
        }

        [Fact]
        public void AddGreyLevelKeepsEachChannelWithinRangeAndTheAlpha()
        {
            // Each channel is shifted and clamped: 250 + 10 = 260 becomes 255, 100 → 110, 5 → 15;
            // with −10, 5 − 10 = −5 becomes 0; alpha 128 stays as it is.
            Assert.Equal(Color.FromArgb(128, 255, 110, 15), Theme.addGreyLevel(Color.FromArgb(128, 250, 100, 5), 10));
            Assert.Equal(Color.FromArgb(128, 240, 90, 0), Theme.addGreyLevel(Color.FromArgb(128, 250, 100, 5), -10));
        }

        [Fact]
        public void ChangeToColorRecoloursVisiblePixelsKeepingAlphaOnACopy()
        {
            // A new bitmap starts fully transparent, so pixel 0 has alpha 0 and must stay so.
            Bitmap icon = new Bitmap(3, 1);
            icon.SetPixel(1, 0, Color.FromArgb(100, Color.Red));
            icon.SetPixel(2, 0, Color.Blue);
            Bitmap dark = ClassMyImages.ChangeToColor(icon, Color.White);
            Assert.Equal(0, dark.GetPixel(0, 0).A);
            // Only the colour changes: the red pixel with alpha 100 becomes white with alpha 100.
            Assert.Equal(Color.FromArgb(100, Color.White).ToArgb(), dark.GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.White.ToArgb(), dark.GetPixel(2, 0).ToArgb());
            // The source bitmap keeps its blue, so the result is a separate bitmap.
            Assert.Equal(Color.Blue.ToArgb(), icon.GetPixel(2, 0).ToArgb());
        }

        [Fact]
        public void ASecondRealStartIsSeenAsAConcurrentInstance()
        {
            // Before a second start, no other instance may be listed.
            Assert.Equal("", ClassInstances.getConcurrentApps());
            Process second = Process.Start("mono", "\"" + typeof(Form1).Assembly.Location + "\"");
            try
            {
                string apps = "";
                // Polls up to 100 times at 200 ms, about 20 seconds, until the new process id
                // appears.
                for (int i = 0; i < 100 && !apps.Contains(second.Id.ToString()); i++)
                {
                    Thread.Sleep(200);
                    apps = ClassInstances.getConcurrentApps();
                }
                Assert.Contains("(" + second.Id + ")", apps);
            }
            finally
            {
                // The second process is killed and awaited even when the assert fails, so it
                // cannot linger into later tests.
                second.Kill();
                second.WaitForExit();
            }
        }
    }
}
