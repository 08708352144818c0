using System.Windows.Forms;

namespace urlblocker
{
    // SKELETON: replaced by issue 9
    public partial class FormAbout : Form
    {
        public FormAbout(AboutEnum startMode) { }
    }
}
