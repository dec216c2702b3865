/*
 * A dockable panel that shows G.WorkSpace as a tree: a root node, the loose files under it, and
 * then each project with a "文件" node for its files and a "扩展库" node for its libraries.
 * UpdateWorkSpaceTree rebuilds the whole tree. It stores the new TreeNodes back on the workspace,
 * project and file objects (RootNode, FilesNode, LibsNode) and tags each node with the object it
 * belongs to. The event handlers map a node back to its object by comparing it with those stored
 * references or by reading its Tag. They use this to save expand state, to set G.ActiveProject and
 * to open editors. The stored references only match the tree shown after the latest rebuild, so
 * the tree has to be rebuilt after the workspace lists change.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace AiBot_IDE
{
    /// <summary>
    /// 工程管理条：工作空间中的散文件与工程
    /// </summary>
    public class Panel_Project : DockContent
    {
        /// <summary>
        /// The tree that UpdateWorkSpaceTree fills. The event handlers are wired to it in
        /// InitializeComponent.
        /// </summary>
        public TreeView WorkTree;

        public Panel_Project()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口首次加载时
        /// </summary>
        private void Panel_Project_Load(object sender, EventArgs e)
        {
            //多国语言
            if (G.Language != null && G.Language["Panel_Project"] != null && G.Language["Panel_Project"]["Title"] != null) this.Text = G.Language["Panel_Project"]["Title"].ToString();
        }

        /// <summary>
        /// 按 G.WorkSpace 重建工作空间树，展开状态取自各对象的展开标志
        /// </summary>
        public void UpdateWorkSpaceTree()
        {
            // BeginUpdate stops repainting until EndUpdate at the end. Clear throws away every old
            // node, so the node references on the objects are all reassigned below.
            WorkTree.BeginUpdate();
            WorkTree.Nodes.Clear();
            G.WorkSpace.RootNode = WorkTree.Nodes.Add(G.WorkSpace.sName);
            G.WorkSpace.RootNode.Tag = G.WorkSpace;
            foreach (EditItem file in G.WorkSpace.Files)
            {
                file.RootNode = G.WorkSpace.RootNode.Nodes.Add(file.FileName);
                file.RootNode.Tag = file;
            }
            foreach (EditProject proj in G.WorkSpace.Projects)
            {
                proj.RootNode = G.WorkSpace.RootNode.Nodes.Add(proj.Project_Description);
                proj.RootNode.Tag = proj;
                // The Files and Libraries folder nodes are tagged with the project rather than a
                // file. Selecting one makes that project active, and double-clicking one opens
                // nothing.
                proj.FilesNode = proj.RootNode.Nodes.Add("文件");
                proj.FilesNode.Tag = proj;
                foreach (EditItem file in proj.Files)
                {
                    file.RootNode = proj.FilesNode.Nodes.Add(file.FileName);
                    file.RootNode.Tag = file;
                }
                proj.LibsNode = proj.RootNode.Nodes.Add("扩展库");
                proj.LibsNode.Tag = proj;
                foreach (string library in proj.Librarys)
                {
                    // Library leaf nodes also carry the project as their Tag. None of them equals
                    // a stored node reference, so expanding or collapsing them changes no flag.
                    proj.LibsNode.Nodes.Add(library).Tag = proj;
                }
                // New nodes start collapsed, so only the expanded ones need a call here. Each
                // Expand raises AfterExpand, and its handler writes the same true value back to
                // the flag it came from.
                if (proj.FileExpand) proj.FilesNode.Expand();
                if (proj.LibsExpand) proj.LibsNode.Expand();
                if (proj.ProjExpand) proj.RootNode.Expand();
            }
            if (G.WorkSpace.IsExpand) G.WorkSpace.RootNode.Expand();
            WorkTree.EndUpdate();
        }

        /// <summary>
        /// 用户展开或折叠节点时，写回对应的展开标志（EditProject.Save 会保存它们）
        /// </summary>
        private void WorkTree_AfterExpandCollapse(object sender, TreeViewEventArgs e)
        {
            // IsExpanded is read after the change has happened, so one handler serves both
            // AfterExpand and AfterCollapse.
            bool expand = e.Node.IsExpanded;
            // The root is matched by reference first because its Tag is the workspace, not a
            // project.
            if (e.Node == G.WorkSpace.RootNode)
            {
                G.WorkSpace.IsExpand = expand;
            }
            else if (e.Node.Tag is EditProject proj)
            {
                if (e.Node == proj.RootNode) proj.ProjExpand = expand;
                else if (e.Node == proj.FilesNode) proj.FileExpand = expand;
                else if (e.Node == proj.LibsNode) proj.LibsExpand = expand;
            }
        }

        /// <summary>
        /// 选中工程或其下的节点时，该工程成为活动工程；其它节点清除活动工程
        /// </summary>
        private void WorkTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The loop walks from the node up to the root and stops at the first project tag. For
            // example, selecting file a.c under project P goes from the a.c node (Tag is an
            // EditItem) to P's FilesNode (Tag is P), so P becomes active. Loose files and the root
            // never reach a project, so the active project stays null.
            G.ActiveProject = null;
            for (TreeNode node = e.Node; node != null; node = node.Parent)
            {
                if (node.Tag is EditProject proj)
                {
                    G.ActiveProject = proj;
                    break;
                }
            }
        }

        /// <summary>
        /// 双击文件节点：已打开的转到其窗口，否则创建编辑窗口
        /// </summary>
        private void WorkTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only file nodes carry an EditItem Tag. Both loose files and project files qualify.
            if (e.Node.Tag is EditItem item)
            {
                // When the item has no Window yet, Create is called. When it has one, that
                // existing window is brought forward.
                if (item.Window == null)
                {
                    item.Create();
                }
                else
                {
                    item.Window.Activate();
                }
            }
        }

        /// <summary>
        /// Sets up the tree and wires its four events. HideOnClose makes closing the panel only
        /// hide it, so the same instance and its tree come back when it is shown again.
        /// </summary>
        private void InitializeComponent()
        {
            this.WorkTree = new TreeView();
            this.SuspendLayout();
            // 
            // WorkTree
            // 
            this.WorkTree.BorderStyle = BorderStyle.None;
            this.WorkTree.Dock = DockStyle.Fill;
            this.WorkTree.HideSelection = false;
            this.WorkTree.Name = "WorkTree";
            this.WorkTree.AfterSelect += new TreeViewEventHandler(this.WorkTree_AfterSelect);
            this.WorkTree.AfterExpand += new TreeViewEventHandler(this.WorkTree_AfterExpandCollapse);
            this.WorkTree.AfterCollapse += new TreeViewEventHandler(this.WorkTree_AfterExpandCollapse);
            this.WorkTree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.WorkTree_NodeMouseDoubleClick);
            // 
            // Panel_Project
            // 
            this.ClientSize = new System.Drawing.Size(280, 400);
            this.Controls.Add(this.WorkTree);
            this.HideOnClose = true;
            this.Name = "Panel_Project";
            this.Text = "工程管理";
            this.Load += new EventHandler(this.Panel_Project_Load);
            this.ResumeLayout(false);
        }
    }
}
