using System.Windows.Forms;

namespace urlblocker
{
    // SKELETON: replaced by issue 4
    public partial class FormTranslate : Form
    {
    }
}
