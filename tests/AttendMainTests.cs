/*
 * These tests drive the attendance client through a shell started as user "tester". The
 * constructor replaces Msg.ShowBox with a recorder that answers Yes, so message boxes collect
 * their text instead of blocking, and Dispose closes the shell and puts MessageBox.Show back. The
 * tests reach the single module child form through Module, its MButton bar, its nested report list
 * and the shell's toolbar. They check button order and layout, hiding by permission through
 * SetSecurity, that a button and its menu item reach the same target, and that the resource
 * strings exist and take the argument counts their callers pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DALDETRO.Client;
using DALDETRO.Client.ControlLibrary;
using DALDETRO.Client.Language;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.Common;
using DevExpress.XtraEditors;
using Xunit;

namespace Tests
{
    // 考勤客户端的启动、模块主界面与工具栏
    public class AttendMainTests : IDisposable
    {
        /// <summary>
        /// Text of every box the replaced Msg.ShowBox was asked to show, in order; tests compare
        /// both the count and the wording.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        private readonly frmMain _shell;

        public AttendMainTests()
        {
            // Answering Yes lets any confirmation go ahead, and nothing modal is shown, so no test
            // waits on a dialog.
            Msg.ShowBox = (text, caption, buttons, icon) => { _messages.Add(text); return DialogResult.Yes; };
            _shell = Shell.Start("tester");
        }

        public void Dispose()
        {
            _shell.Close();
            _shell.Dispose();
            // Msg.ShowBox is static, so it must be put back here, or later tests in the same
            // process would keep the recorder.
            Msg.ShowBox = MessageBox.Show;
        }

        /// <summary>
        /// Single throws when no module child is open or more than one is, so a test that opened an
        /// extra child would fail here.
        /// </summary>
        private frmModuleBase Module { get { return _shell.MdiChildren.OfType<frmModuleBase>().Single(); } }

        private static MButton MBtn(frmModuleBase module, string caption)
        {
            // The caption must match exactly one button; a duplicate or missing caption throws
            // instead of picking one.
            return module.GetMButtonContainer().Controls.OfType<MButton>().Single(b => b.ButtonCaption == caption);
        }

        /// <summary>
        /// Depth-first search for the first ListBoxControl under root. Its items must be
        /// ToolStripMenuItem, or the Cast throws. Returns null when the subtree holds no list, so
        /// the recursive call below can skip that child.
        /// </summary>
        private static string[] Reports(Control root)
        {
            ListBoxControl list = root.Controls.OfType<ListBoxControl>().FirstOrDefault();
            if (list != null) return list.Items.Cast<ToolStripMenuItem>().Select(i => i.Text).ToArray();
            // Tries each child subtree in Controls order and keeps the first non-null answer.
            return root.Controls.Cast<Control>().Select(Reports).FirstOrDefault(r => r != null);
        }

        private ToolStripItem ToolButton(Actions action)
        {
            return Shell.ToolButton(_shell, action);
        }

        [Fact]
        public void StartShowsModuleWithButtonsInSortIndexOrderAndReports()
        {
            Assert.Contains("Initial Catalog=DALDETRO", FactorySettings.CurrentSettings.ConnectionString);
            Assert.Equal("tester", RALREVANLoginer.LoginInfo.UserID);

            // Sorted by SortIndex, not by their order in Controls, so the layout check below
            // follows the intended sequence.
            List<MButton> buttons = Module.GetMButtonContainer().Controls.OfType<MButton>().OrderBy(b => b.SortIndex).ToList();
            Assert.Equal(16, buttons.Count);
            Assert.All(buttons, b => Assert.True(b.Visible));
            for (int i = 1; i < buttons.Count; i++)
            {
                Point p = buttons[i - 1].Location, q = buttons[i].Location;
                // Each button is either to the right on the same row or on a lower row than the
                // one before it. For example, (10,5) then (90,5) passes, and (10,5) then (10,40)
                // passes.
                Assert.True(q.Y == p.Y && q.X > p.X || q.Y > p.Y, buttons[i].ButtonCaption);
            }
            Assert.Equal(new[] { "绩效评分清单", "考勤规则清单", "考勤项目定义清单", "请假/出差和加班单", "考勤规则策略清单",
                "排班定义清单", "班次定义清单", "员工考勤班次报表", "员工加班对照分析表" }, Reports(Module));

            // 模块菜单并入主窗体菜单；模块主界面不受工具栏驱动
            Assert.NotNull(ModuleLoader.GetMenuItem(_shell.MainMenuStrip, "menuItemAttendRule"));
            Assert.False(ToolButton(Actions.Save).Enabled);
        }

        [Fact]
        public void SetSecurityHidesEntriesMissingFromPermittedStrip()
        {
            // 与主窗体相同的步骤，再换成缺“考勤规则定义”、报表只许可一项的许可菜单
            frmModuleBase module = ModuleLoader.LoadModule("DALDETRO.Client.Attend", "DALDETRO.Client.Attend.frmAttendMain");
            // This first call with the module's own strip mirrors what the shell does. The rule
            // button's slot is read only after it, so the later comparison uses the full layout.
            module.SetSecurity(module.MainMenuStrip);
            Point ruleSlot = MBtn(module, "考勤规则定义").Location;
            MenuStrip permitted = new MenuStrip();
            foreach (MButton b in module.GetMButtonContainer().Controls.OfType<MButton>())
            {
                // Each button's Button.Tag holds the menu item it stands for. Its Name is the key
                // that SetSecurity matches against the permitted strip.
                string name = ((ToolStripItem)b.Button.Tag).Name;
                if (name != "menuItemAttendRule") permitted.Items.Add(new ToolStripMenuItem { Name = name });
            }
            // The report submenu is given a single drop-down entry, so only that one report should
            // stay in the report list.
            ToolStripMenuItem reports = new ToolStripMenuItem { Name = "menuItemAttendReport" };
            reports.DropDownItems.Add(new ToolStripMenuItem("绩效评分清单") { Name = "menuItemRptGradeList" });
            permitted.Items.Add(reports);

            module.SetSecurity(permitted);
            // The module is shown and its messages pumped before the checks, because a control on
            // a form that is not shown reports Visible false whatever its own setting.
            module.Show();
            Application.DoEvents();
            try
            {
                Assert.False(MBtn(module, "考勤规则定义").Visible);
                Assert.False(ModuleLoader.GetMenuItem(module.MainMenuStrip, "menuItemAttendRule").Available);
                Assert.True(ModuleLoader.GetMenuItem(module.MainMenuStrip, "menuItemShift").Available);
                // 后面的按钮补上空位
                Assert.True(MBtn(module, "考勤规则策略").Visible);
                // The button after the hidden one moves into the hidden button's former location.
                Assert.Equal(ruleSlot, MBtn(module, "考勤规则策略").Location);
                Assert.Equal(new[] { "绩效评分清单" }, Reports(module));
            }
            finally
            {
                // Closed in finally so a failed assertion does not leave this extra module form
                // open.
                module.Close();
            }
        }

        [Fact]
        public void ButtonAndMenuOpenTheSameTargetAndSayWhenItIsAbsent()
        {
            ((Button)MBtn(Module, "考勤项目定义").Button).PerformClick();
            ModuleLoader.GetMenuItem(_shell.MainMenuStrip, "menuItemAttendItems").PerformClick();

            // One message per click, with the same text, shows that the button and the menu item
            // go the same way. The text names the form type that could not be opened.
            Assert.Equal(2, _messages.Count);
            Assert.Equal(_messages[0], _messages[1]);
            Assert.Contains("DALDETRO.Client.Attend.frmAttendItems", _messages[0]);
            // Nothing new was opened; only the module form is still a child of the shell.
            Assert.Single(_shell.MdiChildren);
        }

        [Fact]
        public void LanFallsBackToKeyAndModuleTextsTakeTheirCallersArguments()
        {
            // An unknown key falls back to the key itself rather than an empty string or null.
            Assert.Equal("NoSuchKey", LAN.GetMsg(Module, "NoSuchKey"));

            // 每个经 LAN.GetMsg 读取的文字都在资源中，并接受调用处传入的参数个数
            ResourceManager resources = new ResourceManager("DALDETRO.Client.Attend.ResourceCommon", Module.GetType().Assembly);
            // Maps each resource key to the number of format arguments its caller passes.
            var keys = new Dictionary<string, int>
            {
                { "frmImportCardData.btnImportFile1", 1 }, { "frmImportCardData.btnImportFile2", 0 }, { "frmImportCardData.btnImportFile3", 1 },
                { "frmImportCardData.btnImportFile4", 1 }, { "frmImportCardData.btnImportFile5", 0 }, { "frmImportCardData.btnImportFile6", 2 },
                { "frmImportCardData.btnImportFile7", 0 }, { "frmImportCardData.btnDownLoad1", 0 }, { "frmImportCardData.btnDownLoad2", 1 },
                { "frmImportCardData.btnDownLoad3", 1 }, { "frmImportCardData.btnDownLoad4", 1 }, { "frmImportCardData.btnDownLoad5", 2 },
                { "frmImportCardData.btnDownLoad6", 0 }, { "frmImportCardData.ChgDataToXMLDetail", 2 }, { "frmImportCardData.ChangeDeviceId", 1 },
                { "frmImportCardData.DoSuitYouData", 0 }, { "frmImportCardData.DoSave1", 1 }, { "frmImportCardData.DoSave2", 0 },
                { "frmImportCardData.DoSave3", 0 }, { "frmImportCardData.DoSave4", 1 }, { "frmImportCardData.DoSavePartData", 2 },
                { "frmImportCardData.DoClose", 0 }, { "frmImportCardData.btnDeviceChk1", 0 }, { "frmImportCardData.btnDeviceChk2", 1 },
                { "frmImportCardData.btnDeviceChk3", 1 }, { "frmImportCardData.btnDeviceChk4", 1 }, { "frmImportCardData.btnDeviceChk5", 1 },
                { "frmImportCardData.btnDeviceChk6", 1 },
                { "frmPerformance.ShowSummary1", 0 }, { "frmPerformance.ShowSummary2", 1 }, { "frmPerformance.DoSearchSummary1", 0 },
                { "frmPerformance.DoSearchSummary2", 1 }, { "frmPerformance.DoDelete", 0 }, { "frmPerformance.DoViewContent", 0 },
                { "frmRule.DoSearchSummary1", 0 }, { "frmRule.DoSearchSummary2", 1 }, { "frmRule.ValidatingSummaryData1", 0 },
                { "frmRule.ValidatingSummaryData2", 0 }, { "frmRule.ValidatingSummaryData3", 0 }, { "frmRule.OnValidatingEditor", 0 },
                { "frmRule.DoDelete1", 0 }, { "frmRule.DoDelete2", 0 }, { "frmRule.DoDelete3", 0 }, { "frmRule.DoSave1", 0 },
                { "frmRule.DoSave2", 0 }, { "frmRule.ShowAllNodes", 4 },
                { "frmUnconfirmedAttendData.SearchData", 0 }, { "frmUnconfirmedAttendData.btnExport", 0 },
            };
            foreach (var key in keys)
            {
                // Resource names carry the assembly's namespace as a prefix, while the dictionary
                // keys leave it out.
                string text = resources.GetString("DALDETRO.Client.Attend." + key.Key);
                Assert.False(string.IsNullOrEmpty(text), key.Key);
                // Builds placeholders "<0>", "<1>" and so on. For a count of 2 they are "<0>" and
                // "<1>", and string.Format throws if the text refers to an index of 2 or more.
                object[] args = Enumerable.Range(0, key.Value).Select(i => (object)("<" + i + ">")).ToArray();
                string shown = string.Format(text, args);
                // Every argument must show up, so a text that skips a placeholder fails.
                Assert.All(args, a => Assert.Contains((string)a, shown));
                // The raw text must not contain the index one past the last argument, for example
                // "{2}" when two arguments are passed.
                Assert.DoesNotContain("{" + key.Value + "}", text);
            }
        }
    }
}
