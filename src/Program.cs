using System;
using System.Windows.Forms;

namespace urlblocker
{
    static class Program
    {
        /// <summary>
        /// Form1 checks for another running instance, the terms and the "autostart" argument
        /// itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
