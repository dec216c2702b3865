/*
 * Runs the "new project" dialog. On load it reads a template catalogue (JSON) into a tree of
 * groups, and picking a group fills a list with its templates. Picking a template enables the
 * name, location and workspace fields and proposes free folder names through MakeProjName. On
 * confirm it creates folders, copies a blank .lzp project file (plus a .lzw workspace file on the
 * workspace branch) and runs the template's MakeFile generator. It waits for the generator to
 * exit, closes the dialog and opens the result in the editor. SelectItem, the selected template's
 * JSON, is the state every handler after selection relies on.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AiBot_IDE
{
    public class NewProject : Form
    {
        /// <summary>
        /// Root node for templates read from the catalogue file; each child node's Tag holds one
        /// group JObject.
        /// </summary>
        private TreeNode LocalNode;
        /// <summary>
        /// Root node for online templates; its only child is a placeholder with no Tag, so
        /// selecting it leaves the template list empty.
        /// </summary>
        private TreeNode OnlineNode;
        /// <summary>
        /// Template chosen in the list; null until the first list selection, and MakeProjName does
        /// nothing while it is null.
        /// </summary>
        private JObject SelectItem;

        private IContainer components;

        private Label label1;

        private Label label2;

        private Label label3;

        private TreeView ProjTempletTree;

        private ListView ProjTempletList;

        private ImageList TreeImageList;

        private ImageList ItemImageList;

        private Label label4;

        private TextBox ProjName;

        private TextBox ProjPath;

        private ComboBox WorkType;

        private TextBox WorkName;

        private Button SelectPathButton;

        private CheckBox WorkCreatePath;

        private CheckBox ProjCreatePath;

        private Button CreateProjectButton;

        private Button CloseWindowButton;

        /// <summary>
        /// Default tree captions, replaced in NewProject_Load from G.Language before the tree nodes
        /// are built.
        /// </summary>
        private string Language_Tree_Local = "本地模板";

        private string Language_Tree_Online = "在线模板";

        private string Language_Tree_Wait = "敬请期待 ...";

        /// <summary>
        /// Catalogue path; NewProject_Load swaps it for Option_&lt;language&gt;.json when that file
        /// exists.
        /// </summary>
        private string TempletJsonFile = G.ExePath + "template\\Option.json";

        public NewProject()
        {
            this.InitializeComponent();
        }

        private void CloseWindowButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Builds folders from ProjPath according to the workspace mode (WorkType index 1 creates a
        /// workspace, 2 joins one, anything else uses none), then hands the project folder to the
        /// template's generator.
        /// </summary>
        private void CreateProjectButton_Click(object sender, EventArgs e)
        {
            string baseFolder = this.ProjPath.Text;
            // The base folder is created first so the subfolder creation below always has a
            // parent.
            if (!Directory.Exists(baseFolder))
            {
                Directory.CreateDirectory(baseFolder);
            }
            string workFolder;
            string projFolder;
            if (this.WorkType.SelectedIndex == 1)
            {
                if (this.WorkCreatePath.Checked)
                {
                    workFolder = baseFolder + "\\" + this.WorkName.Text;
                    Directory.CreateDirectory(workFolder);
                }
                else
                {
                    workFolder = baseFolder;
                }
                if (this.ProjCreatePath.Checked)
                {
                    projFolder = workFolder + "\\" + this.ProjName.Text;
                    Directory.CreateDirectory(projFolder);
                }
                else
                {
                    projFolder = workFolder;
                }
                // Answering No here returns after the folders above were already created; nothing
                // is written into them.
                if ((Directory.Exists(workFolder) || Directory.Exists(projFolder)) && MessageBox.Show("工作空间或项目目录(" + workFolder + ")已存在，是否继续创建？\n\n点击“是”则继续创建功能，可能会覆盖与工作空间和项目同名或同目录的文件！", "LzRPA", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                // The .lzw Path entry points into the project subfolder only when one was made.
                // With WorkName "W" and ProjName "P" this writes {"Name": "W", "Child": [{"Type":
                // "Project","Path": "P\\","File": "P.lzp"}]}.
                if (this.ProjCreatePath.Checked)
                {
                    G.WriteFile(workFolder + "\\" + this.WorkName.Text + ".lzw", string.Concat(new string[]
                    {
                        "{\"Name\": \"",
                        this.WorkName.Text,
                        "\", \"Child\": [{\"Type\": \"Project\",\"Path\": \"",
                        this.ProjName.Text,
                        "\\\\\",\"File\": \"",
                        this.ProjName.Text,
                        ".lzp\"}]}"
                    }));
                }
                else
                {
                    G.WriteFile(workFolder + "\\" + this.WorkName.Text + ".lzw", string.Concat(new string[]
                    {
                        "{\"Name\": \"",
                        this.WorkName.Text,
                        "\", \"Child\": [{\"Type\": \"Project\",\"Path\": \"\",\"File\": \"",
                        this.ProjName.Text,
                        ".lzp\"}]}"
                    }));
                }
                // The blank project file is copied over any existing file of the same name
                // (overwrite true).
                File.Copy(G.OptPath + "template.lzp", projFolder + "\\" + this.ProjName.Text + ".lzp", true);
            }
            else if (this.WorkType.SelectedIndex == 2)
            {
                // Joining a workspace uses ProjPath as the workspace folder and writes no .lzw
                // file here.
                workFolder = baseFolder;
                if (this.ProjCreatePath.Checked)
                {
                    projFolder = workFolder + "\\" + this.ProjName.Text;
                    Directory.CreateDirectory(projFolder);
                }
                else
                {
                    projFolder = workFolder;
                }
            }
            else
            {
                // With no workspace there is no workspace folder. workFolder is only read again on
                // the workspace branch.
                workFolder = "";
                if (this.ProjCreatePath.Checked)
                {
                    projFolder = baseFolder + "\\" + this.ProjName.Text;
                    Directory.CreateDirectory(projFolder);
                }
                else
                {
                    projFolder = baseFolder;
                }
                // This branch takes its blank project from the template folder under G.ExePath,
                // unlike the workspace branch, which reads it from G.OptPath.
                File.Copy(G.ExePath + "template\\template.lzp", projFolder + "\\" + this.ProjName.Text + ".lzp", true);
            }
            // Arguments go to the generator in this order, each quoted: the project folder, the
            // project name and the template's MakeParam string. Both MakeFile and MakeParam must
            // exist in the template JSON, or the indexer returns null and ToString throws.
            System.Diagnostics.Process process = System.Diagnostics.Process.Start(G.ExePath + "template\\" + this.SelectItem["MakeFile"].ToString(), string.Concat(new string[]
            {
                "\"",
                projFolder,
                "\" \"",
                this.ProjName.Text,
                "\" \"",
                this.SelectItem["MakeParam"].ToString(),
                "\""
            }));
            // Blocks the UI thread until the generator exits, so the project file is complete
            // before the editor opens it.
            process.WaitForExit();
            process.Dispose();
            // The dialog is closed before the editor opens the new file; FormClosed clears
            // G.Win_NewProj at this point.
            base.Close();
            if (this.WorkType.SelectedIndex == 1)
            {
                EditManage.OpenWorkSpace(string.Concat(new string[]
                {
                    workFolder,
                    "\\",
                    this.WorkName.Text,
                    ".lzw"
                }));
                return;
            }
            EditManage.OpenProject(string.Concat(new string[]
            {
                projFolder,
                "\\",
                this.ProjName.Text,
                ".lzp"
            }));
        }

        /// <summary>
        /// Proposes a workspace name and a project name from the template's WorkName and ProjName
        /// fields, appending the first number that gives a folder not yet on disk.
        /// </summary>
        private void MakeProjName()
        {
            if (this.SelectItem == null)
            {
                return;
            }
            string workFolder;
            // Numbering applies only when the workspace-subfolder box is both enabled and checked;
            // otherwise the template name is used unchanged.
            if (this.WorkCreatePath.Enabled && this.WorkCreatePath.Checked)
            {
                workFolder = this.ProjPath.Text + "\\" + this.SelectItem["WorkName"].ToString();
                // The counter starts at 1, so a suffix is always added. If ProjPath\Work1 exists
                // and ProjPath\Work2 does not, WorkName becomes "Work2".
                for (int i = 1; ; i++)
                {
                    if (!Directory.Exists(workFolder + i))
                    {
                        this.WorkName.Text = this.SelectItem["WorkName"].ToString() + i;
                        break;
                    }
                }
            }
            else
            {
                workFolder = this.ProjPath.Text;
                this.WorkName.Text = this.SelectItem["WorkName"].ToString();
            }
            if (this.ProjCreatePath.Checked)
            {
                // The project probe is built on the unsuffixed workspace base path in workFolder,
                // not on the suffixed WorkName chosen above.
                string projFolder = workFolder + "\\" + this.SelectItem["ProjName"].ToString();
                // Same probing for the project: if ProjName is "Proj" and only workFolder\Proj1
                // exists, the result is "Proj2".
                int num = 1;
                while (true)
                {
                    if (!Directory.Exists(projFolder + num))
                    {
                        break;
                    }
                    num++;
                }
                this.ProjName.Text = this.SelectItem["ProjName"].ToString() + num;
                return;
            }
            this.ProjName.Text = this.SelectItem["ProjName"].ToString();
        }

        /// <summary>
        /// Clearing the global reference lets the caller tell that no dialog is open and create a
        /// new one next time.
        /// </summary>
        private void NewProject_FormClosed(object sender, FormClosedEventArgs e)
        {
            G.Win_NewProj = null;
        }

        /// <summary>
        /// Applies translated captions, picks the catalogue file, builds the template tree and
        /// trims the workspace choices.
        /// </summary>
        private void NewProject_Load(object sender, EventArgs e)
        {
            base.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Every lookup is checked for null, so any missing key keeps the designer text or the
            // default caption.
            if (G.Language != null)
            {
                if (G.Language["NewProject"] != null)
                {
                    if (G.Language["NewProject"]["Title"] != null)
                    {
                        base.Text = G.Language["NewProject"]["Title"].ToString();
                    }
                    if (G.Language["NewProject"]["Label_Name"] != null)
                    {
                        this.label1.Text = G.Language["NewProject"]["Label_Name"].ToString();
                    }
                    if (G.Language["NewProject"]["Label_Path"] != null)
                    {
                        this.label3.Text = G.Language["NewProject"]["Label_Path"].ToString();
                    }
                    if (G.Language["NewProject"]["Label_WorkSpaceType"] != null)
                    {
                        this.label2.Text = G.Language["NewProject"]["Label_WorkSpaceType"].ToString();
                    }
                    if (G.Language["NewProject"]["Label_WorkSpaceName"] != null)
                    {
                        this.label4.Text = G.Language["NewProject"]["Label_WorkSpaceName"].ToString();
                    }
                    if (G.Language["NewProject"]["Check_CreateProjFolder"] != null)
                    {
                        this.ProjCreatePath.Text = G.Language["NewProject"]["Check_CreateProjFolder"].ToString();
                    }
                    if (G.Language["NewProject"]["Check_CreateWorkFolder"] != null)
                    {
                        this.WorkCreatePath.Text = G.Language["NewProject"]["Check_CreateWorkFolder"].ToString();
                    }
                    if (G.Language["NewProject"]["Button_SelectPath"] != null)
                    {
                        this.SelectPathButton.Text = G.Language["NewProject"]["Button_SelectPath"].ToString();
                    }
                    if (G.Language["NewProject"]["Button_Submit"] != null)
                    {
                        this.CreateProjectButton.Text = G.Language["NewProject"]["Button_Submit"].ToString();
                    }
                    if (G.Language["NewProject"]["Button_Close"] != null)
                    {
                        this.CloseWindowButton.Text = G.Language["NewProject"]["Button_Close"].ToString();
                    }
                    if (G.Language["NewProject"]["Tree_Local"] != null)
                    {
                        this.Language_Tree_Local = G.Language["NewProject"]["Tree_Local"].ToString();
                    }
                    if (G.Language["NewProject"]["Tree_Online"] != null)
                    {
                        this.Language_Tree_Online = G.Language["NewProject"]["Tree_Online"].ToString();
                    }
                    if (G.Language["NewProject"]["Tree_Wait"] != null)
                    {
                        this.Language_Tree_Wait = G.Language["NewProject"]["Tree_Wait"].ToString();
                    }
                    if (G.Language["NewProject"]["Workspace_NoUse"] != null)
                    {
                        // Writes to WorkType.Items[0..2] rely on all three designer items still
                        // being present; they are removed only at the end of this method.
                        this.WorkType.Items[0] = G.Language["NewProject"]["Workspace_NoUse"].ToString();
                    }
                    if (G.Language["NewProject"]["Workspace_Create"] != null)
                    {
                        this.WorkType.Items[1] = G.Language["NewProject"]["Workspace_Create"].ToString();
                    }
                    if (G.Language["NewProject"]["Workspace_Join"] != null)
                    {
                        this.WorkType.Items[2] = G.Language["NewProject"]["Workspace_Join"].ToString();
                    }
                }
                if (File.Exists(G.ExePath + "template\\Option_" + G.Option_Language + ".json"))
                {
                    this.TempletJsonFile = G.ExePath + "template\\Option_" + G.Option_Language + ".json";
                }
            }
            // Node keys and image keys stay fixed; only the visible text comes from the language
            // settings. The image keys match names set on TreeImageList.
            this.LocalNode = this.ProjTempletTree.Nodes.Add("本地模板", this.Language_Tree_Local, "本机项目", "本机项目");
            this.OnlineNode = this.ProjTempletTree.Nodes.Add("在线模板", this.Language_Tree_Online, "联机项目", "联机项目");
            this.OnlineNode.Nodes.Add("敬请期待", this.Language_Tree_Wait, "文件夹", "文件夹");
            // The catalogue must be a JSON array of group objects; each group needs Caption and
            // Icon, with optional Default and Child.
            JArray groups = (JArray)JsonConvert.DeserializeObject(File.ReadAllText(this.TempletJsonFile));
            foreach (JObject group in groups)
            {
                TreeNode node = this.LocalNode.Nodes.Add(group["Caption"].ToString(), group["Caption"].ToString(), group["Icon"].ToString(), group["Icon"].ToString());
                node.Tag = group;
                // Setting SelectedNode raises AfterSelect, which fills the template list for the
                // default group. If several groups are marked Default, the last one wins.
                if (group["Default"] != null && group["Default"].Value<bool>())
                {
                    this.ProjTempletTree.SelectedNode = node;
                }
            }
            this.LocalNode.Expand();
            // The folder is made here because ProjTempletList_ItemSelectionChanged offers it as
            // the default location.
            if (!Directory.Exists(G.ExePath + "Project"))
            {
                Directory.CreateDirectory(G.ExePath + "Project");
            }
            // Index 2 is removed before index 1 so the second removal still hits the intended
            // item. After this only the no-workspace entry remains.
            this.WorkType.Items.RemoveAt(2);
            this.WorkType.Items.RemoveAt(1);
        }

        /// <summary>
        /// Click fires only on user clicks, not when Checked is set in code, so names are
        /// recomputed only when the user toggles the box.
        /// </summary>
        private void ProjCreatePath_Click(object sender, EventArgs e)
        {
            this.MakeProjName();
        }

        /// <summary>
        /// Strips the characters that Windows forbids in file names, so "a:b?c" becomes "abc". This
        /// runs only when focus leaves the box, not on every keystroke.
        /// </summary>
        private void ProjName_Leave(object sender, EventArgs e)
        {
            string text = this.ProjName.Text.Replace("\\", "");
            text = text.Replace("/", "");
            text = text.Replace(":", "");
            text = text.Replace("*", "");
            text = text.Replace("?", "");
            text = text.Replace("\"", "");
            text = text.Replace(">", "");
            text = text.Replace("<", "");
            text = text.Replace("|", "");
            this.ProjName.Text = text;
        }

        /// <summary>
        /// The event also fires for deselection; only the newly selected item is acted on.
        /// </summary>
        private void ProjTempletList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                this.SelectItem = (JObject)e.Item.Tag;
                this.ProjPath.Text = G.ExePath + "Project";
                // The handler is also called directly, so the field enabling and name proposal run
                // for the new template whatever index was set before.
                this.WorkType.SelectedIndex = 0;
                this.WorkType_SelectedIndexChanged(null, null);
                this.MakeProjName();
                this.ProjName.Enabled = true;
                this.WorkType.Enabled = true;
                this.ProjCreatePath.Enabled = true;
                this.CreateProjectButton.Enabled = true;
            }
        }

        /// <summary>
        /// Refills the list from the group's Child array and resets every input to empty and
        /// disabled. Create stays unusable until a template is picked in the list.
        /// </summary>
        private void ProjTempletTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.ProjTempletList.Items.Clear();
            JObject group = (JObject)e.Node.Tag;
            // Nodes without a Tag (the roots and the online placeholder) or groups without Child
            // give an empty list.
            if (group != null && group["Child"] != null)
            {
                foreach (JObject template in group["Child"])
                {
                    // Each item's Tag holds its template JObject, which later becomes SelectItem;
                    // Icon must match a key in ItemImageList.
                    this.ProjTempletList.Items.Add(template["Caption"].ToString(), template["Icon"].ToString()).Tag = template;
                }
            }
            this.ProjName.Text = "";
            this.ProjPath.Text = "";
            this.WorkType.SelectedIndex = -1;
            this.WorkName.Text = "";
            this.ProjName.Enabled = false;
            this.ProjPath.Enabled = false;
            this.WorkType.Enabled = false;
            this.WorkName.Enabled = false;
            this.ProjCreatePath.Enabled = false;
            this.SelectPathButton.Enabled = false;
            this.WorkCreatePath.Enabled = false;
            this.CreateProjectButton.Enabled = false;
        }

        /// <summary>
        /// The dialog result is not checked; on Cancel SelectedPath keeps the value it was given,
        /// so ProjPath is rewritten with that value.
        /// </summary>
        private void SelectPathButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = this.ProjPath.Text;
            fbd.ShowDialog();
            this.ProjPath.Text = fbd.SelectedPath;
        }

        /// <summary>
        /// Unlike the project box, this uses CheckedChanged, so changes made in code also recompute
        /// the names.
        /// </summary>
        private void WorkCreatePath_CheckedChanged(object sender, EventArgs e)
        {
            this.MakeProjName();
        }

        /// <summary>
        /// Index 1 enables the location and workspace-name fields, index 2 locks all of them, and
        /// any other index (0 or -1) allows a location but no workspace name. Names are then
        /// recomputed because the workspace-subfolder box's enabled state feeds MakeProjName.
        /// </summary>
        private void WorkType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.WorkType.SelectedIndex == 1)
            {
                this.ProjPath.Enabled = true;
                this.SelectPathButton.Enabled = true;
                this.WorkName.Enabled = true;
                this.WorkCreatePath.Enabled = true;
            }
            else if (this.WorkType.SelectedIndex == 2)
            {
                this.ProjPath.Enabled = false;
                this.SelectPathButton.Enabled = false;
                this.WorkName.Enabled = false;
                this.WorkCreatePath.Enabled = false;
            }
            else
            {
                this.ProjPath.Enabled = true;
                this.SelectPathButton.Enabled = true;
                this.WorkName.Enabled = false;
                this.WorkCreatePath.Enabled = false;
            }
            this.MakeProjName();
        }

        /// <summary>
        /// Disposes the designer container, which owns both image lists, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the event handlers. WorkType starts with three
        /// items, which NewProject_Load localizes and then trims.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProject));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ProjTempletTree = new System.Windows.Forms.TreeView();
            this.TreeImageList = new System.Windows.Forms.ImageList(this.components);
            this.ProjTempletList = new System.Windows.Forms.ListView();
            this.ItemImageList = new System.Windows.Forms.ImageList(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.ProjName = new System.Windows.Forms.TextBox();
            this.ProjPath = new System.Windows.Forms.TextBox();
            this.WorkType = new System.Windows.Forms.ComboBox();
            this.WorkName = new System.Windows.Forms.TextBox();
            this.SelectPathButton = new System.Windows.Forms.Button();
            this.WorkCreatePath = new System.Windows.Forms.CheckBox();
            this.ProjCreatePath = new System.Windows.Forms.CheckBox();
            this.CreateProjectButton = new System.Windows.Forms.Button();
            this.CloseWindowButton = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 359);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "名称：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 414);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "工作空间：";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 386);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "位置：";
            this.ProjTempletTree.FullRowSelect = true;
            this.ProjTempletTree.HideSelection = false;
            this.ProjTempletTree.ImageIndex = 0;
            this.ProjTempletTree.ImageList = this.TreeImageList;
            this.ProjTempletTree.ItemHeight = 18;
            this.ProjTempletTree.Location = new System.Drawing.Point(3, 2);
            this.ProjTempletTree.Name = "ProjTempletTree";
            this.ProjTempletTree.SelectedImageIndex = 0;
            this.ProjTempletTree.Size = new System.Drawing.Size(209, 337);
            this.ProjTempletTree.TabIndex = 3;
            this.ProjTempletTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ProjTempletTree_AfterSelect);
            this.TreeImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("TreeImageList.ImageStream");
            this.TreeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.TreeImageList.Images.SetKeyName(0, "中控项目");
            this.TreeImageList.Images.SetKeyName(1, "文件夹");
            this.TreeImageList.Images.SetKeyName(2, "联机项目");
            this.TreeImageList.Images.SetKeyName(3, "本机项目");
            this.ProjTempletList.HideSelection = false;
            this.ProjTempletList.LargeImageList = this.ItemImageList;
            this.ProjTempletList.Location = new System.Drawing.Point(214, 2);
            this.ProjTempletList.Name = "ProjTempletList";
            this.ProjTempletList.Size = new System.Drawing.Size(502, 337);
            this.ProjTempletList.TabIndex = 4;
            this.ProjTempletList.UseCompatibleStateImageBehavior = false;
            this.ProjTempletList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ProjTempletList_ItemSelectionChanged);
            this.ItemImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ItemImageList.ImageStream");
            this.ItemImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ItemImageList.Images.SetKeyName(0, "控制台项目");
            this.ItemImageList.Images.SetKeyName(1, "标准项目");
            this.ItemImageList.Images.SetKeyName(2, "空项目");
            this.ItemImageList.Images.SetKeyName(3, "中控项目");
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 440);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "工作空间名称：";
            this.ProjName.Location = new System.Drawing.Point(105, 355);
            this.ProjName.Name = "ProjName";
            this.ProjName.Size = new System.Drawing.Size(455, 21);
            this.ProjName.TabIndex = 6;
            this.ProjName.Text = "新建项目";
            this.ProjName.Leave += new System.EventHandler(this.ProjName_Leave);
            this.ProjPath.Location = new System.Drawing.Point(105, 382);
            this.ProjPath.Name = "ProjPath";
            this.ProjPath.Size = new System.Drawing.Size(455, 21);
            this.ProjPath.TabIndex = 7;
            this.ProjPath.Text = "E:\\Git\\LzRPA\\发布目录\\Project";
            this.WorkType.Cursor = System.Windows.Forms.Cursors.Default;
            this.WorkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WorkType.FormattingEnabled = true;
            this.WorkType.Items.AddRange(new object[]
            {
                "不关联工作空间",
                "创建新的工作空间",
                "加入当前工作空间"
            });
            this.WorkType.Location = new System.Drawing.Point(105, 410);
            this.WorkType.Name = "WorkType";
            this.WorkType.Size = new System.Drawing.Size(455, 20);
            this.WorkType.TabIndex = 8;
            this.WorkType.SelectedIndexChanged += new System.EventHandler(this.WorkType_SelectedIndexChanged);
            this.WorkName.Location = new System.Drawing.Point(105, 436);
            this.WorkName.Name = "WorkName";
            this.WorkName.Size = new System.Drawing.Size(455, 21);
            this.WorkName.TabIndex = 9;
            this.WorkName.Text = "工作空间";
            this.SelectPathButton.Location = new System.Drawing.Point(567, 381);
            this.SelectPathButton.Name = "SelectPathButton";
            this.SelectPathButton.Size = new System.Drawing.Size(80, 23);
            this.SelectPathButton.TabIndex = 10;
            this.SelectPathButton.Text = "浏览 (&B)";
            this.SelectPathButton.UseVisualStyleBackColor = true;
            this.SelectPathButton.Click += new System.EventHandler(this.SelectPathButton_Click);
            this.WorkCreatePath.AutoSize = true;
            this.WorkCreatePath.Checked = true;
            this.WorkCreatePath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.WorkCreatePath.Location = new System.Drawing.Point(568, 439);
            this.WorkCreatePath.Name = "WorkCreatePath";
            this.WorkCreatePath.Size = new System.Drawing.Size(144, 16);
            this.WorkCreatePath.TabIndex = 11;
            this.WorkCreatePath.Text = "为工作空间创建子目录";
            this.WorkCreatePath.UseVisualStyleBackColor = true;
            this.WorkCreatePath.CheckedChanged += new System.EventHandler(this.WorkCreatePath_CheckedChanged);
            this.ProjCreatePath.AutoSize = true;
            this.ProjCreatePath.Checked = true;
            this.ProjCreatePath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ProjCreatePath.Location = new System.Drawing.Point(568, 358);
            this.ProjCreatePath.Name = "ProjCreatePath";
            this.ProjCreatePath.Size = new System.Drawing.Size(120, 16);
            this.ProjCreatePath.TabIndex = 12;
            this.ProjCreatePath.Text = "为项目创建子目录";
            this.ProjCreatePath.UseVisualStyleBackColor = true;
            this.ProjCreatePath.Click += new System.EventHandler(this.ProjCreatePath_Click);
            this.CreateProjectButton.Enabled = false;
            this.CreateProjectButton.Location = new System.Drawing.Point(500, 471);
            this.CreateProjectButton.Name = "CreateProjectButton";
            this.CreateProjectButton.Size = new System.Drawing.Size(100, 28);
            this.CreateProjectButton.TabIndex = 13;
            this.CreateProjectButton.Text = "确定 (&Y)";
            this.CreateProjectButton.UseVisualStyleBackColor = true;
            this.CreateProjectButton.Click += new System.EventHandler(this.CreateProjectButton_Click);
            this.CloseWindowButton.Location = new System.Drawing.Point(606, 471);
            this.CloseWindowButton.Name = "CloseWindowButton";
            this.CloseWindowButton.Size = new System.Drawing.Size(100, 28);
            this.CloseWindowButton.TabIndex = 14;
            this.CloseWindowButton.Text = "关闭 (&C)";
            this.CloseWindowButton.UseVisualStyleBackColor = true;
            this.CloseWindowButton.Click += new System.EventHandler(this.CloseWindowButton_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(718, 511);
            base.Controls.Add(this.CloseWindowButton);
            base.Controls.Add(this.CreateProjectButton);
            base.Controls.Add(this.ProjCreatePath);
            base.Controls.Add(this.WorkCreatePath);
            base.Controls.Add(this.SelectPathButton);
            base.Controls.Add(this.WorkName);
            base.Controls.Add(this.WorkType);
            base.Controls.Add(this.ProjPath);
            base.Controls.Add(this.ProjName);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.ProjTempletList);
            base.Controls.Add(this.ProjTempletTree);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NewProject";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建项目";
            base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NewProject_FormClosed);
            base.Load += new System.EventHandler(this.NewProject_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
