using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace AiBot_IDE.Tests
{
    [Collection("IDE")]
    public class StartTests
    {
        private readonly Ide ide;

        public StartTests(Ide ide)
        {
            this.ide = ide;
        }

        [Fact]
        public void MainWindowComesUpWithHomePageAndDockedPanels()
        {
            ide.Ui(() =>
            {
                Assert.Equal(DockState.Document, G.Win_Home.DockState);
                Assert.Equal(DockState.DockLeft, G.Win_CommandList.DockState);
                Assert.Equal(DockState.DockRight, G.Win_Project.DockState);
                Assert.Equal(DockState.DockBottom, G.Win_Log.DockState);
                Assert.Equal(DockState.DockBottom, G.Win_Help.DockState);
                Assert.True(G.Win_CommandList.Visible && G.Win_Project.Visible && G.Win_Log.Visible && G.Win_Help.Visible);
                Assert.Equal("工作空间", G.Win_Project.WorkTree.Nodes[0].Text);
            });
        }
    }
}
