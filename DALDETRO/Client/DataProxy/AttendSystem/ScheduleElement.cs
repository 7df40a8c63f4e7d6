/*
 * Wraps one schedule-calendar cell: a caption label and a shift lookup editor, both supplied by
 * the caller, plus the cell's date or day number. The shift code is read from the editor each time
 * it is requested. SetValue changes the stored value and the caption together, so the two stay
 * consistent.
 */
using System;
using System.Windows.Forms;
using DALDETRO.Shared.Common;
using DevExpress.XtraEditors;

namespace DALDETRO.Client.DataProxy.AttendSystem
{
    /// <summary>
    /// 排班日历的一个单元格：日期（粮期排班）或天数（手工、按星期排班），及当天的班次
    /// </summary>
    public class ScheduleElement
    {
        private readonly ScheduleType _Type;
        private readonly Label _DateLabel;
        private readonly LookUpEdit _ShiftEditor;
        private object _Value;

        public ScheduleElement(ScheduleType type, object value, Label dateLabel, LookUpEdit shiftEditor)
        {
            _Type = type;
            _Value = value;
            _DateLabel = dateLabel;
            _ShiftEditor = shiftEditor;
        }

        /// <summary>
        /// 日期（DateTime）或天数（int）；尚未排入时为 null
        /// </summary>
        public object Value
        {
            get { return _Value; }
        }

        /// <summary>
        /// 当天所排的班次代码，未排时为空
        /// </summary>
        public string ShiftCode
        {
            get { return ConvertEx.ToString(_ShiftEditor.EditValue); }
        }

        /// <summary>
        /// 设置单元格的值；showLabel 时标题显示日期（MM/dd）或天数
        /// </summary>
        public void SetValue(object value, bool showLabel)
        {
            _Value = value;
            // The value is stored even when the label is cleared. ByPeriod cells require a
            // DateTime and show, for example, 01/05; manual and weekly cells show the value's
            // ToString, so day 3 shows 3.
            if (!showLabel) _DateLabel.Text = string.Empty;
            else if (_Type == ScheduleType.ByPeriod) _DateLabel.Text = ((DateTime)value).ToString("MM/dd");
            else _DateLabel.Text = value.ToString();
        }

        public void SetShift(string shiftCode)
        {
            _ShiftEditor.EditValue = shiftCode;
        }

        public void LockEditor()
        {
            _ShiftEditor.Properties.ReadOnly = true;
        }

        public void UnlockEditor()
        {
            _ShiftEditor.Properties.ReadOnly = false;
        }
    }
}
