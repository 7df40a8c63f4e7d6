using DALDETRO.Shared.Common;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// MDI 主窗体的工具栏实现此接口，交给子窗体设置按钮状态
    /// </summary>
    public interface IRegisterInterface
    {
        /// <summary>
        /// 设置全部按钮
        /// </summary>
        void SetButtonState(bool enabled);

        /// <summary>
        /// 设置一个按钮
        /// </summary>
        void SetButtonState(Actions action, bool enabled);
    }

    /// <summary>
    /// 由主窗体工具栏驱动的子窗体。
    /// 子窗体激活时，工具栏先启用全部按钮，再调用 RegisterMDIToolBar，由窗体禁用它不用的按钮；
    /// 点击按钮时，ButtonAuthorized 为 true 才调用对应的 Do 方法
    /// （View→DoViewContent, Add→DoAdd, Edit→DoEdit, Delete→DoDelete, Save→DoSave, Cancel→DoCancel,
    /// Lock→DoLock, Clone→DoClone, History→DoShowHistory, Close→DoClose），异常由工具栏显示。
    /// 其他子窗体激活时全部按钮禁用。
    /// </summary>
    public interface IToolBarForm
    {
        void RegisterMDIToolBar(IRegisterInterface toolBarRegister);
        bool ButtonAuthorized(Actions actionType);
        void DoViewContent();
        void DoAdd();
        void DoEdit();
        void DoDelete();
        void DoSave();
        void DoCancel();
        void DoLock();
        void DoClone();
        void DoShowHistory();
        void DoClose();
    }
}
