/*
 * Holds the session's shared state through G.WorkSpace: open editor windows, loose files, loaded
 * projects, the tree root, and a counter starting at 1 for naming new files.
 */
namespace AiBot_IDE
{
    using System.Collections;
    using System.Windows.Forms;
    using System.Drawing.Imaging;

    internal class EditWorkSpace
    {
        public ArrayList Edits = new ArrayList();
        public ArrayList Files = new ArrayList();
        public bool IsExpand = true;
        public bool IsTemp = true;
        public int iNewFile = 1;
        public ArrayList Projects = new ArrayList();
        public TreeNode RootNode;
        public string sFile;
        public string sName = "工作空间";
        public string sPath;
    }
}
