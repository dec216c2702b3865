using WeifenLuo.WinFormsUI.Docking;

namespace AiBot_IDE
{
    /// <summary>
    /// 属性面板
    /// </summary>
    public class Panel_Property : DockContent
    {
    }
}
