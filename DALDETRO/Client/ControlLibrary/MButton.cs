/*
 * User control wrapping one borderless flat button that fills it, with the image above the
 * caption; the button's Click is re-raised as OnButtonClick with the inner button as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALDETRO.Client.ControlLibrary
{
    /// <summary>
    /// 模块主界面的大图标按钮：图片在上，标题在下
    /// </summary>
    public class MButton : UserControl
    {
        private readonly Button _button;
        private Image _image;

        /// <summary>
        /// 点击按钮时触发，sender 为内部按钮（其 Tag 为对应的菜单项）
        /// </summary>
        public event EventHandler OnButtonClick;

        public MButton()
        {
            _button = new Button();
            _button.Dock = DockStyle.Fill;
            _button.FlatStyle = FlatStyle.Flat;
            _button.FlatAppearance.BorderSize = 0;
            _button.TextImageRelation = TextImageRelation.ImageAboveText;
            _button.Click += new EventHandler(_button_Click);
            this.Controls.Add(_button);
            // Default size is 80 by 80; the docked button resizes with the control.
            this.Size = new Size(80, 80);
        }

        private void _button_Click(object sender, EventArgs e)
        {
            // Raised only when a handler is attached; the sender stays the inner button, not this
            // control.
            if (OnButtonClick != null) OnButtonClick(sender, e);
        }

        public string ButtonCaption
        {
            get { return _button.Text; }
            set { _button.Text = value; }
        }

        public Image ButtonImage
        {
            get { return _button.Image; }
            // This is the image the button shows; the separate Image property below does not
            // change the display.
            set { _button.Image = value; }
        }

        /// <summary>
        /// 设计器属性，只作记录
        /// </summary>
        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// 在按钮面板中的排列次序
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// 内部可点击的按钮
        /// </summary>
        public Control Button { get { return _button; } }
    }
}
