/*
 * Drives the settings dialog of the main window through its private controls and checks what its
 * buttons leave behind. Each test starts Form1 on reset settings and opens the dialog from the
 * settings menu. TestUtil.Answer fills the dialog in on a timer tick, and the asserts run after
 * the modal dialog has returned. The first test follows OK through a reload of the saved file, an
 * apply that writes the hosts file, an import and a save. The second shows a malformed address
 * refused and Cancel changing nothing, and the third sends every setting through an unchanged OK.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace urlblocker.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Reads a private control of the dialog or window by field name, searching base classes
        /// too.
        /// </summary>
        static T Get<T>(Form form, string field) => TestUtil.Get<T>(form, field);

        /// <summary>
        /// Ticks a radio button or check box found by field name; any other ButtonBase, such as a
        /// plain Button, matches no case and is left untouched.
        /// </summary>
        static void Check(Form form, string field)
        {
            switch (Get<ButtonBase>(form, field))
            {
                case RadioButton radio: radio.Checked = true; break;
                case CheckBox box: box.Checked = true; break;
            }
        }

        [Fact]
        public void OkSavesWhatApplyImportAndMenusUse()
        {
            Form1 form = TestUtil.StartForm1();
            try
            {
                string folder = TestUtil.NewFolder();
                string other = Path.Combine(folder, "other.txt");
                File.WriteAllText(other, "1.1.1.1 other.example\n");
                string import = Path.Combine(folder, "import.txt");
                File.WriteAllText(import, "127.0.0.1 imp.example\n");
                // A saved row whose '%'-separated fields end with the remark 'tracker'; that
                // remark is expected after the '#' in the written hosts line.
                TestUtil.Saved.Items.Add("ads.example.com%00000100%tracker");

                // The answer runs on a timer tick while the modal dialog is open, so the settings
                // click below returns only after OK has closed it; disposing the returned timer
                // stops it answering later dialogs.
                using (TestUtil.Answer<FormSettings>(f =>
                {
                    Check(f, "rbHostsCustom");
                    // The hosts file is then expected inside this folder under the name hosts.
                    Get<TextBox>(f, "tbHostsPath").Text = folder;
                    Check(f, "rbIpCustom");
                    Get<TextBox>(f, "tbIpCustom").Text = "0.0.0.0";
                    Check(f, "cbLocalhost");
                    Check(f, "cbOtherHosts");
                    Get<TextBox>(f, "tbOtherHosts").Text = other;
                    Check(f, "cbArrangedRemark");
                    Check(f, "rbPermissionReadOnly");
                    Check(f, "cbImportedEnabled");
                    Check(f, "cbImportedApproved");
                    Get<TextBox>(f, "tbProfile1").Text = "Work";
                    Get<Button>(f, "btnOk").PerformClick();
                }))
                {
                    TestUtil.Click(form, "settingsMenu");
                }
                // What OK saved is read back from the file, as at the next start.
                TestUtil.Saved.Reload();

                TestUtil.Click(form, "allEnabledApplyMenu");
                string hosts = Path.Combine(folder, "hosts");
                string text = File.ReadAllText(hosts);
                Assert.Contains("127.0.0.1 localhost", text);
                // The remark is aligned, so the expected text has 40 − 22 = 18 spaces between '#'
                // and 'tracker'.
                Assert.Contains("0.0.0.0 ads.example.com #" + new string(' ', 40 - 22) + "tracker", text);
                Assert.Contains("1.1.1.1 other.example", text);
                // The read-only permission chosen in the dialog is expected as the ReadOnly
                // attribute of the written file.
                Assert.True(File.GetAttributes(hosts).HasFlag(FileAttributes.ReadOnly));
                // The profile name typed in the dialog appears in brackets on the matching apply
                // item.
                Assert.Equal("Profile 1 [Work]", Get<ToolStripItem>(form, "profile1ApplyMenu").Text);

                // Imported rows come in enabled and approved, so Save keeps them enabled.
                using (TestUtil.AnswerFile(import))
                {
                    TestUtil.Click(form, "importHostsDataMenu");
                }
                TestUtil.Click(form, "saveMenu");
                // The imported row is saved with the same flag field as the seeded row above.
                Assert.Contains(TestUtil.Saved.Items.Cast<string>(), s => s.StartsWith("imp.example%00000100"));
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void BadIpIsRefusedAndCancelChangesNothing()
        {
            Form1 form = TestUtil.StartForm1();
            try
            {
                // Results are caught inside the answer and asserted only after the dialog has
                // gone, outside the timer callback.
                bool openAfterOk = false, marked = false, unmarkedByEdit = false;
                using (TestUtil.Answer<FormSettings>(f =>
                {
                    Check(f, "rbIpCustom");
                    Get<TextBox>(f, "tbIpCustom").Text = "1.2.3";
                    Check(f, "cbLocalhost");
                    Get<Button>(f, "btnOk").PerformClick();
                    // A refused OK leaves the dialog visible with no DialogResult.
                    openAfterOk = f.Visible && f.DialogResult == DialogResult.None;
                    // The invalid address is marked by an image behind pbIpCustom, and the next
                    // edit of the text removes it.
                    marked = Get<PictureBox>(f, "pbIpCustom").BackgroundImage != null;
                    Get<TextBox>(f, "tbIpCustom").Text = "1.2.3.4";
                    unmarkedByEdit = Get<PictureBox>(f, "pbIpCustom").BackgroundImage == null;
                    Get<Button>(f, "btnCancel").PerformClick();
                }))
                {
                    TestUtil.Click(form, "settingsMenu");
                }
                Assert.True(openAfterOk);
                Assert.True(marked);
                Assert.True(unmarkedByEdit);
                // These are the values Reset gave, so Cancel is shown to have saved none of the
                // dialog's changes.
                Assert.True(TestUtil.Saved.ipDefaultCustom);
                Assert.Equal("0.0.0.0", TestUtil.Saved.ipCustom);
                Assert.False(TestUtil.Saved.addLocalhost);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        /// <summary>
        /// Each control shows its setting and saves it back unchanged, inverted flags and indexed
        /// choices included.
        /// </summary>
        [Fact]
        public void OkWithoutChangesKeepsEverySetting()
        {
            Form1 form = TestUtil.StartForm1();
            try
            {
                // The values are set on the live object only, so the dialog has to read them from
                // it.
                var s = TestUtil.Saved;
                s.ipDefaultCustom = false;
                s.ipCustom = "10.1.2.3";
                s.addLocalhost = s.addOtherHosts = s.arrangedRemark = true;
                s.pathOtherHosts = "other";
                s.arrangedRemarkLength = 50;
                s.preRemarkText = "~";
                s.permission = (int)Form1.PermissionEnum.Writable;
                s.importedItemEnabled = s.importedItemApproved = s.insertedItemEnabled = true;
                s.defaultInsertedText = "new";
                s.customTextEditor = true;
                s.pathTextEditor = "editor";
                s.pingDefault = false;
                s.pingCommand = "p";
                s.pingParam = "-c 1";
                s.autoClose = s.ShowWarning = s.ActionSound = true;
                s.autostartMode = (int)autostartModeEnum.SchedulerStart;
                s.changedLight = Color.FromArgb(1, 2, 3);
                s.changedDark = Color.FromArgb(4, 5, 6);
                s.profileNames[4] = "Home";
                // A snapshot of every property by name, taken before the dialog opens, to compare
                // each one after OK.
                Dictionary<string, object> before = s.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => s[p.Name]);

                using (TestUtil.Answer<FormSettings>(f => Get<Button>(f, "btnOk").PerformClick()))
                {
                    TestUtil.Click(form, "settingsMenu");
                }
                foreach (var setting in before)
                {
                    // Equals compares boxed values, but for a reference-valued setting such as the
                    // profile names it compares references, so their contents are checked
                    // separately below.
                    Assert.True(Equals(setting.Value, s[setting.Key]), setting.Key);
                }
                Assert.Equal("Home", s.profileNames[4]);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }
    }
}
