using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace urlblocker
{
    // SKELETON: replaced by issue 5
    public partial class Form1 : Form
    {
        private bool areYouSure(string text, Form owner)
        {
            FormMessage fm = new FormMessage(LangClass.getTextFromDict("AreYouSure"), text, true, owner);
            fm.ShowDialog(owner);
            return fm.DialogResult == DialogResult.Yes;
        }

        private void addRow(int count) { }
        private void showItemNumbers() { }
        private bool existChangedRow() { return false; }
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e) { }
        private bool[] getAllProfiles(DataGridViewRow row) { return new bool[profilesNumber]; }
        private void setAllProfiles(DataGridViewRow row, bool[] profiles) { }
        private string getMenuNameByProfilesArray(bool[] profiles) { return ""; }
        private string shorten(string text, int length) { return text; }
        private void markCurrentRow(ContextMenuStrip contextMenuStrip) { }
        private void unmarkCurrentRow(ContextMenuStrip contextMenuStrip) { }
        private void setRemarkPasteMenu(ToolStripMenuItem menuItem) { }
        private void contextMenuStripProfiles_Opening(object sender, CancelEventArgs e) { }
        private void contextMenuStripProfiles_ItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
        private void contextMenuStripProfiles_Closing(object sender, ToolStripDropDownClosingEventArgs e) { }
        private void contextMenuStripRemark_Opening(object sender, CancelEventArgs e) { }
        private void contextMenuStripRemark_ItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
        private void contextMenuStripRemark_Closing(object sender, ToolStripDropDownClosingEventArgs e) { }
        private void groupRemarkCtxMenu_DropDownOpening(object sender, EventArgs e) { }
        private void groupRemarkCtxMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
    }
}
