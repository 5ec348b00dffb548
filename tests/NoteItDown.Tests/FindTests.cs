/*
 * Tests formFind both through formMain's find menu and directly on the loaded tree, checking
 * matches in titles and in plain note text.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NoteItDown.Tests
{
    public class FindTests
    {
        /// <summary>
        /// A and B hold RTF, with "banana" in bold inside a group; "Shopping list" holds plain
        /// "milk".
        /// </summary>
        const string Db = "<NoteItDown><Notes><folder title=\"Work\"><note title=\"A\">{\\rtf1 alpha text}</note>"
            + "<note title=\"B\">{\\rtf1\\ansi hidden {\\b banana} here}</note></folder>"
            + "<folder title=\"Home\"><note title=\"Shopping list\">milk</note></folder></Notes></NoteItDown>";

        /// <summary>
        /// The dialog is never shown; the search runs on the given tree, and each hit is returned
        /// as "title|folder path".
        /// </summary>
        static string[] Find(TreeView tree, string term)
        {
            using (formFind find = new formFind { pub_TreeView = tree })
            {
                TestEnv.Get<ComboBox>(find, "cmbSearch").Text = term;
                TestEnv.Click(find, "btnSearch_Click");
                return TestEnv.Get<ListView>(find, "lvResults").Items.Cast<ListViewItem>()
                    .Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();
            }
        }

        [Fact]
        public void FindNotesSelectsThePickedNote()
        {
            formMain form = TestEnv.OpenMain(Db);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            // The queued handler runs inside the dialog: it searches, selects the first hit and
            // confirms with Ok.
            TestEnv.Answer(DialogResult.OK, dialog =>
            {
                TestEnv.Get<ComboBox>(dialog, "cmbSearch").Text = "banana";
                TestEnv.Click(dialog, "btnSearch_Click");
                TestEnv.Get<ListView>(dialog, "lvResults").Items[0].Selected = true;
                TestEnv.Click(dialog, "btnOk_Click");
            });
            TestEnv.Click(form, "mnuFileFind_Click");
            Assert.Equal("B", tree.SelectedNode.Text);
            Assert.Contains("banana", TestEnv.Get<RichTextBox>(form, "rtfEdit").Text);
            // Closing the dialog stored the term, first in the recent list.
            Assert.Equal("banana", Settings.General.RecentSearchTerms[0]);
            TestEnv.Close(form);
        }

        [Fact]
        public void FindMatchesTitlesAndPlainTextIgnoringCase()
        {
            formMain form = TestEnv.OpenMain(Db);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            // The bold markup does not hide "banana", and case is ignored; the path starts at the
            // root "Notizen".
            Assert.Equal(new[] { "B|Notizen\\Work" }, Find(tree, "BANANA"));
            Assert.Equal(new[] { "Shopping list|Notizen\\Home" }, Find(tree, "shopping"));
            // A body that is not RTF is searched as it is.
            Assert.Equal(new[] { "Shopping list|Notizen\\Home" }, Find(tree, "milk"));
            // "rtf1" appears only in markup, so it finds nothing.
            Assert.Empty(Find(tree, "rtf1"));
            Assert.Empty(Find(tree, "kiwi"));
            // A blank term gives no hits.
            Assert.Empty(Find(tree, "  "));
            TestEnv.Close(form);
        }
    }
}
