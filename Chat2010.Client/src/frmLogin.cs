/*
 * Modal login dialog built in code: the OK button checks account and password through
 * ChatDAL.Login and closes the dialog only on success, while Cancel or Esc closes it with Cancel.
 * Execute shows it, disposes it and reports whether login succeeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ixmedex.Chat2010.SqlProvider;

namespace Chat2010.Client
{
    /// <summary>
    /// 登录对话框：账号、密码
    /// </summary>
    public class frmLogin : Form
    {
        private TextBox txtAccount;
        private TextBox txtPassword;

        public frmLogin()
        {
            Label lblAccount = new Label();
            lblAccount.Text = "账号：";
            lblAccount.Location = new Point(16, 20);
            lblAccount.AutoSize = true;
            Label lblPassword = new Label();
            lblPassword.Text = "密码：";
            lblPassword.Location = new Point(16, 54);
            lblPassword.AutoSize = true;
            txtAccount = new TextBox();
            txtAccount.Location = new Point(70, 16);
            txtAccount.Size = new Size(160, 23);
            txtPassword = new TextBox();
            txtPassword.Location = new Point(70, 50);
            txtPassword.Size = new Size(160, 23);
            txtPassword.PasswordChar = '*';
            Button btnOK = new Button();
            btnOK.Text = "登录(&L)";
            btnOK.Location = new Point(70, 88);
            // The OK button has no DialogResult, so a failed attempt leaves the dialog open; the
            // click handler sets the result only on success.
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(155, 88);
            // Together with CancelButton below, Esc and this button both close the dialog with
            // Cancel, making Execute return false.
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { lblAccount, txtAccount, lblPassword, txtPassword, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(252, 126);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
        }

        /// <summary>
        /// 显示登录对话框，登录成功返回 true
        /// </summary>
        public static bool Execute()
        {
            // The using block disposes the form after the modal dialog ends, whatever the result.
            using (frmLogin frm = new frmLogin())
                return frm.ShowDialog() == DialogResult.OK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int result;
            try
            {
                // The account is trimmed but the password is passed exactly as typed; the returned
                // int is compared with LoginResult values.
                result = ChatDAL.Login(txtAccount.Text.Trim(), txtPassword.Text);
            }
            catch (Exception ex)
            {
                // Any exception from the call is reported as a connection failure and the dialog
                // stays open for another try.
                MessageBox.Show("连接数据库失败：" + ex.Message, "登录", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Setting DialogResult on a modal form closes it and ends ShowDialog with OK.
            if (result == (int)LoginResult.Success)
                this.DialogResult = DialogResult.OK;
            else
                MessageBox.Show(GetResultText(result), "登录", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static string GetResultText(int result)
        {
            switch ((LoginResult)result)
            {
                case LoginResult.InvalidPassword: return "密码不正确。";
                case LoginResult.InvalidUserName: return "账号不存在。";
                case LoginResult.UserLocked: return "该账号已被锁定。";
                case LoginResult.LoginConflict: return "该账号已经登录，不允许重复登录。";
                // Codes not listed, including values with no LoginResult member, fall back to a
                // generic failure text.
                default: return "登录失败。";
            }
        }
    }
}
