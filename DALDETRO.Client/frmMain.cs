/*
 * MDI host window: it builds a system menu, a window menu and the shared toolbar, loads the
 * attendance module as a maximized child when it loads, and passes every child activation on to
 * the toolbar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.Common;

namespace DALDETRO.Client
{
    /// <summary>
    /// 主窗体：MDI 容器，模块菜单合并到它的菜单中，工具栏驱动当前子窗体
    /// </summary>
    public class frmMain : Form
    {
        // 考勤模块：程序集与主界面类型
        private const string AttendAssembly = "DALDETRO.Client.Attend";
        private const string AttendModule = "DALDETRO.Client.Attend.frmAttendMain";

        private MenuStrip menuStripMain;
        private ToolStripMenuItem menuItemSystem;
        private ToolStripMenuItem menuItemExit;
        private ToolStripMenuItem menuItemWindow;
        private MDIToolBar toolBar;

        public frmMain()
        {
            menuStripMain = new MenuStrip();
            menuItemSystem = new ToolStripMenuItem("系统(&S)");
            menuItemExit = new ToolStripMenuItem("退出(&X)");
            menuItemWindow = new ToolStripMenuItem("窗口(&W)");
            toolBar = new MDIToolBar();

            menuItemSystem.DropDownItems.Add(menuItemExit);
            menuItemExit.Click += new EventHandler(menuItemExit_Click);
            menuStripMain.Items.AddRange(new ToolStripItem[] { menuItemSystem, menuItemWindow });
            // The Window menu lists the open MDI children automatically.
            menuStripMain.MdiWindowListItem = menuItemWindow;

            this.IsMdiContainer = true;
            this.Controls.Add(toolBar);
            // Added after the toolbar, so the menu strip docks first and sits above the toolbar at
            // the top edge.
            this.Controls.Add(menuStripMain);
            this.MainMenuStrip = menuStripMain;
            this.ClientSize = new Size(1000, 720);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DALDETRO 考勤管理系统 - " + RALREVANLoginer.LoginInfo.UserID;
            this.MdiChildActivate += new EventHandler(frmMain_MdiChildActivate);
        }

        /// <summary>
        /// 载入考勤模块：没有权限表，模块自己的菜单即全部许可
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // A load failure is shown and the main window stays open with no module.
                frmModuleBase module = ModuleLoader.LoadModule(AttendAssembly, AttendModule);
                module.SetSecurity(module.MainMenuStrip);
                // MdiParent is set before Show so the module opens inside this window.
                module.MdiParent = this;
                module.WindowState = FormWindowState.Maximized;
                module.Show();
                // 模块菜单已合并到主窗体的菜单中，模块自己的菜单栏不再显示
                module.MainMenuStrip.Visible = false;
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        private void frmMain_MdiChildActivate(object sender, EventArgs e)
        {
            // ActiveMdiChild is null once the last child closes, which leaves every toolbar button
            // disabled.
            toolBar.RegisterForm(this.ActiveMdiChild);
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
