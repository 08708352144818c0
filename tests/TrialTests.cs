/*
 * Checks the trial period and the About dialog by writing the recorded trial start into the
 * current user's registry before Form1 starts. A day count becomes a date that many days back,
 * null removes the value, and a string is stored as it is. Each test then reads what the window
 * shows: the activate label, which menus stay enabled, and the two pages of FormAbout read by one
 * helper. Tests remove the value in finally so that a later test starts without one.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace urlblocker.Tests
{
    /// <summary>
    /// The shareware trial and the About dialog. Each test sets the recorded start date itself
    /// and removes it at the end, so the next start is a fresh trial again.
    /// </summary>
    public class TrialTests
    {
        /// <summary>
        /// The key and value under the current user that the trial start is read from and written
        /// to.
        /// </summary>
        const string registryPath = @"SOFTWARE\Pridevex";
        const string trialStartName = "TrialStart";

        /// <summary>
        /// An int n stores today's date minus n days as yyyy-MM-dd in the invariant culture, so 10
        /// gives the date ten days ago; null deletes the value without failing if it is absent;
        /// anything else is stored unchanged.
        /// </summary>
        static void setStart(object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath))
            {
                if (value == null)
                {
                    key.DeleteValue(trialStartName, false);
                }
                else
                {
                    key.SetValue(trialStartName, value is int daysBack
                        ? DateTime.Today.AddDays(-daysBack).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                        : value);
                }
            }
        }

        static object getStart()
        {
            // CreateSubKey opens the key or creates it, so reading never meets a missing key; a
            // missing value reads as null.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath))
            {
                return key.GetValue(trialStartName);
            }
        }

        /// <summary>Opens FormAbout through the item and returns its text on both pages.</summary>
        static string[] aboutPages(Form1 form, string itemField)
        {
            // Index 0 holds the page the item opened on, index 1 the other page.
            string[] pages = new string[2];
            using (TestUtil.Answer<FormAbout>(f =>
            {
                Label text = TestUtil.Get<Label>(f, "lbText");
                pages[0] = text.Text;
                // Switches to the other page: the activation item when opened from About,
                // otherwise the About item.
                TestUtil.Get<ToolStripItem>(f, itemField == "aboutMenu" ? "activationMenu" : "aboutMenu").PerformClick();
                pages[1] = text.Text;
                // Closing the dialog ends its modal loop so that the click below returns.
                f.Close();
            }))
            {
                TestUtil.Get<ToolStripItem>(form, itemField).PerformClick();
            }
            return pages;
        }

        [Fact]
        public void FreshProfileRecordsTheStartAndRunsTheTrialWithEveryMenu()
        {
            // With no recorded start, starting the window should record today.
            setStart(null);
            Form1 form = TestUtil.StartForm1();
            try
            {
                // The start is stored as a string in the same yyyy-MM-dd form that setStart
                // writes.
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), getStart());
                Assert.False(TestUtil.Get<ToolStripItem>(form, "lbActivate").Visible);
                // During the trial every top-level menu is enabled.
                Assert.All(TestUtil.Get<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripItem>(), i => Assert.True(i.Enabled));

                string[] pages = aboutPages(form, "aboutMenu");
                Assembly program = typeof(Form1).Assembly;
                Assert.Contains(program.GetCustomAttribute<AssemblyProductAttribute>().Product, pages[0]);
                Assert.Contains(program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, pages[0]);
                Assert.Contains(program.GetCustomAttribute<AssemblyCompanyAttribute>().Company, pages[0]);
                // On the day of the first start, all 30 days remain.
                Assert.Equal(LangClass.getTextFromDict("TrialDaysLeft") + ": 30 / 30", pages[1]);
            }
            finally
            {
                TestUtil.Stop(form);
                setStart(null);
            }
        }

        [Fact]
        public void DaysLeftSetTheActivateLabelAndResetSettingsKeepsThem()
        {
            string activate = LangClass.getTextFromDict("Activate");
            // Each case holds days back, whether the label shows and its text: 3 back leaves 27
            // days and no label, 10 back leaves 20, and 27 back leaves 3.
            var cases = new[] { (3, false, ""), (10, true, activate + " [20]"), (27, true, activate + " [3]") };
            try
            {
                foreach (var (daysBack, shown, text) in cases)
                {
                    setStart(daysBack);
                    Form1 form = TestUtil.StartForm1();
                    ToolStripItem label = TestUtil.Get<ToolStripItem>(form, "lbActivate");
                    Assert.Equal(shown, label.Visible);
                    if (shown)
                    {
                        Assert.Equal(text, label.Text);
                        // Only the last case, with 3 days left, carries an image on the label.
                        Assert.Equal(daysBack == 27, label.Image != null);
                    }
                    if (daysBack == 10)
                    {
                        // Setting DialogResult closes the modal question as Yes.
                        using (TestUtil.Answer<FormMessage>(f => f.DialogResult = DialogResult.Yes))
                        {
                            TestUtil.Click(form, "resetSettingsMenu");
                        }
                        // Resetting the settings disposes the window.
                        Assert.True(form.IsDisposed);
                        TestUtil.Stop(form);
                        // StartForm1 resets the settings again, yet the label text stays, because
                        // the start date is in the registry and not in the settings.
                        form = TestUtil.StartForm1();
                        Assert.Equal(text, TestUtil.Get<ToolStripItem>(form, "lbActivate").Text);
                    }
                    TestUtil.Stop(form);
                }
            }
            finally
            {
                setStart(null);
            }
        }

        [Fact]
        public void EndedTrialLocksAllButWindowsDefaultAutostartAndActivate()
        {
            // 31 days back is past the 30-day trial.
            setStart(31);
            Form1 form = TestUtil.StartForm1();
            try
            {
                ToolStripItem label = TestUtil.Get<ToolStripItem>(form, "lbActivate");
                Assert.True(label.Visible && label.Enabled);
                // Once the trial has ended, the label shows the bare word without a day count.
                Assert.Equal(LangClass.getTextFromDict("Activate"), label.Text);
                Assert.False(TestUtil.Get<ToolStripItem>(form, "dataMenu").Enabled);

                ToolStripMenuItem apply = TestUtil.Get<ToolStripMenuItem>(form, "applyMenu");
                // The drop-down is opened first so that its opening handlers set which items are
                // enabled.
                apply.ShowDropDown();
                var enabled = apply.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Enabled).Select(i => i.Tag).ToList();
                apply.HideDropDown();
                // Only the item tagged ApplyEnum.Default stays usable.
                Assert.Equal(new object[] { ApplyEnum.Default }, enabled);

                ToolStripMenuItem others = TestUtil.Get<ToolStripMenuItem>(form, "othersMenu");
                others.ShowDropDown();
                var usable = others.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Enabled).Select(i => i.Name).ToList();
                others.HideDropDown();
                Assert.Equal(new[] { "autostartMenu" }, usable);

                // Opened from the activate label, the first page is the activation page with the
                // trial-ended text, and the second is the About page.
                string[] pages = aboutPages(form, "lbActivate");
                Assert.Equal(LangClass.getTextFromDict("TrialEnded"), pages[0]);
                Assert.Contains(typeof(Form1).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product, pages[1]);
                // Looking at both pages does not unlock the data menu.
                Assert.False(TestUtil.Get<ToolStripItem>(form, "dataMenu").Enabled);
            }
            finally
            {
                TestUtil.Stop(form);
                setStart(null);
            }
        }

        [Fact]
        public void UnreadableStartDateLeavesNoDaysAndIsNotRecordedAnew()
        {
            // A start value that is not a date.
            setStart("garbage");
            Form1 form = TestUtil.StartForm1();
            try
            {
                // The window counts as neither activated nor in trial, so the data menu is locked.
                Assert.False(ClassKey.activated);
                Assert.False(TestUtil.Get<ToolStripItem>(form, "dataMenu").Enabled);
                // The unreadable value is kept rather than replaced with today's date.
                Assert.Equal("garbage", getStart());
            }
            finally
            {
                TestUtil.Stop(form);
                setStart(null);
            }
        }
    }
}
