/*
 * Drives the editor's file actions: new, open, save, save-as, save-all and close, for loose code
 * files, .lzp projects and .lzw workspaces. Each opener builds an EditItem or EditProject,
 * registers it in G.WorkSpace and refreshes the project tree. Opening and save-as also record the
 * path in the History.json recent list. Open(string) routes by extension and refuses duplicates.
 * Close methods return whether the caller may go on closing.
 */
namespace AiBot_IDE
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    internal class EditManage
    {
        /// <summary>
        /// History.json must already exist and hold an array whose entries all have a "Path", or
        /// this throws.
        /// </summary>
        public static void History_Add(string sIcon, string sTitle, string sPath)
        {
            JArray config = (JArray)JsonConvert.DeserializeObject(File.ReadAllText(G.OptPath + "History.json"));
            JArray new_config = new JArray();
            JObject addjson = new JObject();
            addjson["Icon"] = sIcon;
            addjson["Title"] = sTitle;
            addjson["Date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            addjson["Path"] = sPath;
            new_config.Add(addjson);
            // The new entry goes first, followed by old entries with other paths. The counter
            // counts every old entry examined, skipped ones included, so at most 49 are scanned.
            // With 60 unrelated entries, the result holds 1 + 49 = 50.
            int used = 0;
            foreach (JObject item in config)
            {
                if (item["Path"].ToString() != sPath)
                {
                    new_config.Add(item);
                }
                used++;
                if (used == 49)
                {
                    break;
                }
            }
            G.WriteFile_Utf8(G.OptPath + "History.json", new_config.ToString());
            G.Win_Home.UpdateHistoryList();
        }

        /// <summary>
        /// The name comes from the workspace counter; with iNewFile 3 it becomes the prefix plus
        /// "3.tbs". The empty FilePath marks the file as never saved, so SaveFile_ThinBasic sends
        /// it to Save As.
        /// </summary>
        public static bool NewFile_ThinBasic()
        {
            G.ActiveEdit = new EditItem();
            G.ActiveEdit.FilePath = "";
            G.ActiveEdit.FileName = G.Language_NewFile + G.WorkSpace.iNewFile + ".tbs";
            G.ActiveEdit.Project = null;
            G.ActiveEdit.Create();
            G.WorkSpace.Files.Add(G.ActiveEdit);
            G.Win_Project.UpdateWorkSpaceTree();
            G.WorkSpace.iNewFile++;
            return true;
        }
        /// <summary>
        /// A missing path returns false with nothing opened and no history entry written.
        /// </summary>
        public static bool OpenFile_ThinBasic(string sFile)
        {
            if (File.Exists(sFile))
            {
                G.ActiveEdit = new EditItem();
                G.ActiveEdit.FilePath = sFile;
                G.ActiveEdit.FileName = Path.GetFileName(sFile);
                G.ActiveEdit.Project = null;
                G.ActiveEdit.Create();
                History_Add("代码", Path.GetFileNameWithoutExtension(sFile), sFile);
                G.WorkSpace.Files.Add(G.ActiveEdit);
                G.Win_Project.UpdateWorkSpaceTree();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Load reads the .lzp JSON and creates its file entries. The history entry uses the
        /// project's icon and description instead of the file name.
        /// </summary>
        public static bool OpenProject(string sFile)
        {
            if (File.Exists(sFile))
            {
                EditProject MyEdit = new EditProject();
                MyEdit.Load(sFile);
                History_Add(MyEdit.Project_Icon, MyEdit.Project_Description, sFile);
                G.WorkSpace.Projects.Add(MyEdit);
                G.Win_Project.UpdateWorkSpaceTree();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The .lzw is shown as plain text read in the system default encoding. Clearing undo and
        /// setting the save point keeps the freshly loaded text from counting as a change. The item
        /// is not added to WorkSpace.Files.
        /// </summary>
        public static bool OpenWorkSpace(string sFile)
        {
            if (File.Exists(sFile))
            {
                G.ActiveEdit = new EditItem();
                G.ActiveEdit.FilePath = sFile;
                G.ActiveEdit.FileName = Path.GetFileName(sFile);
                G.ActiveEdit.Project = null;
                G.ActiveEdit.Create();
                G.ActiveEdit.Window.Text = G.ActiveEdit.FileName;
                G.ActiveEdit.Window.Edit.Text = File.ReadAllText(sFile, Encoding.Default);
                G.ActiveEdit.Window.Edit.EmptyUndoBuffer();
                G.ActiveEdit.Window.Edit.SetSavePoint();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The extension is lowercased before routing. The duplicate checks compare path strings
        /// exactly, so the same file reached by a differently cased path opens twice. Workspaces
        /// get no duplicate check.
        /// </summary>
        public static bool Open(string sFile)
        {
            string sExt = Path.GetExtension(sFile).ToLower();
            if (sExt == ".lzw")
            {
                return OpenWorkSpace(sFile);
            }
            else if (sExt == ".lzp")
            {
                foreach (EditProject item in G.WorkSpace.Projects)
                {
                    if (item.ProjFile == sFile)
                    {
                        MessageBox.Show("工程 " + sFile + " 已经在编辑器中打开了。", "ObsaVo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                return OpenProject(sFile);
            }
            else
            {
                foreach (EditItem item in G.WorkSpace.Files)
                {
                    if (item.FilePath == sFile)
                    {
                        MessageBox.Show("文件 " + sFile + " 已经在编辑器中打开了。", "ObsaVo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                return OpenFile_ThinBasic(sFile);
            }
        }
        /// <summary>
        /// A cancelled dialog leaves FileName empty, File.Exists fails and the result is false.
        /// </summary>
        public static bool Open()
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "支持的文件|*.tb;*.tbs;*.tbasic;*.tbasicc;*.tbasicu;*.lzw;*.lzp|代码文件|*.tb;*.tbs;*.tbasic;*.tbasicc;*.tbasicu|项目|*.lzp|工作空间|*.lzw|所有文件|*";
            op.ShowDialog();
            if (File.Exists(op.FileName))
            {
                return Open(op.FileName);
            }
            return false;
        }

        /// <summary>
        /// Any dialog result other than Cancel counts as confirmed and returns true.
        /// </summary>
        public static bool SaveAsFile_ThinBasic(EditItem Edit)
        {
            SaveFileDialog sv = new SaveFileDialog();
            sv.Filter = "TB代码文件|*.tb;*.tbs;*.tbasic;*.tbasicc;*.tbasicu|所有文件|*";
            sv.FileName = Edit.FileName;
            sv.DefaultExt = ".tbs";
            if (sv.ShowDialog() != DialogResult.Cancel)
            {
                // A loose file is renamed in place; a project file's text is written to the new
                // file instead, which opens as a separate file, leaving the project entry pointing
                // at the original.
                if (Edit.Project == null)
                {
                    Edit.FilePath = sv.FileName;
                    Edit.FileName = Path.GetFileName(Edit.FilePath);
                    Edit.Window.Text = Edit.FileName;
                    WriteCode(Edit.FilePath, Edit.Window.Edit.Text);
                    Edit.Window.Edit.SetSavePoint();
                    History_Add("代码", Path.GetFileNameWithoutExtension(Edit.FilePath), Edit.FilePath);
                }
                else
                {
                    WriteCode(sv.FileName, Edit.Window.Edit.Text);
                    Open(sv.FileName);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// An empty path means the file was never saved, so the user is asked for a location.
        /// </summary>
        public static bool SaveFile_ThinBasic(EditItem Edit)
        {
            if (Edit.FilePath == "")
            {
                return SaveAsFile_ThinBasic(Edit);
            }
            else
            {
                WriteCode(Edit.FilePath, Edit.Window.Edit.Text);
                Edit.Window.Edit.SetSavePoint();
            }
            return true;
        }

        /// <summary>
        /// Writes a code file in the encoding EditItem.Create reads it with: UTF-8 for .tbasicu,
        /// ANSI for the rest.
        /// </summary>
        private static void WriteCode(string sPath, string sText)
        {
            if (Path.GetExtension(sPath).ToLower() == ".tbasicu")
                G.WriteFile_Utf8(sPath, sText);
            else
                G.WriteFile(sPath, sText);
        }
        /// <summary>
        /// Saves every open edit window, then writes each project's .lzp. The result is true
        /// whatever the individual saves return, including a cancelled Save As.
        /// </summary>
        public static bool SaveAllFile_ThinBasic()
        {
            foreach (EditItem item in G.WorkSpace.Edits)
            {
                SaveFile_ThinBasic(item);
            }
            foreach (EditProject item in G.WorkSpace.Projects)
            {
                item.Save();
            }
            return true;
        }

        /// <summary>
        /// The result means "may close". An unmodified file returns true at once. Yes returns the
        /// save result, so a cancelled Save As keeps the window open.
        /// </summary>
        public static bool CloseFile_ThinBasic(EditItem Edit)
        {
            if (Edit.Window.Edit.Modified)
            {
                switch (MessageBox.Show("是否将更改保存到 " + Edit.FileName + " ？", "文件已修改", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        return false;
                    case DialogResult.Yes:
                        return SaveFile_ThinBasic(Edit);
                    case DialogResult.No:
                        return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Windows close from the last index down. Success is judged only afterward by whether
        /// Edits ended up empty, so one refused close makes the whole call return false.
        /// </summary>
        public static bool CloseAllFile_ThinBasic()
        {
            for (int i = G.WorkSpace.Edits.Count; i > 0; i--)
            {
                ((EditItem)G.WorkSpace.Edits[i - 1]).Window.Close();
            }
            if (G.WorkSpace.Edits.Count == 0)
            {
                return true;
            }
            return false;
        }
    }
}
