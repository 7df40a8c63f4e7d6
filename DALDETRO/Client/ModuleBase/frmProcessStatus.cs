/*
 * A small "please wait" window with one centred label: the caller shows it, does its work on the
 * same thread and then closes it itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 处理中提示窗：下载考勤机数据时显示，完成后由调用者关闭
    /// </summary>
    public class frmProcessStatus : frmBase
    {
        public frmProcessStatus()
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = "正在处理，请稍候……";
            this.Controls.Add(label);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(260, 70);
            // There is no control box, so the user cannot close the window from the title bar;
            // only the caller can.
            this.ControlBox = false;
            this.Text = "请稍候";
        }

        // 显示时立即画出：调用者随后在同一线程中处理，期间不处理消息
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible) this.Refresh();
        }
    }
}
