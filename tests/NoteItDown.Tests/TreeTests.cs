/*
 * Drives the notes tree of the main form through its menu handlers and drag events, starting each
 * test from the TestEnv.ThreeNotes fixture, whose root holds a folder Work with notes A, B and C,
 * followed by an empty folder Home. Each test opens the form and picks nodes by setting
 * SelectedNode or by path through TestEnv.Node. It fires handlers by name with TestEnv.Click or
 * TestEnv.Call, then checks the child order with Names. Dialogs are pre-answered with
 * TestEnv.Answer before the click that raises them, and every test closes the form at the end.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NoteItDown.Tests
{
    public class TreeTests
    {
        /// <summary>
        /// Returns the Text of each direct child in display order; grandchildren are not included,
        /// so each order check covers one level only.
        /// </summary>
        static string[] Names(TreeNode folder)
        {
            return folder.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void AddFolderAndNoteOnlyInAFolderWithFreeNames()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            TreeNode root = tree.Nodes[0];
            tree.SelectedNode = root;
            TestEnv.Click(form, "pmnuNotesAddFolder_Click");
            // Root is selected again so the second folder also lands under root; its default name
            // is already taken, so it gets the suffix 1, giving the four names below.
            tree.SelectedNode = root;
            TestEnv.Click(form, "pmnuNotesAddFolder_Click");
            Assert.Equal(new[] { "Work", "Home", "Neuer Ordner", "Neuer Ordner 1" }, Names(root));
            // Index 3 is the last added node, the one named Neuer Ordner 1.
            Assert.Equal(Notes.ETreeNodeType.Folder, Notes.GetTreeNodeType(root.Nodes[3]));

            tree.SelectedNode = TestEnv.Node(tree, "Home");
            TestEnv.Click(form, "pmnuNotesAddNote_Click");
            Assert.Equal(Notes.ETreeNodeType.Note, Notes.GetTreeNodeType(tree.SelectedNode));
            Assert.Equal("Neue Notiz", tree.SelectedNode.Text);
            // The new note's Tag is its index into Notes.NotesList, and the text stored there
            // starts empty.
            Assert.Equal("", Notes.NotesList[(int)tree.SelectedNode.Tag].Text);

            // Inside a note both are refused with a warning.
            string[] box = TestEnv.Answer(DialogResult.OK);
            // Answer is set before each click so the warning closes with OK; the test expects the
            // click to fill the first entry of the returned array.
            TestEnv.Click(form, "pmnuNotesAddNote_Click");
            Assert.NotNull(box[0]);
            box = TestEnv.Answer(DialogResult.OK);
            TestEnv.Click(form, "pmnuNotesAddFolder_Click");
            Assert.NotNull(box[0]);
            // Neither refused command may leave a child under the selected note.
            Assert.Empty(tree.SelectedNode.Nodes);
            TestEnv.Close(form);
        }

        [Fact]
        public void DeleteAsksFirst()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            tree.SelectedNode = TestEnv.Node(tree, "Work/B");
            // Answering No keeps B, so deletion only goes ahead once the confirmation returns Yes.
            TestEnv.Answer(DialogResult.No);
            TestEnv.Click(form, "pmnuNotesDelete_Click");
            Assert.Equal(new[] { "A", "B", "C" }, Names(TestEnv.Node(tree, "Work")));

            // B is still the selected node after the refused delete, so answering Yes now removes
            // it.
            TestEnv.Answer(DialogResult.Yes);
            TestEnv.Click(form, "pmnuNotesDelete_Click");
            Assert.Equal(new[] { "A", "C" }, Names(TestEnv.Node(tree, "Work")));

            // Deleting a folder takes its remaining notes A and C with it and leaves only Home
            // under root.
            tree.SelectedNode = TestEnv.Node(tree, "Work");
            TestEnv.Answer(DialogResult.Yes);
            TestEnv.Click(form, "pmnuNotesDelete_Click");
            Assert.Equal(new[] { "Home" }, Names(tree.Nodes[0]));
            TestEnv.Close(form);
        }

        [Fact]
        public void MoveUpAndDownKeepTheNoteSelected()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            TreeNode work = TestEnv.Node(tree, "Work");
            ToolStripButton up = TestEnv.Get<ToolStripButton>(form, "tbMainMoveUp");
            ToolStripButton down = TestEnv.Get<ToolStripButton>(form, "tbMainMoveDown");

            // C is last in Work, so move down is disabled; moving up swaps it with B, giving A, C,
            // B, and the selection follows C.
            tree.SelectedNode = work.Nodes[2];
            Assert.False(down.Enabled);
            TestEnv.Click(form, "pmnuNotesMoveUp_Click");
            Assert.Equal(new[] { "A", "C", "B" }, Names(work));
            Assert.Equal("C", tree.SelectedNode.Text);

            // A is first, so move up is disabled; moving down swaps it with C, giving C, A, B, and
            // A stays selected.
            tree.SelectedNode = work.Nodes[0];
            Assert.False(up.Enabled);
            TestEnv.Click(form, "pmnuNotesMoveDown_Click");
            Assert.Equal(new[] { "C", "A", "B" }, Names(work));
            Assert.Equal("A", tree.SelectedNode.Text);
            TestEnv.Close(form);
        }

        [Fact]
        public void MoveRightIntoTheFolderAboveAndLeftOutOfIt()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            TreeNode work = TestEnv.Node(tree, "Work");

            // The node above Home is the folder Work, so moving right appends Home as the last
            // child of Work.
            tree.SelectedNode = TestEnv.Node(tree, "Home");
            Assert.True(TestEnv.Get<ToolStripButton>(form, "tbMainMoveRight").Enabled);
            TestEnv.Click(form, "pmnuNotesMoveRight_Click");
            Assert.Equal(new[] { "A", "B", "C", "Home" }, Names(work));
            Assert.Equal("Home", tree.SelectedNode.Text);

            // The node above C is a note: C stays.
            tree.SelectedNode = work.Nodes[2];
            TestEnv.Click(form, "pmnuNotesMoveRight_Click");
            Assert.Equal(new[] { "A", "B", "C", "Home" }, Names(work));

            // A leaves Work and joins root, which held only Work after Home moved, so root reads
            // Work, A.
            tree.SelectedNode = work.Nodes[0];
            TestEnv.Click(form, "pmnuNotesMoveLeft_Click");
            Assert.Equal(new[] { "Work", "A" }, Names(tree.Nodes[0]));
            Assert.Equal("A", tree.SelectedNode.Text);
            TestEnv.Close(form);
        }

        [Fact]
        public void DragAndDropMovesANodeAndRefusesText()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            TreeNode home = TestEnv.Node(tree, "Home");
            // DragEventArgs takes screen coordinates, so a point 2 pixels inside the bounds of
            // Home is converted from tree client coordinates.
            Point over = tree.PointToScreen(new Point(home.Bounds.X + 2, home.Bounds.Y + 2));
            // Data holding only a string is refused: DragOver leaves Effect at None.
            DragEventArgs drag = new DragEventArgs(new DataObject("dragged text"), 0, over.X, over.Y, DragDropEffects.All, DragDropEffects.None);
            TestEnv.Call(form, "tvNotes_DragOver", tree, drag);
            Assert.Equal(DragDropEffects.None, drag.Effect);

            // This time the data carries the TreeNode for Work/A with Move allowed. DragOver runs
            // before DragDrop, as in a real drag, and the drop makes A the only child of Home.
            drag = new DragEventArgs(new DataObject(TestEnv.Node(tree, "Work/A")), 0, over.X, over.Y, DragDropEffects.Move, DragDropEffects.None);
            TestEnv.Call(form, "tvNotes_DragOver", tree, drag);
            TestEnv.Call(form, "tvNotes_DragDrop", tree, drag);
            Assert.Equal(new[] { "A" }, Names(home));
            TestEnv.Close(form);
        }
    }
}
