/*
 * Lists the business actions. Their numeric values run from 0 for View to 14 for Abort in
 * declaration order, so inserting or reordering members renumbers them.
 */
namespace DALDETRO.Shared.Common
{
    /// <summary>
    /// 业务动作，也是主窗体工具栏按钮的编号
    /// </summary>
    public enum Actions
    {
        View,
        Add,
        Edit,
        Clone,
        Delete,
        Save,
        Cancel,
        Lock,
        History,
        Close,
        Print,
        Export,
        Import,
        Unlock,
        Abort
    }
}
