/*
 * A WinForms user control that puts a DevExpress text box and a button side by side for entering a
 * batch number. When it loads, it fixes its own size, lays out the two children, and, if
 * ShowDefaultText is on, fills the box with a default built from today's date. Pressing the button
 * asks a caller-supplied delegate for a number and uses the same date default if there is no
 * delegate or it returns an empty string. The BatchNo, Text and EditValue properties all read and
 * write the inner box directly.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DALDETRO.Client.Attend
{
    public class UCBatchNo : UserControl
    {
        #region 常量
        private const int DEFAULT_HEIGHT = 21;
        private const int DEFAULT_WIDTH = 105;
        /// <summary>
        /// Only typed keystrokes are checked against this limit; values set through the properties
        /// or the button are not.
        /// </summary>
        private const int MAX_BATCH_NO_LEN = 9;
        #endregion

        public delegate String GetBatchNoHandle();

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stays null until SetBatchNoHandle is called, and while it is null the button always uses
        /// GetNewNo.
        /// </summary>
        private GetBatchNoHandle _Handle = null;

        private DevExpress.XtraEditors.TextEdit txtBatchNo;
        private DevExpress.XtraEditors.SimpleButton btnGetBatchNo;

        private bool _ShowDefaultText = true;
        [DefaultValue(true)]
        public bool ShowDefaultText
        {
            get { return _ShowDefaultText; }
            set
            {
                _ShowDefaultText = value;
                // The setter rewrites the box at once: false clears it, and true replaces whatever
                // is there with a fresh default.
                if (!_ShowDefaultText) txtBatchNo.Text = String.Empty;
                else txtBatchNo.Text = GetNewNo();
            }
        }

        public UCBatchNo() : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBatchNo));
            this.txtBatchNo = new DevExpress.XtraEditors.TextEdit();
            this.btnGetBatchNo = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBatchNo
            // 
            resources.ApplyResources(this.txtBatchNo, "txtBatchNo");
            this.txtBatchNo.BackgroundImage = null;
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Properties.AccessibleDescription = null;
            this.txtBatchNo.Properties.AccessibleName = null;
            this.txtBatchNo.Properties.AutoHeight = ((bool)(resources.GetObject("txtBatchNo.Properties.AutoHeight")));
            this.txtBatchNo.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBatchNo.Properties.Mask.AutoComplete")));
            this.txtBatchNo.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBatchNo.Properties.Mask.BeepOnError")));
            this.txtBatchNo.Properties.Mask.EditMask = resources.GetString("txtBatchNo.Properties.Mask.EditMask");
            this.txtBatchNo.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBatchNo.Properties.Mask.IgnoreMaskBlank")));
            this.txtBatchNo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBatchNo.Properties.Mask.MaskType")));
            this.txtBatchNo.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBatchNo.Properties.Mask.PlaceHolder")));
            this.txtBatchNo.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBatchNo.Properties.Mask.SaveLiteral")));
            this.txtBatchNo.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBatchNo.Properties.Mask.ShowPlaceHolders")));
            this.txtBatchNo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBatchNo.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtBatchNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBatchNo_KeyPress);
            // 
            // btnGetBatchNo
            // 
            this.btnGetBatchNo.AccessibleDescription = null;
            this.btnGetBatchNo.AccessibleName = null;
            resources.ApplyResources(this.btnGetBatchNo, "btnGetBatchNo");
            this.btnGetBatchNo.BackgroundImage = null;
            this.btnGetBatchNo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnGetBatchNo.Name = "btnGetBatchNo";
            this.btnGetBatchNo.Click += new System.EventHandler(this.btnGetBatchNo_Click);
            // 
            // UCBatchNo
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnGetBatchNo);
            this.Controls.Add(this.txtBatchNo);
            this.Font = null;
            this.Name = "UCBatchNo";
            this.Load += new System.EventHandler(this.UCBatchNo_Load);
            this.SizeChanged += new System.EventHandler(this.UCBatchNo_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtBatchNo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 客户端所要求的获取批号的方法，委托GetBatchNoHandle
        /// </summary>
        /// <param name="handle"></param>
        public void SetBatchNoHandle(GetBatchNoHandle handle)
        {
            _Handle = handle;
        }

        /// <summary>
        /// 批号 
        /// </summary>
        [Description("批号")]
        public String BatchNo
        {
            get { return this.txtBatchNo.Text; }
            set { this.txtBatchNo.Text = value; }
        }

        /// <summary>
        /// 批号文本框
        /// </summary>
        [Description("批号输入框")]
        public DevExpress.XtraEditors.TextEdit InnerEditor
        {
            get { return txtBatchNo; }
        }

        /// <summary>
        /// 批号按钮
        /// </summary>
        [Description("获取批号按钮")]
        public DevExpress.XtraEditors.SimpleButton InnerButton
        {
            get { return btnGetBatchNo; }
        }

        #region 事件处理
        private void UCBatchNo_Load(object sender, System.EventArgs e)
        {
            // Any size given by the designer or the caller is overridden here; the SizeChanged
            // this raises also calls SetLocation, and the explicit call below covers the case
            // where the size did not change.
            this.Height = DEFAULT_HEIGHT;
            this.Width = DEFAULT_WIDTH;
            SetLocation();
            if (_ShowDefaultText) txtBatchNo.Text = GetNewNo();
        }

        private void UCBatchNo_SizeChanged(object sender, System.EventArgs e)
        {
            SetLocation();
        }

        /// <summary>
        /// 设置两个子部件的位置
        /// </summary>
        private void SetLocation()
        {
            txtBatchNo.Location = new Point(0, 0);
            // The box takes all the width the button does not use; at width 105 with a 20-wide
            // button, the box is 85 wide and the button starts at x 85.
            txtBatchNo.Width = this.Width - btnGetBatchNo.Width;
            txtBatchNo.Height = this.Height;

            btnGetBatchNo.Location = new Point(txtBatchNo.Width, 0);
            btnGetBatchNo.Height = this.Height;
        }

        /// <summary>
        /// 批号输入处理，限制长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBatchNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Control keys such as backspace and characters past '~' skip the length check, so
            // deleting text is never blocked.
            if (e.KeyChar < ' ' || e.KeyChar > '~') return;
            // The key replaces the selected text, so only the unselected characters count: nine of
            // them already in the box means the next printable key is swallowed.
            if (txtBatchNo.Text.Length - txtBatchNo.SelectionLength > MAX_BATCH_NO_LEN - 1)
            {
                // Setting both the character to zero and Handled keeps the key out of the editor.
                e.KeyChar = (char)0;
                e.Handled = true;
            }
        }

        /// <summary>
        /// 获取批号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetBatchNo_Click(object sender, System.EventArgs e)
        {
            String no = String.Empty;
            if (_Handle != null) no = _Handle();
            // Only an exact empty string triggers the fallback.
            if (no == String.Empty) no = GetNewNo();
            txtBatchNo.Text = no;
        }

        private String GetNewNo()
        {
            // Six date digits followed by a fixed "-001", so calls made on the same day return the
            // same value.
            return DateTime.Today.ToString("yyMMdd") + "-001";
        }
        #endregion

        /// <summary>
        /// Forwards to the inner box, so the control itself never keeps its own text.
        /// </summary>
        public override string Text
        {
            get
            {
                return txtBatchNo.Text;
            }
            set
            {
                txtBatchNo.Text = value;
            }
        }

        public object EditValue
        {
            get
            {
                return txtBatchNo.EditValue;
            }
            set
            {
                txtBatchNo.EditValue = value;
            }
        }
    }
}
