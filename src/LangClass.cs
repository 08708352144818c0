using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace urlblocker
{
    /// <summary>
    /// The texts come from languages.txt beside the program: a header row of the LanguagesEnum
    /// names, then one tab-separated row per key (a getTextFromDict key or a control/menu Name)
    /// with its text in each language in that order. An empty or missing cell falls back to
    /// English. The Custom texts are kept in a file of the user's own (key, tab, text).
    /// </summary>
    public static class LangClass
    {
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        /// <summary>Names of controls and menu items whose text is never translated.</summary>
        public static List<string> ignoredItems = new List<string>();

        /// <summary>Each key with its texts, indexed by LanguagesEnum (Custom last).</summary>
        internal static Dictionary<string, string[]> dict;
        internal static string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "languages.txt");
        internal static string customFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "urlblocker", "customlanguage.txt");

        private static ToolStripMenuItem languagesMenu;

        #region menu
        /// <summary>
        /// Each entry named after a LanguagesEnum value (plus "Menu") is tagged with that value;
        /// Translate keeps no Tag.
        /// </summary>
        public static void langMenuInit(ToolStripMenuItem languagesMenu)
        {
            LangClass.languagesMenu = languagesMenu;
            foreach (ToolStripItem item in languagesMenu.DropDownItems)
            {
                if (Enum.TryParse(item.Name.Replace("Menu", ""), true, out LanguagesEnum language))
                {
                    item.Tag = (int)language;
                }
            }
        }

        /// <summary>Loads the texts once; without them the Languages menu is disabled.</summary>
        public static void languageChangedInit()
        {
            if (!loadData())
            {
                languagesMenu.Enabled = false;
            }
        }
        #endregion

        #region texts
        /// <summary>True when the texts are there; a failed load leaves the dictionary empty.</summary>
        private static bool loadData()
        {
            if (dict == null)
            {
                dict = new Dictionary<string, string[]>();
                try
                {
                    string[] lines = File.ReadAllLines(dataFile, Encoding.UTF8);
                    for (int i = 1; i < lines.Length; i++)
                    {
                        string[] cells = lines[i].Split('\t');
                        string[] texts = new string[(int)LanguagesEnum.Custom + 1];
                        Array.Copy(cells, 1, texts, 0, Math.Min(cells.Length - 1, (int)LanguagesEnum.Custom));
                        dict[cells[0]] = texts;
                    }
                    if (File.Exists(customFile))
                    {
                        foreach (string line in File.ReadAllLines(customFile, Encoding.UTF8))
                        {
                            string[] cells = line.Split(new[] { '\t' }, 2);
                            if (dict.TryGetValue(cells[0], out string[] texts))
                            {
                                texts[(int)LanguagesEnum.Custom] = cells[1];
                            }
                        }
                    }
                }
                catch
                {
                    dict.Clear();
                }
            }
            return dict.Count > 0;
        }

        /// <summary>The key's text in the current language, else in English, else the key.</summary>
        public static string getTextFromDict(string key)
        {
            if (loadData() && dict.TryGetValue(key, out string[] texts))
            {
                string text = texts[savedSettings.currentLanguage];
                if (string.IsNullOrEmpty(text))
                {
                    text = texts[(int)LanguagesEnum.English];
                }
                if (!string.IsNullOrEmpty(text))
                {
                    return text;
                }
            }
            return key;
        }

        internal static string customText(string[] texts)
        {
            string text = texts[(int)LanguagesEnum.Custom];
            return string.IsNullOrEmpty(text) ? texts[(int)LanguagesEnum.English] : text;
        }

        /// <summary>Every key with its custom text, or the English text where it has none.</summary>
        public static void saveCustomFile()
        {
            loadData();
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string[]> pair in dict)
            {
                lines.Add(pair.Key + "\t" + customText(pair.Value));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(customFile));
            File.WriteAllLines(customFile, lines, Encoding.UTF8);
        }
        #endregion

        #region forms
        /// <summary>
        /// Every control and menu item of the form, at every level, whose Name has an entry gets
        /// its text, except the ignoredItems. Context menus (the tray menu too) belong to no
        /// control, so they are found among the form's fields.
        /// </summary>
        public static void currentLanguageOut(Form form)
        {
            controlsOut(form.Controls);
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (field.GetValue(form) is ContextMenuStrip menu)
                {
                    itemsOut(menu.Items);
                }
            }
        }

        private static void controlsOut(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (translated(control.Name))
                {
                    control.Text = getTextFromDict(control.Name);
                }
                if (control is ToolStrip toolStrip)
                {
                    itemsOut(toolStrip.Items);
                    // Mono lays a strip out again only when told, so wider texts would overlap.
                    toolStrip.PerformLayout();
                }
                controlsOut(control.Controls);
            }
        }

        private static void itemsOut(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (translated(item.Name))
                {
                    item.Text = getTextFromDict(item.Name);
                }
                if (item is ToolStripDropDownItem dropDownItem)
                {
                    itemsOut(dropDownItem.DropDownItems);
                }
            }
        }

        private static bool translated(string name)
        {
            return loadData() && !ignoredItems.Contains(name) && dict.ContainsKey(name);
        }
        #endregion
    }
}
