/*
 * A dockable panel that builds a tree of commands and teaching documents from JSON files and,
 * during the same pass, fills G.FuncInfo (keyed by lower-cased caption) and the G.AutoComplete
 * menu. On load it applies translated captions, picks language-specific files where they exist,
 * and then calls LoadCommandList with the saved view mode, so the file paths must be resolved
 * before that call. Selecting a node shows its help page in the help window. Double-clicking a
 * node, or using its context menu, inserts the node's code into the active editor and can add its
 * extension library to the project. A right mouse press stores the node under the pointer in
 * CurNode, and the context menu handlers then act on that node.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using AutocompleteMenuNS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AiBot_IDE
{
    public class Panel_CommandList : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Full paths of the core command list, the document list and the default help page. Load
        /// sets them to names under G.OptPath and switches each one to its "_&lt;language&gt;"
        /// variant when that file exists.
        /// </summary>
        private string CommandFile;
        private string DocumentFile ;
        private string HelpIndexFile;

        /// <summary>
        /// The node under the pointer at the last right mouse press. It is null when that press was
        /// over empty space.
        /// </summary>
        private TreeNode CurNode;

        private System.ComponentModel.IContainer components;
        private ImageList TreeImageList;
        public TreeView CommandList;
        private ToolStrip ToolBox;
        private ToolStripSplitButton Tool_View;
        private ToolStripMenuItem Tool_View1;
        private ToolStripMenuItem Tool_View2;
        private ToolStripMenuItem Tool_View3;
        private ToolStripMenuItem Tool_View4;
        private ContextMenuStrip Menu_Other;
        private ToolStripMenuItem Menu_Other_ExpandAll;
        private ToolStripMenuItem Menu_Other_CollapseAll;
        private ContextMenuStrip Menu_Module;
        private ToolStripMenuItem Menu_Module_Import;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem Menu_Module_ExpandAll;
        private ToolStripMenuItem Menu_Module_CollapseAll;
        private ContextMenuStrip Menu_Function;
        private ToolStripMenuItem Menu_Module_InsCode;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem Menu_Function_ExpandAll;
        private ToolStripMenuItem Menu_Function_CollapseAll;

        /// <summary>
        /// Default root captions. Load replaces them from the language table keys with the same
        /// suffix (Tree_Command, Tree_Extend and so on). LoadCommandList reads the Command,
        /// Document and Extend captions when it adds the root and folder nodes.
        /// </summary>
        public string Language_Tree_Command = "命令大全";
        public string Language_Tree_Document = "教学中心";
        public string Language_Tree_Favorite = "收藏夹";
        public string Language_Tree_History = "历史记录";
        public string Language_Tree_Notes = "学习笔记";
        public string Language_Tree_Extend = "扩展库";

        public Panel_CommandList()
        {
            this.InitializeComponent();
        }

        private void Panel_CommandList_Load(object sender, EventArgs e)
        {
            G.Win_Main.ThemeTools.SetStyle(ToolBox, WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender.VsVersion.Vs2015, G.Win_Main.ThemeLight);
            G.Win_Main.ThemeTools.SetStyle(Menu_Other, WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender.VsVersion.Vs2015, G.Win_Main.ThemeLight);
            G.Win_Main.ThemeTools.SetStyle(Menu_Module, WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender.VsVersion.Vs2015, G.Win_Main.ThemeLight);
            G.Win_Main.ThemeTools.SetStyle(Menu_Function, WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender.VsVersion.Vs2015, G.Win_Main.ThemeLight);

            // Default file names, built by plain concatenation, so G.OptPath must already end with
            // a path separator.
            CommandFile =   G.OptPath + "command.json";
            DocumentFile = G.OptPath + "document.json";
            HelpIndexFile = G.OptPath + "Help\\index.html";
            // Translated captions and language-specific files are only looked up when a language
            // table is loaded. Example: with G.Option_Language "en", command_en.json is used if it
            // exists, otherwise command.json.
            if (G.Language != null)
            {
                if (G.Language["Panel_CommandList"] != null)
                {
                    if (G.Language["Panel_CommandList"]["Title"] != null)
                    {
                        this.Text = G.Language["Panel_CommandList"]["Title"].ToString();
                    }

                    if (G.Language["Panel_CommandList"]["View_OnlyName"] != null)
                    {
                        Tool_View1.Text = G.Language["Panel_CommandList"]["View_OnlyName"].ToString();
                    }

                    if (G.Language["Panel_CommandList"]["View_OnlyRemark"] != null)
                    {
                        Tool_View2.Text = G.Language["Panel_CommandList"]["View_OnlyRemark"].ToString();
                    }

                    if (G.Language["Panel_CommandList"]["View_NameRemark"] != null)
                    {
                        Tool_View3.Text = G.Language["Panel_CommandList"]["View_NameRemark"].ToString();
                    }

                    if (G.Language["Panel_CommandList"]["View_RemarkName"] != null)
                    {
                        Tool_View4.Text = G.Language["Panel_CommandList"]["View_RemarkName"].ToString();
                    }


                    if (G.Language["Panel_CommandList"]["Tree_Command"] != null)
                    {
                        Language_Tree_Command = G.Language["Panel_CommandList"]["Tree_Command"].ToString();
                    }

                    if (G.Language["Panel_CommandList"]["Tree_Document"] != null)
                    {
                        Language_Tree_Document = G.Language["Panel_CommandList"]["Tree_Document"].ToString();
                    }

                    if (G.Language["Panel_CommandList"]["Tree_Favorite"] != null)
                    {
                        Language_Tree_Favorite = G.Language["Panel_CommandList"]["Tree_Favorite"].ToString();
                    }

                    if (G.Language["Panel_CommandList"]["Tree_History"] != null)
                    {
                        Language_Tree_History = G.Language["Panel_CommandList"]["Tree_History"].ToString();
                    }

                    if (G.Language["Panel_CommandList"]["Tree_Notes"] != null)
                    {
                        Language_Tree_Notes = G.Language["Panel_CommandList"]["Tree_Notes"].ToString();
                    }

                    if (G.Language["Panel_CommandList"]["Tree_Extend"] != null)
                    {
                        Language_Tree_Extend = G.Language["Panel_CommandList"]["Tree_Extend"].ToString();
                    }
                }

                if (File.Exists(G.OptPath + "command_" + G.Option_Language + ".json"))
                {
                    CommandFile = G.OptPath + "command_" + G.Option_Language + ".json";
                }

                if (File.Exists(G.OptPath + "document_" + G.Option_Language + ".json"))
                {
                    DocumentFile = G.OptPath + "document_" + G.Option_Language + ".json";
                }

                if (File.Exists(G.OptPath + "Help\\index_" + G.Option_Language + ".html"))
                {
                    HelpIndexFile = G.OptPath + "Help\\index_" + G.Option_Language + ".html";
                }
            }

            // Builds the tree only after the file paths above are final, because LoadCommandList
            // reads CommandFile and DocumentFile.
            LoadCommandList(G.Option_CommandListView);
        }

        private void CommandList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes built from JSON carry their JObject in Tag. Root and folder nodes have no Tag,
            // so Node is null and the default help index is shown.
            JObject Node = (JObject)e.Node.Tag;
            if (Node == null || Node["Templet"] == null)
            {
                G.Win_Help.HelpWeb.Navigate(HelpIndexFile);
            }
            else
            {
                string HelpFile;
                // The help page is Help\<Templet>_<language>.html when it exists, else
                // Help\<Templet>.html. Example: Templet "move" with language "en" tries
                // Help\move_en.html first.
                if (File.Exists(G.OptPath + "Help\\" + Node["Templet"].ToString() + "_" + G.Option_Language + ".html"))
                {
                    HelpFile = G.OptPath + "Help\\" + Node["Templet"].ToString() + "_" + G.Option_Language + ".html";
                }
                else
                {
                    HelpFile = G.OptPath + "Help\\" + Node["Templet"].ToString() + ".html";
                }

                if (Node["Help"] == null)
                {
                    G.Win_Help.HelpWeb.Navigate(HelpFile);
                }
                else
                {
                    // Makes Help text safe inside a single-quoted script literal. CRLF breaks are
                    // removed so the literal stays on one line, then backslashes are doubled, and
                    // only then quotes are escaped. In that order, a\b's becomes a\\b\'s. Escaping
                    // quotes first would let the added backslash be doubled too.
                    string Help = Node["Help"].ToString().Replace("\r\n", "").Replace("\\", "\\\\").Replace("'", "\\'");

                    G.Win_Help.HelpWeb.Navigate(HelpFile);
                    G.Delay(60);
                    // The page loaded above must define AiBot_Help, because the script is run
                    // through eval against the current document.
                    string Script = "AiBot_Help('" + Help + "');";
                    // A WebBrowser without a browser engine (Mono) has no Document: the page stays blank.
                    if (G.Win_Help.HelpWeb.Document != null)
                    {
                        G.Win_Help.HelpWeb.Document.InvokeScript("eval", new object[] { Script });
                    }
                }
            }
            // The help window is shown for every selection, including root nodes.
            G.Win_Help.Show();
        }

        /// <summary>
        /// With a project open, adds the module and every name in its setup.json RelyModule list to
        /// the project's libraries. Names already present are skipped, and the dependencies go in
        /// before the module itself. Without a project, it inserts ModuleCode at the top of the
        /// open document instead. A module that is already referenced causes no change, and its
        /// dependencies are not rechecked.
        /// </summary>
        private void ImportModule(JObject Node)
        {
            if (G.ActiveEdit != null)
            {
                if (Node != null && Node["ModuleName"] != null)
                {
                    string ModuleName = Node["ModuleName"].ToString();
                    if (G.ActiveEdit.Project != null)
                    {
                        if (!G.ActiveEdit.Project.Librarys.Contains(ModuleName))
                        {
                            // The setup file is read from the plugin folder named after the
                            // module: G.PlugPath + ModuleName + "\setup.json".
                            JObject ListLibrary = (JObject)JsonConvert.DeserializeObject(File.ReadAllText(G.PlugPath + ModuleName + "\\setup.json"));
                            if (ListLibrary["RelyModule"] != null)
                            {
                                foreach (JValue value in ListLibrary["RelyModule"])
                                {
                                    string name = value.ToString();
                                    if (!G.ActiveEdit.Project.Librarys.Contains(name))
                                    {
                                        G.ActiveEdit.Project.Librarys.Add(name);
                                    }
                                }
                            }

                            G.ActiveEdit.Project.Librarys.Add(ModuleName);
                            // Marks the project as modified and refreshes the workspace tree so
                            // the new references appear there.
                            G.ActiveEdit.Project.IsChange = true;
                            G.Win_Project.UpdateWorkSpaceTree();
                        }
                    }
                    else if (Node["ModuleCode"] != null)
                    {
                        G.ActiveEdit.Window.Edit.InsertText(0, Node["ModuleCode"].ToString() + "\r\n");
                    }
                }
            }
        }

        /// <summary>
        /// Applies up to three independent insertions from the node's JSON. InsCode replaces the
        /// current selection, InsCodeTop goes at the start of the document and InsCodeEnd at its
        /// end. If any insertion happens, the owning extension library is referenced as well. Nodes
        /// whose Tag is not a JObject are ignored.
        /// </summary>
        private void InsCode(TreeNode Node)
        {
            if (G.ActiveEdit != null && G.ActiveEdit.Window != null && G.ActiveEdit.Window.Edit != null && (Node.Tag is JObject))
            {
                bool isInserted = false;
                JObject Item = (JObject)Node.Tag;
                if (Item["InsCode"] != null)
                {
                    // Indentation of the line holding the caret. The inserted snippet's later
                    // lines are padded with this many spaces.
                    int indent = G.ActiveEdit.Window.Edit.Lines[G.ActiveEdit.Window.Edit.CurrentLine].Indentation;

                    // The trailing "\n" adds an empty last element, so the joined text ends on a
                    // fresh indented line. Example: indent 4 and InsCode "a\nb" give ["a","b",""],
                    // which joins to "a\r\n    b\r\n    ".
                    string[] buff = (Item["InsCode"] + "\n").Split('\n');
                    string buffTemp = string.Join("\r\n" + new string(' ', indent), buff);
                    G.ActiveEdit.Window.Edit.ReplaceSelection(buffTemp);
                    // Returns focus to the editor so typing continues at the inserted snippet.
                    G.ActiveEdit.Window.Edit.Focus();
                    isInserted = true;
                }

                if (Item["InsCodeTop"] != null)
                {
                    G.ActiveEdit.Window.Edit.InsertText(0, Item["InsCodeTop"].ToString() + "\r\n");
                    isInserted = true;
                }

                if (Item["InsCodeEnd"] != null)
                {
                    G.ActiveEdit.Window.Edit.AppendText("\r\n" + Item["InsCodeEnd"].ToString());
                    isInserted = true;
                }

                //判断是否扩展库功能，是就主动引用
                if (isInserted && Item.Root is JObject && Item.Root["ModuleName"] != null)
                {
                    // Root is the top token of the parsed file. In a plugin's command.json that is
                    // the plugin object holding ModuleName. For items from the core command or
                    // document arrays the root is a JArray, so the test above fails and nothing is
                    // imported.
                    ImportModule((JObject)Item.Root);
                }
            }
        }

        private void CommandList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a left double-click on the node that is already selected inserts code. Other
            // buttons, or a click that landed elsewhere, do nothing.
            if (e.Button == MouseButtons.Left && e.Node == CommandList.SelectedNode)
            {
                InsCode(e.Node);
            }
        }

        private void Tool_View_ButtonClick(object sender, EventArgs e)
        {
            // Clicking the button half also opens the view list, so both halves lead to the four
            // views.
            Tool_View.ShowDropDown();
        }

        private void Tool_View1_Click(object sender, EventArgs e)
        {
            // View modes 1–4 select the caption formats handled in RecuCommandList.
            LoadCommandList(1);
        }

        private void Tool_View2_Click(object sender, EventArgs e)
        {
            LoadCommandList(2);
        }

        private void Tool_View3_Click(object sender, EventArgs e)
        {
            LoadCommandList(3);
        }

        private void Tool_View4_Click(object sender, EventArgs e)
        {
            LoadCommandList(4);
        }

        /// <summary>
        /// Rebuilds the whole tree and the keyword and autocomplete data for one view mode. Any
        /// mode outside 1–4 falls back to 3; for example, 0 or 7 both become 3. The order of the
        /// build is: command root, core commands, the extension folder, document root and
        /// documents, then one command file per plugin folder.
        /// </summary>
        private void LoadCommandList(int iViewText)
        {
            if (iViewText > 4 || iViewText < 1)
            {
                iViewText = 3;
            }
            Tool_View1.Checked = false;
            Tool_View2.Checked = false;
            Tool_View3.Checked = false;
            Tool_View4.Checked = false;

            if (iViewText == 1)
            {
                Tool_View1.Checked = true;
            }
            else if (iViewText == 2)
            {
                Tool_View2.Checked = true;
            }
            else if (iViewText == 3)
            {
                Tool_View3.Checked = true;
            }
            else if (iViewText == 4)
            {
                Tool_View4.Checked = true;
            }

            // The keyword table and the autocomplete items are refilled by RecuCommandList during
            // this rebuild.
            G.FuncInfo.Clear();

            if (G.AutoComplete == null)
            {
                // The autocomplete menu is created and styled only on the first load. Later
                // rebuilds reuse it and only replace its items.
                G.AutoComplete = new AutocompleteMenu();
                G.AutoComplete.AppearInterval = 200;
                G.AutoComplete.Font = this.CommandList.Font;
                G.AutoComplete.ImageList = this.TreeImageList;
                G.AutoComplete.MinFragmentLength = 2;
                G.AutoComplete.Colors.BackColor = Color.FromArgb(192, 192, 192);
                G.AutoComplete.Colors.ForeColor = Color.FromArgb(64, 64, 64);
                G.AutoComplete.Colors.SelectedBackColor = Color.FromArgb(64, 64, 64);
                G.AutoComplete.Colors.SelectedBackColor2 = Color.FromArgb(64, 64, 64);
                G.AutoComplete.Colors.SelectedForeColor = Color.FromArgb(192, 192, 192);
                G.AutoComplete.Colors.HighlightingColor = Color.FromArgb(128, 128, 128);
                G.AutoComplete.MaximumSize = new System.Drawing.Size(360, 320);
            }
            // Empties the autocomplete list, because RecuCommandList adds items with AddItem and a
            // rebuild would otherwise duplicate them.
            G.AutoComplete.SetAutocompleteItems(new AutocompleteItem[0]);

            // Also removes the placeholder nodes created in InitializeComponent.
            this.CommandList.Nodes.Clear();

            // The node key and image key stay the fixed Chinese name that matches TreeImageList,
            // while the visible text is the translated caption.
            G.CmdTree_CmdRoot = CommandList.Nodes.Add("命令大全", Language_Tree_Command, "命令大全", "命令大全");
            G.CmdTree_CmdRoot.ContextMenuStrip = Menu_Other;

            G.CmdTree_DocRoot = CommandList.Nodes.Add("教学中心", Language_Tree_Document, "教学中心", "教学中心");
            G.CmdTree_DocRoot.ContextMenuStrip = Menu_Other;

            //核心命令菜单。
            JArray commands = (JArray)JsonConvert.DeserializeObject(File.ReadAllText(CommandFile));
            // command.json must hold an array of objects. Each element becomes a top-level command
            // entry.
            foreach (JObject item in commands)
            {
                RecuCommandList(G.CmdTree_CmdRoot.Nodes, item, iViewText);
            }

            // Added after the core commands, so it is the last child of the command root. Plugin
            // commands are later attached beneath it.
            G.CmdTree_Plugin = G.CmdTree_CmdRoot.Nodes.Add("扩展库", Language_Tree_Extend, "文件夹", "文件夹");
            G.CmdTree_Plugin.ContextMenuStrip = Menu_Other;
            G.CmdTree_CmdRoot.Expand();

            //教学中心菜单。
            JArray documents = (JArray)JsonConvert.DeserializeObject(File.ReadAllText(DocumentFile));
            foreach (JObject item in documents)
            {
                RecuCommandList(G.CmdTree_DocRoot.Nodes, item, iViewText);
            }

            //统计插件相关命令项
            string[] dirs = Directory.EnumerateDirectories(G.PlugPath).ToArray();
            for (int k = 0; k <= dirs.Length - 1; k++)
            {
                string path;
                if (File.Exists(dirs[k] + "\\command_" + G.Option_Language + ".json"))
                {
                    path = dirs[k] + "\\command_" + G.Option_Language + ".json";
                }
                else
                {
                    path = dirs[k] + "\\command.json";
                }

                //每个插件文件夹中的 Command.json 文件都读取进来
                if (File.Exists(path))
                {
                    // Unlike the core files, a plugin command file holds a single object, which
                    // becomes one subtree under the extension folder.
                    JObject item = (JObject)JsonConvert.DeserializeObject(File.ReadAllText(path));
                    RecuCommandList(G.CmdTree_Plugin.Nodes, item, iViewText);
                }
            }
            G.CmdTree_Plugin.Expand();
            // Scrolls the view back to the first root after the rebuild.
            CommandList.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// 遍历命令列表
        /// </summary>
        private void RecuCommandList(TreeNodeCollection node, JObject item, int iViewText)
        {
            //"Caption":"隐藏测试用", 命令名称
            //"Keyword" : false, 是否出现在关键词候选列表
            //"Remark":"隐藏测试用", 命令描述
            //"Icon":["关键词"], 图标文件名
            //"Child":[] //子节点

            if (item["Caption"] == null)
            {
                // Items without a Caption are skipped together with all of their children, and
                // they are not registered as keywords.
                return;
            }

            // Builds the displayed text from Caption and Remark. Example: Caption "Click" with
            // Remark "press" shows as "Click", "press", "Click (press)" or "press (Click)" for
            // views 1–4. Without a Remark every view shows "Click".
            string Caption = item["Caption"].ToString();
            string Caption2;
            switch (iViewText)
            {
                case 1:
                    {
                        //只显示命令名称
                        Caption2 = Caption;
                        break;
                    }
                case 2:
                    {
                        //只显示备注描述
                        Caption2 = item["Remark"] == null ? Caption : item["Remark"].ToString();
                        break;
                    }
                case 3:
                    {
                        //命令名称(带备注描述)
                        Caption2 = item["Remark"] == null ? Caption : Caption + " (" + item["Remark"].ToString() + ")";
                        break;
                    }
                default:
                    {
                        //备注描述(带命令名称)
                        Caption2 = item["Remark"] == null ? Caption : item["Remark"].ToString() + " (" + Caption + ")";
                        break;
                    }
            }

            //记录命令到自动完成菜单中
            if (item["Keyword"] != null && item["Keyword"].Value<bool>())
            {
                // Keywords are stored lower-cased, and the first item with a given name wins in
                // FuncInfo. A later duplicate is still added to the autocomplete list.
                string Command = item["Caption"].ToString().ToLower();
                if (!G.FuncInfo.ContainsKey(Command))
                {
                    G.FuncInfo.Add(Command, item);
                }

                // The tooltip uses Help.Describe first, then Remark, then the caption itself.
                string ToolTipText;
                if (item["Help"] != null && item["Help"]["Describe"] != null)
                {
                    ToolTipText = item["Help"]["Describe"].ToString();
                }
                else if (item["Remark"] != null)
                {
                    ToolTipText = item["Remark"].ToString();
                }
                else
                {
                    ToolTipText = Caption;
                }

                AutocompleteItem AutoItem = new AutocompleteItem();
                AutoItem.Tag = item;
                AutoItem.Text = Caption;
                AutoItem.ToolTipTitle = Caption;
                AutoItem.ToolTipText = ToolTipText;
                AutoItem.MenuText = Caption2;
                if (item["Icon"] != null)
                {
                    // IndexOfKey gives -1 when the Icon name is not in TreeImageList. Items
                    // without an Icon use index 9, the image named "函数".
                    AutoItem.ImageIndex = TreeImageList.Images.IndexOfKey(item["Icon"].ToString());
                }
                else
                {
                    AutoItem.ImageIndex = 9;
                }
                // Keyword registration happens before the Visible check, so hidden items still
                // take part in autocomplete.
                G.AutoComplete.AddItem(AutoItem);
            }

            //加载命令列表
            if (item["Visible"] == null || item["Visible"].Value<bool>())
            {
                // A missing Visible counts as visible. An item marked invisible drops its whole
                // subtree from the tree.
                TreeNode Node = node.Add(Caption2);

                // The context menu is chosen by item kind: a module gets the import menu, an item
                // with any insert field gets the insert-code menu, and everything else gets
                // expand/collapse only.
                if (item["ModuleName"] != null)
                {
                    Node.ContextMenuStrip = Menu_Module;
                }
                else if (item["InsCode"] != null || item["InsCodeTop"] != null || item["InsCodeEnd"] != null)
                {
                    Node.ContextMenuStrip = Menu_Function;
                }
                else
                {
                    Node.ContextMenuStrip = Menu_Other;
                }

                Node.Tag = item;
                if (item["Icon"] != null)
                {
                    Node.ImageKey = item["Icon"].ToString();
                    Node.SelectedImageKey = item["Icon"].ToString();
                }

                if (item["Child"] != null)
                {
                    // Child must be an array of objects. Expand is only honoured on items that
                    // have children.
                    foreach (JObject child in item["Child"].Value<JArray>())
                    {
                        RecuCommandList(Node.Nodes, child, iViewText);
                    }

                    if (item["Expand"] != null)
                    {
                        if (item["Expand"].Value<bool>())
                        {
                            Node.Expand();
                        }
                    }
                }
            }
        }

        private void CommandList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Runs on mouse press, before the context menu opens, so the menu handlers see the
                // node that was right-clicked. Right-clicking a node does not select it.
                CurNode = CommandList.GetNodeAt(e.X, e.Y);
            }
        }

        private void Menu_Other_ExpandAll_Click(object sender, EventArgs e)
        {
            CommandList.ExpandAll();
        }

        private void Menu_Other_CollapseAll_Click(object sender, EventArgs e)
        {
            CommandList.CollapseAll();
        }

        private void Menu_Module_InsCode_Click(object sender, EventArgs e)
        {
            // This item sits in Menu_Function even though its name says Module. It inserts code
            // for the right-clicked node.
            InsCode(CurNode);
        }

        private void Menu_Module_Import_Click(object sender, EventArgs e)
        {
            // The right-clicked node's JSON supplies the ModuleName to import.
            ImportModule((JObject)CurNode.Tag);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the image list and context menus created with the components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, image list and menus. The image keys set here by index are the
        /// names that JSON Icon values and the root nodes refer to. The placeholder root nodes are
        /// replaced once LoadCommandList runs. The expand and collapse items in all three context
        /// menus share the same two handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TreeNode favoriteNode = new TreeNode("收藏夹");
            TreeNode recentNode = new TreeNode("最近使用");
            TreeNode commandNode = new TreeNode("命令大全", new TreeNode[] { favoriteNode, recentNode });
            TreeNode documentNode = new TreeNode("教学中心");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_CommandList));
            this.CommandList = new TreeView();
            this.TreeImageList = new ImageList(this.components);
            this.ToolBox = new ToolStrip();
            this.Tool_View = new ToolStripSplitButton();
            this.Tool_View1 = new ToolStripMenuItem();
            this.Tool_View2 = new ToolStripMenuItem();
            this.Tool_View3 = new ToolStripMenuItem();
            this.Tool_View4 = new ToolStripMenuItem();
            this.Menu_Other = new ContextMenuStrip(this.components);
            this.Menu_Module = new ContextMenuStrip(this.components);
            this.Menu_Function = new ContextMenuStrip(this.components);
            this.Menu_Other_ExpandAll = new ToolStripMenuItem();
            this.Menu_Other_CollapseAll = new ToolStripMenuItem();
            this.Menu_Module_ExpandAll = new ToolStripMenuItem();
            this.Menu_Module_CollapseAll = new ToolStripMenuItem();
            this.Menu_Module_Import = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.Menu_Module_InsCode = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.Menu_Function_ExpandAll = new ToolStripMenuItem();
            this.Menu_Function_CollapseAll = new ToolStripMenuItem();
            this.ToolBox.SuspendLayout();
            this.Menu_Other.SuspendLayout();
            this.Menu_Module.SuspendLayout();
            this.Menu_Function.SuspendLayout();
            this.SuspendLayout();
            // 
            // CommandList
            // 
            this.CommandList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.CommandList.BackColor = SystemColors.Control;
            this.CommandList.BorderStyle = BorderStyle.None;
            this.CommandList.HideSelection = false;
            this.CommandList.ImageKey = "函数";
            this.CommandList.ImageList = this.TreeImageList;
            this.CommandList.ItemHeight = 16;
            this.CommandList.Location = new Point(0, 28);
            this.CommandList.Name = "CommandList";
            favoriteNode.ImageKey = "收藏夹";
            favoriteNode.Name = "收藏夹";
            favoriteNode.SelectedImageKey = "收藏夹";
            favoriteNode.Text = "收藏夹";
            recentNode.ImageKey = "历史记录";
            recentNode.Name = "最近使用";
            recentNode.SelectedImageKey = "历史记录";
            recentNode.Text = "最近使用";
            commandNode.ImageKey = "命令大全";
            commandNode.Name = "命令大全";
            commandNode.SelectedImageKey = "命令大全";
            commandNode.Text = "命令大全";
            documentNode.ImageKey = "教学中心";
            documentNode.Name = "教学中心";
            documentNode.SelectedImageKey = "教学中心";
            documentNode.Text = "教学中心";
            this.CommandList.Nodes.AddRange(new TreeNode[] { commandNode, documentNode });
            this.CommandList.SelectedImageKey = "函数";
            this.CommandList.Size = new Size(292, 245);
            this.CommandList.TabIndex = 1;
            this.CommandList.AfterSelect += new TreeViewEventHandler(this.CommandList_AfterSelect);
            this.CommandList.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.CommandList_NodeMouseDoubleClick);
            this.CommandList.MouseDown += new MouseEventHandler(this.CommandList_MouseDown);
            // 
            // TreeImageList
            // 
            this.TreeImageList.ImageStream = (ImageListStreamer)resources.GetObject("TreeImageList.ImageStream");
            this.TreeImageList.TransparentColor = Color.Transparent;
            this.TreeImageList.Images.SetKeyName(0, "命令大全");
            this.TreeImageList.Images.SetKeyName(1, "教学中心");
            this.TreeImageList.Images.SetKeyName(2, "收藏夹");
            this.TreeImageList.Images.SetKeyName(3, "历史记录");
            this.TreeImageList.Images.SetKeyName(4, "公文包");
            this.TreeImageList.Images.SetKeyName(5, "文件夹");
            this.TreeImageList.Images.SetKeyName(6, "文件");
            this.TreeImageList.Images.SetKeyName(7, "类");
            this.TreeImageList.Images.SetKeyName(8, "命名空间");
            this.TreeImageList.Images.SetKeyName(9, "函数");
            this.TreeImageList.Images.SetKeyName(10, "事件");
            this.TreeImageList.Images.SetKeyName(11, "属性");
            this.TreeImageList.Images.SetKeyName(12, "警告");
            this.TreeImageList.Images.SetKeyName(13, "信息");
            // 
            // ToolBox
            // 
            this.ToolBox.GripStyle = ToolStripGripStyle.Hidden;
            this.ToolBox.Items.AddRange(new ToolStripItem[] { this.Tool_View });
            this.ToolBox.Location = new Point(0, 0);
            this.ToolBox.Name = "ToolBox";
            this.ToolBox.Size = new Size(292, 25);
            this.ToolBox.TabIndex = 2;
            // 
            // Tool_View
            // 
            this.Tool_View.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Tool_View.DropDownItems.AddRange(new ToolStripItem[] { this.Tool_View1, this.Tool_View2, this.Tool_View3, this.Tool_View4 });
            this.Tool_View.Image = (Image)resources.GetObject("Tool_View.Image");
            this.Tool_View.ImageTransparentColor = Color.Magenta;
            this.Tool_View.Margin = new Padding(3, 1, 0, 2);
            this.Tool_View.Name = "Tool_View";
            this.Tool_View.Size = new Size(32, 22);
            this.Tool_View.ToolTipText = "命令列表展示方式";
            this.Tool_View.ButtonClick += new EventHandler(this.Tool_View_ButtonClick);
            // 
            // Tool_View1
            // 
            this.Tool_View1.Name = "Tool_View1";
            this.Tool_View1.Size = new Size(172, 22);
            this.Tool_View1.Text = "仅命令名";
            this.Tool_View1.Click += new EventHandler(this.Tool_View1_Click);
            // 
            // Tool_View2
            // 
            this.Tool_View2.Name = "Tool_View2";
            this.Tool_View2.Size = new Size(172, 22);
            this.Tool_View2.Text = "仅命令描述";
            this.Tool_View2.Click += new EventHandler(this.Tool_View2_Click);
            // 
            // Tool_View3
            // 
            this.Tool_View3.Name = "Tool_View3";
            this.Tool_View3.Size = new Size(172, 22);
            this.Tool_View3.Text = "命令名 (命令描述)";
            this.Tool_View3.Click += new EventHandler(this.Tool_View3_Click);
            // 
            // Tool_View4
            // 
            this.Tool_View4.Name = "Tool_View4";
            this.Tool_View4.Size = new Size(172, 22);
            this.Tool_View4.Text = "命令描述 (命令名)";
            this.Tool_View4.Click += new EventHandler(this.Tool_View4_Click);
            // 
            // Menu_Other
            // 
            this.Menu_Other.Items.AddRange(new ToolStripItem[] { this.Menu_Other_ExpandAll, this.Menu_Other_CollapseAll });
            this.Menu_Other.Name = "Menu_Other";
            this.Menu_Other.Size = new Size(145, 48);
            // 
            // Menu_Module
            // 
            this.Menu_Module.Items.AddRange(new ToolStripItem[] { this.Menu_Module_Import, this.toolStripMenuItem1, this.Menu_Module_ExpandAll, this.Menu_Module_CollapseAll });
            this.Menu_Module.Name = "Menu_Other";
            this.Menu_Module.Size = new Size(153, 76);
            // 
            // Menu_Function
            // 
            this.Menu_Function.Items.AddRange(new ToolStripItem[] { this.Menu_Module_InsCode, this.toolStripMenuItem2, this.Menu_Function_ExpandAll, this.Menu_Function_CollapseAll });
            this.Menu_Function.Name = "Menu_Other";
            this.Menu_Function.Size = new Size(145, 76);
            // 
            // Menu_Other_ExpandAll
            // 
            this.Menu_Other_ExpandAll.Name = "Menu_Other_ExpandAll";
            this.Menu_Other_ExpandAll.Size = new Size(144, 22);
            this.Menu_Other_ExpandAll.Text = "全部展开 (&E)";
            this.Menu_Other_ExpandAll.Click += new EventHandler(this.Menu_Other_ExpandAll_Click);
            // 
            // Menu_Other_CollapseAll
            // 
            this.Menu_Other_CollapseAll.Name = "Menu_Other_CollapseAll";
            this.Menu_Other_CollapseAll.Size = new Size(144, 22);
            this.Menu_Other_CollapseAll.Text = "全部折叠 (&C)";
            this.Menu_Other_CollapseAll.Click += new EventHandler(this.Menu_Other_CollapseAll_Click);
            // 
            // Menu_Module_ExpandAll
            // 
            this.Menu_Module_ExpandAll.Name = "Menu_Module_ExpandAll";
            this.Menu_Module_ExpandAll.Size = new Size(152, 22);
            this.Menu_Module_ExpandAll.Text = "全部展开 (&E)";
            this.Menu_Module_ExpandAll.Click += new EventHandler(this.Menu_Other_ExpandAll_Click);
            // 
            // Menu_Module_CollapseAll
            // 
            this.Menu_Module_CollapseAll.Name = "Menu_Module_CollapseAll";
            this.Menu_Module_CollapseAll.Size = new Size(152, 22);
            this.Menu_Module_CollapseAll.Text = "全部折叠 (&C)";
            this.Menu_Module_CollapseAll.Click += new EventHandler(this.Menu_Other_CollapseAll_Click);
            // 
            // Menu_Module_Import
            // 
            this.Menu_Module_Import.Name = "Menu_Module_Import";
            this.Menu_Module_Import.Size = new Size(152, 22);
            this.Menu_Module_Import.Text = "引用扩展库 (&I)";
            this.Menu_Module_Import.Click += new EventHandler(this.Menu_Module_Import_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(149, 6);
            // 
            // Menu_Module_InsCode
            // 
            this.Menu_Module_InsCode.Name = "Menu_Module_InsCode";
            this.Menu_Module_InsCode.Size = new Size(144, 22);
            this.Menu_Module_InsCode.Text = "插入代码 (&I)";
            this.Menu_Module_InsCode.Click += new EventHandler(this.Menu_Module_InsCode_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(141, 6);
            // 
            // Menu_Function_ExpandAll
            // 
            this.Menu_Function_ExpandAll.Name = "Menu_Function_ExpandAll";
            this.Menu_Function_ExpandAll.Size = new Size(144, 22);
            this.Menu_Function_ExpandAll.Text = "全部展开 (&E)";
            this.Menu_Function_ExpandAll.Click += new EventHandler(this.Menu_Other_ExpandAll_Click);
            // 
            // Menu_Function_CollapseAll
            // 
            this.Menu_Function_CollapseAll.Name = "Menu_Function_CollapseAll";
            this.Menu_Function_CollapseAll.Size = new Size(144, 22);
            this.Menu_Function_CollapseAll.Text = "全部折叠 (&C)";
            this.Menu_Function_CollapseAll.Click += new EventHandler(this.Menu_Other_CollapseAll_Click);
            // 
            // Panel_CommandList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 273);
            this.Controls.Add(this.ToolBox);
            this.Controls.Add(this.CommandList);
            this.HideOnClose = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Panel_CommandList";
            this.Text = "功能列表";
            this.Load += new EventHandler(this.Panel_CommandList_Load);
            this.ToolBox.ResumeLayout(false);
            this.ToolBox.PerformLayout();
            this.Menu_Other.ResumeLayout(false);
            this.Menu_Module.ResumeLayout(false);
            this.Menu_Function.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
