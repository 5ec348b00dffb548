/*
 * Checks main-window behaviour tied to Settings. Options, window placement, search terms and
 * custom colours changed in one run must come back in the form created by TestEnv.Start, and the
 * Esc key, the close button and the tray icon must follow the Settings.General flags. The About
 * test reads the version label from the dialog through a callback passed to TestEnv.Answer and
 * compares it with the product version of the assembly file.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace NoteItDown.Tests
{
    public class WindowTests
    {
        [Fact]
        public void WordWrapTopMostWindowPlaceTermsAndColoursComeBackAtTheNextStart()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            RichTextBox editor = TestEnv.Get<RichTextBox>(form, "rtfEdit");
            Assert.True(editor.WordWrap);
            // Word wrap starts on; the menu toggle must also uncheck the matching toolbar button.
            TestEnv.Click(form, "mnuViewWordWrap_Click");
            Assert.False(editor.WordWrap);
            Assert.False(TestEnv.Get<ToolStripButton>(form, "tbNoteWordWrap").Checked);
            TestEnv.Click(form, "mnuViewTopMost_Click");
            Assert.True(form.TopMost);
            TestEnv.Get<ToolStripComboBox>(form, "tbNoteIncSearch").ComboBox.Items.Add("kept term");
            TestEnv.Get<ColorDialog>(form, "dlgColor").CustomColors = new[] { 0x123456 };
            // Settings.Window already holds the new left and width before the form closes, so
            // placement is tracked while the form moves and resizes.
            form.Location = new Point(40, 50);
            form.Size = new Size(640, 480);
            Assert.Equal(40, Settings.Window.Left);
            Assert.Equal(640, Settings.Window.Width);
            TestEnv.Close(form);

            // A second form from TestEnv.Start must show every value changed above.
            form = TestEnv.Start();
            Assert.False(TestEnv.Get<RichTextBox>(form, "rtfEdit").WordWrap);
            Assert.True(form.TopMost);
            Assert.Equal(new Point(40, 50), form.Location);
            Assert.Equal(new Size(640, 480), form.Size);
            Assert.Equal("kept term", TestEnv.Get<ToolStripComboBox>(form, "tbNoteIncSearch").ComboBox.Items[0]);
            Assert.Equal(0x123456, TestEnv.Get<ColorDialog>(form, "dlgColor").CustomColors[0]);
            TestEnv.Close(form);
        }

        [Fact]
        public void EscapeClosesOnlyWhenSetAndAsksWhenSet()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            // Before CloseWithEsc is set, Esc leaves the form open.
            TestEnv.Call(form, "formMain_KeyDown", form, new KeyEventArgs(Keys.Escape));
            Assert.False(form.IsDisposed);

            Settings.General.CloseWithEsc = true;
            Settings.General.CloseWithEscConfirm = true;
            // With confirmation on, answering No keeps the form.
            TestEnv.Answer(DialogResult.No);
            TestEnv.Call(form, "formMain_KeyDown", form, new KeyEventArgs(Keys.Escape));
            Assert.False(form.IsDisposed);

            Settings.General.CloseWithEscConfirm = false;
            // Without confirmation Esc closes at once; the disposed form needs no TestEnv.Close.
            TestEnv.Call(form, "formMain_KeyDown", form, new KeyEventArgs(Keys.Escape));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void CloseGoesToTheTrayWhenSetAndExitEnds()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            NotifyIcon tray = TestEnv.Get<NotifyIcon>(form, "notifyMain");
            Settings.General.MinimizeOnClose = true;
            Settings.General.ShowInNotifyOnClose = true;
            // With both flags set, Close hides the form and shows the tray icon instead of
            // disposing the form.
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);
            Assert.True(tray.Visible);

            TestEnv.Click(form, "pmnuNotifyShow_Click");
            Assert.True(form.Visible);
            Assert.False(tray.Visible);

            // Exit ends the form even though MinimizeOnClose is still set.
            TestEnv.Click(form, "mnuFileExit_Click");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AboutShowsTheVersionOfTheExe()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            string[] version = new string[1];
            TestEnv.Answer(DialogResult.OK, dialog => version[0] = TestEnv.Get<Label>(dialog, "lblVersion").Text);
            TestEnv.Click(form, "mnuHelpAbout_Click");
            // The expected text is the ProductVersion of the file the form's assembly was loaded
            // from; the non-empty check stops the comparison from passing on the bare prefix
            // Version alone.
            string expected = FileVersionInfo.GetVersionInfo(typeof(formMain).Assembly.Location).ProductVersion;
            Assert.False(string.IsNullOrEmpty(expected));
            Assert.Equal("Version " + expected, version[0]);
            TestEnv.Close(form);
        }
    }
}
