/*
 * Starts Form1 by hand on reset settings, counting handle creations, and checks that the grid
 * holds ten columns and one row after a single handle.
 */
using System.Windows.Forms;
using Xunit;

namespace urlblocker.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowLoadsItsGridWithAFirstRowInOneHandle()
        {
            TestUtil.ResetSettings();
            Form1 form = new Form1();
            int handles = 0;
            // Subscribed before Show, so a handle recreated during loading is counted too.
            form.HandleCreated += (s, e) => handles++;
            form.Show();
            Application.DoEvents();
            try
            {
                DataGridView grid = TestUtil.Grid(form);
                Assert.Equal(10, grid.ColumnCount);
                Assert.Equal(1, grid.RowCount);
                // A recreated handle runs Load again and, under Mono, leaves a stale search box.
                Assert.Equal(1, handles);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }
    }
}
