using System.Windows.Forms;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 所有窗体的基类
    /// </summary>
    public class frmBase : Form
    {
    }
}
