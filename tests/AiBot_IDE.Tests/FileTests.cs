/*
 * Tests opening, saving and closing files and projects, and the home page's history list. Each
 * test writes files under the fixture's temp folder with ide.TempFile, or with
 * ProjectTests.MakeProject for projects. It then acts through EditManage calls, menu and toolbar
 * items, or the windows' own handlers. Finally it checks the active editor, G.WorkSpace, the
 * project tree, the files on disk and History.json under G.OptPath. Where an action raises a
 * message box, ide.Answer supplies the reply, and its result is compared with the expected message
 * text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AiBot_IDE.Tests
{
    /// <summary>
    /// Opening, saving and closing files and projects, and the home page's history.
    /// </summary>
    [Collection("IDE")]
    public class FileTests
    {
        private readonly Ide ide;

        public FileTests(Ide ide)
        {
            this.ide = ide;
        }

        /// <summary>
        /// The history list is a field of the home window, fetched by name on each call.
        /// </summary>
        private ListView HistoryList()
        {
            return Ide.Field<ListView>(G.Win_Home, "HistoryList");
        }

        [Fact]
        public void OpeningACodeFileShowsItAndPutsItFirstInTheHistory()
        {
            // The file uses bare "\n" line endings, and the editor text must match it exactly.
            string file = ide.TempFile("open/a.tbs", "' a\nMsgBox(0, \"a\")\n");
            Assert.True(ide.Ui(() => EditManage.Open(file)));
            ide.Ui(() =>
            {
                Assert.Equal("a.tbs", G.ActiveEdit.Window.Text);
                Assert.Equal("' a\nMsgBox(0, \"a\")\n", G.ActiveEdit.Window.Edit.Text);
                Assert.False(G.ActiveEdit.Window.Edit.Modified);
                // Each history entry keeps the full path in Tag and the name without its extension
                // in Text.
                Assert.Equal(file, HistoryList().Items[0].Tag);
                Assert.Equal("a", HistoryList().Items[0].Text);
                Assert.Contains(G.Win_Project.WorkTree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "a.tbs");
            });

            // A second open of the same file must only show the "already open" message, answered
            // OK, and must not add a second editor.
            string text = ide.Answer(() => EditManage.Open(file), DialogResult.OK);
            Assert.Equal("文件 " + file + " 已经在编辑器中打开了。", text);
            Assert.Equal(1, ide.Ui(() => G.WorkSpace.Files.Cast<EditItem>().Count(f => f.FilePath == file)));
        }

        [Fact]
        public void HistoryKeepsOneEntryAPathAndFiftyAtMost()
        {
            string file = ide.TempFile("history/h.tbs", "");
            ide.Ui(() =>
            {
                EditManage.History_Add("代码", "h", file);
                // 1 + 55 distinct paths give 56 entries, but the history file keeps 50.
                for (int i = 0; i < 55; i++) EditManage.History_Add("代码", "x" + i, file + i);
                Assert.Equal(50, JArray.Parse(File.ReadAllText(G.OptPath + "History.json")).Count);
                // Adding an existing path again keeps a single entry for it, moved to the front
                // with the newest title.
                EditManage.History_Add("代码", "h", file);
                EditManage.History_Add("代码", "h again", file);
                JArray history = JArray.Parse(File.ReadAllText(G.OptPath + "History.json"));
                Assert.Equal("h again", (string)history[0]["Title"]);
                Assert.Equal(1, history.Count(h => (string)h["Path"] == file));
                // Entries whose file is gone stay in the file but are not listed.
                Assert.Equal(file, HistoryList().Items[0].Tag);
                // file + "54" is the newest of the 55 entries, but no such file exists, so it is
                // not listed.
                Assert.DoesNotContain(HistoryList().Items.Cast<ListViewItem>(), item => (string)item.Tag == file + "54");
            });
        }

        [Fact]
        public void DoubleClickOnHistoryOpensAndClearEmptiesIt()
        {
            string file = ide.TempFile("history/d.tbs", "d");
            ide.Ui(() =>
            {
                EditManage.History_Add("代码", "d", file);
                ListViewItem item = HistoryList().Items[0];
                // The click point is 5, 3 inside the first item's bounds, so it lands on the entry
                // just added.
                Ide.Call(G.Win_Home, "HistoryList_MouseDoubleClick", HistoryList(), new MouseEventArgs(MouseButtons.Left, 2, item.Bounds.X + 5, item.Bounds.Y + 3, 0));
                Assert.Equal(file, G.ActiveEdit.FilePath);

                // Clearing empties both the list and History.json, which then holds "[]".
                Ide.Call(G.Win_Home, "ClearHistory_Click", null, null);
                Assert.Empty(HistoryList().Items);
                Assert.Equal("[]", File.ReadAllText(G.OptPath + "History.json"));
            });
        }

        [Fact]
        public void DroppingFilesOnAnEditorOpensThem()
        {
            string file = ide.TempFile("drop/dropped.tbasic", "x");
            ide.Click("TB_NewFile");
            ide.Ui(() =>
            {
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
                // The drag allows Copy and starts with no effect. DragEnter must set Copy for a
                // file drop, or the drop would be refused.
                DragEventArgs drag = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                Ide.Call(G.ActiveEdit.Window, "Edit_DragEnter", null, drag);
                Assert.Equal(DragDropEffects.Copy, drag.Effect);
                Ide.Call(G.ActiveEdit.Window, "Edit_DragDrop", null, drag);
                Assert.Equal(file, G.ActiveEdit.FilePath);
            });
        }

        [Fact]
        public void SaveWritesTheFileAndClosingAnEditedFileAsks()
        {
            // The file starts as "old", is saved as "new text", and is then edited again without
            // saving, so closing it has to ask.
            string file = ide.TempFile("save/s.tbs", "old");
            ide.Ui(() =>
            {
                EditManage.Open(file);
                G.ActiveEdit.Window.Edit.Text = "new text";
                Assert.True(G.ActiveEdit.Window.Edit.Modified);
                ide.Item("Menu_SaveFile").PerformClick();
                Assert.Equal("new text", File.ReadAllText(file));
                Assert.False(G.ActiveEdit.Window.Edit.Modified);
                G.ActiveEdit.Window.Edit.Text = "unsaved";
            });
            EditItem item = ide.Ui(() => G.ActiveEdit);

            // Cancel keeps the window open. Answering No on the second close discards the edit and
            // removes the file from the workspace and the tree, while the disk keeps the saved
            // text.
            Assert.Equal("是否将更改保存到 s.tbs ？", ide.Answer(() => ide.Item("Menu_CloseFile").PerformClick(), DialogResult.Cancel));
            Assert.NotNull(ide.Ui(() => item.Window));
            ide.Answer(() => item.Window.Close(), DialogResult.No);
            ide.Ui(() =>
            {
                Assert.Null(item.Window);
                Assert.DoesNotContain(item, G.WorkSpace.Files.Cast<EditItem>());
                Assert.DoesNotContain(G.Win_Project.WorkTree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Tag == item);
                Assert.Equal("new text", File.ReadAllText(file));
            });
        }

        [Fact]
        public void SaveAsOfAProjectFileWritesItsEditedTextInTheEncodingOfTheNewName()
        {
            string project = ProjectTests.MakeProject(ide, "saveas", "a.tbs");
            // The .tbasicu name chooses the encoding used to write the copy.
            string copy = Path.Combine(ide.Temp, "saveas/b.tbasicu");
            ide.Ui(() =>
            {
                EditManage.Open(project);
                EditItem item = (EditItem)G.WorkSpace.Projects.Cast<EditProject>().Last().Files[0];
                Assert.Same(item, G.ActiveEdit);
                item.Window.Edit.Text = "' 中文";
            });
            // The click is queued with BeginInvoke because the Save As dialog is modal and would
            // block here. The test waits for a visible modal form, types the path into it and
            // presses its accept button. EndInvoke then waits for the click handler to finish.
            IAsyncResult done = ide.Main.BeginInvoke(new Action(() => ide.Item("Menu_SaveAsFile").PerformClick()));
            Form dialog = null;
            Ide.Until(() => (dialog = ide.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal))) != null);
            ide.Ui(() => SendKeys.SendWait(copy));
            ide.Ui(() => dialog.AcceptButton.PerformClick());
            ide.Main.EndInvoke(done);
            // The copy holds the edited text in UTF-8 with a BOM. The original a.tbs keeps its
            // text from MakeProject, and the editor still shows the edit.
            Assert.Equal(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes("' 中文")), File.ReadAllBytes(copy));
            Assert.Equal("' a.tbs\n", File.ReadAllText(Path.Combine(ide.Temp, "saveas/a.tbs")));
            Assert.Equal("' 中文", ide.Ui(() => G.ActiveEdit.Window.Edit.Text));
        }

        [Fact]
        public void SaveAllWritesEveryOpenFileAndProject()
        {
            string file = ide.TempFile("saveall/f.tbs", "f");
            string project = ProjectTests.MakeProject(ide, "saveall", "m.tbs");
            ide.Ui(() =>
            {
                // New files would ask for a name; they are closed first.
                foreach (EditItem open in G.WorkSpace.Edits.Cast<EditItem>().Where(e => e.FilePath == "").ToList())
                {
                    // Setting a save point marks the editor unmodified, so closing it does not
                    // prompt.
                    open.Window.Edit.SetSavePoint();
                    open.Window.Close();
                }
                EditManage.Open(file);
                G.ActiveEdit.Window.Edit.Text = "f2";
                EditManage.Open(project);
                EditProject proj = G.WorkSpace.Projects.Cast<EditProject>().Last();
                ((EditItem)proj.Files[0]).Window.Edit.Text = "m2";
                // BootCode is stored in the project file, so Save All must write it back there.
                proj.BootCode = "' boot";
                ide.Item("TB_SaveAll").PerformClick();
            });
            Assert.Equal("f2", File.ReadAllText(file));
            Assert.Equal("m2", File.ReadAllText(Path.Combine(Path.GetDirectoryName(project), "m.tbs")));
            Assert.Equal("' boot", (string)JObject.Parse(File.ReadAllText(project))["BootCode"]);
        }

        [Fact]
        public void CloseAllStopsWhereAnAnswerIsCancel()
        {
            ide.Ui(() =>
            {
                // Every open editor is marked saved, so only the new, changed one can prompt.
                foreach (EditItem open in G.WorkSpace.Edits) open.Window.Edit.SetSavePoint();
                EditManage.NewFile_ThinBasic();
                G.ActiveEdit.Window.Edit.Text = "changed";
            });
            // After Cancel only one editor is left; answering No on the next try closes it without
            // saving and leaves none.
            ide.Answer(() => ide.Item("Menu_CloseAllFile").PerformClick(), DialogResult.Cancel);
            Assert.Equal(1, ide.Ui(() => G.WorkSpace.Edits.Count));
            ide.Answer(() => ide.Item("Menu_CloseAllFile").PerformClick(), DialogResult.No);
            Assert.Equal(0, ide.Ui(() => G.WorkSpace.Edits.Count));
        }
    }
}
