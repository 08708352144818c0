using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace urlblocker
{
    /// <summary>
    /// Colours and fonts of the forms and menus, taken from the darkTheme and classicFontStyle
    /// settings.
    /// </summary>
    public static class Theme
    {
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        #region colours

        public static Color foreColorDark = Color.FromArgb(230, 230, 230);
        private static Color backColorDark = Color.FromArgb(32, 32, 32);
        private static Color foreColorLight = Color.Black;
        private static Color backColorLight = Color.FromArgb(0xf0, 0xf0, 0xf0);

        private static Color foreColor => savedSettings.darkTheme ? foreColorDark : foreColorLight;
        private static Color backColor => savedSettings.darkTheme ? backColorDark : backColorLight;

        /// <summary>
        /// Colours the form and all its controls. Text boxes are a little lighter than the form,
        /// and buttons stand out from it.
        /// </summary>
        public static void setForm(Form form)
        {
            setControl(form);
        }

        private static void setControl(Control control)
        {
            control.ForeColor = foreColor;
            control.BackColor = backColor;
            if (control is TextBoxBase)
            {
                control.BackColor = addGreyLevel(backColor, savedSettings.darkTheme ? 20 : 15);
            }
            else if (control is Button)
            {
                control.BackColor = addGreyLevel(backColor, savedSettings.darkTheme ? 30 : -15);
            }
            foreach (Control child in control.Controls)
            {
                setControl(child);
            }
        }

        /// <summary>
        /// Colours a menu strip, status strip or context menu and all its drop-downs. The items
        /// take the colours of the strip that holds them.
        /// </summary>
        public static void setMenuTheme(ToolStrip toolStrip)
        {
            toolStrip.ForeColor = foreColor;
            toolStrip.BackColor = backColor;
            // Mono's default renderer paints menu and status strips with its own gradient, and
            // its system renderer draws no check marks in drop-downs.
            if (toolStrip is ToolStripDropDown)
            {
                toolStrip.Renderer = menuRenderer;
            }
            else
            {
                toolStrip.RenderMode = ToolStripRenderMode.System;
            }
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.ForeColor = foreColor;
                if (item is ToolStripDropDownItem dropDownItem)
                {
                    setMenuTheme(dropDownItem.DropDown);
                }
            }
        }

        private static ToolStripRenderer menuRenderer = new ToolStripProfessionalRenderer(new MenuColors());

        /// <summary>
        /// The highlight of the item under the mouse and of the check marks, in the theme's grey.
        /// </summary>
        private class MenuColors : ProfessionalColorTable
        {
            public override Color MenuItemSelected => addGreyLevel(backColor, savedSettings.darkTheme ? 50 : -40);
            public override Color MenuItemSelectedGradientBegin => MenuItemSelected;
            public override Color MenuItemSelectedGradientEnd => MenuItemSelected;
            public override Color MenuItemBorder => foreColor;
            public override Color CheckBackground => MenuItemSelected;
            public override Color CheckSelectedBackground => MenuItemSelected;
            public override Color ButtonSelectedBorder => foreColor;
        }

        /// <summary>
        /// Lightens (positive level) or darkens (negative level) a colour; each channel stays
        /// within 0-255 and the alpha is kept.
        /// </summary>
        public static Color addGreyLevel(Color color, int level)
        {
            Func<int, int> add = channel => Math.Max(0, Math.Min(255, channel + level));
            return Color.FromArgb(color.A, add(color.R), add(color.G), add(color.B));
        }

        #endregion

        #region fonts

        /// <summary>
        /// The first family of each list that this machine has is used, so that the classic style
        /// differs from the modern one where the Windows fonts are missing.
        /// </summary>
        private static string[] modernFamilies = { "Segoe UI", "DejaVu Sans" };
        private static string[] classicFamilies = { "Microsoft Sans Serif", "Nimbus Sans", "Liberation Sans" };

        private static string familyName(string[] names)
        {
            return names.FirstOrDefault(name => FontFamily.Families.Any(f => f.Name == name)) ?? names[0];
        }

        /// <summary>
        /// The font of the current style in the control's own font style (bold stays bold).
        /// </summary>
        public static Font getFont(Control control)
        {
            if (savedSettings.classicFontStyle)
            {
                return new Font(familyName(classicFamilies), 8.25F, control.Font.Style);
            }
            return new Font(familyName(modernFamilies), 9F, control.Font.Style);
        }

        /// <summary>
        /// The form's font; the controls that have no font of their own take it from the form.
        /// The layout was scaled to the screen's font when the form was built, so a new font no
        /// longer scales it (Form1's saved size, the dialogs' fixed layouts).
        /// </summary>
        public static void setFontSize(Form form)
        {
            form.AutoScaleMode = AutoScaleMode.None;
            form.Font = getFont(form);
        }

        #endregion
    }
}
