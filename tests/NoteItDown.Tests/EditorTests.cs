/*
 * xUnit tests that drive formMain through TestEnv helpers. Each opens the form with an XML note
 * database and optional settings XML, selects tree nodes, calls private handlers by name, and
 * checks the editor, the search boxes and Notes.NotesList. Each test closes its form at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace NoteItDown.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Folder F holds note N with text "one two one" and lastpos 4; note O sits beside F.
        /// </summary>
        const string OneNote = "<NoteItDown><Notes><folder title=\"F\"><note title=\"N\" lastpos=\"4\">one two one</note></folder><note title=\"O\">other</note></Notes></NoteItDown>";

        /// <summary>
        /// Selecting F/N loads that note into the editor before the test starts.
        /// </summary>
        static formMain OpenNote(string db, out RichTextBox editor, string settings = null)
        {
            formMain form = TestEnv.OpenMain(db, settings);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            tree.SelectedNode = TestEnv.Node(tree, "F/N");
            editor = TestEnv.Get<RichTextBox>(form, "rtfEdit");
            return form;
        }

        [Fact]
        public void SelectingANoteShowsItAndLeavingKeepsTheChanges()
        {
            RichTextBox editor;
            formMain form = OpenNote(OneNote, out editor);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            TreeNode note = tree.SelectedNode;
            Assert.True(editor.Enabled);
            Assert.Equal("one two one", editor.Text);
            // Without a RestoreCursorPosMode setting, the caret starts at 0 even though lastpos is
            // 4.
            Assert.Equal(0, editor.SelectionStart);

            editor.Focus();
            editor.Text = "changed";
            editor.SelectionStart = 3;
            editor.BackColor = Color.Yellow;
            // Focus leaves the editor before the folder is selected. The note's entry must then
            // hold the new text, caret 3 and the back colour, and the editor is disabled with no
            // Tag.
            tree.Focus();
            tree.SelectedNode = TestEnv.Node(tree, "F");
            Assert.False(editor.Enabled);
            Assert.Null(editor.Tag);

            Notes.NoteEntry entry = Notes.NotesList[(int)note.Tag];
            Assert.Contains("changed", entry.Text);
            Assert.Equal(3, entry.LastCursorPosition);
            // Compared by ToArgb, because Color equality also compares names, and a named Yellow
            // differs from the same value read back.
            Assert.Equal(Color.Yellow.ToArgb(), entry.BackgroundColor.ToArgb());
            TestEnv.Close(form);
        }

        [Fact]
        public void CursorIsPlacedByRestoreCursorPosMode()
        {
            RichTextBox editor;
            formMain form = OpenNote(OneNote, out editor, "<Settings><Editor><RestoreCursorPosMode>1</RestoreCursorPosMode></Editor></Settings>");
            // Mode 1 restores the stored lastpos of 4; mode 2 below puts the caret at the end of
            // the text.
            Assert.Equal(4, editor.SelectionStart);
            TestEnv.Close(form);
            form = OpenNote(OneNote, out editor, "<Settings><Editor><RestoreCursorPosMode>2</RestoreCursorPosMode></Editor></Settings>");
            Assert.Equal(editor.TextLength, editor.SelectionStart);
            TestEnv.Close(form);
        }

        [Fact]
        public void TabBecomesSpacesWhenSet()
        {
            RichTextBox editor;
            formMain form = OpenNote(OneNote, out editor, "<Settings><Editor><UseTabSpace>True</UseTabSpace><TabSpaceWidth>3</TabSpaceWidth></Editor></Settings>");
            KeyPressEventArgs tab = new KeyPressEventArgs('\t');
            // The handler is called directly with a tab. With width 3 and the caret at 0, three
            // spaces are inserted and the key is marked handled.
            TestEnv.Call(form, "rtfEdit_KeyPress", editor, tab);
            Assert.True(tab.Handled);
            Assert.Equal("   one two one", editor.Text);
            TestEnv.Close(form);
        }

        [Fact]
        public void BoldTogglesOnTheSelectionAndRemoveFormattingClearsIt()
        {
            RichTextBox editor;
            formMain form = OpenNote(OneNote, out editor);
            editor.Select(0, 3);
            // The first click makes "one" bold and leaves "two" plain; the second click on the
            // same selection clears the bold.
            TestEnv.Click(form, "tbFormatBold_Click");
            editor.Select(0, 3);
            Assert.True(editor.SelectionFont.Bold);
            editor.Select(4, 3);
            Assert.False(editor.SelectionFont.Bold);

            editor.Select(0, 3);
            TestEnv.Click(form, "tbFormatBold_Click");
            editor.Select(0, 3);
            Assert.False(editor.SelectionFont.Bold);

            TestEnv.Click(form, "tbFormatBold_Click");
            // The Yes answer is queued for the prompt that removing the formatting raises.
            // Afterwards the text is kept and is in the default editor font without bold.
            TestEnv.Answer(DialogResult.Yes);
            TestEnv.Click(form, "tbFormatText_Click");
            Assert.Equal("one two one", editor.Text.TrimEnd());
            editor.Select(0, 3);
            Assert.False(editor.SelectionFont.Bold);
            Assert.Equal(Settings.Editor.DefaultFont.Name, editor.SelectionFont.Name);
            TestEnv.Close(form);
        }

        [Fact]
        public void SeparatorLineIsEightyOfTheItemsFirstCharacter()
        {
            RichTextBox editor;
            formMain form = OpenNote(OneNote, out editor);
            // The item text "=-=-" starts with '=', so exactly 80 '=' and a line break are
            // inserted at caret 0.
            TestEnv.Call(form, "tbNoteInsertLineItem_Click", new ToolStripMenuItem("=-=-"), EventArgs.Empty);
            Assert.StartsWith(new string('=', 80) + "\n", editor.Text.Replace("\r\n", "\n"));
            Assert.DoesNotContain(new string('=', 81), editor.Text);
            TestEnv.Close(form);
        }

        [Fact]
        public void QuickSearchFindsWhileTypingAndWithEnter()
        {
            RichTextBox editor;
            formMain form = OpenNote(OneNote, out editor);
            ToolStripComboBox search = TestEnv.Get<ToolStripComboBox>(form, "tbNoteIncSearch");
            // Setting the text searches from caret 0 and selects the first "one", at 0 with length
            // 3.
            search.Text = "one";
            Assert.Equal(0, editor.SelectionStart);
            Assert.Equal(3, editor.SelectionLength);

            // Enter jumps to the next "one", at 8, and records the term first in the list.
            // Shift+Enter goes back to 0.
            TestEnv.Call(form, "tbNoteIncSearch_KeyDown", search, new KeyEventArgs(Keys.Return));
            Assert.Equal(8, editor.SelectionStart);
            Assert.Equal("one", search.ComboBox.Items[0]);
            TestEnv.Call(form, "tbNoteIncSearch_KeyDown", search, new KeyEventArgs(Keys.Return | Keys.Shift));
            Assert.Equal(0, editor.SelectionStart);

            // Typing searches on from the caret and wraps to the start once.
            editor.Select(9, 0);
            search.Text = "two";
            // From caret 9 there is no later "two", so the search wraps and finds it at 4, and the
            // box keeps its normal colour.
            Assert.Equal(4, editor.SelectionStart);
            Assert.Equal(SystemColors.Window, search.BackColor);

            search.Text = "three";
            // A term with no match turns the box ControlDark.
            Assert.Equal(SystemColors.ControlDark, search.BackColor);
            TestEnv.Close(form);
        }

        [Fact]
        public void SearchAndReplaceWithAndWithoutCase()
        {
            RichTextBox editor;
            formMain form = OpenNote(OneNote.Replace("one two one", "Cat cat CAT"), out editor);
            TestEnv.Get<ComboBox>(form, "cmbSearch").Text = "cat";
            TestEnv.Get<ComboBox>(form, "cmbReplace").Text = "dog";
            CheckBox matchCase = TestEnv.Get<CheckBox>(form, "chkSearchCase");

            matchCase.Checked = true;
            TestEnv.Click(form, "btnSearch_Click");
            // With case matching on, only the lowercase "cat" at 4 matches, so only it is
            // replaced.
            Assert.Equal(4, editor.SelectionStart);
            TestEnv.Click(form, "btnReplace_Click");
            Assert.Equal("Cat dog CAT", editor.Text);

            TestEnv.Get<RadioButton>(form, "rbSearchPrev").Checked = true;
            matchCase.Checked = false;
            editor.Select(editor.TextLength, 0);
            TestEnv.Click(form, "btnSearch_Click");
            // Searching backwards from the end without case matching finds "CAT" at 8.
            Assert.Equal(8, editor.SelectionStart);

            TestEnv.Get<RadioButton>(form, "rbSearchNext").Checked = true;
            TestEnv.Click(form, "btnReplaceAll_Click");
            Assert.Equal("dog dog dog", editor.Text);
            Assert.Equal("cat", TestEnv.Get<ComboBox>(form, "cmbSearch").Items[0]);

            TestEnv.Get<RadioButton>(form, "rbSearchPrev").Checked = true;
            TestEnv.Get<ComboBox>(form, "cmbSearch").Text = "dog";
            TestEnv.Get<ComboBox>(form, "cmbReplace").Text = "hot dog";
            // A replacement that contains the search term is applied once per occurrence, even
            // when searching backwards, giving three "hot dog".
            TestEnv.Click(form, "btnReplaceAll_Click");
            Assert.Equal("hot dog hot dog hot dog", editor.Text);
            TestEnv.Close(form);
        }

        [Fact]
        public void TypedTextIsKeptWhenTheNoteMovesOrAnotherIsShown()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            RichTextBox editor = TestEnv.Get<RichTextBox>(form, "rtfEdit");
            tree.SelectedNode = TestEnv.Node(tree, "Work/B");
            editor.SelectedText = "typed text ";
            // Moving the note keeps B selected, and the typed text is both shown and already
            // stored in B's entry.
            TestEnv.Get<ToolStripButton>(form, "tbMainMoveUp").PerformClick();
            Assert.Equal("B", tree.SelectedNode.Text);
            Assert.Contains("typed text", editor.Text);
            Assert.Contains("typed text", Notes.NotesList[(int)tree.SelectedNode.Tag].Text);

            TestEnv.Get<ComboBox>(form, "cmbSearch").Text = "beta";
            TestEnv.Get<ComboBox>(form, "cmbReplace").Text = "delta";
            TestEnv.Click(form, "btnReplaceAll_Click");
            tree.SelectedNode = TestEnv.Node(tree, "Work/A");
            tree.SelectedNode = TestEnv.Node(tree, "Work/B");
            // After Replace All, switching away and back still shows both the typed text and the
            // replacement, so the replaced text was stored.
            Assert.StartsWith("typed text delta", editor.Text);
            TestEnv.Close(form);
        }

        [Fact]
        public void ExecuteSelectionShowsAnErrorWhenNothingOpensIt()
        {
            RichTextBox editor;
            // The escapes make the note text "<no-such-file.nid>", which is selected and executed.
            formMain form = OpenNote(OneNote.Replace("one two one", "&lt;no-such-file.nid&gt;"), out editor);
            editor.SelectAll();
            string[] box = TestEnv.Answer(DialogResult.OK);
            TestEnv.Click(form, "mnuExtrasExecuteSel_Click");
            // The first recorded string of the answered message box must be "Auswahl ausführen".
            Assert.Equal("Auswahl ausführen", box[0]);
            // A mixed-case address with a dot in the local part must count as a mail address.
            Assert.True(Fnc.IsMailAddress("Max.Muster@Example.COM"));
            TestEnv.Close(form);
        }
    }
}
