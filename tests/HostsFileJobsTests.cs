using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static urlblocker.Tests.TestUtil;

namespace urlblocker.Tests
{
    /// <summary>Terms, Apply, Save and Apply, Autosave, Data files, scheduler, tray.</summary>
    public class HostsFileJobsTests
    {
        /// <summary>
        /// Both are properties, so every use rebuilds the path and reads the file afresh.
        /// </summary>
        static string hosts => Path.Combine(Saved.hostsLocationPath, "hosts");
        static string Hosts => File.ReadAllText(hosts);

        static void Ends(string tail) => Assert.EndsWith(tail, Hosts);

        static void Pick(Form1 form, string item, string path)
        {
            using (AnswerFile(path))
            {
                Click(form, item);
            }
        }

        static void Run(Action<Form1> test, params string[] items) => Run(null, test, items);

        /// <summary>Starts Form1 on these items; with a week, as a scheduler autostart.</summary>
        static void Run(string week, Action<Form1> test, params string[] items)
        {
            ResetSettings();
            Saved.Items.AddRange(items);
            if (week != null)
            {
                // One copy of the week string for each of the seven days; schedulerData is indexed
                // by DayOfWeek, as the scheduler test shows.
                Saved.schedulerData.AddRange(Enumerable.Repeat(week, 7).ToArray());
                Saved.autostartMode = (int)autostartModeEnum.SchedulerStart;
            }
            // Saving before the start matters: the scheduler test expects profile 2 to be in the
            // file as soon as the form is up.
            Saved.Save();
            Form1 form = StartForm1(false);
            try
            {
                test(form);
            }
            finally
            {
                // In finally, so a failed assertion still closes the form.
                Stop(form);
            }
        }

        static void Tray(Form1 form, string item)
        {
            // Mono's PerformClick does not raise the menu's ItemClicked, which a mouse click raises first.
            ToolStripItem menuItem = Get<ToolStripItem>(form, item);
            Call(menuItem.Owner, "OnItemClicked", new ToolStripItemClickedEventArgs(menuItem));
            menuItem.PerformClick();
            // Lets the queued window messages, such as a hide or show, run before the test checks
            // the form.
            Application.DoEvents();
        }

        /// <summary>Decline leaves the terms unaccepted (Form1 then ends); Accept saves them.</summary>
        [Fact]
        public void TermsAreSavedOnAcceptOnly()
        {
            ResetSettings();
            Saved.accept = false;
            Saved.Save();
            // The form is shown on its own here; Decline must leave accept false in the saved
            // settings.
            using (Answer<FormAccept>(f => Get<Button>(f, "btnDecline").PerformClick()))
            {
                new FormAccept().ShowDialog();
            }
            Assert.False(Saved.accept);
            using (Answer<FormAccept>(f => Get<Button>(f, "btnAccept").PerformClick()))
            {
                // Constructing Form1 with accept unset brings up the terms, which are accepted;
                // Reload then reads what was saved.
                Stop(new Form1());
            }
            Saved.Reload();
            Assert.True(Saved.accept);
        }

        [Fact]
        public void ApplyWritesProfilesOriginalDefaultAndReadOnlyAsPermissionSays() => Run(form =>
        {
            Click(form, "profile2ApplyMenu");
            Assert.StartsWith("# Pridevex | URL Blocker | ", Hosts);
            // Only b.com is written for profile 2: c.com is in profile 2 too, but its flags leave
            // it disabled.
            Ends("\n# Profile: 2\n# \n127.0.0.1 b.com #home\n# 1 item(s)\n");
            Click(form, "allEnabledApplyMenu");
            Ends("\n# Profile: -\n# \n127.0.0.1 a.com\n127.0.0.1 b.com #home\n# 2 item(s)\n");
            File.SetAttributes(hosts, FileAttributes.ReadOnly);
            Click(form, "profile3ApplyMenu");
            // An empty profile writes only the header lines; a read-only file stays read-only
            // under the default permission.
            Ends("\n# Profile: 3\n# \n");
            Assert.True(File.GetAttributes(hosts).HasFlag(FileAttributes.ReadOnly));

            File.WriteAllText(hosts + ".original", "10.0.0.1 intranet.lan\n");
            // With Writable, restoring the original copy also clears the read-only attribute.
            Saved.permission = (int)Form1.PermissionEnum.Writable;
            Click(form, "yourOriginalApplyMenu");
            Assert.Equal("10.0.0.1 intranet.lan\n", Hosts);
            Assert.False(File.GetAttributes(hosts).HasFlag(FileAttributes.ReadOnly));
            Click(form, "windowsDefaultApplyMenu");
            // Windows default writes the embedded hosts resource, decoded as UTF-8.
            Assert.Equal(Encoding.UTF8.GetString(Properties.Resources.hosts), Hosts);
        }, "a.com%10000100", "b.com%01000100%home", "c.com%01000000");

