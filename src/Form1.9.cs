using System;
using System.Windows.Forms;

namespace urlblocker
{
    // SKELETON: replaced by issue 7
    public partial class Form1 : Form
    {
        private void dnsMenu_DropDownOpening(object sender, EventArgs e) { }
        private void dnsMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { }
    }
}
