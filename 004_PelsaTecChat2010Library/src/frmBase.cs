/*
 * Base form that gives each derived form its own public DefaultLookAndFeel instance, created along
 * with the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 窗体基类，皮肤经 DefaultLookAndFeel 设置
    /// </summary>
    public class frmBase : Form
    {
        public DefaultLookAndFeel DefaultLookAndFeel = new DefaultLookAndFeel();
    }
}