        [Fact]
        public void SaveAndApplyButtonSavesAndAppliesAll() => Run(form =>
        {
            // The host cell is edited, and Save and Apply stores the new host with the flags of
            // the row.
            Grid(form).Rows[0].Cells[3].Value = "b.com";
            Get<ToolStripItem>(form, "toolStripSaveApply").PerformClick();
            Assert.Equal("b.com%01000100", Saved.Items.Cast<string>().Single());
            Ends("\n# Profile: -\n# \n127.0.0.1 b.com\n# 1 item(s)\n");
        }, "a.com%01000100");

        [Fact]
        public void AutosaveSavesChangesBeforeAProfileApplyOnly() => Run(form =>
        {
            Grid(form).Rows[0].Cells[3].Value = "b.com";
            // Without autosave, apply writes the saved item, not the edited one.
            Click(form, "allEnabledApplyMenu");
            Ends("127.0.0.1 a.com\n# 1 item(s)\n");
            Click(form, "autosaveApplyMenu");
            // A Windows default apply does not save, so the saved item is still a.com.
            Click(form, "windowsDefaultApplyMenu");
            Assert.Equal("a.com%00000100", Saved.Items[0]);
            // A profile apply with autosave on saves first, so the edited b.com is written.
            Click(form, "allEnabledApplyMenu");
            Ends("127.0.0.1 b.com\n# 1 item(s)\n");
        }, "a.com%00000100");

        [Fact]
        public void ExportAndImportsLeaveOutWhatIgnoreExistingSays() => Run(form =>
        {
            string wub = NewFolder() + "/list.wub", file = wub + ".txt";
            Pick(form, "exportMenu", wub);
            // Export writes the saved items line by line, flags and remark as stored.
            Assert.Equal(new[] { "a.com%10000100%work", "b.com%01000000" }, File.ReadAllLines(wub));

            Grid(form).Rows[0].Cells[3].Value = "typed.com";
            // n.com has a full flag string; x.com has only four flag digits and does not show up
            // in the rows.
            File.AppendAllText(wub, "n.com%00100100%news\nx.com%0010\n");
            // Tab and double-space separators, an inline comment, an IPv6 address and localhost
            // are mixed in; of these hosts only a.com and h.com are added.
            File.WriteAllLines(file, new[] { "0.0.0.0\ttyped.com", "127.0.0.1 a.com", "127.0.0.1  h.com # hi", "::1 v6.com", "127.0.0.1 localhost" });
            // The saved-items option is on for the wub import, which skips the saved a.com and
            // b.com; it is then switched for the unsaved option, so the hosts import skips
            // typed.com in the grid but adds a.com.
            Click(form, "savedItemDataMenu");
            Pick(form, "importWubDataMenu", wub);
            Click(form, "savedItemDataMenu");
            Click(form, "unsavedItemDataMenu");
            Pick(form, "importHostsDataMenu", file);
            DataGridViewRow[] rows = Grid(form).Rows.Cast<DataGridViewRow>().ToArray();
            Assert.Equal(new object[] { "typed.com", "b.com", "n.com", "a.com", "h.com" }, rows.Select(r => r.Cells[3].Value));
            // A wub line keeps its flags but the import mark: approval pending.
            Assert.Equal(new object[] { null, null, 3, null, null, "news" }, rows[2].Cells.Cast<DataGridViewCell>().Skip(4).Select(c => c.Value));
            // getImportedCell reports row 2, n.com, as an imported row.
            Assert.True((bool)Call(form, "getImportedCell", rows[2].Cells[0]));
            // The text after '#' becomes the remark, without surrounding spaces.
            Assert.Equal("hi", rows[4].Cells[9].Value);
        }, "a.com%10000100%work", "b.com%01000000");

        [Fact]
        public void SchedulerAppliesTheHoursDigitOncePerModeUntilTurnedOff() => Run(new string('2', 24), form =>
        {
            // All 24 hours hold '2', so profile 2 is applied at startup.
            Ends("\n# Profile: 2\n# \n127.0.0.1 b.com\n# 1 item(s)\n");
            File.Delete(hosts);
            // The hour's digit has not changed, so the tick writes nothing and the deleted file
            // stays absent.
            Call(form, "timer1_Tick", null, EventArgs.Empty);
            Assert.False(File.Exists(hosts));
            // Today's digit becomes '1', so the next tick applies profile 1.
            Saved.schedulerData[(int)DateTime.Now.DayOfWeek] = new string('1', 24);
            Call(form, "timer1_Tick", null, EventArgs.Empty);
            Ends("\n# Profile: 1\n# \n127.0.0.1 a.com\n# 1 item(s)\n");
            Click(form, "useSchedulerApplyMenu");
            Assert.False(Get<Timer>(form, "timer1").Enabled);
        }, "a.com%10000100", "b.com%01000100");

