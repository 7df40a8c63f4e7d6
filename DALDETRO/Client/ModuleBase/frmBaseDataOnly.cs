/*
 * Each toolbar refresh goes through RegisterMDIToolBar, which loops over every Actions value and
 * asks ButtonAuthorized. A new enum member therefore gets a button state with no change here. The
 * register is kept in _ToolBarRegister, so derived screens can call RegisterMDIToolBar again with
 * it after their state changes.
 */
using System;
using DALDETRO.Shared.Common;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 由主窗体工具栏驱动的数据窗体：记下工具栏，按 ButtonAuthorized 设置按钮；
    /// 各 Do 方法默认不做事，DoClose 关闭窗体
    /// </summary>
    public class frmBaseDataOnly : frmBase, IToolBarForm
    {
        protected IRegisterInterface _ToolBarRegister;

        public virtual void RegisterMDIToolBar(IRegisterInterface toolBarRegister)
        {
            _ToolBarRegister = toolBarRegister;
            foreach (Actions action in Enum.GetValues(typeof(Actions)))
                _ToolBarRegister.SetButtonState(action, ButtonAuthorized(action));
        }

        public virtual bool ButtonAuthorized(Actions actionType)
        {
            return true;
        }

        public virtual void DoViewContent() { }
        public virtual void DoAdd() { }
        public virtual void DoEdit() { }
        public virtual void DoDelete() { }
        public virtual void DoSave() { }
        public virtual void DoCancel() { }
        public virtual void DoLock() { }
        public virtual void DoClone() { }
        public virtual void DoShowHistory() { }

        public virtual void DoClose()
        {
            this.Close();
        }
    }
}
