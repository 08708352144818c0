using System.Windows.Forms;
using Xunit;

namespace urlblocker.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowLoadsItsGridWithAFirstRow()
        {
            Form1 form = TestUtil.StartForm1();
            try
            {
                DataGridView grid = TestUtil.Grid(form);
                Assert.Equal(10, grid.ColumnCount);
                Assert.Equal(1, grid.RowCount);
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }
    }
}
