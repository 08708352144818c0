using System.Windows.Forms;

namespace urlblocker
{
    // SKELETON: replaced by issue 8
    public partial class FormSettings : Form
    {
    }
}
