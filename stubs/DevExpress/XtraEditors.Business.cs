// 替身：DevExpress 业务画面用到的编辑器、分组框、按钮、导航器与单元格编辑器，基于 WinForms
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// 编辑器基类：文本框，EditValue 与 Text 同步；EditValue 改变时引发 EditValueChanged（供数据绑定）
    /// </summary>
    public class BaseEdit : TextBox
    {
        private object _editValue;
        private bool _settingValue;

        public event EventHandler EditValueChanged;

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return _editValue; }
            set
            {
                _editValue = value;
                _settingValue = true;
                try { Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value); }
                finally { _settingValue = false; }
                OnEditValueChanged();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // 用户输入：编辑值跟随文字
            if (!_settingValue)
            {
                _editValue = Text;
                OnEditValueChanged();
            }
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 文本编辑器：键入的字符先引发 KeyPress，Handled 时不输入
    /// </summary>
    public class TextEdit : BaseEdit
    {
        private readonly RepositoryItemTextEdit _properties;

        public TextEdit() : this(null) { }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            _properties = properties ?? new RepositoryItemTextEdit();
            _properties.Attach(this);
        }

        public RepositoryItemTextEdit Properties { get { return _properties; } }
    }

    /// <summary>
    /// 带按钮的编辑器：文本框右侧一个按钮，单击引发 ButtonClick
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        private readonly Button _button;

        public ButtonEdit() : base(new RepositoryItemButtonEdit())
        {
            // This one button is always shown and Properties.Buttons is never read, whereas
            // DevExpress draws the editor's buttons from that collection.
            _button = new Button();
            _button.Text = "…";
            _button.Dock = DockStyle.Right;
            _button.Width = 20;
            _button.Cursor = Cursors.Default;
            _button.TabStop = false;
            _button.Click += delegate { OnButtonClick(); };
            Controls.Add(_button);
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;

        protected virtual void OnButtonClick()
        {
            if (!Enabled || ReadOnly) return;
            // These args carry no Button, unlike DevExpress, where ButtonPressedEventArgs.Button
            // names the pressed button, so handlers here cannot tell buttons apart.
            if (ButtonClick != null) ButtonClick(this, new ButtonPressedEventArgs());
        }
    }

    /// <summary>
    /// 按钮
    /// </summary>
    public class SimpleButton : Button
    {
        // 高 21 时 mono 的按钮放不下一行文字就不画，缩小边距后才画得出
        public SimpleButton() { Padding = new Padding(-2); }

        /// <summary>
        /// This is stored only and never used for drawing, whereas in DevExpress this setting
        /// changes how the button's border is painted.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
    }

    /// <summary>
    /// 分组框：画标题栏与边框（NoBorder 时都不画），停靠的子控件在标题栏下方；不添加自己的子控件
    /// </summary>
    public class GroupControl : PanelControl
    {
        private const int CaptionHeight = 21;
        private BorderStyles _borderStyle = BorderStyles.Simple;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(2, CaptionHeight, 2, 2);
        }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                Padding = value == BorderStyles.NoBorder ? new Padding(0) : new Padding(2, CaptionHeight, 2, 2);
                Invalidate();
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_borderStyle == BorderStyles.NoBorder) return;
            Rectangle caption = new Rectangle(0, 0, Width - 1, CaptionHeight - 1);
            using (Brush b = new SolidBrush(SystemColors.ControlLight))
                e.Graphics.FillRectangle(b, caption);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, CaptionHeight - 1, Width - 1, CaptionHeight - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, Width - 12, CaptionHeight - 1), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    public enum NavigatorButtonType
    {
        First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit
    }

    public class NavigatorButton
    {
        private readonly NavigatorButtonType _type;
        private bool _visible = true;
        internal ControlNavigator Owner;

        internal NavigatorButton(NavigatorButtonType type) { _type = type; }

        public NavigatorButtonType ButtonType { get { return _type; } }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (Owner != null) Owner.LayoutButtons(); }
        }
    }

    /// <summary>
    /// 导航器的按钮集合
    /// </summary>
    public class NavigatorButtons
    {
        private readonly Dictionary<NavigatorButtonType, NavigatorButton> _buttons = new Dictionary<NavigatorButtonType, NavigatorButton>();

        internal NavigatorButtons(ControlNavigator owner)
        {
            foreach (NavigatorButtonType t in Enum.GetValues(typeof(NavigatorButtonType)))
            {
                NavigatorButton b = new NavigatorButton(t);
                b.Owner = owner;
                _buttons.Add(t, b);
            }
        }

        internal IEnumerable<NavigatorButton> All { get { return _buttons.Values; } }

        public NavigatorButton PrevPage { get { return _buttons[NavigatorButtonType.PrevPage]; } }
        public NavigatorButton NextPage { get { return _buttons[NavigatorButtonType.NextPage]; } }
        public NavigatorButton Append { get { return _buttons[NavigatorButtonType.Append]; } }
        public NavigatorButton Remove { get { return _buttons[NavigatorButtonType.Remove]; } }
        public NavigatorButton Edit { get { return _buttons[NavigatorButtonType.Edit]; } }
        public NavigatorButton EndEdit { get { return _buttons[NavigatorButtonType.EndEdit]; } }
        public NavigatorButton CancelEdit { get { return _buttons[NavigatorButtonType.CancelEdit]; } }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; private set; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// 记录导航器：可见的按钮排成一行，移动 NavigatableControl 的当前行
    /// </summary>
    public class ControlNavigator : Control
    {
        private static readonly Dictionary<NavigatorButtonType, string> Captions = new Dictionary<NavigatorButtonType, string>
        {
            { NavigatorButtonType.First, "|<" }, { NavigatorButtonType.PrevPage, "<<" }, { NavigatorButtonType.Prev, "<" },
            { NavigatorButtonType.Next, ">" }, { NavigatorButtonType.NextPage, ">>" }, { NavigatorButtonType.Last, ">|" },
            { NavigatorButtonType.Append, "+" }, { NavigatorButtonType.Remove, "-" }, { NavigatorButtonType.Edit, "E" },
            { NavigatorButtonType.EndEdit, "√" }, { NavigatorButtonType.CancelEdit, "X" }
        };

        private readonly NavigatorButtons _buttons;

        public ControlNavigator()
        {
            _buttons = new NavigatorButtons(this);
            LayoutButtons();
        }

        public NavigatorButtons Buttons { get { return _buttons; } }

        /// <summary>
        /// 按钮单击；Handled 设为 true 时不再做按钮本来的动作
        /// </summary>
        public event NavigatorButtonClickEventHandler ButtonClick;

        /// <summary>
        /// 被导航的表格
        /// </summary>
        public GridControl NavigatableControl { get; set; }

        internal void LayoutButtons()
        {
            if (_buttons == null) return;
            SuspendLayout();
            Controls.Clear();
            int x = 0;
            foreach (NavigatorButton nb in _buttons.All)
            {
                if (!nb.Visible) continue;
                Button b = new Button();
                b.Text = Captions[nb.ButtonType];
                b.Tag = nb;
                b.TabStop = false;
                b.FlatStyle = FlatStyle.Flat;
                b.Font = new Font(FontFamily.GenericSansSerif, 6.5f);
                b.SetBounds(x, 0, 22, 18);
                b.Click += OnNavigatorButtonClick;
                Controls.Add(b);
                x += 22;
            }
            ResumeLayout();
        }

        private void OnNavigatorButtonClick(object sender, EventArgs e)
        {
            NavigatorButton nb = (NavigatorButton)((Control)sender).Tag;
            NavigatorButtonClickEventArgs args = new NavigatorButtonClickEventArgs(nb);
            if (ButtonClick != null) ButtonClick(this, args);
            if (!args.Handled && NavigatableControl != null) NavigatableControl.DoNavigatorAction(nb.ButtonType);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Glyph }

    public enum StyleIndeterminate { Unchecked, Checked, Grayed, Inactive }

    /// <summary>
    /// 编辑器上的按钮，不起作用
    /// </summary>
    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// The kind is ignored and nothing is drawn, whereas DevExpress keeps it as the button's
        /// Kind, which picks its predefined glyph.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class ButtonPressedEventArgs : EventArgs
    {
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>
    /// 单元格编辑器的验证参数：Valid 设为 false 即拒绝该值，ErrorText 为提示
    /// </summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; Valid = true; }
        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// 编辑器设置的基类
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public string NullText { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// 文本编辑器的 Properties：外观、只读作用于所属编辑器
    /// </summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private TextBox _owner;
        private AppearanceObject _appearance = new AppearanceObject();
        private readonly MaskProperties _mask = new MaskProperties();
        private bool _readOnly;

        internal void Attach(TextBox owner)
        {
            _owner = owner;
            _appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get { return _appearance; } }
        /// <summary>
        /// This is stored only and the text box border stays as it is, while DevExpress repaints
        /// the editor's border from this setting.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// These settings are stored only and typed text is not checked against any mask, unlike
        /// DevExpress, which restricts input by the mask settings.
        /// </summary>
        public MaskProperties Mask { get { return _mask; } }
        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; if (_owner != null) _owner.ReadOnly = value; }
        }
    }

    /// <summary>
    /// 带按钮编辑器的 Properties
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();

        public EditorButtonCollection Buttons { get { return _buttons; } }
        public BorderStyles ButtonsStyle { get; set; }
    }

    /// <summary>
    /// 数字单元格编辑器：MaxValue 大于 0 时输入不超过它；空值显示 NullText
    /// </summary>
    public class RepositoryItemSpinEdit : RepositoryItem
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private readonly AppearanceObject _appearanceDisabled = new AppearanceObject();
        private readonly AppearanceObject _appearanceFocused = new AppearanceObject();
        private readonly MaskProperties _mask = new MaskProperties();
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();

        public AppearanceObject Appearance { get { return _appearance; } }
        public AppearanceObject AppearanceDisabled { get { return _appearanceDisabled; } }
        public AppearanceObject AppearanceFocused { get { return _appearanceFocused; } }
        public MaskProperties Mask { get { return _mask; } }
        public EditorButtonCollection Buttons { get { return _buttons; } }
        public decimal MaxValue { get; set; }
    }

    /// <summary>
    /// 复选单元格编辑器：选中存 ValueChecked，未选存 ValueUnchecked，空值显示为未选
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public StyleIndeterminate NullStyle { get; set; }
        /// <summary>
        /// These values start as null here, whereas in DevExpress ValueChecked defaults to true and
        /// ValueUnchecked to false.
        /// </summary>
        public object ValueChecked { get; set; }
        public object ValueUnchecked { get; set; }
        public object ValueGrayed { get; set; }
    }
}
