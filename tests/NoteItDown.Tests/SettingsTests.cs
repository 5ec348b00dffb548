/*
 * Tests Settings.Save and Settings.Load on Settings.xml in the test's user-data folder. Covers the
 * defaults used for a missing, cut-off or invalid file, the reset of values out of range, and a
 * failed save. Also covers the settings dialog, which stores its values, restarts the autosave
 * timer and adds or removes the program's Run value in the registry.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace NoteItDown.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SaveThenLoadKeepsEveryKindOfValue()
        {
            TestEnv.Prepare();
            // A size with a fraction and two styles at once, so the font's name, size and style
            // must all be stored.
            Font font = new Font(FontFamily.GenericSansSerif, 11.5f, FontStyle.Bold | FontStyle.Italic);
            Settings.Load();
            Settings.Window.Top = 12;
            Settings.Window.TopMost = true;
            Settings.General.Language = "English";
            Settings.General.AutoSaveTime = 42;
            Settings.General.BackupLastFile = 3;
            // A term with a space, one with XML characters, and negative and large colour numbers
            // test how text and numbers are written.
            Settings.General.RecentIncSearchTerms = new List<string> { "a b", "<x&y>" };
            Settings.General.CustomColors = new[] { 1, -2, 0xFFFFFF };
            Settings.Editor.DefaultFont = font;
            Settings.Editor.DefaultForeColor = Color.FromArgb(-16776961);
            Settings.Editor.RestoreCursorPosMode = 2;
            Assert.True(Settings.Save());

            // These values are changed between Save and Load, so the asserts prove they were read
            // back from the file.
            Settings.Window.Top = 0;
            Settings.Window.TopMost = false;
            Settings.General.BackupLastFile = 0;
            Settings.General.RecentIncSearchTerms = null;
            Settings.Editor.DefaultFont = null;
            Assert.True(Settings.Load());
            Assert.Equal(12, Settings.Window.Top);
            Assert.True(Settings.Window.TopMost);
            Assert.Equal("English", Settings.General.Language);
            Assert.Equal(42, Settings.General.AutoSaveTime);
            Assert.Equal(3, Settings.General.BackupLastFile);
            Assert.Equal(new[] { "a b", "<x&y>" }, Settings.General.RecentIncSearchTerms);
            // The other search list was never set and comes back empty.
            Assert.Empty(Settings.General.RecentSearchTerms);
            Assert.Equal(new[] { 1, -2, 0xFFFFFF }, Settings.General.CustomColors);
            Assert.Equal(font.Name, Settings.Editor.DefaultFont.Name);
            Assert.Equal(11.5f, Settings.Editor.DefaultFont.Size);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, Settings.Editor.DefaultFont.Style);
            Assert.Equal(-16776961, Settings.Editor.DefaultForeColor.ToArgb());
            Assert.Equal(2, Settings.Editor.RestoreCursorPosMode);
        }

        [Fact]
        public void MissingOrBrokenFileGivesTheDefaults()
        {
            string dir = TestEnv.Prepare();
            // Covers no file, a cut-off file, and a complete file whose height is not a number. In
            // each case Load returns true and gives the defaults checked below, not only for
            // Height.
            foreach (string content in new[] { null, "<Settings><Window><Height>high</Height>", "<Settings><Window><Height>high</Height></Window></Settings>" })
            {
                if (content != null) File.WriteAllText(dir + "Settings.xml", content);
                Assert.True(Settings.Load());
                Assert.Equal(400, Settings.Window.Height);
                Assert.Equal(-1, Settings.Window.Top);
                Assert.True(Settings.General.AutoSaveOnExit);
                Assert.Equal(new[] { 0xF0FFFF, 0xF0FFF0, 0xFFFFF0, 0xFFF0F0, 0xF0F0FF, 0xDCFFFF, 0xDCFFDC, 0xFFFFDC }, Settings.General.CustomColors);
                Assert.Equal(9.0f, Settings.Editor.DefaultFont.Size);
                Assert.Equal(Color.White.ToArgb(), Settings.Editor.DefaultBackColor.ToArgb());
                Assert.Equal(Lng.DefaultLanguageName, Settings.General.Language);
            }
        }

        [Fact]
        public void LoadResetsValuesOutOfRange()
        {
            // Each value lies outside its range. Load turns AutoSaveTime 0 into 5, BackupMaxFiles
            // 12 into 1, TabSpaceWidth 100 into 2 and RestoreCursorPosMode 7 into 1.
            TestEnv.Prepare(null, "<Settings><General><AutoSaveTime>0</AutoSaveTime><BackupMaxFiles>12</BackupMaxFiles></General>"
                + "<Editor><TabSpaceWidth>100</TabSpaceWidth><RestoreCursorPosMode>7</RestoreCursorPosMode></Editor></Settings>");
            Assert.True(Settings.Load());
            Assert.Equal(5, Settings.General.AutoSaveTime);
            Assert.Equal(1, Settings.General.BackupMaxFiles);
            Assert.Equal(2, Settings.Editor.TabSpaceWidth);
            Assert.Equal(1, Settings.Editor.RestoreCursorPosMode);
        }

        [Fact]
        public void SaveFailsInAFolderThatCannotBeWritten()
        {
            TestEnv.Prepare();
            // A folder under /proc cannot be created, so Save reports false instead of throwing.
            Settings.Config.UserDataPath = "/proc/no-such-folder/";
            Assert.False(Settings.Save());
        }

        [Fact]
        public void SettingsDialogOkWritesItsValuesAndTheRunEntry()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            // The callback sets the dialog's controls before Answer presses OK.
            TestEnv.Answer(DialogResult.OK, dialog =>
            {
                TestEnv.Get<CheckBox>(dialog, "chkCloseWithEsc").Checked = true;
                TestEnv.Get<CheckBox>(dialog, "chkAutoSave").Checked = true;
                TestEnv.Get<NumericUpDown>(dialog, "nudAutoSave").Value = 7;
                TestEnv.Get<ComboBox>(dialog, "cmbRestoreCursorPosMode").SelectedIndex = 2;
                TestEnv.Get<CheckBox>(dialog, "chkStartWithWindows").Checked = true;
            });
            TestEnv.Click(form, "mnuExtrasSettings_Click");
            Assert.True(Settings.General.CloseWithEsc);
            Assert.Equal(7, Settings.General.AutoSaveTime);
            Assert.Equal(2, Settings.Editor.RestoreCursorPosMode);
            Timer timer = TestEnv.Get<Timer>(form, "timerAutoSave");
            Assert.True(timer.Enabled);
            // The autosave time is kept in minutes, but the timer counts milliseconds: 7 * 60 *
            // 1000 = 420000.
            Assert.Equal(7 * 60 * 1000, timer.Interval);
            const string run = "HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Run";
            // The Run value holds the quoted exe path followed by /WindowsStart. Registry.GetValue
            // returns the default "" when the value is absent, which the later assert relies on.
            Assert.Equal("\"" + Settings.Config.AppExeFile + "\" /WindowsStart", Registry.GetValue(run, "Cyreria NoteItDown", ""));

            // Cancel keeps everything, OK without the box removes the Run value again.
            TestEnv.Answer(DialogResult.Cancel, dialog => TestEnv.Get<CheckBox>(dialog, "chkCloseWithEsc").Checked = false);
            TestEnv.Click(form, "mnuExtrasSettings_Click");
            Assert.True(Settings.General.CloseWithEsc);
            TestEnv.Answer(DialogResult.OK, dialog => TestEnv.Get<CheckBox>(dialog, "chkStartWithWindows").Checked = false);
            TestEnv.Click(form, "mnuExtrasSettings_Click");
            Assert.Equal("", Registry.GetValue(run, "Cyreria NoteItDown", ""));
            Settings.General.AutoSaveEnabled = false;
            TestEnv.Close(form);
        }
    }
}
