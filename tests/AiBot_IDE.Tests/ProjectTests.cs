/*
 * Builds project and plugin folders on disk, opens them through EditManage.Open and checks the
 * project panel's tree, the active-project choice, saving and library import, including what
 * closing the IDE asks. MakeProject and MakePlugin are shared with PanelTests and RunTests. Tests
 * that change editors or projects answer the close questions through Ide.Answers, so the shared
 * IDE is still running afterwards. Modified flags are cleared before a test closes the IDE, so
 * only its own questions come up.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AiBot_IDE.Tests
{
    /// <summary>
    /// Projects and workspace files in the project panel.
    /// </summary>
    [Collection("IDE")]
    public class ProjectTests
    {
        private readonly Ide ide;

        public ProjectTests(Ide ide)
        {
            this.ide = ide;
        }

        /// <summary>
        /// A project file with every section EditProject.Load requires; the first file is open.
        /// </summary>
        internal static string MakeProject(Ide ide, string name, params string[] files)
        {
            // Only the first file is marked Open, so only that one gets an editor when loaded;
            // AppPath App becomes the output folder for runs.
            JObject project = new JObject
            {
                ["Project"] = new JObject { ["Description"] = name, ["AppPath"] = "App", ["Icon"] = "标准应用" },
                ["Status"] = new JObject { ["ProjExpand"] = true, ["FileExpand"] = true, ["LibsExpand"] = false },
                ["Build"] = new JObject { ["File"] = name + ".exe", ["ProcessName"] = name },
                ["Library"] = new JArray(),
                ["File"] = new JArray(files.Select((f, i) => new JObject { ["Path"] = f, ["Open"] = i == 0 })),
                ["BootCode"] = "",
            };
            // Each file holds a one-line comment with its own name, such as "' main.tbs\n", which
            // tests compare against.
            foreach (string f in files) ide.TempFile(name + "/" + f, "' " + f + "\n");
            return ide.TempFile(name + "/" + name + ".lzp", project.ToString());
        }

        /// <summary>
        /// A plugin folder in Modules/ with its setup.json and command.json.
        /// </summary>
        internal static void MakePlugin(string name, JObject setup)
        {
            // Backslashes in the plugin path are turned into slashes before the files are written.
            string folder = G.PlugPath.Replace('\\', '/') + name;
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + "/setup.json", setup.ToString());
            // One child command, name_Do, marked as a keyword and inserting name_Do(); ModuleCode
            // is the Uses line that import inserts.
            File.WriteAllText(folder + "/command.json", new JObject
            {
                ["Caption"] = name,
                ["ModuleName"] = name,
                ["ModuleCode"] = "Uses \"" + name + "\"",
                ["Icon"] = "公文包",
                ["Child"] = new JArray(new JObject { ["Caption"] = name + "_Do", ["Keyword"] = true, ["InsCode"] = name + "_Do()" }),
            }.ToString());
        }

        private EditProject OpenProject(string file)
        {
            return ide.Ui(() =>
            {
                // Open must report success; the project just opened is the last one in the
                // workspace.
                Assert.True(EditManage.Open(file));
                return G.WorkSpace.Projects.Cast<EditProject>().Last();
            });
        }

        [Fact]
        public void OpenedProjectShowsInTheTreeAndPickingItMakesItActive()
        {
            string file = MakeProject(ide, "tree", "main.tbs", "lib.tbs");
            EditProject proj = OpenProject(file);
            ide.Ui(() =>
            {
                Assert.Equal("tree", proj.RootNode.Text);
                // Projects sit under the workspace root node, the tree's first node.
                Assert.Same(G.Win_Project.WorkTree.Nodes[0], proj.RootNode.Parent);
                Assert.Equal(new[] { "main.tbs", "lib.tbs" }, proj.FilesNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Expansion follows the Status section: files expanded, libraries collapsed.
                Assert.True(proj.FilesNode.IsExpanded);
                Assert.False(proj.LibsNode.IsExpanded);
                // Only the file marked Open has an editor window; the other has none until it is
                // opened.
                Assert.NotNull(((EditItem)proj.Files[0]).Window);
                Assert.Null(((EditItem)proj.Files[1]).Window);

                // Selecting a node inside a project makes that project active; selecting the
                // workspace root clears it.
                G.Win_Project.WorkTree.SelectedNode = proj.FilesNode.Nodes[1];
                Assert.Same(proj, G.ActiveProject);
                G.Win_Project.WorkTree.SelectedNode = G.Win_Project.WorkTree.Nodes[0];
                Assert.Null(G.ActiveProject);

                // Collapsing and expanding nodes write back into the project's expand flags.
                proj.FilesNode.Collapse();
                Assert.False(proj.FileExpand);
                proj.FilesNode.Expand();
                Assert.True(proj.FileExpand);
                proj.RootNode.Collapse();
                Assert.False(proj.ProjExpand);
            });

            // Opening the same file again shows a message box instead; Answer clicks OK on it and
            // returns its text.
            string again = ide.Answer(() => EditManage.Open(file), DialogResult.OK);
            Assert.Equal("工程 " + file + " 已经在编辑器中打开了。", again);
        }

        [Fact]
        public void DoubleClickOnAFileNodeOpensItsEditor()
        {
            EditProject proj = OpenProject(MakeProject(ide, "dbl", "main.tbs", "two.tbs"));
            ide.Ui(() =>
            {
                EditItem two = (EditItem)proj.Files[1];
                TreeNode node = proj.FilesNode.Nodes[1];
                // Called by reflection with a two-click event on the second file's node.
                Ide.Call(G.Win_Project, "WorkTree_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
                Assert.NotNull(two.Window);
                // The editor loads the file from disk with the text MakeProject wrote.
                Assert.Equal("' two.tbs\n", two.Window.Edit.Text);
                Assert.Contains(two, G.WorkSpace.Edits.Cast<EditItem>());
            });
        }

        [Fact]
        public void SaveWithAPickedProjectSavesTheProject()
        {
            string file = MakeProject(ide, "picked", "main.tbs");
            EditProject proj = OpenProject(file);
            ide.Ui(() =>
            {
                // The home page, another document, takes the activation from the project's editor.
                G.Win_Home.Show(ide.Main.MainDock);
                // With the tree focused, selecting the root picks the project while no editor is
                // active.
                G.Win_Project.WorkTree.Focus();
                G.Win_Project.WorkTree.SelectedNode = proj.RootNode;
                // Changed in memory only; the save below must write it.
                proj.Project_Description = "renamed";
            });
            // Lets the UI thread handle the queued activation changes before the check.
            ide.Pump(200);
            ide.Ui(() =>
            {
                // No editor is active, so Save writes the picked project's .lzp.
                Assert.Null(G.ActiveEdit);
                ide.Item("Menu_SaveFile").PerformClick();
            });
            Assert.Equal("renamed", (string)JObject.Parse(File.ReadAllText(file))["Project"]["Description"]);
        }

        [Fact]
        public void ImportingAModuleAddsItAndItsDependenciesAndQuittingAsksToSave()
        {
            ProjectTests.MakePlugin("BaseLib", new JObject());
            ProjectTests.MakePlugin("NetLib", new JObject { ["RelyModule"] = new JArray("BaseLib") });
            string file = MakeProject(ide, "import", "main.tbs");
            EditProject proj = OpenProject(file);
            ide.Ui(() =>
            {
                // Clears the modified state left by earlier tests, so closing asks only about this
                // test's file and project.
                foreach (EditItem open in G.WorkSpace.Edits) open.Window.Edit.SetSavePoint();
                foreach (EditProject open in G.WorkSpace.Projects) open.IsChange = false;
                EditItem main = (EditItem)proj.Files[0];
                main.Window.Activate();
                main.Window.Edit.Text = "' edited";
                // The plugin is picked in the command list, as a click does.
                Ide.Field<ToolStripMenuItem>(G.Win_CommandList, "Tool_View3").PerformClick();
                TreeView tree = G.Win_CommandList.CommandList;
                tree.Focus();
                // The plugin is matched by prefix, so the match holds whatever the label style
                // adds after the name.
                Ide.SetField(G.Win_CommandList, "CurNode", tree.Nodes[0].LastNode.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("NetLib")));
                // NetLib relies on BaseLib, so import adds BaseLib first, then NetLib, and marks
                // the project changed.
                Ide.Call(G.Win_CommandList, "Menu_Module_Import_Click", null, null);
                // The editor stays active although the tree has focus.
                Assert.Same(main, G.ActiveEdit);
                Assert.Equal(new[] { "BaseLib", "NetLib" }, proj.Librarys.Cast<string>());
                Assert.True(proj.IsChange);
                Assert.Equal(new[] { "BaseLib", "NetLib" }, proj.LibsNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
            });

            // Each edited document is asked first, then each changed project; a Cancel keeps the IDE.
            string[] questions = ide.Answers(() => ide.Main.Close(), DialogResult.Cancel, DialogResult.Cancel);
            // Answers queues Close and answers each box in turn; with Cancel the window stays
            // visible.
            Assert.Equal(new[] { "是否将更改保存到 main.tbs ？", "已打开的工程（import）有修改，是否保存？" }, questions);
            Assert.True(ide.Ui(() => ide.Main.Visible));
            // No for the document skips its save, so main.tbs on disk keeps MakeProject's text;
            // Cancel for the project still keeps the IDE open.
            ide.Answers(() => ide.Main.Close(), DialogResult.No, DialogResult.Cancel);
            Assert.True(ide.Ui(() => ide.Main.Visible));
            Assert.Equal("' main.tbs\n", File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "main.tbs")));

            // Saving writes the libraries in the order they were added and clears the changed
            // flag.
            ide.Ui(() => proj.Save());
            Assert.Equal(new[] { "BaseLib", "NetLib" }, JObject.Parse(File.ReadAllText(file))["Library"].Select(l => (string)l));
            Assert.False(ide.Ui(() => proj.IsChange));
        }

        [Fact]
        public void OpeningAWorkspaceFileShowsItInAnEditor()
        {
            // A .lzw file opens as text in an editor named after the file, left unmodified.
            string file = ide.TempFile("ws/space.lzw", "{\"Name\": \"space\", \"Child\": []}");
            Assert.True(ide.Ui(() => EditManage.Open(file)));
            ide.Ui(() =>
            {
                Assert.Equal("space.lzw", G.ActiveEdit.Window.Text);
                Assert.Equal("{\"Name\": \"space\", \"Child\": []}", G.ActiveEdit.Window.Edit.Text);
                Assert.False(G.ActiveEdit.Window.Edit.Modified);
            });
        }
    }
}
