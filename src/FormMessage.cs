using System;
using System.Windows.Forms;

namespace urlblocker
{
    // SKELETON: replaced by issue 3
    public partial class FormMessage : Form
    {
        public FormMessage(string title, string text, bool yesNo, Form owner) { Text = title; }
        public static void ExceptionTextOut(Exception e) { new FormMessage("ErrorText", e.Message, false, null).ShowDialog(); }
    }
}
