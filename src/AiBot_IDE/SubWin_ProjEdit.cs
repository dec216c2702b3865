using WeifenLuo.WinFormsUI.Docking;

namespace AiBot_IDE
{
    /// <summary>
    /// 工程属性编辑窗口
    /// </summary>
    public class SubWin_ProjEdit : DockContent
    {
    }
}
