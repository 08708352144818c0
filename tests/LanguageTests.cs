/*
 * Checks how menu and tooltip texts follow the chosen language: German or English from the
 * language data file, a custom translation edited in the translate dialog and saved to its own
 * file, and the fallbacks when a text is missing. FreshTexts deletes the custom file and drops the
 * loaded dictionary so each test reads texts anew, and restarts check that the choice and custom
 * texts survive. Items named in ignoredItems keep their text, and a missing data file disables the
 * languages menu.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace urlblocker.Tests
{
    public class LanguageTests
    {
        static string Text(Form1 form, string item) => TestUtil.Get<ToolStripItem>(form, item).Text;

        /// <summary>Texts loaded anew and no custom file, as at a first start.</summary>
        static void FreshTexts()
        {
            // Setting dict to null makes the next use load the texts again, as the custom-file
            // test shows when saveCustomFile fills dict once more.
            File.Delete(LangClass.customFile);
            LangClass.dict = null;
        }

        static void EditCustom(FormTranslate form, string key, string text, string button)
        {
            DataGridView grid = TestUtil.Get<DataGridView>(form, "dgvTexts");
            // Column 0 holds the key and column 2 the custom text; the button then takes or drops
            // the edit.
            grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == key).Cells[2].Value = text;
            TestUtil.Get<Button>(form, button).PerformClick();
        }

        [Fact]
        public void GermanReachesEveryLevelAndStaysAfterRestartAndEnglishTurnsItBack()
        {
            FreshTexts();
            Form1 form = TestUtil.StartForm1();
            try
            {
                TestUtil.Click(form, "germanMenu");
                Assert.Equal((int)LanguagesEnum.German, TestUtil.Saved.currentLanguage);

                // The form is stopped and started again, so the German texts come from the saved
                // language.
                TestUtil.Stop(form);
                form = TestUtil.StartForm1(false);
                Assert.Equal("Daten", Text(form, "dataMenu"));
                Assert.Equal("Nach oben", Text(form, "upRangeMenu"));
                Assert.Equal("Kopieren", Text(form, "copyUrlCtxMenu"));
                Assert.Equal("Beenden", Text(form, "exitCtxMenu"));
                ToolStripItem add = TestUtil.Get<ToolStripItem>(form, "toolStripAdd");
                // Entering the add button writes its description into lbInfo.
                TestUtil.Call(form, "imageButton_MouseEnter", add, EventArgs.Empty);
                Assert.Equal("Neuen Eintrag hinzufügen", Text(form, "lbInfo"));

                ToolStripMenuItem languages = TestUtil.Get<ToolStripMenuItem>(form, "languagesMenu");
                languages.ShowDropDown();
                // The chosen language's item carries a background image; the other does not.
                Assert.NotNull(TestUtil.Get<ToolStripItem>(form, "germanMenu").BackgroundImage);
                Assert.Null(TestUtil.Get<ToolStripItem>(form, "englishMenu").BackgroundImage);
                languages.HideDropDown();

                TestUtil.Click(form, "englishMenu");
                Assert.Equal("Data", Text(form, "dataMenu"));
                Assert.Equal("Up", Text(form, "upRangeMenu"));
                Assert.Equal("Copy", Text(form, "copyUrlCtxMenu"));
                Assert.Equal("Exit", Text(form, "exitCtxMenu"));
                Assert.Equal("Add new item", Text(form, "toolStripAdd"));
            }
            finally
            {
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void TranslateOkShowsUnderCustomAndStaysAfterRestartWhileCancelChangesNothing()
        {
            FreshTexts();
            Form1 form = TestUtil.StartForm1();
            try
            {
                using (TestUtil.Answer<FormTranslate>(f => EditCustom(f, "dataMenu", "Dropped", "btnCancel")))
                {
                    TestUtil.Click(form, "translateMenu");
                }
                // After Cancel, the custom language shows no edit and falls back to the English
                // "Data".
                TestUtil.Click(form, "customMenu");
                Assert.Equal("Data", Text(form, "dataMenu"));

                using (TestUtil.Answer<FormTranslate>(f => EditCustom(f, "dataMenu", "My Data", "btnOk")))
                {
                    TestUtil.Click(form, "translateMenu");
                }
                Assert.Equal("My Data", Text(form, "dataMenu"));
                // Keys without a custom text keep showing English.
                Assert.Equal("Save", Text(form, "saveMenu"));

                TestUtil.Stop(form);
                // Dropping dict makes the restarted form read the custom file from disk.
                LangClass.dict = null;
                form = TestUtil.StartForm1(false);
                Assert.Equal("My Data", Text(form, "dataMenu"));
            }
            finally
            {
                TestUtil.Stop(form);
                FreshTexts();
            }
        }

        [Fact]
        public void CustomFileHoldsEveryKeyAndKeepsEditedTextsWhenWrittenAgain()
        {
            FreshTexts();
            try
            {
                // The first save writes every key; the edit is written by the second save, and
                // after dict is dropped the third save must keep "Yep" read back from the file.
                LangClass.saveCustomFile();
                LangClass.dict["Yes"][(int)LanguagesEnum.Custom] = "Yep";
                LangClass.saveCustomFile();
                LangClass.dict = null;
                LangClass.saveCustomFile();

                string[] lines = File.ReadAllLines(LangClass.customFile);
                // One line per key, written as "key\ttext"; a key without custom text holds its
                // English text.
                Assert.Equal(LangClass.dict.Count, lines.Length);
                Assert.Contains("Yes\tYep", lines);
                Assert.Contains("ErrorText\tError", lines);
            }
            finally
            {
                FreshTexts();
            }
        }

        [Fact]
        public void TextFallsBackToEnglishThenToTheKey()
        {
            FreshTexts();
            try
            {
                TestUtil.Saved.currentLanguage = (int)LanguagesEnum.German;
                // German has its own text; an unknown key comes back as the key itself.
                Assert.Equal("Fehler", LangClass.getTextFromDict("ErrorText"));
                Assert.Equal("NoSuchKey", LangClass.getTextFromDict("NoSuchKey"));
                TestUtil.Saved.currentLanguage = (int)LanguagesEnum.Custom;
                // Custom has no text for ErrorText, so English is used.
                Assert.Equal("Error", LangClass.getTextFromDict("ErrorText"));
            }
            finally
            {
                TestUtil.ResetSettings();
            }
        }

        [Fact]
        public void IgnoredItemsKeepTheirText()
        {
            Form1 form = TestUtil.StartForm1();
            // Added after the start, so only the switch to German below has to leave saveMenu
            // alone.
            LangClass.ignoredItems.Add("saveMenu");
            try
            {
                TestUtil.Click(form, "germanMenu");
                Assert.Equal("Save", Text(form, "saveMenu"));
                Assert.Equal("Neu laden", Text(form, "reloadMenu"));
            }
            finally
            {
                LangClass.ignoredItems.Remove("saveMenu");
                TestUtil.Stop(form);
            }
        }

        [Fact]
        public void WithoutTheDataFileTheLanguagesMenuIsDisabledAndNothingSwitches()
        {
            string dataFile = LangClass.dataFile;
            // A file name in a new empty folder, so the data file is missing.
            LangClass.dataFile = Path.Combine(TestUtil.NewFolder(), "languages.txt");
            LangClass.dict = null;
            Form1 form = TestUtil.StartForm1();
            try
            {
                TestUtil.Click(form, "germanMenu");
                Assert.False(TestUtil.Get<ToolStripMenuItem>(form, "languagesMenu").Enabled);
                // The click on German changes neither the saved language nor the texts.
                Assert.Equal((int)LanguagesEnum.English, TestUtil.Saved.currentLanguage);
                Assert.Equal("Data", Text(form, "dataMenu"));
            }
            finally
            {
                TestUtil.Stop(form);
                LangClass.dataFile = dataFile;
                LangClass.dict = null;
            }
        }
    }
}
