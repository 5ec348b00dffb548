/*
 * Tests loading and saving NoteItDown.db. A save followed by a load must keep folder state, icons,
 * colours, the cursor position and the selection. Notes.Load reports each kind of bad file with
 * its own negative code. A broken database makes the main window show a message and close without
 * touching the file. The autosave setting and the save question on close decide which file gets
 * written.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NoteItDown.Tests
{
    public class NotesTests
    {
        /// <summary>
        /// Sets open, icon and colour attributes on a folder, and icon, cursor and colour
        /// attributes on a note. A nested folder holds the selected note, and one note sits at top
        /// level, so a lost attribute shows after the round trip.
        /// </summary>
        const string Rich = "<?xml version=\"1.0\"?><NoteItDown><Notes>"
            + "<folder title=\"F1\" open=\"1\" icon=\"5\" fcolor=\"-65536\" bcolor=\"-16711936\">"
            + "<note title=\"N1\" icon=\"7\" lastpos=\"3\" bgcolor=\"-256\" fcolor=\"-16776961\">hello</note>"
            + "<folder title=\"Sub\"><note title=\"N2\" selected=\"1\">x</note></folder></folder>"
            + "<note title=\"Top\">t</note></Notes></NoteItDown>";

        [Fact]
        public void FileSaveKeepsEverythingThatLoadRestores()
        {
            formMain form = TestEnv.OpenMain(Rich);
            TestEnv.Click(form, "mnuFileSave_Click");
            TestEnv.Close(form);

            TreeView tree = new TreeView();
            // Load returns 0 on success. Stored icon numbers come back shifted by the folder or
            // note offset, and a note node's Tag is its index into NotesList.
            Assert.Equal(0, Notes.Load(Settings.Config.UserDataPath + "NoteItDown.db", tree));
            TreeNode f1 = TestEnv.Node(tree, "F1"), n1 = TestEnv.Node(tree, "F1/N1");
            Assert.True(f1.IsExpanded);
            Assert.Equal(5 + Notes.FOLDER_ICON_INDEX_OFFSET, f1.ImageIndex);
            Assert.Equal(Color.FromArgb(-65536), f1.ForeColor);
            Assert.Equal(Color.FromArgb(-16711936), f1.BackColor);
            Assert.Equal(7 + Notes.NOTE_ICON_INDEX_OFFSET, n1.ImageIndex);
            Assert.Equal(Color.FromArgb(-16776961), n1.ForeColor);
            Notes.NoteEntry entry = Notes.NotesList[(int)n1.Tag];
            Assert.Equal("hello", entry.Text);
            Assert.Equal(3, entry.LastCursorPosition);
            Assert.Equal(Color.FromArgb(-256), entry.BackgroundColor);
            Assert.Equal("N2", tree.SelectedNode.Text);
            Assert.Equal("t", Notes.NotesList[(int)TestEnv.Node(tree, "Top").Tag].Text);
        }

        [Fact]
        public void LoadReportsForeignAndBrokenFiles()
        {
            string dir = TestEnv.Prepare();
            TreeView tree = new TreeView();
            // A missing file is not an error: Load returns 0 and leaves a root 'Notizen' tagged
            // NOTES. The other codes are -2 for another root element and -3 for no Notes element.
            // -1 is for cut-off XML, and -4 for the folder with a non-numeric fcolor and an
            // unknown child.
            Assert.Equal(0, Notes.Load(dir + "none.db", tree));
            Assert.Equal("Notizen", tree.Nodes[0].Text);
            Assert.Equal("NOTES", tree.Nodes[0].Tag);
            File.WriteAllText(dir + "a.db", "<Other><x/></Other>");
            Assert.Equal(-2, Notes.Load(dir + "a.db", tree));
            File.WriteAllText(dir + "b.db", "<NoteItDown><Other/></NoteItDown>");
            Assert.Equal(-3, Notes.Load(dir + "b.db", tree));
            File.WriteAllText(dir + "c.db", "<NoteItDown><Notes><note>");
            Assert.Equal(-1, Notes.Load(dir + "c.db", tree));
            File.WriteAllText(dir + "d.db", "<NoteItDown><Notes><folder title=\"F\" fcolor=\"red\"><x/></folder></Notes></NoteItDown>");
            Assert.Equal(-4, Notes.Load(dir + "d.db", tree));
        }

        [Fact]
        public void BrokenDatabaseShowsAnErrorAndClosesTheWindow()
        {
            // The settings ask to minimize to the tray on close. The test checks that a broken
            // database still ends with the window disposed, not hidden.
            string db = TestEnv.Prepare("<NoteItDown><Notes>", "<Settings><General><MinimizeOnClose>True</MinimizeOnClose>"
                + "<ShowInNotifyOnClose>True</ShowInNotifyOnClose></General></Settings>") + "NoteItDown.db";
            string[] box = TestEnv.Answer(DialogResult.OK);
            formMain form = TestEnv.Start();
            Assert.Equal("NoteItDown", box[0]);
            Assert.True(form.IsDisposed);
            // The unreadable file is left as it was, not overwritten on close.
            Assert.Equal("<NoteItDown><Notes>", File.ReadAllText(db));
        }

        [Fact]
        public void AutoSaveWritesTheSavFileWhenSet()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            string db = Settings.Config.UserDataPath + "NoteItDown.db";
            // With the .sav option the tick writes NoteItDown.db.sav and leaves the database
            // unchanged. Without it, the database itself is rewritten, which changes its text.
            Settings.General.AutoSaveUseSavFile = true;
            TestEnv.Click(form, "timerAutoSave_Tick");
            Assert.True(File.Exists(db + ".sav"));
            Assert.Equal(TestEnv.ThreeNotes, File.ReadAllText(db));

            Settings.General.AutoSaveUseSavFile = false;
            TestEnv.Click(form, "timerAutoSave_Tick");
            Assert.NotEqual(TestEnv.ThreeNotes, File.ReadAllText(db));
            TestEnv.Close(form);
        }

        [Fact]
        public void ClosingAsksToSaveAndCancelKeepsTheWindow()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            string db = Settings.Config.UserDataPath + "NoteItDown.db";
            // With AutoSaveOnExit off, closing asks first. Cancel keeps the window open, and No
            // closes without writing the database, though Settings.xml is still written. Dispose
            // is called directly because TestEnv.Close would turn AutoSaveOnExit back on.
            Settings.General.AutoSaveOnExit = false;
            TestEnv.Answer(DialogResult.Cancel);
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.True(form.Visible);

            TestEnv.Answer(DialogResult.No);
            form.Close();
            Assert.Equal(TestEnv.ThreeNotes, File.ReadAllText(db));
            Assert.True(File.Exists(Settings.Config.UserDataPath + "Settings.xml"));
            form.Dispose();
        }
    }
}
