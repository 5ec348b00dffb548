/*
 * Tests how text colour and icon reach tree nodes through the main window's SetNodeProperties and
 * through the properties dialog on the tree's context menu. SetNodeProperties chooses the nodes by
 * node type and process mode. Results are read back as the names of the nodes with a given colour,
 * or as image indexes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NoteItDown.Tests
{
    public class PropertiesTests
    {
        /// <summary>
        /// Work holds notes A and B and folder Sub with D. T sits at top level, and Home holds E,
        /// so each process mode reaches a different set of notes.
        /// </summary>
        const string Db = "<NoteItDown><Notes><folder title=\"Work\"><note title=\"A\"/><note title=\"B\"/>"
            + "<folder title=\"Sub\"><note title=\"D\"/></folder></folder><note title=\"T\"/>"
            + "<folder title=\"Home\"><note title=\"E\"/></folder></Notes></NoteItDown>";

        /// <summary>
        /// Names of the tree's nodes with that fore colour, in depth-first order, joined by commas.
        /// The result is empty when none match.
        /// </summary>
        static string Colored(TreeView tree, Color color)
        {
            return string.Join(",", All(tree.Nodes).Where(n => n.ForeColor == color).Select(n => n.Text));
        }

        static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in All(n.Nodes)) yield return c;
            }
        }

        [Fact]
        public void PropertiesGoToTheNodeItsFolderSubFoldersOrAll()
        {
            formMain form = TestEnv.OpenMain(Db);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            TreeNode a = TestEnv.Node(tree, "Work/A");
            Color[] colors = { Color.Red, Color.Green, Color.Blue, Color.Orange };
            // Modes 0 to 3 are applied to note A in turn. The last mode reaches all five notes, so
            // its orange replaces the earlier colours wherever they went, while the folders get
            // none.
            for (int mode = 0; mode < 4; mode++)
            {
                Notes.CNodeProperties properties = new Notes.CNodeProperties
                {
                    NodeType = Notes.ETreeNodeType.Note,
                    NodeProcessMode = (Notes.ENodeProcessMode)mode,
                    ForeColor = colors[mode],
                    AssignBackColor = false,
                    AssignIcon = false
                };
                TestEnv.Call(form, "SetNodeProperties", a, properties);
            }
            Assert.Equal("", Colored(tree, Color.Red));
            Assert.Equal("", Colored(tree, Color.Green));
            Assert.Equal("", Colored(tree, Color.Blue));
            Assert.Equal("A,B,D,T,E", Colored(tree, Color.Orange));

            // With AssignIcon at its default, icon 30 is set on A. The AllInFolder call with
            // AssignIcon false keeps that icon, and it colours A and B but not D in the subfolder.
            TestEnv.Call(form, "SetNodeProperties", a, new Notes.CNodeProperties { NodeType = Notes.ETreeNodeType.Note, ForeColor = Color.Red, ImageIndex = 30 });
            TestEnv.Call(form, "SetNodeProperties", a, new Notes.CNodeProperties { NodeType = Notes.ETreeNodeType.Note, NodeProcessMode = Notes.ENodeProcessMode.AllInFolder, ForeColor = Color.Green, AssignIcon = false });
            TestEnv.Call(form, "SetNodeProperties", TestEnv.Node(tree, "Work/Sub/D"), new Notes.CNodeProperties { NodeType = Notes.ETreeNodeType.Note, ForeColor = Color.Blue });
            // The Folder type with AllInFolderRecursive, started from A, colours Sub but not Work,
            // the folder A sits in.
            TestEnv.Call(form, "SetNodeProperties", a, new Notes.CNodeProperties { NodeType = Notes.ETreeNodeType.Folder, NodeProcessMode = Notes.ENodeProcessMode.AllInFolderRecursive, ForeColor = Color.Purple });
            Assert.Equal("A,B", Colored(tree, Color.Green));
            Assert.Equal("D", Colored(tree, Color.Blue));
            Assert.Equal("Sub", Colored(tree, Color.Purple));
            Assert.Equal(30, a.ImageIndex);
            TestEnv.Close(form);
        }

        [Fact]
        public void PropertiesDialogAppliesTheChosenIconToTheNotesOfTheFolder()
        {
            formMain form = TestEnv.OpenMain(Db);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            tree.SelectedNode = TestEnv.Node(tree, "Work/B");
            TestEnv.Answer(DialogResult.OK, dialog =>
            {
                // Combo icon 5 with the second assign choice gives image 31 to the notes directly
                // in Work. D in Sub and the folder Work keep 28 and 18.
                TestEnv.Get<ComboBox>(dialog, "cmbIcon").SelectedIndex = 5;
                TestEnv.Get<ComboBox>(dialog, "cmbAssignTo").SelectedIndex = 1;
            });
            TestEnv.Click(form, "pmnuNotesProperties_Click");
            Assert.Equal(31, TestEnv.Node(tree, "Work/A").ImageIndex);
            Assert.Equal(31, TestEnv.Node(tree, "Work/B").ImageIndex);
            Assert.Equal(28, TestEnv.Node(tree, "Work/Sub/D").ImageIndex);
            Assert.Equal(18, TestEnv.Node(tree, "Work").ImageIndex);
            TestEnv.Close(form);
        }

        /// <summary>
        /// For a node with no icon (-1), the dialog starts on the default icon, so OK gives the
        /// folder 18 and the note 28.
        /// </summary>
        [Fact]
        public void PropertiesDialogStartsOnTheDefaultIconOfANodeWithNone()
        {
            formMain form = TestEnv.OpenMain(Db);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            foreach (string path in new[] { "Home", "Home/E" })
            {
                tree.SelectedNode = TestEnv.Node(tree, path);
                tree.SelectedNode.ImageIndex = -1;
                TestEnv.Answer(DialogResult.OK);
                TestEnv.Click(form, "pmnuNotesProperties_Click");
            }
            Assert.Equal(18, TestEnv.Node(tree, "Home").ImageIndex);
            Assert.Equal(28, TestEnv.Node(tree, "Home/E").ImageIndex);
            TestEnv.Close(form);
        }
    }
}
