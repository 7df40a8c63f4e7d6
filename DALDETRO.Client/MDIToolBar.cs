/*
 * Toolbar of fixed action buttons that forward clicks to whichever MDI child is active, if that
 * child implements IToolBarForm. The parent calls RegisterForm on every child activation: a
 * capable form gets all buttons enabled and then a reference back so it can disable the ones it
 * does not support, while any other form or no form leaves every button disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.Common;

namespace DALDETRO.Client
{
    /// <summary>
    /// 主窗体工具栏：每个按钮对应一个 Actions，驱动当前激活的子窗体（IToolBarForm）
    /// </summary>
    public class MDIToolBar : ToolStrip, IRegisterInterface
    {
        /// <summary>
        /// One button per action; Dictionary.Add throws on a repeated action, so each action can be
        /// added only once.
        /// </summary>
        private readonly Dictionary<Actions, ToolStripButton> _Buttons = new Dictionary<Actions, ToolStripButton>();
        private IToolBarForm _ActiveForm;

        public MDIToolBar()
        {
            AddButton(Actions.Add, "新增");
            AddButton(Actions.Edit, "修改");
            AddButton(Actions.Delete, "删除");
            AddButton(Actions.Save, "保存");
            AddButton(Actions.Cancel, "取消");
            AddButton(Actions.View, "查看");
            AddButton(Actions.Clone, "复制");
            AddButton(Actions.Lock, "锁定");
            AddButton(Actions.History, "历史");
            AddButton(Actions.Close, "关闭");
            // Starts fully disabled, since no form is registered yet.
            SetButtonState(false);
        }

        private void AddButton(Actions action, string text)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Name = "btn" + action;
            button.Tag = action;
            button.Click += new EventHandler(OnButtonClick);
            this.Items.Add(button);
            _Buttons.Add(action, button);
        }

        /// <summary>
        /// 子窗体激活时调用：能驱动的窗体先得到全部按钮，再由它自己禁用不用的；其他窗体下全部禁用
        /// </summary>
        public void RegisterForm(Form form)
        {
            _ActiveForm = form as IToolBarForm;
            // Buttons are enabled before RegisterMDIToolBar runs so the form's own SetButtonState
            // calls are not overwritten; a null form, as when no child is active, disables them
            // all.
            SetButtonState(_ActiveForm != null);
            if (_ActiveForm != null)
                _ActiveForm.RegisterMDIToolBar(this);
        }

        public void SetButtonState(bool enabled)
        {
            foreach (ToolStripButton button in _Buttons.Values)
                button.Enabled = enabled;
        }

        public void SetButtonState(Actions action, bool enabled)
        {
            ToolStripButton button;
            // Actions without a button are ignored.
            if (_Buttons.TryGetValue(action, out button))
                button.Enabled = enabled;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // The Tag set in AddButton identifies the action.
            Actions action = (Actions)((ToolStripItem)sender).Tag;
            // Read once into a local so the whole click works against one form even if activation
            // changes meanwhile.
            IToolBarForm form = _ActiveForm;
            // Clicks are dropped when no capable form is active or the form refuses the action.
            if (form == null || !form.ButtonAuthorized(action)) return;
            try
            {
                switch (action)
                {
                    case Actions.View: form.DoViewContent(); break;
                    case Actions.Add: form.DoAdd(); break;
                    case Actions.Edit: form.DoEdit(); break;
                    case Actions.Delete: form.DoDelete(); break;
                    case Actions.Save: form.DoSave(); break;
                    case Actions.Cancel: form.DoCancel(); break;
                    case Actions.Lock: form.DoLock(); break;
                    case Actions.Clone: form.DoClone(); break;
                    case Actions.History: form.DoShowHistory(); break;
                    case Actions.Close: form.DoClose(); break;
                }
            }
            catch (Exception ex)
            {
                // Errors from the form's handler are shown instead of escaping the click event.
                Msg.ShowException(ex);
            }
        }
    }
}
