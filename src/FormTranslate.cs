/*
 * Shows every key of LangClass.dict in a grid with its English text and its custom text, which
 * falls back to English through LangClass.customText. Load applies the font and colours before
 * filling the grid. OK commits the open edit, copies each row's custom cell into the Custom slot
 * of that key's entry, saves the custom file and closes with OK. Any exception there is shown
 * through FormMessage and the form stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace urlblocker
{
    /// <summary>
    /// Lists each key with its English text and its custom text, which the user edits. OK writes
    /// the custom language file; Cancel changes nothing.
    /// </summary>
    public partial class FormTranslate : Form
    {
        public FormTranslate()
        {
            InitializeComponent();
        }

        private void FormTranslate_Load(object sender, EventArgs e)
        {
            fontSettings();
            setTheme();
            generalInit();
        }

        private void generalInit()
        {
            // getTextFromDict loads languages.txt on first use and returns the key itself when it
            // has no text, so without that file these labels show their keys.
            Text = Application.ProductName + " - " + LangClass.getTextFromDict("translateMenu");
            Icon = Properties.Resources.iconmulti;
            MinimizeBox = false;
            CancelButton = btnCancel;
            btnOk.Text = LangClass.getTextFromDict("OK");
            btnCancel.Text = LangClass.getTextFromDict("Cancel");
            colKey.HeaderText = LangClass.getTextFromDict("Key");
            colEnglish.HeaderText = LangClass.getTextFromDict("English");
            colCustom.HeaderText = LangClass.getTextFromDict("CustomLanguage");

            foreach (KeyValuePair<string, string[]> pair in LangClass.dict)
            {
                dgvTexts.Rows.Add(pair.Key, pair.Value[(int)LanguagesEnum.English], LangClass.customText(pair.Value));
            }
        }

        private void fontSettings()
        {
            Theme.setFontSize(this);
        }

        private void setTheme()
        {
            Theme.setForm(this);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell still being edited; without it the last typed text is not yet
                // in Value and would not be saved.
                dgvTexts.EndEdit();
                foreach (DataGridViewRow row in dgvTexts.Rows)
                {
                    // A cleared cell holds DBNull, which falls back to English.
                    LangClass.dict[(string)row.Cells[colKey.Index].Value][(int)LanguagesEnum.Custom] = row.Cells[colCustom.Index].Value as string;
                }
                LangClass.saveCustomFile();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
    }
}
