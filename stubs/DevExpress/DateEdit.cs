// 替身：DevExpress.XtraEditors.DateEdit 日期编辑器，基于 WinForms 文本框，按钮弹出月历
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// 日期编辑器：日期按 Properties.DisplayFormat 显示（如 yyyy-MM-dd），右侧按钮弹出月历选日期；键入的文字原样作为 EditValue
    /// </summary>
    public class DateEdit : TextEdit
    {
        private readonly Button _button;
        private bool _formatting;
        private ToolStripDropDown _popup;
        private MonthCalendar _calendar;

        public DateEdit() : base(new RepositoryItemDateEdit())
        {
            // This fixed WinForms button is always shown and Properties.Buttons is never read,
            // whereas DevExpress draws the editor's buttons from that collection.
            _button = new Button();
            _button.Text = "▼";
            _button.Dock = DockStyle.Right;
            _button.Width = 20;
            _button.Cursor = Cursors.Default;
            _button.TabStop = false;
            _button.Click += delegate { ShowCalendar(); };
            Controls.Add(_button);
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                _formatting = true;
                try
                {
                    base.EditValue = value;
                    if (value is DateTime) Text = ((DateTime)value).ToString(Properties.DisplayFormat.FormatString ?? "d");
                }
                finally { _formatting = false; }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // 显示格式化的日期时编辑值仍是日期
            if (!_formatting) base.OnTextChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _popup != null) _popup.Dispose();
            base.Dispose(disposing);
        }

        private void ShowCalendar()
        {
            if (!Enabled || ReadOnly) return;
            if (_popup == null)
            {
                _calendar = new MonthCalendar();
                _calendar.MaxSelectionCount = 1;
                _calendar.DateSelected += delegate(object sender, DateRangeEventArgs e)
                {
                    EditValue = e.Start;
                    _popup.Close();
                };
                _popup = new ToolStripDropDown();
                _popup.Padding = Padding.Empty;
                _popup.Items.Add(new ToolStripControlHost(_calendar) { Padding = Padding.Empty, Margin = Padding.Empty });
            }
            DateTime current;
            if (EditValue is DateTime) _calendar.SetDate((DateTime)EditValue);
            else if (DateTime.TryParse(Text, out current)) _calendar.SetDate(current);
            _popup.Show(this, 0, Height);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// 日期编辑器的 Properties：显示与编辑格式
    /// </summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private readonly FormatInfo _displayFormat = new FormatInfo();
        private readonly FormatInfo _editFormat = new FormatInfo();
        private readonly RepositoryItemTimeEdit _vistaTimeProperties = new RepositoryItemTimeEdit();

        public FormatInfo DisplayFormat { get { return _displayFormat; } }
        public FormatInfo EditFormat { get { return _editFormat; } }
        public RepositoryItemTimeEdit VistaTimeProperties { get { return _vistaTimeProperties; } }
    }

    /// <summary>
    /// 时间编辑器的 Properties，只作记录
    /// </summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }
}
