/*
 * Runs Form1's DNS menu items and ClassDns against an ipconfig script. Each test puts the script's
 * folder first on PATH and points URLBLOCKER_DNS_CACHE at a new file of host names, which the
 * asserts then read back as the cache. Tests that start Form1 through TestUtil stop it in finally.
 * xUnit makes a new instance for each test and disposes it afterwards, so Dispose puts PATH back
 * after every test. The last test writes its own script, which exits with an error.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace urlblocker.Tests
{
    /// <summary>DNS Cache menu and ClassDns, run on the stand-in ipconfig of stubs/.</summary>
    public class DnsTests : IDisposable
    {
        /// <summary>
        /// Read once when the class is first used, before any test has changed PATH.
        /// </summary>
        static readonly string path = Environment.GetEnvironmentVariable("PATH");

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }

        /// <summary>Puts folder first on PATH and the names into a new cache file (returned).</summary>
        static string UseIpconfig(string folder, params string[] names)
        {
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
            string cache = Path.Combine(TestUtil.NewFolder(), "dns-cache.txt");
            File.WriteAllLines(cache, names);
            Environment.SetEnvironmentVariable("URLBLOCKER_DNS_CACHE", cache);
            return cache;
        }

        static string UseStub(params string[] names)
        {
            // Walks up from the build output folder until one holds stubs/ipconfig, so the script
            // is found whatever the output depth.
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "ipconfig")))
            {
                dir = dir.Parent;
            }
            return UseIpconfig(Path.Combine(dir.FullName, "stubs"), names);
        }

        [Fact]
        public void ImportDomainAddsEachDomainOnceLeavingOutHostsFileItems()
        {
            Form1 form = TestUtil.StartForm1();
            try
            {
                File.WriteAllText(Path.Combine(TestUtil.Saved.hostsLocationPath, "hosts"), "127.0.0.1 d.example\n");
                UseStub("Sub.A.example", "www.a.example", "www.b.example", "c.example", "d.example");
                TestUtil.Click(form, "hostsFileIgnoreMenu");
                TestUtil.Click(form, "importLevel1DnsMenu");

                DataGridView grid = TestUtil.Grid(form);
                // Only rows with a host in column 3 are compared, so an empty row is skipped.
                DataGridViewRow[] rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !string.IsNullOrEmpty(r.Cells[3].Value as string)).ToArray();
                Assert.Equal(new[] { "a.example", "b.example", "c.example" }, rows.Select(r => r.Cells[3].Value.ToString()));
                Assert.All(rows, r => Assert.True((bool)TestUtil.Call(form, "getImportedCell", r.Cells[0])));
                Assert.True(grid.Columns[0].Visible);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void InfoListsTheCacheAndCopiesItOnYes()
        {
            Form1 form = TestUtil.StartForm1();
            try
            {
                UseStub("www.b.example", "a.example");
                using (TestUtil.Answer<FormMessage>(f => f.DialogResult = DialogResult.Yes))
                {
                    TestUtil.Click(form, "defaultInfoDnsMenu");
                }
                Assert.Equal("a.example" + Environment.NewLine + "www.b.example" + Environment.NewLine, Clipboard.GetText());
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void FlushNowEmptiesTheCache()
        {
            Form1 form = TestUtil.StartForm1();
            try
            {
                string cache = UseStub("a.example");
                TestUtil.Click(form, "flushNowDnsMenu");
                Assert.Equal("", File.ReadAllText(cache));
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void FlushAutoIsSavedShownCheckedAndFlushesOnApply()
        {
            Form1 form = TestUtil.StartForm1();
            try
            {
                string cache = UseStub("a.example");
                TestUtil.Click(form, "flushAutoDnsMenu");
                Assert.True(TestUtil.Saved.autoFlush);
                // Clicking only saves the setting: the cache still holds a.example, compared with
                // Trim because WriteAllLines ended it with a newline.
                Assert.Equal("a.example", File.ReadAllText(cache).Trim());

                ToolStripMenuItem dnsMenu = TestUtil.Get<ToolStripMenuItem>(form, "dnsMenu");
                // The check mark is read with the drop-down open, which is closed again before
                // Apply.
                dnsMenu.ShowDropDown();
                Assert.True(TestUtil.Get<ToolStripMenuItem>(form, "flushAutoDnsMenu").Checked);
                dnsMenu.HideDropDown();

                TestUtil.Click(form, "allEnabledApplyMenu");
                Assert.Equal("", File.ReadAllText(cache));
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void DomainSearchThrowsWhenIpconfigFails()
        {
            string folder = TestUtil.NewFolder();
            string failing = Path.Combine(folder, "ipconfig");
            // The script prints a record line holding a name and then exits with 1, so
            // DomainSearch must throw even though its output has a host; chmod makes the script
            // runnable.
            File.WriteAllText(failing, "#!/bin/sh\necho '    Record Name . . . . . : a.example'\nexit 1\n");
            System.Diagnostics.Process.Start("chmod", "+x " + failing).WaitForExit();
            UseIpconfig(folder);
            Assert.ThrowsAny<Exception>(() => ClassDns.DomainSearch());
        }
    }
}
