using System.Collections.Generic;
using System.Windows.Forms;

namespace urlblocker
{
    // SKELETON: replaced by issue 4
    public static class LangClass
    {
        public static List<string> ignoredItems = new List<string>();
        public static void langMenuInit(ToolStripMenuItem languagesMenu) { }
        public static void languageChangedInit() { }
        public static string getTextFromDict(string key) { return key; }
        public static void currentLanguageOut(Form form) { }
        public static void saveCustomFile() { }
    }
}
