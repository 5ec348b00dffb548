using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NoteItDown;
using Xunit;

// The program keeps its settings and notes in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NoteItDown.Tests
{
    /// <summary>
    /// Prepares what a start of the program finds: NoteItDown.cfg beside the exe, pointing at a new
    /// user-data folder that may hold a NoteItDown.db and a Settings.xml.
    /// </summary>
    static class TestEnv
    {
        static readonly System.Collections.Generic.List<Timer> Pending = new System.Collections.Generic.List<Timer>();

        public static readonly string AppPath = Path.GetDirectoryName(typeof(formMain).Assembly.Location) + "\\";

        public const string ThreeNotes = "<NoteItDown><Notes><folder title=\"Work\" open=\"1\"><note title=\"A\">alpha text</note><note title=\"B\">beta</note><note title=\"C\" selected=\"1\">gamma</note></folder><folder title=\"Home\" /></Notes></NoteItDown>";

        /// <summary>Writes the cfg and returns the new user-data folder, with a trailing backslash.</summary>
        public static string Prepare(string db = null, string settings = null)
        {
            // Earlier tests' fonts and bitmaps are finalized now, not while this test draws.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // A dialog that an earlier test waited for in vain must not be answered here.
            foreach (Timer pending in Pending) pending.Dispose();
            Pending.Clear();
            string dir = Path.Combine(Path.GetTempPath(), "nid-" + Guid.NewGuid().ToString("N")) + "\\";
            Directory.CreateDirectory(dir);
            if (db != null) File.WriteAllText(dir + "NoteItDown.db", db);
            if (settings != null) File.WriteAllText(dir + "Settings.xml", settings);
            Settings.Config.AppPath = AppPath;
            Settings.Config.UserDataPath = dir;
            Settings.Config.Language = Lng.DefaultLanguageName;
            Assert.True(Settings.SaveConfig());
            return dir;
        }

        /// <summary>Starts formMain as Program.Main does and waits until it has shown its notes.</summary>
        public static formMain OpenMain(string db = null, string settings = null)
        {
            Prepare(db, settings);
            return Start();
        }

        /// <summary>Starts formMain again on the cfg and user data as they are.</summary>
        public static formMain Start()
        {
            formMain form = new formMain();
            form.Show();
            for (int i = 0; i < 20; i++) Application.DoEvents();
            return form;
        }

        public static void Close(Form form)
        {
            Settings.General.AutoSaveOnExit = true;
            form.Close();
            form.Dispose();
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>Calls a click handler with no event data.</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        /// <summary>
        /// Answers the next modal dialog: clicks its button for that result, or sets the result
        /// on a message box (Mono's own buttons there answer No for Cancel); before runs on the dialog first. The returned array receives the dialog's title.
        /// </summary>
        public static string[] Answer(DialogResult result, Action<Form> before = null)
        {
            string[] title = new string[1];
            Timer timer = new Timer { Interval = 50 };
            Pending.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !f.IsDisposed);
                if (dialog == null) return;
                timer.Dispose();
                Pending.Remove(timer);
                title[0] = dialog.Text;
                if (before != null) before(dialog);
                Button button = Controls(dialog).OfType<Button>().FirstOrDefault(b => b.DialogResult == result);
                if (button != null && !(dialog.GetType().Name == "MessageBoxForm")) button.PerformClick();
                else dialog.DialogResult = result;
            };
            timer.Start();
            return title;
        }

        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c)) yield return d;
            }
        }

        public static TreeNode Node(TreeView tree, string path)
        {
            TreeNode node = tree.Nodes[0];
            foreach (string part in path.Split('/'))
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
            return node;
        }
    }
}
