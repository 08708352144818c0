using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace urlblocker
{
    /// <summary>
    /// Small images drawn in code: 16 x 16 pixels, so they fit the grid's 26-pixel rows and the
    /// menus.
    /// </summary>
    public static class ClassMyImages
    {
        private const int size = 16;

        private static Bitmap draw(Color color, float penWidth, Action<Graphics, Pen, Brush> paint)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Pen pen = new Pen(color, penWidth))
            using (Brush brush = new SolidBrush(color))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                paint(g, pen, brush);
            }
            return bitmap;
        }

        public static Bitmap getCircle(Color color)
        {
            return draw(color, 1, (g, pen, brush) => g.FillEllipse(brush, 3, 3, 10, 10));
        }

        public static Bitmap getCross(Color color)
        {
            return draw(color, 3, (g, pen, brush) =>
            {
                g.DrawLine(pen, 3, 3, 13, 13);
                g.DrawLine(pen, 13, 3, 3, 13);
            });
        }

        public static Bitmap getPlus(Color color)
        {
            return draw(color, 3, (g, pen, brush) =>
            {
                g.DrawLine(pen, 8, 2, 8, 14);
                g.DrawLine(pen, 2, 8, 14, 8);
            });
        }

        public static Bitmap getCheckbox(Color color, bool isChecked)
        {
            return draw(color, 1.5F, (g, pen, brush) =>
            {
                g.DrawRectangle(pen, 2, 2, 12, 12);
                if (isChecked)
                {
                    g.DrawLines(pen, new[] { new Point(5, 8), new Point(7, 11), new Point(11, 5) });
                }
            });
        }

        /// <summary>
        /// A background of the item's size: a light fill and a frame in the colour.
        /// </summary>
        public static Bitmap menuBackImage(ToolStripItem item, Color color)
        {
            Bitmap bitmap = new Bitmap(item.Width, item.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(Color.FromArgb(80, color)))
            using (Pen pen = new Pen(color, 2))
            {
                g.FillRectangle(brush, 0, 0, item.Width, item.Height);
                g.DrawRectangle(pen, 1, 1, item.Width - 2, item.Height - 2);
            }
            return bitmap;
        }

        /// <summary>
        /// A copy of the icon in which every visible pixel takes the colour and keeps its alpha.
        /// </summary>
        public static Bitmap ChangeToColor(Bitmap bitmap, Color color)
        {
            // A clone in this format keeps the exact colours (Mono's new Bitmap(bitmap) rounds them).
            Bitmap result = bitmap.Clone(new Rectangle(Point.Empty, bitmap.Size), PixelFormat.Format32bppArgb);
            for (int x = 0; x < result.Width; x++)
            {
                for (int y = 0; y < result.Height; y++)
                {
                    int alpha = result.GetPixel(x, y).A;
                    if (alpha > 0)
                    {
                        result.SetPixel(x, y, Color.FromArgb(alpha, color));
                    }
                }
            }
            return result;
        }
    }
}
