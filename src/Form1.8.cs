using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace urlblocker
{
    // SKELETON: replaced by issue 6
    public partial class Form1 : Form
    {
        private DataGridViewRow[] getTempRovs()
        {
            DataGridViewRow[] rows = new DataGridViewRow[dataGridView1.Rows.Count];
            dataGridView1.Rows.CopyTo(rows, 0);
            dataGridView1.Rows.Clear();
            return rows;
        }
        private List<string> buildDuplicateList() { return new List<string>(); }
        private void selectedMenu_DropDownOpening(object sender, EventArgs e) { }
        private void selectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
        private void profilesSelectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
        private void remarkSelectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
        private void importedSelectedMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
        private void ShowMenu_DropDownOpening(object sender, EventArgs e) { }
        private void ShowMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
        private void groupShowMenu_DropDownOpening(object sender, EventArgs e) { }
        private void groupShowMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
        private void profilesShowMenu_DropDownOpening(object sender, EventArgs e) { }
        private void profilesShowMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
        private void applyShowMenu_Click(object sender, EventArgs e) { }
    }
}
