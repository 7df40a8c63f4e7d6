/*
 * Drives the card-punch import screen end to end through the real main window and a test database.
 * The constructor resets the Z-prefixed device and punch rows, clears leftover files and swaps the
 * message box for a recorder. Dispose undoes the swap and removes the files. Helpers find controls
 * by name, click buttons, choose a device and answer the file dialog, while Punches and
 * BackupFiles read back what the screen stored. Each test stages a terminal log or import file,
 * acts on the screen, then checks the recorded messages, the backup folders and the saved rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALDETRO.Client;
using DALDETRO.Client.Attend;
using DALDETRO.Client.ControlLibrary;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.Common;
using DevExpress.XtraEditors;
using Xunit;

namespace Tests
{
    // 导入刷卡数据画面：由主窗体打开，从文件或考勤机替身读入刷卡，分批备份，经工具栏保存到数据库
    public class ImportCardDataTests : IDisposable
    {
        /// <summary>
        /// Collects every message the screen would show, in order; tests compare the whole list, so
        /// an extra or missing prompt fails them.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        /// <summary>
        /// Set by Open or by the failing-open test so Dispose can close it; it stays null when a
        /// test never starts the main window.
        /// </summary>
        private frmMain _shell;
        private frmImportCardData _form;

        private static string Dir(string name) { return Path.Combine(Application.StartupPath, name); }
        /// <summary>
        /// Backup receives the CardData files and their Detail and Bak subfolders; Terminals holds
        /// the per-terminal log files that a download reads and empties.
        /// </summary>
        private static readonly string Backup = Dir("Backup");
        private static readonly string Terminals = Dir("Terminals");

        public ImportCardDataTests()
        {
            // 测试用考勤机：ZS1（舒特，机号 91）、ZS2（舒特，机号 93，不在线）、ZF1（指纹，端口 14370）、ZF9（发卡用指纹机，端口 14399）
            TestDb.Sql("DELETE FROM dbo.RawData WHERE DeviceID LIKE 'Z%'");
            // Only Z-prefixed rows are deleted, so rows not made by these tests are untouched; the
            // insert gives ZS1 and ZS2 COM ports and gives ZF1 and ZF9 loopback network ports.
            TestDb.Sql("DELETE FROM dbo.Device WHERE DeviceId LIKE 'Z%'");
            TestDb.Sql("INSERT INTO dbo.Device (DeviceId, Location, Description, ConnectPort, ComPort, NetAddr, NetPort, DeviceType, UsageType) VALUES"
                + " ('ZS1', '测试', '舒特', 91, 1, NULL, NULL, 'S', 'Attend'), ('ZS2', '测试', '舒特', 93, 2, NULL, NULL, 'S', 'Attend'),"
                + " ('ZF1', '测试', '指纹', 92, NULL, '127.0.0.1', 14370, 'F', 'Attend'), ('ZF9', '测试', '发卡', 99, NULL, '127.0.0.1', 14399, 'F', 'Issue')");
            // Files left by an aborted earlier run would otherwise add messages or backup files
            // that the assertions count.
            RemoveTestFiles();
            Directory.CreateDirectory(Terminals);
            // Answering Yes lets any confirmation the screen asks go ahead with nobody at the
            // keyboard.
            Msg.ShowBox = (text, caption, buttons, icon) => { _messages.Add(text); return DialogResult.Yes; };
        }

        public void Dispose()
        {
            if (_shell != null) { _shell.Close(); _shell.Dispose(); }
            // The handler is put back only after the window has closed, so a message raised while
            // closing is still recorded rather than shown.
            Msg.ShowBox = MessageBox.Show;
            RemoveTestFiles();
        }

        // 画面把文件写在程序目录（dotnet test 下即测试宿主的目录），测试前后删去本测试的文件与空目录
        private static void RemoveTestFiles()
        {
            if (Directory.Exists(Backup))
            {
                // Only CardDataZ* files are removed, at any depth; the folder itself goes only
                // when nothing else remains in it.
                foreach (string f in Directory.GetFiles(Backup, "CardDataZ*", SearchOption.AllDirectories)) File.Delete(f);
                if (Directory.GetFiles(Backup, "*", SearchOption.AllDirectories).Length == 0) Directory.Delete(Backup, true);
            }
            if (Directory.Exists(Terminals))
            {
                // Log names pair the series letter with the machine number or network port: ZS1
                // with number 91 reads S91.txt, and ZF1 with port 14370 reads F14370.txt.
                foreach (string f in new[] { "S91.txt", "S93.txt", "F14370.txt", "F14399.txt" }) File.Delete(Path.Combine(Terminals, f));
                if (Directory.GetFiles(Terminals).Length == 0) Directory.Delete(Terminals);
            }
            // KQREC.TXT is removed from the program directory, where a serial download writes it,
            // and from the temp folder, where the tests write their import files.
            File.Delete(Dir("KQREC.TXT"));
            foreach (string f in new[] { "KQREC.TXT", "CardDataZS120080307120000.xml" }) File.Delete(Path.Combine(Path.GetTempPath(), f));
        }

        /// <summary>
        /// Returns one device's stored punches as "CardNo yyyy-MM-dd HH:mm:ss [FiscalNo] State",
        /// ordered by time and then card, so expected lists follow time order and not import order.
        /// </summary>
        private static List<string> Punches(string deviceId)
        {
            List<string> rows = new List<string>();
            using (SqlConnection conn = new SqlConnection(TestDb.Connection("DALDETRO")))
            using (SqlCommand cmd = new SqlCommand("SELECT CardNo, AttendDateTime, FiscalNo, State FROM dbo.RawData WHERE DeviceID = @d ORDER BY AttendDateTime, CardNo", conn))
            {
                cmd.Parameters.AddWithValue("@d", deviceId);
                conn.Open();
                using (SqlDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        rows.Add(r.GetString(0) + " " + r.GetDateTime(1).ToString("yyyy-MM-dd HH:mm:ss") + " [" + r.GetString(2) + "] " + r.GetString(3));
            }
            return rows;
        }

        /// <summary>
        /// Returns bare file names. A null folder means the Backup root and anything else names a
        /// subfolder such as Detail or Bak; a missing folder yields an empty array instead of
        /// throwing.
        /// </summary>
        private static string[] BackupFiles(string deviceId, string folder)
        {
            string dir = folder == null ? Backup : Path.Combine(Backup, folder);
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "CardData" + deviceId + "*").Select(Path.GetFileName).ToArray() : new string[0];
        }

        // 主窗体以该用户启动，由模块的“导入刷卡数据”按钮打开画面
        private void Open(string user)
        {
            _shell = Shell.Start(user);
            _form = Shell.OpenByButton<frmImportCardData>(_shell, "导入刷卡数据");
        }

        private T Find<T>(string name) where T : Control
        {
            // Single fails the test if the name is missing or appears twice anywhere in the
            // control tree.
            return (T)_form.Controls.Find(name, true).Single();
        }

        private void Click(string button)
        {
            Find<SimpleButton>(button).PerformClick();
            // Processes queued messages so the click's follow-up work is done before the test
            // checks results.
            Application.DoEvents();
        }

        private void ToolBar(Actions action)
        {
            Shell.Click(_shell, action);
        }

        // 在“考勤机系列”中点选，再在下拉框中选考勤机
        private void ChooseDevice(string series, string deviceId)
        {
            // The series is chosen by its radio button caption, then the device by its key in the
            // lookup.
            Find<RadioGroup>("txtType").Controls.OfType<RadioButton>().Single(b => b.Text == series).PerformClick();
            Find<LookUpEdit>("txtDevices").EditValue = deviceId;
        }

        // 点 button 打开文件对话框，在对话框中输入 path 并按“打开”
        private void ClickAndChooseFile(string button, string path)
        {
            // The dialog comes from the form's non-public openFile field, so renaming that field
            // breaks this helper.
            OpenFileDialog dialog = (OpenFileDialog)typeof(frmImportCardData).GetField("openFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
            // The click opens the dialog and returns only after it closes, so the answer has to
            // come from a timer whose ticks run in the dialog's own message loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = (Form)typeof(CommonDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                // Ticks that arrive before the dialog window exists or is visible are ignored, and
                // the timer keeps polling every 50 ms.
                if (box == null || !box.Visible) return;
                // The timer is stopped first so a later tick cannot type into the dialog a second
                // time.
                timer.Stop();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            };
            timer.Start();
            // The timer is disposed even when the click throws, so it cannot fire into a later
            // test.
            try { Click(button); }
            finally { timer.Dispose(); }
        }

        private static string WriteFile(string name, params string[] lines)
        {
            // Files go to the temp folder, so RemoveTestFiles must list a name for that file to be
            // cleaned up.
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void SerialFileIsSplitIntoBatchesOfTheBatchBoxAndSaved()
        {
            // Six lines with one blank: only five are punches, which is the count the read-in
            // message reports.
            string file = WriteFile("KQREC.TXT", "91,1001,2008-03-03 07:55", "91,1002,2008-03-03 07:58", "",
                "91,1001,2008-03-03 17:02", "91,1002,2008-03-03 17:05", "91,1003,2008-03-03 08:10");
            Open("SECURITY");
            // A batch size of 2 splits the five punches into 2, 2 and 1, giving Detail files _0,
            // _1 and _2 named after the single master backup.
            Find<TextEdit>("txtSave").Text = "2";
            ChooseDevice("舒特系列", "ZS1");

            ClickAndChooseFile("btnImportFile", file);

            Assert.Equal(new[] { "已从文件 " + file + " 读入 5 笔刷卡记录。" }, _messages);
            Assert.Single(BackupFiles("ZS1", null));
            string master = Path.GetFileNameWithoutExtension(BackupFiles("ZS1", null)[0]);
            Assert.Equal(new[] { master + "_0.xml", master + "_1.xml", master + "_2.xml" }, BackupFiles("ZS1", "Detail").OrderBy(f => f));
            Assert.Equal(3, Find<ListBoxControl>("lbtDetail").Items.Count);
            // Download stays disabled while batches are waiting to be saved.
            Assert.False(Find<SimpleButton>("btnDownLoad").Enabled);

            ToolBar(Actions.Save);

            Assert.Equal("刷卡数据保存完成。", _messages.Last());
            // Time ordering puts card 1003 at 08:10 ahead of the afternoon punches, though it was
            // the file's last line; imported punches carry an empty fiscal number and state 0.
            Assert.Equal(new[] { "1001 2008-03-03 07:55:00 [] 0", "1002 2008-03-03 07:58:00 [] 0", "1003 2008-03-03 08:10:00 [] 0",
                "1001 2008-03-03 17:02:00 [] 0", "1002 2008-03-03 17:05:00 [] 0" }, Punches("ZS1"));
            // Saving consumes the batches: Detail and the root are emptied, and the master moves
            // to Bak under the same name.
            Assert.Empty(BackupFiles("ZS1", "Detail"));
            Assert.Empty(BackupFiles("ZS1", null));
            Assert.Equal(new[] { master + ".xml" }, BackupFiles("ZS1", "Bak"));
            Assert.True(Find<SimpleButton>("btnDownLoad").Enabled);
        }

        [Fact]
        public void ScreenIsNotOpenedWhenItsDataCannotBeLoaded()
        {
            // The shell is started directly because Open would also open the screen, which this
            // test expects to fail.
            _shell = Shell.Start("tester");
            // 数据库连不上：该端口没有服务
            typeof(FactorySettings).GetField("_ConnectionString", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(FactorySettings.CurrentSettings,
                "Data Source=127.0.0.1,1;Initial Catalog=DALDETRO;User Id=app;Password=app;Connect Timeout=2");
            // The non-public connection string of the current settings is overwritten through
            // reflection; the finally reloads the settings even if the assertion fails, so the
            // unreachable server does not carry into other tests.
            try
            {
                Assert.Throws<InvalidOperationException>(() => Shell.OpenByButton<frmImportCardData>(_shell, "导入刷卡数据"));
            }
            finally { FactorySettings.Load(); }

            // Exactly one message: the load failure is reported once, and then the exception stops
            // the opening.
            Assert.Single(_messages);
        }

        [Fact]
        public void DownloadFromFingerprintTerminalCutsToMinuteAndClearsItsLog()
        {
            string log = Path.Combine(Terminals, "F14370.txt");
            // The log times carry seconds, and the saved punches drop them: 07:45:59 becomes
            // 07:45:00, not rounded up.
            File.WriteAllLines(log, new[] { "3001,2008-03-04 07:45:59", "3002,2008-03-04 17:31:07" });
            Open("tester");
            ChooseDevice("指纹系列", "ZF1");

            Click("btnDownLoad");

            Assert.Equal(new[] { "考勤机 ZF1 共下载 2 笔刷卡记录，已分批备份。" }, _messages);
            // An empty file shows that the terminal log was cleared after the download.
            Assert.Equal("", File.ReadAllText(log));
            ToolBar(Actions.Save);
            Assert.Equal(new[] { "3001 2008-03-04 07:45:00 [] 0", "3002 2008-03-04 17:31:00 [] 0" }, Punches("ZF1"));
        }

        [Fact]
        public void DownloadFromSerialTerminalWritesKqrecCutToMinuteAndClearsItsLog()
        {
            string log = Path.Combine(Terminals, "S91.txt");
            File.WriteAllLines(log, new[] { "4001,2008-03-05 07:50:31", "4002,2008-03-05 08:01:09" });
            Open("tester");
            ChooseDevice("舒特系列", "ZS1");

            Click("btnDownLoad");

            // A serial download first writes KQREC.TXT in the import-file layout (machine number,
            // card, time to the minute), so 07:50:31 appears as 07:50.
            Assert.Equal(new[] { "91,4001,2008-03-05 07:50", "91,4002,2008-03-05 08:01" }, File.ReadAllLines(Dir("KQREC.TXT")));
            Assert.Equal(new[] { "考勤机 ZS1 共下载 2 笔刷卡记录，已分批备份。" }, _messages);
            Assert.Equal("", File.ReadAllText(log));
            ToolBar(Actions.Save);
            Assert.Equal(new[] { "4001 2008-03-05 07:50:00 [] 0", "4002 2008-03-05 08:01:00 [] 0" }, Punches("ZS1"));
        }

        [Fact]
        public void DeviceCheckAnswersForAConnectedTerminalOnly()
        {
            // Only ZS1 gets a log file; ZS2 has none, and that is what makes its check fail.
            File.WriteAllText(Path.Combine(Terminals, "S91.txt"), "");
            Open("tester");

            ChooseDevice("舒特系列", "ZS1");
            Click("btnDeviceChk");
            ChooseDevice("舒特系列", "ZS2");
            Click("btnDeviceChk");

            Assert.Equal(new[] { "考勤机 ZS1 连接正常。", "考勤机 ZS2 连接失败。" }, _messages);
        }

        [Fact]
        public void EmptyFileAndFileFromUnknownMachineAreRefused()
        {
            string empty = WriteFile("KQREC.TXT", "");
            Open("tester");
            ChooseDevice("舒特系列", "ZS1");

            // Two refusals in a row; neither leaves a backup, and download stays enabled, unlike
            // after a successful import.
            ClickAndChooseFile("btnImportFile", empty);
            // Machine number 77 matches no device row, so the file is refused even though its line
            // parses.
            ClickAndChooseFile("btnImportFile", WriteFile("KQREC.TXT", "77,1001,2008-03-03 07:55"));

            Assert.Equal(new[] { "文件中没有可用的刷卡记录。", "机号 77 没有对应的考勤机设定。" }, _messages);
            Assert.Empty(BackupFiles("ZS1", null));
            Assert.True(Find<SimpleButton>("btnDownLoad").Enabled);
        }

        [Fact]
        public void CardIssueModeReturnsTheCardNumbersAndSavesNothing()
        {
            string log = Path.Combine(Terminals, "F14399.txt");
            File.WriteAllLines(log, new[] { "5001,2008-03-06 09:00:10", "5002,2008-03-06 09:00:40" });
            // Starts the program without opening the main window; the form is built directly
            // instead of from a module button.
            Program.Start(new[] { "tester" });
            using (frmImportCardData form = new frmImportCardData())
            {
                _form = form;
                // Registered before GetEmployeesCardNo, which the assertions show returns only
                // after this download. The series radio is never clicked, yet EditValue ends as F,
                // following the chosen device.
                form.Shown += (s, e) =>
                {
                    Find<LookUpEdit>("txtDevices").EditValue = "ZF9";
                    Click("btnDownLoad");
                };

                string[] cards = form.GetEmployeesCardNo();

                Assert.Equal(new[] { "5001", "5002" }, cards);
                Assert.Equal("F", Find<RadioGroup>("txtType").EditValue);
            }
            Assert.Equal(new[] { "已从考勤机 ZF9 下载 2 笔记录。" }, _messages);
            Assert.Equal("", File.ReadAllText(log));
            // Card-issue mode writes no backup and no punch rows, although the terminal log is
            // still cleared.
            Assert.Empty(BackupFiles("ZF9", null));
            Assert.Empty(Punches("ZF9"));
        }

        [Fact]
        public void AdminPanelIsForSecurityOnlyAndRestoresXmlIntoBatches()
        {
            Open("tester");
            // For a user other than SECURITY the admin panel is hidden; this shell is closed
            // before Open starts a new one as SECURITY.
            Assert.False(Find<PanelControl>("panelAdmin").Visible);
            _shell.Close();
            _shell.Dispose();

            // 以前的主文件（XML 没有架构，读回时各列都是文字）
            DataTable table = new DataTable("Table1");
            // Columns are added without types, so WriteXml stores no schema and every value reads
            // back as text, including the time and state.
            foreach (string c in new[] { "CardNo", "AttendDateTime", "DeviceID", "FiscalNo", "State" }) table.Columns.Add(c);
            table.Rows.Add("6001", "2008-03-07T08:00:00", "ZS1", "E001", "1");
            table.Rows.Add("6002", "2008-03-07T08:02:00", "ZS1", "E002", "1");
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            string old = Path.Combine(Path.GetTempPath(), "CardDataZS120080307120000.xml");
            ds.WriteXml(old);

            Open("SECURITY");
            Assert.True(Find<PanelControl>("panelAdmin").Visible);
            // A batch size of 1 gives one Detail file per row, named after the restored file with
            // _0 and _1.
            Find<TextEdit>("txtSave").Text = "1";
            ClickAndChooseFile("btnRenewXml", old);

            Assert.Equal(new[] { "共有 2 个分批文件待保存。" }, _messages);
            Assert.Equal(new[] { "CardDataZS120080307120000_0.xml", "CardDataZS120080307120000_1.xml" }, BackupFiles("ZS1", "Detail").OrderBy(f => f));
            ToolBar(Actions.Save);
            // The restored fiscal numbers and state 1 are not kept: the saved rows show an empty
            // fiscal number and state 0.
            Assert.Equal(new[] { "6001 2008-03-07 08:00:00 [] 0", "6002 2008-03-07 08:02:00 [] 0" }, Punches("ZS1"));
            Assert.Empty(BackupFiles("ZS1", "Detail"));
        }
    }
}
