using System.Drawing;
using System.Windows.Forms;

namespace urlblocker
{
    // SKELETON: replaced by issue 3
    public static class Theme
    {
        public static Color foreColorDark = Color.White;
        public static void setForm(Form form) { }
        public static void setMenuTheme(ToolStrip toolStrip) { }
        public static Font getFont(Control control) { return control.Font; }
        public static void setFontSize(Form form) { }
        public static Color addGreyLevel(Color color, int level) { return color; }
    }
}
