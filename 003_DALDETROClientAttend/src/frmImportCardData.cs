/*
 * Imports raw attendance punches from three sources and stores them through RawDataProxy: a type-S
 * text file, an XML backup opened again, or a download from a chosen device. Type S downloads go
 * through the Suityou class, and type F downloads go over the network through the axCZKEM1
 * control. Every source fills the shared _DataBinder table, which is written as a master XML in
 * the Backup folder and split into numbered batch XML files in its Detail subfolder.
 * SetControlState(false) then locks the inputs, and DoSave, which does nothing while btnDownLoad
 * is enabled, sends each batch, deletes it once stored and finally moves the master XML to Bak.
 * Batches that fail remain on disk and are found again by reopening that master XML.
 * GetEmployeesCardNo reuses the form as a modal dialog that only collects card numbers from a
 * download.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Text;
using System.Drawing.Printing;
using DALDETRO.Client.ControlLibrary;

using DALDETRO.Shared.Common;
using DALDETRO.Shared.DataEntity;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Client.DataProxy;
using DALDETRO.Client.Language;
using TDevice = DALDETRO.Shared.DataEntity.DataDict.TDevice;

namespace DALDETRO.Client.Attend
{
    /// <summary>
    /// 导入打卡数据文件（SuitYou消费机生成文件，数据行TXT文件）
    /// </summary>
    public class frmImportCardData : frmBaseDataOnly
    {
        private System.ComponentModel.IContainer components = null;


       

        protected System.Windows.Forms.Label txtBusinessName;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Device type selector; its values S and F decide how file import, download and device
        /// test behave.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup txtType;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton btnImportFile;
        private DevExpress.XtraEditors.TextEdit txtFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFile;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton btnDownLoad;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LookUpEdit txtDevices;
        /// <summary>
        /// ActiveX control for type-F devices; it stays hidden and is used only for its connect,
        /// log read, log clear and disconnect calls.
        /// </summary>
        private Axzkemkeeper.AxCZKEM axCZKEM1; 
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.ProgressBar barSave;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.PanelControl panelSave;
        /// <summary>
        /// Batch size: the number of rows written to each detail XML file.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Names of batch files still waiting to be saved.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl lbtDetail;
        private System.Windows.Forms.Label label6;
        private SimpleButton btnRenewXml;
        private PanelControl panelAdmin;
        private SimpleButton btnDeviceChk;

        /// <summary>
        /// Dialog size used by GetEmployeesCardNo.
        /// </summary>
        int _diaWidth = 570;
        int _diaHeight = 310;
        /// <summary>
        /// Working table of raw punch rows, shared by every import, split and save step.
        /// </summary>
        DataTable _DataBinder = null;
        DALDETRO.Client.DataProxy.RawDataProxy _DataProxy = null;

        /// <summary>
        /// Parser for the most recent text file; set by DoSuitYouData.
        /// </summary>
        IAttendData _attendData = null;
        /// <summary>
        /// Source file of the current import; DoSave moves it to Bak after a complete save.
        /// </summary>
        string _path = string.Empty;
  
        /// <summary>
        /// Machine number of the device last downloaded; ClearDataNote sets it back to 0.
        /// </summary>
        private int connectPort = 0;
        // 保存打卡原始数据的目录
        string _dataXmlDirectory = string.Empty;
        // 保存打卡原始数据明细的目录
        string _dataXmlDirectoryDetail = string.Empty;
        // 保存打卡原始数据的文件名称
        string _dataXmlFileName = string.Empty;
        // 保存加载过的原始数据备份目录
        string _dataXmlFileBak = string.Empty;

        // 舒特系列数据文件
        string _dataSuitFilePath = string.Empty;
        /// <summary>
        /// 保存记录数，相应的明细XML文件会按此数创建
        /// </summary>
        int _saveRowsCount = 1;
        /// <summary>
        /// 保存打卡原始数据的明细列表
        /// </summary>
        ArrayList _arDetailData = null;

        /// <summary>
        /// 用法类型
        /// </summary>
        string _usageType = "Attend";

        /// <summary>
        /// Number of batch files written by the last CreateDataXmlDetail call.
        /// </summary>
        int _detailCount = 0;

        /// <summary>
        /// Progress window shown during a download and closed in its finally block.
        /// </summary>
        frmProcessStatus _process = null;


        public frmImportCardData()
        {
            InitializeComponent();
            try
            {
                // Only the user ID SECURITY, compared without regard to case through ToUpper, sees
                // the admin panel with the batch size box and the XML restore button.
                if (RALREVANLoginer.LoginInfo.UserID.ToUpper() == "SECURITY")// 维护模式
                    panelAdmin.Visible = true;
                else
                    panelAdmin.Visible = false;

                // 保存打卡原始数据的目录
                _dataXmlDirectory = System.Windows.Forms.Application.StartupPath + "\\Backup\\";
                // 保存打卡原始数据明细的目录
                _dataXmlDirectoryDetail = _dataXmlDirectory + "\\Detail\\";
                // 保存加载过的原始数据备份目录
                _dataXmlFileBak = _dataXmlDirectory + "\\Bak\\";

                _dataSuitFilePath = System.Windows.Forms.Application.StartupPath + "\\KQREC.TXT";

                _DataProxy = new RawDataProxy();
                // _DataBinder starts as the RawData table from the proxy; its columns (CardNo,
                // AttendDateTime, DeviceID, FiscalNo) form the schema that every import fills and
                // every batch XML carries.
                _DataBinder = _DataProxy.GetMasterByKey(string.Empty, "RawData");

                _DataProxy.SetDeviceType(txtType, _usageType);

                // The initial batch size comes from txtSave, whose designer value is 500; it is
                // read again before each split, so the admin can change it.
                _saveRowsCount = ConvertEx.ToInt(txtSave.Text);

                // Called directly to load the device lookup for whatever type SetDeviceType
                // selected; it returns early if no type is selected.
                txtType_SelectedIndexChanged(null, null);

                openFile.InitialDirectory = _dataXmlDirectory;
            }
            catch (Exception)
            {
                // 载入失败时不打开画面，由打开者提示
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The radio values S and F set here are the strings every handler
        /// compares txtType.EditValue against. txtDevices uses DeviceId as both display and value,
        /// and the handlers filter its DataSource by that text. panelSave, panelAdmin and btnClose
        /// start hidden and are shown by DoSave, the constructor and GetEmployeesCardNo, while
        /// axCZKEM1 is never shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportCardData));
            this.txtBusinessName = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtType = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnImportFile = new DevExpress.XtraEditors.SimpleButton();
            this.txtFileName = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.btnDeviceChk = new DevExpress.XtraEditors.SimpleButton();
            this.txtDevices = new DevExpress.XtraEditors.LookUpEdit();
            this.btnDownLoad = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.axCZKEM1 = new Axzkemkeeper.AxCZKEM();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.barSave = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.panelSave = new DevExpress.XtraEditors.PanelControl();
            this.lbtDetail = new DevExpress.XtraEditors.ListBoxControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSave = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRenewXml = new DevExpress.XtraEditors.SimpleButton();
            this.panelAdmin = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDevices.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCZKEM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSave)).BeginInit();
            this.panelSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbtDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdmin)).BeginInit();
            this.panelAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBusinessName
            // 
            this.txtBusinessName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBusinessName.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold);
            this.txtBusinessName.Location = new System.Drawing.Point(12, 21);
            this.txtBusinessName.Name = "txtBusinessName";
            this.txtBusinessName.Size = new System.Drawing.Size(200, 31);
            this.txtBusinessName.TabIndex = 123;
            this.txtBusinessName.Text = "导入打卡数据";
            this.txtBusinessName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtType);
            this.groupControl1.Location = new System.Drawing.Point(12, 79);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(117, 135);
            this.groupControl1.TabIndex = 124;
            this.groupControl1.Text = "考勤机系列";
            // 
            // txtType
            // 
            this.txtType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtType.EditValue = "";
            this.txtType.Location = new System.Drawing.Point(2, 23);
            this.txtType.Name = "txtType";
            this.txtType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtType.Properties.Appearance.Options.UseBackColor = true;
            this.txtType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("S", "舒特系列"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("F", "指纹系列")});
            this.txtType.Size = new System.Drawing.Size(113, 110);
            this.txtType.TabIndex = 0;
            this.txtType.SelectedIndexChanged += new System.EventHandler(this.txtType_SelectedIndexChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.btnImportFile);
            this.groupControl2.Controls.Add(this.txtFileName);
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Location = new System.Drawing.Point(149, 79);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(397, 61);
            this.groupControl2.TabIndex = 125;
            this.groupControl2.Text = "文件导入";
            // 
            // btnImportFile
            // 
            this.btnImportFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnImportFile.Location = new System.Drawing.Point(306, 18);
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new System.Drawing.Size(75, 23);
            this.btnImportFile.TabIndex = 1;
            this.btnImportFile.Text = "浏览..";
            this.btnImportFile.Click += new System.EventHandler(this.btnImportFile_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(55, 18);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(245, 21);
            this.txtFileName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件名";
            // 
            // openFile
            // 
            this.openFile.DefaultExt = "txt";
            this.openFile.Filter = "文本文件(*.txt)&XML文件(*.xml)|*.txt;*.xml";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.btnDeviceChk);
            this.groupControl3.Controls.Add(this.txtDevices);
            this.groupControl3.Controls.Add(this.btnDownLoad);
            this.groupControl3.Controls.Add(this.label2);
            this.groupControl3.Location = new System.Drawing.Point(149, 146);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(397, 68);
            this.groupControl3.TabIndex = 126;
            this.groupControl3.Text = "设备数据导入";
            // 
            // btnDeviceChk
            // 
            this.btnDeviceChk.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnDeviceChk.Location = new System.Drawing.Point(306, 22);
            this.btnDeviceChk.Name = "btnDeviceChk";
            this.btnDeviceChk.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceChk.TabIndex = 2;
            this.btnDeviceChk.Text = "测验设备";
            this.btnDeviceChk.Click += new System.EventHandler(this.btnDeviceChk_Click);
            // 
            // txtDevices
            // 
            this.txtDevices.Location = new System.Drawing.Point(55, 24);
            this.txtDevices.Name = "txtDevices";
            this.txtDevices.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDevices.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DeviceId", "代码"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Location", "说明"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "用途"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ConnectPort", "机器编号")});
            this.txtDevices.Properties.DisplayMember = "DeviceId";
            this.txtDevices.Properties.NullText = "";
            this.txtDevices.Properties.ValueMember = "DeviceId";
            this.txtDevices.Size = new System.Drawing.Size(168, 21);
            this.txtDevices.TabIndex = 0;
            // 
            // btnDownLoad
            // 
            this.btnDownLoad.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnDownLoad.Location = new System.Drawing.Point(229, 22);
            this.btnDownLoad.Name = "btnDownLoad";
            this.btnDownLoad.Size = new System.Drawing.Size(75, 23);
            this.btnDownLoad.TabIndex = 1;
            this.btnDownLoad.Text = "下载数据";
            this.btnDownLoad.Click += new System.EventHandler(this.btnDownLoad_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "设备";
            // 
            // axCZKEM1
            // 
            this.axCZKEM1.Enabled = true;
            this.axCZKEM1.Location = new System.Drawing.Point(466, 260);
            this.axCZKEM1.Name = "axCZKEM1";
            this.axCZKEM1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCZKEM1.OcxState")));
            this.axCZKEM1.Size = new System.Drawing.Size(64, 68);
            this.axCZKEM1.TabIndex = 127;
            this.axCZKEM1.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Appearance.Options.UseBorderColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Location = new System.Drawing.Point(456, 255);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(90, 80);
            this.panelControl1.TabIndex = 128;
            // 
            // btnClose
            // 
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnClose.Location = new System.Drawing.Point(455, 221);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // barSave
            // 
            this.barSave.Location = new System.Drawing.Point(66, 13);
            this.barSave.Name = "barSave";
            this.barSave.Size = new System.Drawing.Size(364, 18);
            this.barSave.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 131;
            this.label3.Text = "保存进度";
            // 
            // panelSave
            // 
            this.panelSave.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSave.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.panelSave.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.panelSave.Appearance.ForeColor = System.Drawing.Color.Black;
            this.panelSave.Appearance.Options.UseBackColor = true;
            this.panelSave.Appearance.Options.UseBorderColor = true;
            this.panelSave.Appearance.Options.UseForeColor = true;
            this.panelSave.Controls.Add(this.lbtDetail);
            this.panelSave.Controls.Add(this.label6);
            this.panelSave.Controls.Add(this.label5);
            this.panelSave.Controls.Add(this.label3);
            this.panelSave.Controls.Add(this.barSave);
            this.panelSave.Location = new System.Drawing.Point(13, 221);
            this.panelSave.Name = "panelSave";
            this.panelSave.Size = new System.Drawing.Size(436, 114);
            this.panelSave.TabIndex = 132;
            this.panelSave.Visible = false;
            // 
            // lbtDetail
            // 
            this.lbtDetail.Location = new System.Drawing.Point(67, 51);
            this.lbtDetail.Name = "lbtDetail";
            this.lbtDetail.Size = new System.Drawing.Size(362, 56);
            this.lbtDetail.TabIndex = 134;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 133;
            this.label6.Text = "处理状态";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 132;
            this.label5.Text = "分批文件";
            // 
            // txtSave
            // 
            this.txtSave.EditValue = "500";
            this.txtSave.Location = new System.Drawing.Point(109, 36);
            this.txtSave.Name = "txtSave";
            this.txtSave.Size = new System.Drawing.Size(53, 21);
            this.txtSave.TabIndex = 133;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 134;
            this.label4.Text = "保存数据行数";
            // 
            // btnRenewXml
            // 
            this.btnRenewXml.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnRenewXml.Location = new System.Drawing.Point(28, 7);
            this.btnRenewXml.Name = "btnRenewXml";
            this.btnRenewXml.Size = new System.Drawing.Size(134, 23);
            this.btnRenewXml.TabIndex = 135;
            this.btnRenewXml.Text = "重新恢复XML数据";
            this.btnRenewXml.Click += new System.EventHandler(this.btnRenewXml_Click);
            // 
            // panelAdmin
            // 
            this.panelAdmin.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelAdmin.Appearance.Options.UseBackColor = true;
            this.panelAdmin.Controls.Add(this.btnRenewXml);
            this.panelAdmin.Controls.Add(this.label4);
            this.panelAdmin.Controls.Add(this.txtSave);
            this.panelAdmin.Location = new System.Drawing.Point(368, 12);
            this.panelAdmin.Name = "panelAdmin";
            this.panelAdmin.Size = new System.Drawing.Size(178, 69);
            this.panelAdmin.TabIndex = 136;
            this.panelAdmin.Visible = false;
            // 
            // frmImportCardData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(571, 347);
            this.Controls.Add(this.panelAdmin);
            this.Controls.Add(this.panelSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.axCZKEM1);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.txtBusinessName);
            this.Name = "frmImportCardData";
            this.Text = "导入打卡数据";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDevices.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCZKEM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSave)).EndInit();
            this.panelSave.ResumeLayout(false);
            this.panelSave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbtDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAdmin)).EndInit();
            this.panelAdmin.ResumeLayout(false);
            this.panelAdmin.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the master base name from the first row's DeviceID and the current time, so the
        /// table needs at least one row; the leading backslash is there because callers append the
        /// result to a folder path. Batch files add _0, _1 and so on to this name.
        /// </summary>
        string CreateNewFileName()
        {
            return "\\CardData" + _DataBinder.Rows[0][TRawData.DeviceID] + ConvertEx.ToCharYYYYMMDDHHMMSS(DateTime.Now);
        }

        private void btnImportFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                // S presets the dialog to the fixed text file name used for type-S data; F starts
                // blank.
                string deviceType = txtType.EditValue.ToString();

                if (deviceType == "S")
                    openFile.FileName = "KQREC.TXT";
                else
                    openFile.FileName = "";

                if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txtFileName.Text = openFile.FileName;

                    FileInfo f = new FileInfo(openFile.FileName);

                    string fileName = f.Name;
                    // Drops the last four characters, which for .txt or .xml is the extension;
                    // CardData01x.xml, for example, gives CardData01x, the prefix its batch files
                    // share.
                    string fileBaseName = fileName.Substring(0, fileName.Length - 4);

                    if (f.Extension.ToLower() == ".xml")// 打开原始数据XML文件或更新过的XML
                    {
                        // An XML that is opened again must be the master file in the Backup
                        // folder, because the path stored from here is what DoSave later moves to
                        // Bak.
                        string newPath = _dataXmlDirectory + f.Name;

                        // Restore mode, entered only through btnRenewXml_Click: the chosen XML is
                        // reloaded into _DataBinder and split again into fresh batch files under
                        // its own base name.
                        if (_bRenewData)
                        {
                            try
                            {
                                DataSet ds = new DataSet();
                                ds.ReadXml(openFile.FileName);


                                // The first table of the file replaces the working table, so
                                // restored rows keep whatever columns the XML holds.
                                _DataBinder = ds.Tables[0];
                                //转换资料
                                SetFiscalNoNullValue();
                                _dataXmlFileName = fileBaseName;
                                ChgDataToXMLDetail(string.Empty);
                                _bRenewData = false;
                            }
                            catch (Exception error)
                            {
                                Msg.ShowException(error);
                                return;
                            }
                        }
                        else
                        {
                            // Outside restore mode, the master file must already exist in the
                            // Backup folder; a file opened from elsewhere is refused.
                            if (!File.Exists(newPath))
                            {
                                Msg.Warning(string.Format(LAN.GetMsg(this,"btnImportFile1"), _dataXmlDirectory));
                                return;
                            }
                        }

                        // 导入文件明细
                        DirectoryInfo theFolder = new DirectoryInfo(_dataXmlDirectoryDetail);
                        // Scans every file in the Detail folder for batches left by an earlier or
                        // just finished split.
                        FileInfo[] thefileInfo = theFolder.GetFiles();

                        _arDetailData = new ArrayList();
                        lbtDetail.Items.Clear();

                        for (int i = 0; i < thefileInfo.Length; i++)
                        {
                            string[] fileNames = thefileInfo[i].Name.Split('_');
                            // A batch matches when the text before its first underscore equals the
                            // base name, so CardData01x_2.xml matches CardData01x; a base name
                            // that itself contains an underscore never matches.
                            if (fileBaseName == fileNames[0])
                            {
                                _arDetailData.Add(thefileInfo[i].FullName);
                                lbtDetail.Items.Add(thefileInfo[i].Name);
                            }
                        }
                        // No remaining batch means nothing is left to send for this master file.
                        if (_arDetailData.Count == 0)
                        {
                            Msg.Warning(LAN.GetMsg(this,"btnImportFile2"));
                            return;
                        }

                        // From here DoSave works from _arDetailData rather than _detailCount, and
                        // moves this master file to Bak on success.
                        _path = newPath;

                        if (_bRenewData)
                            Msg.ShowInformation(string.Format(LAN.GetMsg(this,"btnImportFile3"), openFile.FileName));
                        else
                            Msg.ShowInformation(string.Format(LAN.GetMsg(this,"btnImportFile4"), _arDetailData.Count));

                    }
                    else
                    {
                        // DoSuitYouData reads the text file from _path.
                        _path = openFile.FileName;
                        if (deviceType == "S")
                            DoSuitYouData();
                        // Type F is refused for file import; its records only come through
                        // btnDownLoad_Click.
                        if (deviceType == "F")
                        {
                            throw new Exception(LAN.GetMsg(this,"btnImportFile5"));
                        }
                        if (_DataBinder.Rows.Count > 0)
                        {
                            Msg.ShowInformation(string.Format(LAN.GetMsg(this,"btnImportFile6"), openFile.FileName, _DataBinder.Rows.Count));
                            // These are the same steps as ChgDataToXMLDetail: name the file, reset
                            // FiscalNo and State, ensure the folders exist, write the master XML,
                            // then split it into batches.
                            _dataXmlFileName = CreateNewFileName();

                            //转换资料
                            SetFiscalNoNullValue();
                            CheckDirectoryExist();

                            CreateDataXml(_DataBinder, _dataXmlDirectory + _dataXmlFileName + ".xml");
                            _saveRowsCount = ConvertEx.ToInt(txtSave.Text);
                            // A zero batch size would divide by zero in CreateDataXmlDetail, so it
                            // is raised to one.
                            if (_saveRowsCount == 0)
                                _saveRowsCount = 1;
                            _detailCount = CreateDataXmlDetail(_saveRowsCount);
                        }
                        else
                        {
                            throw new Exception(LAN.GetMsg(this,"btnImportFile7"));
                        }
                    }

                    //界面状态改变
                    SetControlState(false);
                }
            }
            catch (Exception error)
            {
                Msg.ShowInformation(error.Message);
            }
        }

        private void btnDownLoad_Click(object sender, System.EventArgs e)
        {

            try
            {
                // The lookup text is the DeviceId, since DisplayMember is DeviceId.
                string deviceId = ConvertEx.ToString(txtDevices.Text);
                if (deviceId==string.Empty)
                {
                    Msg.Warning(LAN.GetMsg(this, "btnDownLoad1"));
                    return;
                }
                // Filtering a copy leaves the DefaultView of the bound table untouched; exactly
                // one matching row is required.
                DataView dv = (txtDevices.Properties.DataSource as DataTable).Copy().DefaultView;
                string filter = string.Format("DeviceId='{0}'", deviceId);
                dv.RowFilter = filter;
                if (dv.Count != 1)
                {
                    Msg.Warning(string.Format(LAN.GetMsg(this, "btnDownLoad2"), deviceId));
                    return;
                }
                // connectPort holds the machine number used by both device types; ComPort is
                // passed only to the type-S download.
                connectPort = ConvertEx.ToInt(dv[0][TDevice.ConnectPort]);
                int comPort = ConvertEx.ToInt(dv[0][TDevice.ComPort]);

                CCursor.ShowWaitCursor();
                _process = new frmProcessStatus();
                _process.ShowInTaskbar = false;
                _process.Show();
               
                // Type S downloads into the text file under StartupPath and then parses it exactly
                // as a file import would.
                if (txtType.EditValue.ToString() == "S")
                {
                    _path = System.Windows.Forms.Application.StartupPath + "\\KQREC.TXT";
                    Suityou.DownloadsData(connectPort, comPort);
                    DoSuitYouData();
                }

                // 指纹机
                if (txtType.EditValue.ToString() == "F")
                {
                    string addr = dv[0][TDevice.NetAddr].ToString();
                    int port = ConvertEx.ToInt(dv[0][TDevice.NetPort]);
                 
                    // Type F connects with the device row's NetAddr and NetPort and reads all
                    // stored logs into the control before walking through them.
                    bool bChek = axCZKEM1.Connect_Net(addr, port);
                    if (!bChek)
                    {
                        Msg.ShowInformation(string.Format(LAN.GetMsg(this, "btnDownLoad3"), deviceId));
                        return;
                    }

                    bChek = axCZKEM1.ReadAllGLogData(connectPort); //read all the attendance records to the memory
                    if (!bChek)
                    {
                        Msg.Warning(string.Format(LAN.GetMsg(this, "btnDownLoad4"), deviceId));
                        return;
                    }

                    int idwTMachineNumber = connectPort;
                    int idwEnrollNumber = 0;
                    int idwVerifyMode = 0;
                    int idwInOutMode = 0;
                    string datetimes = string.Empty ;
                    // Rows from any earlier import are dropped before the new records are added.
                    _DataBinder.Clear();
                    // GetGeneralLogDataStr returns false once no records remain; each call fills
                    // the ref arguments with the next record.
                    while ( axCZKEM1.GetGeneralLogDataStr(idwTMachineNumber, ref idwEnrollNumber, ref idwVerifyMode, ref idwInOutMode, ref datetimes))//get records from the memory
                    {
                        
                        DataRow dr = _DataBinder.NewRow();
                        dr[TRawData.CardNo] = idwEnrollNumber.ToString();

                        int len = datetimes.Length;
                        StringBuilder sb = new StringBuilder(datetimes);
                        // The last two characters of the time string are set to '0' before
                        // conversion; when the string ends in seconds this zeroes them, in line
                        // with the zero seconds that BinderDataByList gives type-S rows.
                        sb[len-1] = '0';
                        sb[len -2] = '0';
                        dr[TRawData.AttendDateTime] = ConvertEx.ToDateTime(sb.ToString());
                        dr[TRawData.DeviceID] = deviceId;
                        _DataBinder.Rows.Add(dr);
                    }
                }

                // Card-picking mode from GetEmployeesCardNo: the downloaded card numbers go to
                // _cards, the working data is cleared and the dialog closes, and no batches are
                // staged.
                if (_bRefers)
                {
                    if (_DataBinder.Rows.Count > 0)
                    {
                        Msg.ShowInformation(string.Format(LAN.GetMsg(this, "btnDownLoad5"), deviceId, _DataBinder.Rows.Count));
                        _cards = new string[_DataBinder.Rows.Count];
                        for (int i = 0; i < _DataBinder.Rows.Count; i++)
                        {
                            _cards[i] = _DataBinder.Rows[i][TRawData.CardNo].ToString();
                        }
                    }

                    ClearDataNote();
                    this.Close();
                }
                else
                {
                    // Normal mode stages the download as master and batch XML files; ClearDataNote
                    // then empties _DataBinder, and DoSave reads the batch files rather than the
                    // table.
                    _dataXmlFileName = CreateNewFileName();
                    ChgDataToXMLDetail(deviceId);
                    ClearDataNote();
                }

                // The device log is cleared only after the records are in the XML files or in
                // _cards.
                if (txtType.EditValue.ToString() == "F")
                {
                    // Clears the records in the Terminal 
                    bool bChek = axCZKEM1.ClearGLog(ConvertEx.ToInt(dv[0][TDevice.ConnectPort]));
                    if (!bChek)
                        Msg.ShowInformation(LAN.GetMsg(this, "btnDownLoad6"));
                }

            }
            catch (Exception error)
            {
                Msg.ShowInformation(error.Message);
            }
            finally
            {
                CCursor.ShowDefaultCursor();
                // The finally block runs even after the early returns above, so a failed connect
                // or read still disconnects the control and closes the progress window.
                if (txtType.EditValue.ToString() == "F")
                    axCZKEM1.Disconnect();
                if(_process != null)
                {
                    _process.Close();
                    _process.Dispose();
                }
            }
        }

        /// <summary>
        /// 导入的原始数据转成XML文件
        /// </summary>
        void ChgDataToXMLDetail(string deviceId)
        {
            // Does nothing when the table is empty, which leaves the controls unlocked.
            if (_DataBinder.Rows.Count > 0)
            {
                // An empty deviceId marks the XML restore path, which shows its own message later.
                if (deviceId != string.Empty)
                    Msg.ShowInformation(string.Format(LAN.GetMsg(this,"ChgDataToXMLDetail"), deviceId, _DataBinder.Rows.Count));

                lbtDetail.Items.Clear();

                //转换资料
                SetFiscalNoNullValue();
                CheckDirectoryExist();

                CreateDataXml(_DataBinder, _dataXmlDirectory + _dataXmlFileName + ".xml");
                _saveRowsCount = ConvertEx.ToInt(txtSave.Text);
                if (_saveRowsCount == 0)
                    _saveRowsCount = 1;
                _detailCount = CreateDataXmlDetail(_saveRowsCount);

                // Locks the input controls; DoSave runs only while btnDownLoad is disabled.
                SetControlState(false);
            }
        }
        /// <summary>
        /// Card numbers returned by GetEmployeesCardNo; btnClose sets this to null, and a download
        /// without rows leaves it unchanged.
        /// </summary>
        string[] _cards =  null;

        /// <summary>
        /// Switches the form to card-issue use. Device types and lists are reloaded for the Issue
        /// usage, downloads fill _cards instead of staging batches, and ShowDialog blocks until
        /// btnClose or the download closes the form.
        /// </summary>
        public string[] GetEmployeesCardNo()
        {
            _usageType = "Issue";

            _DataProxy.SetDeviceType(txtType, _usageType);

            _bRefers = true;

            btnClose.Visible = true;

            // The dialog size comes from _diaWidth and _diaHeight, which are set apart from the
            // designer's client size.
            this.Width = _diaWidth;
            this.Height = _diaHeight;
            this.ShowDialog();
            return _cards;
        }

        /// <summary>
        /// 转换舒特考勤文件
        /// </summary>
        void DoSuitYouData()
        {
            // The parser returns a list of AttendCardData records; an empty list aborts the import
            // with an exception that the caller shows.
            _attendData = new SuitYouDevice();
            ArrayList ar = _attendData.DoAttendFileData(_path);

            if (ar.Count == 0)
                throw new Exception(LAN.GetMsg(this,"DoSuitYouData"));


            // Device IDs are translated before binding, so an unknown device stops the import
            // before any row is added.
            ChangeDeviceId(ar);
            BinderDataByList(_DataBinder, ar);
        }

        /// <summary>
        /// 转换设备对应ID
        /// </summary>
        void ChangeDeviceId(ArrayList ar)
        {
            for (int i = 0; i < ar.Count; i++)
            {
                // Each record's DeviceID, as read from the file, is matched against the
                // ConnectPort column of the device lookup and replaced by that device's DeviceID;
                // with port 3 mapped to device D03, a record from 3 becomes D03. A value with no
                // match throws and stops the whole import.
                DataView dv = (txtDevices.Properties.DataSource as DataTable).Copy().DefaultView;
                AttendCardData a = (AttendCardData)ar[i];
                string filter = string.Format("ConnectPort='{0}'", a.DeviceID);
                dv.RowFilter = filter;
                if (dv.Count > 0)
                {
                    a.DeviceID = dv[0][TDevice.DeviceID].ToString();
                }
                else
                {
                    throw new Exception(string.Format(LAN.GetMsg(this,"ChangeDeviceId"), a.DeviceID));
                }
            }
        }

        /// <summary>
        /// 向工具栏里挂接自己的按钮
        /// </summary>
        public override void RegisterMDIToolBar(IRegisterInterface toolBarRegister)
        {
            // All toolbar buttons are disabled first, then only Save, Close and Delete are turned
            // back on.
            base.RegisterMDIToolBar(toolBarRegister);
            _ToolBarRegister.SetButtonState(false);
            _ToolBarRegister.SetButtonState(Actions.Save, true);
            _ToolBarRegister.SetButtonState(Actions.Close, true);
            _ToolBarRegister.SetButtonState(Actions.Delete, true);

        }
        public override void DoSave()
        {
            try
            {
                // An enabled download button means nothing is staged, because every staging path
                // calls SetControlState(false).
                if (btnDownLoad.Enabled)
                {
                    return;
                }
                panelSave.Visible = true;
                panelSave.Update();
                barSave.Value = 0;
                bool b = true;
                // Reopened master XML: the batch files found on disk are sent in list order.
                if (_arDetailData != null && _arDetailData.Count > 0)
                {
                    // The maximum is one less than the file count because SetBarValue gets the
                    // zero-based index; three files give a maximum of 2 and the values 0, 1 and 2.
                    barSave.Maximum = _arDetailData.Count - 1;
                    for (int i = 0; i < _arDetailData.Count; i++)
                    {
                        b = DoSavePartData(ConvertEx.ToString(_arDetailData[i]));
                        if (!b)
                        {
                            Msg.Warning(string.Format(LAN.GetMsg(this,"DoSave1"), ConvertEx.ToString(_arDetailData[i])));
                            break;
                        }
                        SetBarValue(i);
                    }

                    // Only a complete run drops the list; after a failure it is kept.
                    if (b)
                        _arDetailData = null;
                }
                else
                {
                    b = true;
                    // Fresh split: batch names are rebuilt from _dataXmlFileName and the indexes 0
                    // to _detailCount - 1, matching the names DoDataXml wrote.
                    if (_detailCount <= 0)
                    {
                        throw new Exception(LAN.GetMsg(this,"DoSave2"));
                    }
                    barSave.Maximum = _detailCount - 1;
                    for (int i = 0; i < _detailCount; i++)
                    {
                        string fileName = _dataXmlDirectoryDetail + _dataXmlFileName + "_" + i + ".xml";
                        b = DoSavePartData(fileName);
                        SetBarValue(i);
                        if (!b)
                            break;
                    }
                    if (b)
                    {
                        // On success the master XML becomes the file moved to Bak below.
                        _path = _dataXmlDirectory + _dataXmlFileName + ".xml";
                    }
                }

                if (b)
                {
                    Msg.ShowInformation(LAN.GetMsg(this,"DoSave3"));
                    // The source file is moved into Bak unless a file of that name is already
                    // there, then deleted if it still exists, so either way it leaves its folder.
                    FileInfo f = new FileInfo(_path);
                    if (!File.Exists(_dataXmlFileBak + f.Name))
                        File.Move(_path, _dataXmlFileBak + f.Name);
                    if (File.Exists(_path))
                        File.Delete(_path);
                }
                else
                {
                    // Failed batches stay on disk next to the master file, so opening that master
                    // XML again finds them.
                    throw new Exception(string.Format(LAN.GetMsg(this,"DoSave4"), _path));
                }
            }
            catch (Exception error)
            {
                Msg.Warning(error.Message);
            }
            finally
            {
                // Whatever the outcome, the controls unlock and the progress panel hides, ready
                // for the next import.
                txtFileName.Text = string.Empty;
                SetControlState(true);
                panelSave.Visible = false;
                panelSave.Update();
            }
        }

        /// <summary>
        ///空值转换
        /// </summary>
        void SetFiscalNoNullValue()
        {
            // State is added as a string column when the table lacks it; every row then gets an
            // empty FiscalNo and a State of 0, which the string column stores as text.
            if (!_DataBinder.Columns.Contains(TRawData.State))
            {
                DataColumn dataStatus = new DataColumn(TRawData.State, Type.GetType("System.String"));
                _DataBinder.Columns.Add(dataStatus);
            }

            foreach (DataRow dr in _DataBinder.Rows)
            {
                dr[TRawData.FiscalNo] = string.Empty;
                dr[TRawData.State] = 0;
            }
        }
      
        /// <summary>
        /// 检查目录是否存在
        /// </summary>
        void CheckDirectoryExist()
        {
            // All three folders must exist before CreateDataXml writes into them and DoSave moves
            // the master file into Bak.
            if (!Directory.Exists(_dataXmlDirectory))
                Directory.CreateDirectory(_dataXmlDirectory);
            if (!Directory.Exists(_dataXmlDirectoryDetail)) Directory.CreateDirectory(_dataXmlDirectoryDetail);
            if (!Directory.Exists(_dataXmlFileBak)) Directory.CreateDirectory(_dataXmlFileBak);
        }

        /// <summary>
        /// 保存数据文件XML
        /// </summary>
        void CreateDataXml(DataTable dt, string fileName)
        {
            // The table is copied into a new DataSet because a DataTable can belong to only one
            // DataSet, as _DataBinder does after an XML restore, where it is the first table of a
            // DataSet that was read in; WriteXml writes the rows without a schema.
            DataSet data = new DataSet();
            data.Tables.Add(dt.Copy());
            data.WriteXml(fileName);
        }

        /// <summary>
        /// 保存数据文件XML明细
        /// </summary>
        int CreateDataXmlDetail(int count)
        {

            lbtDetail.Items.Clear();
            DataTable dt = _DataBinder.Copy();
            dt.Rows.Clear();

            // 文件索引从0开始
            int filecount = 0;

            // With 1234 rows and a batch size of 500, two full batches cover rows 0 to 499 and 500
            // to 999, the remainder of 234 forms a third batch of rows 1000 to 1233, and 3 is
            // returned. With exactly 1000 rows the remainder is 0 and only two files are written.
            int allData = _DataBinder.Rows.Count;
            int remainderRowsCount = allData % count;
            int batchIndex = 0;
            int fullBatchCount = allData / count;
            for (int i = 0; i < fullBatchCount; i++)
            {
                DoDataXml(batchIndex * count, (batchIndex + 1) * count, ref filecount);
                batchIndex++;
            }
            if (remainderRowsCount > 0)
            {
                // The last batch ends at allData, because batchIndex * count + remainderRowsCount equals
                // the total row count.
                DoDataXml(batchIndex * count, batchIndex * count + remainderRowsCount, ref filecount);
            }
            // The return value is the number of files written, which callers store in _detailCount
            // for DoSave.
            return filecount;
        }

        /// <summary>
        /// 生成保存文件
        /// </summary>
        /// <param name="start">数据开始行</param>
        /// <param name="end">数据结束行</param>
        void DoDataXml(int start, int end, ref int filecount)
        {
            // Copy followed by Clear gives an empty table with _DataBinder's columns.
            DataTable dt = _DataBinder.Copy();
            dt.Rows.Clear();

            for (int i = start; i < end; i++)
            {
                DataRow dr = dt.NewRow();
                // Copying ItemArray puts the values into a new row, since a DataRow that belongs
                // to one table cannot be added to another.
                dr.ItemArray = _DataBinder.Rows[i].ItemArray;
                dt.Rows.Add(dr);
            }
            // Names follow the pattern of master name, underscore and index, which
            // btnImportFile_Click and DoSave both rely on.
            string fileName = _dataXmlDirectoryDetail + _dataXmlFileName + "_" + filecount + ".xml";
            // filecount is passed by ref, so each call numbers its file one higher than the last.
            filecount++;
            CreateDataXml(dt, fileName);

            // The list box shows the pending batch names; DoSavePartData removes each name once
            // its batch is stored.
            lbtDetail.Items.Add(new FileInfo(fileName).Name);

            dt.Rows.Clear();
        }

        /// <summary>
        /// 移动ListBox项目
        /// </summary>
        void RemoveListItem(string item)
        {
            // Called after each stored batch; Update repaints the list while DoSave's loop is
            // still running.
            if (lbtDetail.FindString(item) >= 0)
            {
                lbtDetail.Items.Remove(item);
                lbtDetail.Update();
            }
        }

        /// <summary>
        /// 保存部分数据
        /// </summary>
        public bool DoSavePartData(string fileName)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(fileName);

                // Every row in the batch is sent as an Add through the same RawData proxy that
                // supplied the schema.
                SaveResult result = _DataProxy.UpdateMaster(ds.Tables[0], Actions.Add, "RawData");

                if (!result.Success)
                {
                    throw new Exception(string.Format(LAN.GetMsg(this,"DoSavePartData"), fileName, _dataXmlDirectory + _dataXmlFileName));
                }
                // The batch file is deleted only after a successful save, so a failed batch stays
                // on disk for a later retry.
                File.Delete(fileName);
                FileInfo f = new FileInfo(fileName);
                RemoveListItem(f.Name);
                return true;
            }
            catch (Exception error)
            {
                // Errors are shown here and reported as false, so DoSave stops at the first failed
                // batch.
                Msg.ShowException(error);
                return false;
            }
        }
        public override void DoClose()
        {
            // Rows left in the working table need confirmation; declining keeps the form open.
            if (_DataBinder.Rows.Count > 0)
            {
                bool b = Msg.AskQuestion(LAN.GetMsg(this, "DoClose"));
                if (!b) return;
            }

            base.DoClose();
        }

        /// <summary>
        /// 将内部的ArrayList加载至数据表
        /// </summary>
        void BinderDataByList(DataTable data, ArrayList ar)
        {
            // Any earlier rows are dropped, so the table holds only this list's records.
            data.Rows.Clear();
            try
            {
                for (int i = 0; i < ar.Count; i++)
                {
                    AttendCardData a = (AttendCardData)ar[i];
                    DataRow dr = data.NewRow();
                    dr[TRawData.CardNo] = a.CardNo;
                    // Seconds are always 0. Out-of-range parts, such as month 13, make the
                    // DateTime constructor throw, which empties the table and rethrows.
                    dr[TRawData.AttendDateTime] = new DateTime(a.IYear, a.IMonth, a.IDay, a.IHour, a.IMinute, 0);
                    dr[TRawData.DeviceID] = a.DeviceID;

                    data.Rows.Add(dr);
                }
            }
            catch (Exception)
            {
                // 有一笔转换失败即整批不导入，由调用者提示
                data.Rows.Clear();
                throw;
            }
        }

        void DelSuitDataFile()
        {
        }

        /// <summary>
        /// 界面控状态改变
        /// </summary>
        private void txtType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // EditValue is empty before a type is chosen; in that case nothing is reset.
            string deviceType = txtType.EditValue.ToString();
            if (string.IsNullOrEmpty(deviceType)) return;
            // Changing the type drops any loaded data and reloads the device list for the current
            // usage and type.
            ClearDataNote();
            _DataProxy.SetDevices(txtDevices, _usageType, deviceType);
        }

        /// <summary>
        /// 界面状态
        /// </summary>
        void SetControlState(bool value)
        {
            // false locks the inputs while batches wait for DoSave, and true unlocks them; DoSave
            // tests btnDownLoad.Enabled to tell which state holds.
            btnDownLoad.Enabled = value;
            txtType.Properties.ReadOnly = !value;
            btnImportFile.Enabled = value;
            txtDevices.Properties.ReadOnly = !value;
            txtFileName.Properties.ReadOnly = !value;
            btnDeviceChk.Enabled = value;
        }

        #region IDataNote 成员

        /// <summary>
        /// Resets the working table, source path, file name box and machine number; batch files on
        /// disk, _arDetailData and _detailCount are left as they are.
        /// </summary>
        void ClearDataNote()
        {
            _path = string.Empty;
            if (_DataBinder != null) _DataBinder.Clear();
            txtFileName.Text = string.Empty;
            if (txtType.EditValue.ToString() == "F" && connectPort != 0)
            {
            }
            connectPort = 0;
        }

        #endregion

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // A null result tells the caller of GetEmployeesCardNo that no cards were picked.
            _cards = null;
            this.Close();
        }


        /// <summary>
        /// Update repaints at once, because DoSave runs its loop on the UI thread without
        /// processing messages.
        /// </summary>
        void SetBarValue(int value)
        {
            barSave.Value = value;
            barSave.Update();
        }

        /// <summary>
        /// Set by btnRenewXml_Click for the one import call it makes.
        /// </summary>
        bool _bRenewData = false;
        private void btnRenewXml_Click(object sender, EventArgs e)
        {
            // With the flag set, an XML picked in the import handler has its batch files rebuilt
            // and need not already be in Backup.
            _bRenewData = true;
            btnImportFile_Click(null, null);
            // 取消或恢复失败时也还原，以免之后的一般导入走恢复的路径
            _bRenewData = false;
        }

        /// <summary>
        /// True only after GetEmployeesCardNo; makes btnDownLoad_Click collect card numbers instead
        /// of staging batches.
        /// </summary>
        bool _bRefers = false;

        /// <summary>
        /// Tests the connection only; no data is read.
        /// </summary>
        private void btnDeviceChk_Click(object sender, EventArgs e)
        {
            try
            {
                string deviceId = ConvertEx.ToString(txtDevices.Text);
                if (deviceId == string.Empty)
                {
                    Msg.Warning(LAN.GetMsg(this, "btnDeviceChk1"));
                    txtDevices.Focus();
                    return;
                }
                DataView dv = (txtDevices.Properties.DataSource as DataTable).Copy().DefaultView;
                // Any row with a matching DeviceID is enough; the first one is used.
                dv.RowFilter = string.Format("{0}='{1}'", TDevice.DeviceID, deviceId);
                if (dv.Count == 0)
                {
                    Msg.Warning(string.Format(LAN.GetMsg(this, "btnDeviceChk2"), deviceId));
                    return;
                }

                string devType = ConvertEx.ToString(txtType.EditValue);
                bool bChk = false;
                if (devType == "S")
                {
                    // Type S checks the device through the Suityou class with the row's
                    // ConnectPort.
                    bChk = Suityou.CheckDeviceUsage(ConvertEx.ToInt(dv[0][TDevice.ConnectPort]));
                }

                if (devType == "F")
                {
                    // Type F needs both a network address and a port before it tries to connect; a
                    // successful connection is closed at once.
                    if (ConvertEx.ToString(dv[0][TDevice.NetAddr]) == string.Empty)
                    {
                        Msg.Warning(string.Format(LAN.GetMsg(this, "btnDeviceChk3"), deviceId));
                        return;
                    }

                    if (ConvertEx.ToString(dv[0][TDevice.NetPort]) == string.Empty)
                    {
                        Msg.Warning(string.Format(LAN.GetMsg(this, "btnDeviceChk4"), deviceId));
                        return;
                    }

                    bChk = axCZKEM1.Connect_Net(ConvertEx.ToString(dv[0][TDevice.NetAddr]), ConvertEx.ToInt(dv[0][TDevice.NetPort]));
                    if (bChk)
                        axCZKEM1.Disconnect();
                }

                // Both outcomes use Msg.Warning with different messages; a type other than S or F
                // reports failure.
                if (bChk)
                    Msg.Warning(string.Format(LAN.GetMsg(this, "btnDeviceChk5"), deviceId));
                else
                    Msg.Warning(string.Format(LAN.GetMsg(this, "btnDeviceChk6"), deviceId));

            }
            catch (Exception error)
            {
                Msg.ShowException(error);
            }
        }
    }
}
