using System.Drawing;
using System.Windows.Forms;

namespace urlblocker
{
    // SKELETON: replaced by issue 3
    public static class ClassMyImages
    {
        public static Bitmap getCircle(Color color) { return new Bitmap(16, 16); }
        public static Bitmap getCross(Color color) { return new Bitmap(16, 16); }
        public static Bitmap getPlus(Color color) { return new Bitmap(16, 16); }
        public static Bitmap getCheckbox(Color color, bool isChecked) { return new Bitmap(16, 16); }
        public static Bitmap menuBackImage(ToolStripItem item, Color color) { return new Bitmap(16, 16); }
        public static Bitmap ChangeToColor(Bitmap bitmap, Color color) { return new Bitmap(bitmap); }
    }
}
