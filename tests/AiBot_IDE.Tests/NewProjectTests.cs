/*
 * Creates a project through the new-project dialog and checks what the IDE then shows and writes:
 * the workspace entry, the opened main file, the home page history, the file on disk and the log
 * line. It also loads a language file into G.Language and checks which labels of a new editor
 * change. The dialog is driven from the test thread while the UI thread is busy with the menu
 * click. The language setting is reset afterwards so later windows get their built-in labels.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AiBot_IDE.Tests
{
    /// <summary>
    /// File > New project, and a language file relabelling what opens afterwards.
    /// </summary>
    [Collection("IDE")]
    public class NewProjectTests
    {
        private readonly Ide ide;

        public NewProjectTests(Ide ide)
        {
            this.ide = ide;
        }

        [Fact]
        public void NewProjectFromATemplateIsCreatedOpenedAndRemembered()
        {
            // Creates the first free ProjectN folder, so the dialog must propose the next name:
            // with Project1 free, Project1 is made and Project2 is expected.
            string root = G.ExePath + "Project";
            int n = 1;
            while (Directory.Exists(root + "/Project" + n)) n++;
            Directory.CreateDirectory(root + "/Project" + n);
            string name = "Project" + (n + 1);

            // The click is queued with BeginInvoke rather than run through Ui, which leaves the
            // test thread free to wait for the dialog and drive it; EndInvoke then waits for the
            // click's handler to finish.
            IAsyncResult dialog = ide.Main.BeginInvoke((Action)(() => ide.Item("Menu_NewProj").PerformClick()));
            Ide.Until(() => ide.Ui(() => G.Win_NewProj != null && G.Win_NewProj.Visible));
            ide.Ui(() =>
            {
                ListView templates = Ide.Field<ListView>(G.Win_NewProj, "ProjTempletList");
                Assert.Equal(new[] { "标准项目", "控制台项目" }, templates.Items.Cast<ListViewItem>().Select(i => i.Text));
                // Create stays disabled until a template is picked; picking one fills in the
                // proposed name and the path.
                Assert.False(Ide.Field<Button>(G.Win_NewProj, "CreateProjectButton").Enabled);
                templates.Items[0].Selected = true;
                Assert.Equal(name, Ide.Field<TextBox>(G.Win_NewProj, "ProjName").Text);
                Assert.Equal(root, Ide.Field<TextBox>(G.Win_NewProj, "ProjPath").Text);
                Ide.Field<Button>(G.Win_NewProj, "CreateProjectButton").PerformClick();
            });
            ide.Main.EndInvoke(dialog);

            // The IDE builds this path with backslashes, while the file check below uses forward
            // slashes.
            string lzp = root + "\\" + name + "\\" + name + ".lzp";
            ide.Ui(() =>
            {
                // The dialog field is cleared once the project exists; the new project is the last
                // in the workspace, with main.tbs open and listed, and its .lzp first in the home
                // page history.
                Assert.Null(G.Win_NewProj);
                EditProject proj = G.WorkSpace.Projects.Cast<EditProject>().Last();
                Assert.Equal(lzp, proj.ProjFile);
                Assert.Equal("main.tbs", ((EditItem)proj.Files[0]).Window.Text);
                Assert.Equal("main.tbs", proj.FilesNode.Nodes[0].Text);
                Assert.Equal(lzp, Ide.Field<ListView>(G.Win_Home, "HistoryList").Items[0].Tag);
            });
            Assert.True(File.Exists(root + "/" + name + "/main.tbs"));
            // The template's creation is logged through the log server; the first template gives
            // the trailing gui argument.
            Ide.Until(() => ide.Ui(() => G.Win_Log.TextLog.Text).Contains("MakeProject started " + root + "\\" + name + " " + name + " gui"), 20000);
        }

        [Fact]
        public void LanguageFileRelabelsWhatOpens()
        {
            // The file gives only two editor labels and one global entry; anything it does not
            // name keeps its built-in text.
            string file = ide.TempFile("Language/en.json", "{ \"Win_CodeEdit\": { \"Menu_Undo\": \"Undo\", \"Tips_Define\": \"Definition:\" }, \"Global\": { \"NewFile\": \"Script\" } }");
            try
            {
                ide.Ui(() =>
                {
                    // Set before the new editor is made, whose labels are then checked.
                    G.Language = JObject.Parse(File.ReadAllText(file));
                    EditManage.NewFile_ThinBasic();
                    Assert.Equal("Undo", Ide.Field<ToolStripMenuItem>(G.ActiveEdit.Window, "Menu_Undo").Text);
                    Assert.Equal("Definition:", Ide.Field<string>(G.ActiveEdit.Window, "Language_Tips_Define"));
                    // Redo is not in the file, so it keeps its default label.
                    Assert.Equal("重做 (&R)", Ide.Field<ToolStripMenuItem>(G.ActiveEdit.Window, "Menu_Redo").Text);
                });
            }
            finally
            {
                // Cleared in finally, so windows made by later tests use the built-in labels even
                // when an assert fails.
                ide.Ui(() => G.Language = null);
            }
        }
    }
}
