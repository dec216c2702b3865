/*
 * Checks the View menu's panel toggles and the command list panel: how its tree is built from data
 * files and plugins, its four label styles, showing help for a picked command and inserting
 * command or module code into the active editor. Private handlers and fields are reached by
 * reflection through Ide.Call, Ide.Field and Ide.SetField, standing in for clicks on tree nodes
 * and context menus. Nodes are found by their displayed label, so the label style in effect
 * decides which text finds a node.
 */
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AiBot_IDE.Tests
{
    /// <summary>
    /// The View menu and the command list panel.
    /// </summary>
    [Collection("IDE")]
    public class PanelTests
    {
        private readonly Ide ide;

        public PanelTests(Ide ide)
        {
            this.ide = ide;
        }

        [Fact]
        public void ViewMenuHidesAndShowsEachPanel()
        {
            // Each panel in turn: its check mark starts on, goes off after one click and comes
            // back after another.
            foreach (string item in new[] { "Menu_Win_Log", "Menu_Win_Cmds", "Menu_Win_Help", "Menu_Win_Proj", "Menu_Win_Home" })
            {
                ide.Ui(() =>
                {
                    // The View menu is clicked before each read of Checked, as opening the menu
                    // would be; the asserts rely on that click to bring the marks in line with the
                    // panels.
                    ide.Item("Menu_Win_View").PerformClick();
                    Assert.True(((ToolStripMenuItem)ide.Item(item)).Checked, item);
                    ide.Item(item).PerformClick();
                    ide.Item("Menu_Win_View").PerformClick();
                    Assert.False(((ToolStripMenuItem)ide.Item(item)).Checked, item);
                    ide.Item(item).PerformClick();
                    ide.Item("Menu_Win_View").PerformClick();
                    Assert.True(((ToolStripMenuItem)ide.Item(item)).Checked, item);
                });
            }
            // All five panels end up shown again, so later tests find them as they were.
            ide.Ui(() => Assert.False(G.Win_Log.IsHidden || G.Win_CommandList.IsHidden || G.Win_Help.IsHidden || G.Win_Project.IsHidden || G.Win_Home.IsHidden));
        }

        /// <summary>
        /// Matches a direct child by its full label; First throws when there is none, failing the
        /// test.
        /// </summary>
        private TreeNode Node(TreeNodeCollection nodes, string text)
        {
            return nodes.Cast<TreeNode>().First(n => n.Text == text);
        }

        [Fact]
        public void CommandTreeComesFromTheDataFilesAndPluginsInEachLabelStyle()
        {
            // The new ListLib plugin, with its one command ListLib_Do, should appear under the
            // tree's last group.
            ProjectTests.MakePlugin("ListLib", new JObject());
            ide.Ui(() =>
            {
                TreeView tree = G.Win_CommandList.CommandList;
                // Style 1 labels commands by keyword only, such as MsgBox.
                Ide.Field<ToolStripMenuItem>(G.Win_CommandList, "Tool_View1").PerformClick();
                Assert.Equal(new[] { "命令大全", "教学中心" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode core = Node(tree.Nodes[0].Nodes, "核心命令");
                Assert.Equal("MsgBox", core.Nodes[0].Text);
                Assert.Equal("扩展库", tree.Nodes[0].LastNode.Text);
                Assert.Equal("ListLib_Do", Node(tree.Nodes[0].LastNode.Nodes, "ListLib").Nodes[0].Text);
                Assert.Equal("Hello World", tree.Nodes[1].Nodes[0].Text);
                // Keywords are stored in FuncInfo in lower case, plugin commands included; Uses is
                // a tree node but has no FuncInfo entry.
                Assert.True(G.FuncInfo.ContainsKey("msgbox") && G.FuncInfo.ContainsKey("listlib_do"));
                Assert.False(G.FuncInfo.ContainsKey("uses"));

                // Style 2 shows the other label alone, style 4 that label then the keyword in
                // parentheses, style 3 the keyword then the label; the chosen style's item is
                // checked.
                Ide.Field<ToolStripMenuItem>(G.Win_CommandList, "Tool_View2").PerformClick();
                Assert.Equal("消息框", Node(tree.Nodes[0].Nodes, "核心命令").Nodes[0].Text);
                Ide.Field<ToolStripMenuItem>(G.Win_CommandList, "Tool_View4").PerformClick();
                Assert.Equal("消息框 (MsgBox)", Node(tree.Nodes[0].Nodes, "核心命令").Nodes[0].Text);
                Ide.Field<ToolStripMenuItem>(G.Win_CommandList, "Tool_View3").PerformClick();
                Assert.Equal("MsgBox (消息框)", Node(tree.Nodes[0].Nodes, "核心命令").Nodes[0].Text);
                Assert.True(Ide.Field<ToolStripMenuItem>(G.Win_CommandList, "Tool_View3").Checked);

                // Collapse all folds the root; expand all opens the nested groups too.
                Ide.Field<ToolStripMenuItem>(G.Win_CommandList, "Menu_Other_CollapseAll").PerformClick();
                Assert.False(tree.Nodes[0].IsExpanded);
                Ide.Field<ToolStripMenuItem>(G.Win_CommandList, "Menu_Other_ExpandAll").PerformClick();
                Assert.True(Node(tree.Nodes[0].Nodes, "核心命令").IsExpanded);
            });
        }

        [Fact]
        public void SelectingACommandShowsTheHelpPanel()
        {
            ide.Ui(() =>
            {
                // Hidden first, so the assert shows that selecting the node is what brings the
                // panel back.
                G.Win_Help.Hide();
                TreeView tree = G.Win_CommandList.CommandList;
                // MsgBox has a Help block: the help page's script call is skipped where the
                // WebBrowser has no Document (Mono).
                tree.SelectedNode = Node(tree.Nodes[0].Nodes, "核心命令").Nodes[0];
                // The node's Tag holds the command's JSON, and it has a Help block.
                Assert.NotNull(((JObject)tree.SelectedNode.Tag)["Help"]);
                Assert.False(G.Win_Help.IsHidden);
            });
        }

        [Fact]
        public void DoubleClickAndMenuInsertTheCommandCode()
        {
            ide.Click("TB_NewFile");
            ide.Ui(() =>
            {
                var edit = G.ActiveEdit.Window.Edit;
                // An indented line with the caret at its end shows that the inserted code keeps
                // the indent.
                edit.Text = "    x = 1";
                edit.SetSel(edit.TextLength, edit.TextLength);
                TreeView tree = G.Win_CommandList.CommandList;
                // The command list gets the focus, as a click does; the editor stays active.
                tree.Focus();
                TreeNode core = Node(tree.Nodes[0].Nodes, "核心命令");
                // Looked up in the keyword (label) form.
                TreeNode doEvents = Node(core.Nodes, "DoEvents (处理消息)");
                tree.SelectedNode = doEvents;
                // The handler is called by reflection with a two-click event, as a double-click
                // raises it.
                Ide.Call(G.Win_CommandList, "CommandList_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(doEvents, MouseButtons.Left, 2, 0, 0));
                // DoEvents goes in at the caret, followed by a line break and the line's
                // four-space indent; \r is dropped so the check holds for either line ending.
                Assert.Equal("    x = 1DoEvents\n    ", edit.Text.Replace("\r", ""));

                // CurNode is the node the module menu acts on; it is set directly here.
                Ide.SetField(G.Win_CommandList, "CurNode", Node(core.Nodes, "Uses (引用模块)"));
                Ide.Call(G.Win_CommandList, "Menu_Module_InsCode_Click", null, null);
                // Uses code goes in at the top of the text rather than at the caret.
                Assert.StartsWith("Uses \"Console\"\n", edit.Text.Replace("\r", ""));

                TreeNode function = Node(core.Nodes, "Function (函数定义)");
                tree.SelectedNode = function;
                Ide.Call(G.Win_CommandList, "CommandList_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(function, MouseButtons.Left, 2, 0, 0));
                // A function definition is added after the existing text, on its own lines.
                Assert.EndsWith("\nFunction NewFunction() As Long\n\nEnd Function", edit.Text.Replace("\r", ""));
            });
        }

        [Fact]
        public void ImportingAModuleWithoutAProjectInsertsItsModuleCode()
        {
            // The plugin's command.json gives it one command, CodeLib_Do, whose code is
            // CodeLib_Do().
            ProjectTests.MakePlugin("CodeLib", new JObject());
            ide.Click("TB_NewFile");
            ide.Ui(() =>
            {
                var edit = G.ActiveEdit.Window.Edit;
                edit.Text = "body";
                // Style 1, so the plugin node's text is just CodeLib.
                Ide.Field<ToolStripMenuItem>(G.Win_CommandList, "Tool_View1").PerformClick();
                G.Win_CommandList.CommandList.Focus();
                TreeNode plugin = Node(G.Win_CommandList.CommandList.Nodes[0].LastNode.Nodes, "CodeLib");
                Ide.SetField(G.Win_CommandList, "CurNode", plugin);
                // Import puts the plugin's ModuleCode line at the top of the editor text.
                Ide.Call(G.Win_CommandList, "Menu_Module_Import_Click", null, null);
                Assert.Equal("Uses \"CodeLib\"\nbody", edit.Text.Replace("\r", ""));

                // Inserting a plugin command's code imports its module too.
                TreeNode command = plugin.Nodes[0];
                G.Win_CommandList.CommandList.SelectedNode = command;
                // Inserting the command adds the module line again in front of the first one, then
                // the command's code.
                Ide.Call(G.Win_CommandList, "CommandList_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(command, MouseButtons.Left, 2, 0, 0));
                Assert.StartsWith("Uses \"CodeLib\"\nUses \"CodeLib\"\n", edit.Text.Replace("\r", ""));
                Assert.Contains("CodeLib_Do()", edit.Text);
            });
        }
    }
}