        [Fact]
        public void SchedulerSavesAndLoadsOnlySevenLinesOf24DigitsTo7() => Run(form =>
        {
            // The day holds 24 digits from 0 to 7; after the reset every day holds 24 sixes.
            string file = NewFolder() + "/week.ubs", day = "012345670123456701234567";
            Pick(form, "saveSchedulerMenu", file);
            Assert.Equal(Enumerable.Repeat(new string('6', 24), 7), File.ReadAllLines(file));

            // Trailing blank lines, a short line, a digit 8 and a valid line; only the last loads,
            // each other one raises the DataIntegrityError message and leaves the saved sixes.
            foreach (string last in new[] { day + "\n\n", "0123", "012345670123456701234568", day })
            {
                File.WriteAllText(file, string.Concat(Enumerable.Repeat(day + "\n", 6)) + last);
                string text = null;
                using (AnswerFile(file))
                using (Answer<FormMessage>(f => { text = Get<TextBox>(f, "tbText").Text; f.DialogResult = DialogResult.OK; }))
                {
                    Click(form, "loadSchedulerMenu");
                }
                Saved.Reload();
                Assert.Equal(last == day ? null : LangClass.getTextFromDict("DataIntegrityError"), text);
                Assert.Equal(last == day ? day : new string('6', 24), Saved.schedulerData[6]);
            }
        });

        /// <summary>
        /// Mono aborts at the Windows shutdown dialog that ends a force delete, so the click runs
        /// in a runner of its own, and this one reads the registry entry that it leaves.
        /// </summary>
        [Fact]
        public void ForceDeleteAppendsTheHostsFileToPendingOperations()
        {
            // PendingFileRenameOperations is a multi-string value holding source and target pairs;
            // the seed adds one pair with an empty target.
            const string name = "PendingFileRenameOperations";
            Func<RegistryKey> key = () => RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Session Manager");
            // Set only in the child runner started below, which clicks force delete and returns.
            if (Environment.GetEnvironmentVariable("FORCE_DELETE") != null)
            {
                using (Answer<FormMessage>(f => f.DialogResult = DialogResult.Yes))
                {
                    Run(form => Click(form, "forceDeleteMenu"));
                }
                return;
            }
            using (RegistryKey seed = key())
            {
                seed.SetValue(name, new[] { @"\??\C:\setup.tmp", "" }, RegistryValueKind.MultiString);
            }
            // The child runs in a new folder with FORCE_DELETE set and the same test runner,
            // filtered to this method, and its output is dropped.
            Process.Start("sh", $"-c \"cd {NewFolder()} && FORCE_DELETE=1 mono '{Environment.GetCommandLineArgs()[0]}' '{AppDomain.CurrentDomain.BaseDirectory}/Tests.dll' -method {GetType().FullName}.{nameof(ForceDeleteAppendsTheHostsFileToPendingOperations)} > /dev/null 2>&1\"").WaitForExit();
            using (RegistryKey read = key())
            {
                string[] pending = (string[])read.GetValue(name);
                read.DeleteValue(name);
                // Mono reads the empty target back as null.
                Assert.Equal((@"\??\C:\setup.tmp", 3), (pending[0], pending.Length));
                // The entry at index 2 starts with "\??\", holds a path ending in /hosts and ends
                // with a NUL character.
                Assert.Matches(@"^\\\?\?\\/.+/hosts\0$", pending[2]);
            }
        }

        [Fact]
        public void TrayMenuHidesShowsAppliesFlushesAndExits() => Run(form =>
        {
            Tray(form, "hideCtxMenu");
            Assert.False(form.Visible);
            Tray(form, "showCtxMenu");
            Assert.True(form.Visible);
            ToolStripMenuItem apply = Get<ToolStripMenuItem>(form, "applyCtxMenu");
            apply.ShowDropDown();
            // The Profile 1 entry is found by its Tag, not by its text.
            apply.DropDownItems.Cast<ToolStripItem>().Single(i => ApplyEnum.Profile1.Equals(i.Tag)).PerformClick();
            Ends("\n# Profile: 1\n# \n127.0.0.1 a.com\n# 1 item(s)\n");

            string path = Environment.GetEnvironmentVariable("PATH"), cache = hosts + ".dns";
            File.WriteAllText(cache, "a.example");
            Environment.SetEnvironmentVariable("URLBLOCKER_DNS_CACHE", cache);
            // The stub found first on PATH is given the cache file through the variable; after the
            // flush the cache must be empty. PATH is put back right away.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../../stubs") + ":" + path);
            Tray(form, "flushNowCtxMenu");
            Environment.SetEnvironmentVariable("PATH", path);
            Assert.Equal("", File.ReadAllText(cache));

            // Exit shows the hidden window for the question about the change.
            Grid(form).Rows[0].Cells[3].Value = "b.com";
            // An unsaved host edit is pending; the form is hidden, and exit must show it before
            // asking, and Yes lets it close.
            Tray(form, "hideCtxMenu");
            bool shown = false;
            using (Answer<FormMessage>(f => { shown = form.Visible; f.DialogResult = DialogResult.Yes; }))
            {
                Tray(form, "exitCtxMenu");
            }
            Assert.True(shown && form.IsDisposed);
        }, "a.com%10000100");
    }
}
