/*
 * Chat window for one contact: outgoing text goes through ChatClientLib, is echoed into the
 * history box and stored in MessageHistory, and incoming text arrives through ShowMessage,
 * possibly from the listening thread. Execute sets the library, both connections and today's
 * history and returns the window still hidden; ShowMessage makes it visible. Closing the window
 * unregisters it from the library.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 与一个联系人的聊天窗口
    /// </summary>
    public class frmSendMessage : frmBase, IMessageForm
    {
        /// <summary>
        /// Null until Execute sets it; SendMessage and the close handler both depend on it.
        /// </summary>
        private ChatClientLib _lib = null;
        private ChatConnection _SenderConnection = null;
        private ChatConnection _TargetConnection = null;

        private TextBox txtHistory;
        private TextBox txtMessage;
        private Button btnSend;

        public frmSendMessage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtHistory = new TextBox();
            this.txtMessage = new TextBox();
            this.btnSend = new Button();
            this.SuspendLayout();
            // 
            // txtHistory
            // 
            this.txtHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtHistory.BackColor = Color.White;
            this.txtHistory.Location = new Point(8, 8);
            this.txtHistory.Multiline = true;
            this.txtHistory.Name = "txtHistory";
            this.txtHistory.ReadOnly = true;
            this.txtHistory.ScrollBars = ScrollBars.Vertical;
            this.txtHistory.Size = new Size(364, 240);
            this.txtHistory.TabStop = false;
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMessage.Location = new Point(8, 256);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new Size(284, 23);
            this.txtMessage.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSend.Location = new Point(298, 255);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(74, 25);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "发送(&S)";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // frmSendMessage
            // 
            this.AcceptButton = this.btnSend;
            this.ClientSize = new Size(380, 288);
            this.Controls.Add(this.txtHistory);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnSend);
            this.Name = "frmSendMessage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.frmSendMessage_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 建立与 target 的聊天窗口，显示今天的聊天记录
        /// </summary>
        public static IMessageForm Execute(ChatClientLib lib, ChatConnection sender, ChatConnection target)
        {
            frmSendMessage frm = new frmSendMessage();
            frm._lib = lib;
            frm.SetConnection(sender, target);
            frm.Text = "与 " + target.DisplayName + " 聊天";
            frm.txtHistory.Text = lib.LoadHistory(sender.Account, target.Account);
            //先建句柄，监听线程才能转到界面线程
            IntPtr handle = frm.Handle;
            return frm;
        }

        public void SetConnection(ChatConnection from, ChatConnection to)
        {
            _SenderConnection = from;
            _TargetConnection = to;
        }

        public ChatConnection TargetConnection
        {
            get { return _TargetConnection; }
        }

        public ChatConnection SenderConnection
        {
            get { return _SenderConnection; }
        }

        /// <summary>
        /// 发送消息给目标客户，并记入历史
        /// </summary>
        public void SendMessage(string msg)
        {
            // Sends first: if SendToClient throws, the text is neither echoed nor written to
            // history.
            _lib.SendToClient(_TargetConnection, new cmdMessage(_SenderConnection.Account, msg));
            AddText(_SenderConnection.DisplayName, msg);
            // Stored with the local user as sender and the contact as receiver; ShowMessage
            // records incoming text the other way round.
            MessageHistory.Instance.AddMessage(_SenderConnection.Account, _SenderConnection.DisplayName, _TargetConnection.Account, _TargetConnection.DisplayName, msg, DateTime.Now);
        }

        /// <summary>
        /// ShowMessage: 显示并记录收到的消息; SendMessage: 打开窗口准备输入
        /// </summary>
        public void ShowMessage(ShowMessageType type, string msg, bool flashWindow)
        {
            //监听线程调用时转到界面线程
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the same call on the UI thread and returns at once, so the
                // listening thread never waits for the window.
                this.BeginInvoke(new Action<ShowMessageType, string, bool>(ShowMessage), type, msg, flashWindow);
                return;
            }

            if (type == ShowMessageType.ShowMessage)
            {
                AddText(_TargetConnection.DisplayName, msg);
                MessageHistory.Instance.AddMessage(_TargetConnection.Account, _TargetConnection.DisplayName, _SenderConnection.Account, _SenderConnection.DisplayName, msg, DateTime.Now);
            }

            // A window from Execute is still hidden, so the first call shows it; a minimized
            // window is restored to normal.
            if (!this.Visible) this.Show();
            if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;
            // Opening to type activates the window; an incoming message instead only flashes it,
            // and only when flashWindow is true.
            if (type == ShowMessageType.SendMessage)
                this.Activate();
            else if (flashWindow)
            {
                try { ChatCommon.FlashWindow(this.Handle, true); }
                catch { } //非 Windows 系统没有 user32
            }
            this.txtMessage.Focus();
        }

        private void AddText(string name, string msg)
        {
            // Each entry is the name, two spaces and the display time, e.g. "name  14:05:09", then
            // the text on its own line; the time is taken when the line is added.
            txtHistory.AppendText(name + "  " + DateTime.Now.ToString("HH:mm:ss") + Environment.NewLine + msg + Environment.NewLine);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is ignored, but non-empty text is sent untrimmed.
            if (txtMessage.Text.Trim() == "")
                return;
            SendMessage(txtMessage.Text);
            txtMessage.Text = "";
            txtMessage.Focus();
        }

        private void frmSendMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unregisters this window from the library once it has closed.
            _lib.RemoveSendMsgProxy(this);
        }
    }
}
