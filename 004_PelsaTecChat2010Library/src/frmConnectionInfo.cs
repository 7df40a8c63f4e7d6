/*
 * Builds and shows, entirely in code, a fixed-size modal dialog listing one contact's name,
 * account, factory code, address and state, then disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 联系人资料
    /// </summary>
    public class frmConnectionInfo : frmBase
    {
        /// <summary>
        /// Indexed by the numeric ChatState value, so its order must match that enum; a value
        /// outside 0 to 3 throws IndexOutOfRangeException.
        /// </summary>
        private static readonly string[] _States = { "未知", "在线", "隐身", "离线" };

        public static void ShowConnection(ChatConnection conn)
        {
            frmConnectionInfo frm = new frmConnectionInfo();
            Label lblInfo = new Label();
            lblInfo.Dock = DockStyle.Fill;
            lblInfo.Padding = new Padding(12);
            lblInfo.Text = string.Format("姓名：{0}\n账号：{1}\n部门：{2}\n地址：{3}:{4}\n状态：{5}",
                conn.DisplayName, conn.Account, conn.FactoryCode, conn.IP, conn.Port, _States[(int)conn.ConnectionState]);
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Dock = DockStyle.Bottom;
            // The Fill label is added before the bottom-docked button so the button docks first
            // and the label takes the remaining space.
            frm.Controls.Add(lblInfo);
            frm.Controls.Add(btnOK);
            frm.AcceptButton = btnOK;
            frm.CancelButton = btnOK;
            frm.ClientSize = new Size(260, 170);
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Text = "联系人资料";
            frm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            frm.Dispose();
        }
    }
}
