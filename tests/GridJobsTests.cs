/*
 * Drives the main form's grid menus, context menus and dialogs through the reflection helpers
 * imported from TestUtil, each test on freshly reset settings. Run loads saved items written as
 * "host%flags[%remark]", opens the form and hands the test both the form and its grid. Host
 * right-clicks a row's host cell before raising the menu click, Answered and Password answer the
 * modal dialog a click opens, and Program puts a logging shell script first on PATH so that
 * started processes can be checked. Dispose puts back PATH, the working directory and the registry
 * value the password tests can leave behind.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static urlblocker.Tests.TestUtil;

namespace urlblocker.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so Dispose runs after
    /// every test, passed or failed.
    /// </summary>
    public class GridJobsTests : IDisposable
    {
        /// <summary>
        /// Static, so it is read once, before any test of this class changes PATH; Program builds
        /// each new PATH from this value, so stub folders from earlier calls do not pile up.
        /// </summary>
        static readonly string path = Environment.GetEnvironmentVariable("PATH");
        /// <summary>
        /// Taken per instance when the test starts, because AutostartErrorAndOpenEditor moves the
        /// working directory to a new folder.
        /// </summary>
        readonly string folder = Environment.CurrentDirectory;

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Environment.CurrentDirectory = folder;
            // The value name comes from FormPassword's getAppId; passing false makes DeleteValue
            // quiet when no password was ever stored.
            Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Pridevex").DeleteValue((string)Call(typeof(FormPassword), "getAppId"), false);
        }

        static void Run(Action<Form1, DataGridView> test, params string[] items)
        {
            // Items are added after the reset, so the reset cannot drop them; the using block
            // disposes the form even when the test throws.
            ResetSettings();
            Saved.Items.AddRange(items);
            using (Form1 form = StartForm1(false))
            {
                test(form, Grid(form));
            }
        }

        /// <summary>
        /// The event args take column before row, the reverse of this helper's parameters; the
        /// click count is 1.
        /// </summary>
        static void Mouse(Form1 form, int row, int column, MouseButtons button = MouseButtons.Left) =>
            Call(form, "dataGridView1_CellMouseClick", Grid(form), new DataGridViewCellMouseEventArgs(column, row, 0, 0, new MouseEventArgs(button, 1, 0, 0, 0)));

        // Mono's PerformClick does not raise the menu's ItemClicked, a mouse click does.
        static ToolStripItemCollection Host(Form1 form, int row, string item)
        {
            // Column 3 holds the host text, as Hosts reads it, so the right click lands on the
            // row's host before the menu item is clicked.
            Mouse(form, row, 3, MouseButtons.Right);
            ToolStripMenuItem menu = Get<ToolStripMenuItem>(form, item);
            Call(menu.Owner, "OnItemClicked", new ToolStripItemClickedEventArgs(menu));
            // The drop-down is shown so that the returned submenu items exist and can be clicked
            // or inspected.
            menu.ShowDropDown();
            return menu.DropDownItems;
        }

        static void Answered<T>(Form1 form, string item, Action<T> answer) where T : Form
        {
            using (Answer(answer))
            {
                Click(form, item);
            }
        }

        // Current, new and confirmed password, OK; a refused dialog is closed.
        static void Password(Form1 form, string item, string current, string next = null) => Answered<FormPassword>(form, item, f =>
        {
            Get<TextBox>(f, "tbPassword").Text = current;
            Get<TextBox>(f, "tbConfirm1").Text = Get<TextBox>(f, "tbConfirm2").Text = next;
            Get<Button>(f, "btnOk").PerformClick();
            f.Close();
        });

        /// <summary>
        /// Joins the host cells of visible rows; with selected, only rows whose check cell (column
        /// 1) holds a value count. For a.com, b.com and c.com with only b.com checked this gives
        /// "b.com".
        /// </summary>
        static string Hosts(DataGridView grid, bool selected = false) => string.Join(",", grid.Rows.Cast<DataGridViewRow>()
            .Where(r => r.Visible && (!selected || r.Cells[1].Value != null)).Select(r => r.Cells[3].Value));

        // A program, first on PATH, that adds "name arguments" to its path + ".log".
        static string Program(string name, string after = "")
        {
            // The script appends "name arguments" to name + ".log"; chmod must finish first or the
            // started program could not run. A non-empty after must end in ':' so it stays a
            // separate PATH entry, as the ping call passes it.
            string file = NewFolder() + "/" + name;
            File.WriteAllText(file, "#!/bin/sh\necho \"" + name + " $*\" >> " + file + ".log\n");
            System.Diagnostics.Process.Start("chmod", "+x " + file).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(file) + ":" + after + path);
            return file;
        }

        [Fact]
        public void HostMenuCopyPasteInsertPing() => Run((form, grid) =>
        {
            // Copying row 0 puts its host on the clipboard; the next line wraps it in a full URL,
            // which the paste keeps whole in row 1.
            Host(form, 0, "copyUrlCtxMenu");
            Clipboard.SetText("https://www." + Clipboard.GetText() + "/x");
            Host(form, 1, "pasteUrlCtxMenu");
            ToolStripItemCollection special = Host(form, 0, "pasteSpecialUrlCtxMenu");
            // Paste special offers host variants built from the clipboard URL; the third,
            // ads.example.com, is the host row 0 already holds.
            Assert.Equal("example.com,www.example.com,ads.example.com,www.ads.example.com", string.Join(",", special.Cast<ToolStripItem>()));
            Assert.False(special[2].Enabled);
            special[3].PerformClick();
            Host(form, 0, "insertUrlCtxMenu")[0].PerformClick();
            Assert.Equal("www.ads.example.com,example.com,https://www.ads.example.com/x", Hosts(grid));

            // The stubs folder comes after the ping script's folder on PATH; once the insert has
            // run, row 1 is example.com, and the sleep gives the started process time to write its
            // log.
            string ping = Program("ping.exe", Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../../stubs:"));
            Host(form, 1, "pingUrlCtxMenu")[0].PerformClick();
            Thread.Sleep(1000);
            Assert.Equal(new[] { "ping.exe example.com" }, File.ReadAllLines(ping + ".log"));
        }, "ads.example.com%10000100", "b.org%00000100");

        [Fact]
        public void SelectCopyHostRangeAndCellClicks() => Run((form, grid) =>
        {
            // The search ".com" hides x.net, so the select and copy menus below act on the three
            // visible rows only; b.com's flags make it the disabled one.
            Get<ToolStripTextBox>(form, "tbSearchMain").Text = ".com";
            foreach (var (item, selected) in new[] { ("disabledSelectMenu", "b.com"), ("enabledSelectMenu", "a.com,c.com"), ("invertMenu", "b.com"), ("allMenu", "a.com,b.com,c.com") })
            {
                Click(form, item);
                Assert.Equal(selected, Hosts(grid, true));
            }
            foreach (var (item, separator) in new[] { ("lineCommaSelectedMenu", ","), ("lineSpaceSelectedMenu", " "), ("linesSelectedMenu", Environment.NewLine) })
            {
                Click(form, item);
                Assert.Equal(string.Join(separator, "a.com", "b.com", "c.com"), Clipboard.GetText());
            }

            Get<ToolStripTextBox>(form, "tbSearchMain").Text = "";
            Click(form, "noneMenu");
            // Checking rows 0 and 2 and then using up-down range also checks the row between them.
            Mouse(form, 0, 1);
            Mouse(form, 2, 1);
            Click(form, "upDownRangeMenu");
            Assert.Equal("a.com,b.com,c.com", Hosts(grid, true));
            Click(form, "noneMenu");
            Mouse(form, 1, 1);
            Click(form, "upRangeMenu");
            Assert.Equal("a.com,b.com", Hosts(grid, true));
            // Row 0 is still checked from the up range, so this click unchecks it, and down range
            // then gives rows 1 to 3.
            Mouse(form, 0, 1);
            Click(form, "downRangeMenu");
            Assert.Equal("b.com,c.com,x.net", Hosts(grid, true));

            Mouse(form, 0, 2);
            // Clicking column 5 of row 0 stores 2 there, the number of that profile column; column
            // 0 is clicked on row 1.
            Mouse(form, 0, 5);
            Mouse(form, 1, 0);
            DataGridViewCellCollection a = grid.Rows[0].Cells, b = grid.Rows[1].Cells;
            Assert.True(a[2].Tag == null && 2.Equals(a[5].Value) && a[1].Tag != null && b[0].Tag == null && b[1].Tag != null);
        }, "a.com%00000100", "b.com%00000001", "c.com%00000100", "x.net%00000000");

        [Fact]
        public void SortAndSearch() => Run((form, grid) =>
        {
            // Each order is checked by the first letters of the hosts in row order; A.example.com
            // keeps its capital, so 'A' stands for it.
            foreach (var (item, order) in new[] { ("normalizedSortMenu", "Abcd"), ("domainSortMenu", "dAcb"), ("subdomainLevelSortMenu", "dAbc"), ("profilesSortMenu", "Adbc"), ("remarkSortMenu", "cAdb"), ("defaultSortMenu", "Abcd") })
            {
                Click(form, item);
                Assert.Equal(order, string.Concat(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value.ToString()[0])));
            }
            // "I" matches without regard to case: the 'i' in b.site.org and in the remark "Mid" of
            // d.net, while zeta and alpha have none.
            Get<ToolStripTextBox>(form, "tbSearchMain").Text = "I";
            foreach (var (item, shown) in new[] { ("urlSearchMenu", "b.site.org"), ("remarkSearchMenu", "d.net"), ("urlRemarkSearchMenu", "b.site.org,d.net") })
            {
                Click(form, item);
                Assert.Equal(shown, Hosts(grid));
            }
            Assert.True(Get<ToolStripTextBox>(form, "tbSearchMain").Width > 0);
        }, "b.site.org%00100100%zeta", "A.example.com%10000100%alpha", "c.x.y.example.com%00000100", "d.net%01000100%Mid");

        [Fact]
        public void PasswordAddLockChange() => Run((form, grid) =>
        {
            // No current password is given yet; "one" becomes the password, and a lock with the
            // wrong "two" leaves the grid usable.
            Password(form, "passwordMenu", null, "one");
            Password(form, "lockMenu", "two");
            Assert.True(grid.Enabled);
            Password(form, "lockMenu", "one");
            // While the grid is locked, closing asks a question; closing that dialog keeps the
            // form open and locked.
            using (Answer<FormMessage>(f => f.Close()))
            {
                form.Close();
            }
            Assert.True(!form.IsDisposed && !grid.Enabled);
            Password(form, "lockMenu", "one");
            Assert.True(grid.Enabled);
            // Changing the password needs the current one; afterwards only "new" locks the grid.
            Password(form, "passwordMenu", "one", "new");
            Password(form, "lockMenu", "new");
            Assert.False(grid.Enabled);
        });

        [Fact]
        public void SizeTooltipButtonsResetUpgrade() => Run((form, grid) =>
        {
            form.Size = new Size(700, 500);
            Click(form, "saveSizeMenu");
            Click(form, "tooltipMenu");
            Click(form, "buttonsMenu");
            // Reset is declined by closing its dialog; upgrade answered Yes disposes the form, so
            // settings are reloaded and a second form is started.
            Answered<FormMessage>(form, "resetSettingsMenu", f => f.Close());
            Answered<FormMessage>(form, "upgradeSettingsMenu", f => f.DialogResult = DialogResult.Yes);
            Assert.True(form.IsDisposed);
            Saved.Reload();
            using (form = StartForm1(false))
            {
                ToolStripItem info = Get<ToolStripItem>(form, "lbInfo");
                info.Text = "hint";
                // The saved 700x500 size survives, the settings button is not available after the
                // buttons toggle, and the single saved item is kept.
                Assert.Equal((new Size(700, 500), "", false, 1), (form.Size, info.Text, Get<ToolStripItem>(form, "toolStripSettings").Available, Saved.Items.Count));
            }
        }, "a.com%00000100");

        [Fact]
        public void AutostartErrorAndOpenEditor() => Run((form, grid) =>
        {
            string hosts = Saved.hostsLocationPath + "/hosts", error = null;
            // In an empty working folder autostart fails; the error dialog text has to name
            // TaskService, and the form stays open.
            Environment.CurrentDirectory = NewFolder();
            using (Answer<FormMessage>(f => { error = Get<TextBox>(f, "tbText").Text; f.Close(); }))
            {
                Answered<FormAutoStart>(form, "autostartMenu", f => f.Close());
            }
            Assert.True(error.Contains("TaskService") && !form.IsDisposed);

            Saved.customTextEditor = true;
            // The editor is the logging script, so both open menus can be checked through its log;
            // the sleep lets both processes write it.
            Saved.pathTextEditor = Program("editor");
            File.WriteAllText(hosts, "");
            File.WriteAllText(hosts + ".original", "");
            Click(form, "hostsFileOpenMenu");
            Click(form, "originalOpenMenu");
            Thread.Sleep(1000);
            Assert.Equal(new[] { "editor " + hosts, "editor " + hosts + ".original" }, File.ReadAllLines(Saved.pathTextEditor + ".log"));
        });
    }
}
