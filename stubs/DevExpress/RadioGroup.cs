// 替身：DevExpress.XtraEditors.RadioGroup 单选组，基于 WinForms Panel 与 RadioButton
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// 单选组：每项一个单选钮，自上而下平分高度；EditValue 是所选项的值，未选时为 ""
    /// </summary>
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup _properties;
        private readonly List<RadioButton> _buttons = new List<RadioButton>();
        private object _editValue = "";
        private int _selectedIndex = -1;
        private bool _selecting;

        public event EventHandler SelectedIndexChanged;

        public RadioGroup()
        {
            _properties = new RepositoryItemRadioGroup(this);
        }

        public RepositoryItemRadioGroup Properties { get { return _properties; } }

        public object EditValue
        {
            get { return _editValue ?? ""; }
            set
            {
                _editValue = value;
                Select(_properties.Items.FindIndex(i => object.Equals(i.Value, value)));
            }
        }

        // 选中第 index 项（-1 不选），序号改变时引发 SelectedIndexChanged
        private void Select(int index)
        {
            _selecting = true;
            try
            {
                for (int i = 0; i < _buttons.Count; i++) _buttons[i].Checked = i == index;
            }
            finally { _selecting = false; }
            if (index == _selectedIndex) return;
            _selectedIndex = index;
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
        }

        // 项目改变后重建单选钮
        internal void Rebuild()
        {
            foreach (RadioButton b in _buttons) { Controls.Remove(b); b.Dispose(); }
            _buttons.Clear();
            foreach (RadioGroupItem item in _properties.Items)
            {
                RadioButton b = new RadioButton();
                b.Text = item.Description;
                b.AutoCheck = !_properties.ReadOnly;
                b.CheckedChanged += new EventHandler(OnButtonCheckedChanged);
                _buttons.Add(b);
                Controls.Add(b);
            }
            EditValue = _editValue;
            PerformLayout();
        }

        internal void SetReadOnly(bool value)
        {
            foreach (RadioButton b in _buttons) b.AutoCheck = !value;
        }

        // 用户点选：该项成为新值
        private void OnButtonCheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (_selecting || !b.Checked) return;
            int index = _buttons.IndexOf(b);
            _editValue = _properties.Items[index].Value;
            Select(index);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_buttons.Count == 0) return;
            int h = ClientSize.Height / _buttons.Count;
            for (int i = 0; i < _buttons.Count; i++)
                _buttons[i].SetBounds(6, i * h, Math.Max(ClientSize.Width - 6, 0), h);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// 单选组的设置：项目、只读（不能点选）、边框与外观
    /// </summary>
    public class RepositoryItemRadioGroup : ISupportInitialize
    {
        private readonly RadioGroup _owner;
        private readonly RadioGroupItemCollection _items;
        private readonly AppearanceObject _appearance;
        private bool _readOnly;

        internal RepositoryItemRadioGroup(RadioGroup owner)
        {
            _owner = owner;
            _items = new RadioGroupItemCollection(owner);
            _appearance = new AppearanceObject(owner);
        }

        public RadioGroupItemCollection Items { get { return _items; } }
        public AppearanceObject Appearance { get { return _appearance; } }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; _owner.SetReadOnly(value); }
        }

        public BorderStyles BorderStyle
        {
            set { _owner.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// 单选组的一项：值与显示的说明
    /// </summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// 单选组的项目；加入后重建单选钮
    /// </summary>
    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        private readonly RadioGroup _owner;

        internal RadioGroupItemCollection(RadioGroup owner) { _owner = owner; }

        /// <summary>
        /// Only AddRange rebuilds the buttons. Add, Insert, Remove and Clear inherited from List
        /// leave them as they were, whereas the DevExpress item collection updates the control on
        /// every change.
        /// </summary>
        public new void AddRange(IEnumerable<RadioGroupItem> items)
        {
            base.AddRange(items);
            _owner.Rebuild();
        }
    }
}
