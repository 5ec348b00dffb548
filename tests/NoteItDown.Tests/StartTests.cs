/*
 * Tests a program start: the main window fills its tree from the database. Without NoteItDown.cfg,
 * Settings.Initialize shows the setup dialog, where OK writes the cfg and Cancel ends the start.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NoteItDown.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowLoadsTheNotesIntoItsTree()
        {
            formMain form = TestEnv.OpenMain(TestEnv.ThreeNotes);
            TreeView tree = TestEnv.Get<TreeView>(form, "tvNotes");
            Assert.Equal("Notizen", tree.Nodes[0].Text);
            Assert.Equal(new[] { "A", "B", "C" }, TestEnv.Node(tree, "Work").Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The note marked selected in the database becomes the tree's selected node.
            Assert.Equal("C", tree.SelectedNode.Text);
            TestEnv.Close(form);
        }

        [Fact]
        public void FirstStartAsksForTheSetupAndWritesTheCfg()
        {
            TestEnv.Prepare();
            File.Delete(TestEnv.AppPath + "NoteItDown.cfg");
            TestEnv.Answer(DialogResult.OK);
            Assert.True(Settings.Initialize());
            Assert.True(File.Exists(TestEnv.AppPath + "NoteItDown.cfg"));
            // With the setup left as offered, the user data goes to NoteItDown under %APPDATA%.
            Assert.Equal(Fnc.ExpandEnvVars("%APPDATA%\\NoteItDown\\"), Settings.Config.UserDataPath);

            // A later start reads the cfg and shows no dialog.
            Assert.True(Settings.Initialize());
        }

        [Fact]
        public void CancelInTheSetupDialogEndsTheStart()
        {
            TestEnv.Prepare();
            File.Delete(TestEnv.AppPath + "NoteItDown.cfg");
            TestEnv.Answer(DialogResult.Cancel);
            bool started = Settings.Initialize();
            // Cancel posts a quit message; it ends this modal loop, not the next test's dialog.
            Application.DoEvents();
            // Cancel makes Initialize return false and writes no cfg.
            Assert.False(started);
            Assert.False(File.Exists(TestEnv.AppPath + "NoteItDown.cfg"));
        }
    }
}
