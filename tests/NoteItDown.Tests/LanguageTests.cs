/*
 * Tests the language support in three places: the main window's language menu, the Lng lookup and
 * the setup dialog's language list. The menu relabels the menus and the tree root at once and
 * keeps the choice in Settings for the next start. Lng reads a .lng file from the Languages
 * folder, falls back to English and then to the caller's default text. Each test ends on the
 * default language, so later tests see the German texts.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NoteItDown.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Finds the language entry by its display text and calls the menu's click handler with
        /// that entry as sender, as a real click would. First throws if no entry has that text.
        /// </summary>
        static void Choose(formMain form, string language)
        {
            ToolStripMenuItem menu = TestEnv.Get<ToolStripMenuItem>(form, "mnuLanguage");
            ToolStripItem item = menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == language);
            TestEnv.Call(form, "mnuLanguageItem_Click", item, System.EventArgs.Empty);
        }

        [Fact]
        public void LanguageMenuSwitchesTheTextsNowAndAtTheNextStart()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            ToolStripMenuItem menu = TestEnv.Get<ToolStripMenuItem>(form, "mnuLanguage");
            // The menu holds exactly these two entries, in this order. While the default language
            // is active, the menu title shows both languages.
            Assert.Equal(new[] { "Deutsch (intern)", "English" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal("Sprache / Language", menu.Text);

            Choose(form, "English");
            Assert.Equal("&File", TestEnv.Get<ToolStripMenuItem>(form, "mnuFile").Text);
            Assert.Equal("Language", menu.Text);
            Assert.Equal("Notes", TestEnv.Get<TreeView>(form, "tvNotes").Nodes[0].Text);
            Assert.Equal("English", Settings.General.Language);
            TestEnv.Close(form);

            // TestEnv.Close turns AutoSaveOnExit on before closing, so the English choice is
            // stored and this new window starts in English.
            form = TestEnv.Start();
            Assert.Equal("&File", TestEnv.Get<ToolStripMenuItem>(form, "mnuFile").Text);
            Choose(form, "Deutsch (intern)");
            Assert.Equal("&Datei", TestEnv.Get<ToolStripMenuItem>(form, "mnuFile").Text);
            Assert.Equal("Notizen", TestEnv.Get<TreeView>(form, "tvNotes").Nodes[0].Text);
            TestEnv.Close(form);
        }

        [Fact]
        public void AKeyTheChosenLanguageLacksComesFromEnglish()
        {
            TestEnv.Prepare();
            string file = TestEnv.AppPath + "Languages/Test.lng";
            // Covers the file format: lines starting with # and ', blanks after a value, a leading
            // blank that must survive, and \w with a {0} placeholder. The asserts expect \w as a
            // line break and {0} as a formatted argument.
            File.WriteAllText(file, "# test\nMain.mnuFile=&Fichier   \nMain.mnuView= View\n' comment\nMain.MsgFormatTextText=a\\wb {0}\n");
            try
            {
                Assert.True(Lng.LoadLanguage("Test"));
                Assert.Equal("Test", Lng.CurrentLanguage);
                Assert.Equal("&Fichier", Lng.Str("Main.mnuFile", "&Datei"));
                Assert.Equal("a\r\nb x", Lng.Str("Main.MsgFormatTextText", "", "x"));
                Assert.Equal(" View", Lng.Str("Main.mnuView", "&Ansicht"));
                // Main.mnuInsert is not in Test.lng, so its text comes from English and not from
                // the German default passed in. A key that no language has returns that default.
                Assert.Equal("&Insert", Lng.Str("Main.mnuInsert", "&Einfügen"));
                Assert.Equal("Neu", Lng.Str("No.Such.Key", "Neu"));

                Assert.False(Lng.LoadLanguage("Missing"));
                Assert.Equal(Lng.DefaultLanguageName, Lng.CurrentLanguage);
            }
            finally
            {
                File.Delete(file);
                // Runs even when an assert fails, so later tests are not left on the Test
                // language.
                Lng.LoadLanguage(Lng.DefaultLanguageName);
            }
            Assert.Equal("&Ansicht", Lng.Str("Main.mnuView", "&Ansicht"));
        }

        [Fact]
        public void SetupDialogListsTheLanguagesAndSwitchesItsTexts()
        {
            TestEnv.Prepare();
            File.Delete(TestEnv.AppPath + "NoteItDown.cfg");
            string[] seen = new string[2];
            TestEnv.Answer(DialogResult.OK, dialog =>
            {
                ComboBox box = TestEnv.Get<ComboBox>(dialog, "cmbLanguage");
                seen[0] = string.Join(",", box.Items.Cast<object>());
                box.SelectedItem = Lng.DefaultLanguageName;
                seen[1] = dialog.Text;
            });
            Assert.True(Settings.Initialize());
            Assert.Equal("Deutsch (intern),English", seen[0]);
            Assert.Equal("NoteItDown einrichten", seen[1]);
            Assert.Equal(Lng.DefaultLanguageName, Settings.Config.Language);
        }
    }
}
