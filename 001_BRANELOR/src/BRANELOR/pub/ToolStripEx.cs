using System.Windows.Forms;

namespace BRANELOR.pub
{
    /// <summary>
    /// 录音窗口的工具栏
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
    }
}
