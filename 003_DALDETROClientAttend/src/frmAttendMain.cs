/*
 * The attendance module's main screen: a form built on frmModuleBase that shows a menu strip and a
 * panel of sixteen MButtons, one per attendance function. The constructor builds the controls,
 * records the module assembly, tags every function and report menu item with a MenuItemTag that
 * names the form type to open, and sets each button's Tag to its menu item so both controls lead
 * to the same entry. SetSecurity later passes every button, together with the permission
 * ToolStrip, to the base class, and binds the report submenu found in that ToolStrip. Clicks from
 * all buttons and tagged menu items go straight to the base handlers, and two layout handlers keep
 * the button panel sized beside the report list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DALDETRO.Shared.Common;
using DALDETRO.Client.ModuleBase; 

namespace DALDETRO.Client.Attend
{
	/// <summary>
	/// frmAttendMain 考勤模块主界面
	/// </summary>
	public class frmAttendMain:frmModuleBase
	{
        #region "Field Variables"
        /// <summary>
        /// The module's own menu; SetMenuTag makes it the form's MainMenuStrip, and its single top
        /// entry holds every function, settings and report item.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStripAttend;
        private System.Windows.Forms.ToolStripMenuItem menuItemAttendManagementMain;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmPn;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmSupplier;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmPermanentAssetsType;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmStock;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmManageExpense;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmFactory;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmJob;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmStockType;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmUnit;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmCurrency;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmPaymentType;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmExpense;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmReason;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmDept;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmPosition;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmVehicle;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmOil;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmMaintainItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmCustomsStock;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmIssueFactory;
        private System.Windows.Forms.ToolStripMenuItem menuItemfrmRelatedFactory;
        private System.Windows.Forms.ToolStripMenuItem menuItemSchedules;
        private System.Windows.Forms.ToolStripMenuItem menuItemChangeShift;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuItemImportCardData;
        private System.Windows.Forms.ToolStripMenuItem menuItemAttendDataAnalyze;
        private System.Windows.Forms.ToolStripMenuItem menuItemSystemSettings;
        private System.Windows.Forms.ToolStripMenuItem menuItemEvectionOrLeave;
        private System.Windows.Forms.ToolStripMenuItem menuItemCardSignIn;
        private System.Windows.Forms.ToolStripMenuItem menuItemAttendItems;
        private System.Windows.Forms.ToolStripMenuItem menuItemShift;
        private System.Windows.Forms.ToolStripMenuItem menuItemFiesta;
        private System.Windows.Forms.ToolStripMenuItem menuItemAttendRule;
        private System.Windows.Forms.ToolStripMenuItem menuItemRulePolicy;
        private System.Windows.Forms.ToolStripMenuItem menuItemFrmPerformance;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        /// <summary>
        /// Each MButton wraps an inner Button; that inner Button's Tag is set to a menu item in
        /// SetButtonRelationShip, and it is the inner Button that SetSecurity passes to the base
        /// class.
        /// </summary>
        private DALDETRO.Client.ControlLibrary.MButton btnItems;
        private DALDETRO.Client.ControlLibrary.MButton btnSchedule;
        private DALDETRO.Client.ControlLibrary.MButton btnScheduleAnalyze;
        private DALDETRO.Client.ControlLibrary.MButton btnLeaves;
        private DALDETRO.Client.ControlLibrary.MButton btnRule;
        private DALDETRO.Client.ControlLibrary.MButton btnShift;
        private DALDETRO.Client.ControlLibrary.MButton btnFrmPerformance;
        private DALDETRO.Client.ControlLibrary.MButton btnFrmImportCardData;
        private DALDETRO.Client.ControlLibrary.MButton btnSignCard;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuItemAttendReport;
        private System.Windows.Forms.ToolStripMenuItem menuItemRptGradeList;
        private DALDETRO.Client.ControlLibrary.MButton btnFrmRawData;
        private System.Windows.Forms.ToolStripMenuItem menuItemFrmRawData;
        private DALDETRO.Client.ControlLibrary.MButton btnRulePolicy;
        private DALDETRO.Client.ControlLibrary.MButton btnOverTimes;
        private System.Windows.Forms.ToolStripMenuItem menuItemOverTimes;
        private DALDETRO.Client.ControlLibrary.MButton btnUpdateAnalysisData;
        private System.Windows.Forms.ToolStripMenuItem menuItemUpdateAnalysisData;
        private System.Windows.Forms.ToolStripMenuItem menuItemRptRuleList;
        private System.Windows.Forms.ToolStripMenuItem menuItemRptAttendItems;
        private System.Windows.Forms.ToolStripMenuItem menuItemRptLeaveAndOvertime;
        private System.Windows.Forms.ToolStripMenuItem menuItemRptRulePolicy;
        private System.Windows.Forms.ToolStripMenuItem menuItemRptSchedule;
        private System.Windows.Forms.ToolStripMenuItem menuItemRptShift;
        private DALDETRO.Client.ControlLibrary.MButton btnAnalysisAttendData;
        private DALDETRO.Client.ControlLibrary.MButton btnFrmAttendPeriodEnd;
        private System.Windows.Forms.ToolStripMenuItem menuItemFrmAttendPeriodEnd;
        private System.Windows.Forms.ToolStripMenuItem menuItemRptEmployeeAttendance;
        private System.Windows.Forms.ToolStripMenuItem menuItemRptOverTimeCompare;
        private DALDETRO.Client.ControlLibrary.MButton btnFrmDoAttendNotes;
        private System.Windows.Forms.ToolStripMenuItem menuItemFrmDoAttendNotes;
        /// <summary>
        /// Panel that holds all the function buttons and is returned by GetMButtonContainer; the
        /// two layout handlers resize it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pcBusiness;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        #endregion 
		#region "构造函数"

		/// <summary>
		/// The constructor's order matters: the controls must exist before anything touches them,
		/// and the assembly must be set before any MenuItemTag is built from it.
		/// </summary>
		public frmAttendMain()
		{
			// Required for Windows Form Designer support

			InitializeComponent();


			// Stored before SetMenuTag, because every function MenuItemTag is built from this
			// assembly; setting it afterwards would tag the items with a null assembly.
			this._ModuleAssembly = this.GetType().Assembly;

			//设置菜单与按钮的Tag属性，用于权限控制
			this.SetMenuTag();

			// Runs after InitializeComponent, since the designer code leaves every ButtonImage
			// null and the buttons must already exist here.
			this.LoadButtonImage();

			// Each button's Tag points at the menu item object itself, not at its MenuItemTag, so
			// a button and its menu item share one tag.
			this.SetButtonRelationShip();

            //载入背景
            this.LoadBackgroundImage();
		}
		#endregion
 		 
		#region "载入背景"
		/// <summary>
		/// 载入背景
		/// </summary>
		protected override void LoadBackgroundImage()
		{
			// The base class loads its background first; the next line then removes the picture,
			// so this module shows no background image.
			base.LoadBackgroundImage();
            this.pbBackgroundImage.BackgroundImage = null; 

		}
		#endregion
 		
		#region "载入按钮图片"
		/// <summary>
		/// 载入按钮图片
		/// </summary>
		public override void LoadButtonImage()
		{ 
            // Images are looked up by file name through Globals.GetImage; all are .bmp files
            // except the import button's .png, and each button's caption is already set in
            // InitializeComponent.
            btnItems.ButtonImage = Globals.GetImage("48_Item.bmp");
            btnSchedule.ButtonImage = Globals.GetImage("48_Schedule.bmp"); 
            btnScheduleAnalyze.ButtonImage = Globals.GetImage("48_AttendAnalize.bmp");  
            btnSignCard.ButtonImage = Globals.GetImage("48_SignCard.bmp"); 
            btnLeaves.ButtonImage = Globals.GetImage("48_Leave.bmp"); 
            btnRule.ButtonImage = Globals.GetImage("48_Rule.bmp"); 
            btnShift.ButtonImage = Globals.GetImage("48_Shift.bmp"); 
            btnFrmPerformance.ButtonImage = Globals.GetImage("48_Performance.bmp"); 
            btnFrmImportCardData.ButtonImage = Globals.GetImage("48_ImportCard.png");
            btnFrmRawData.ButtonImage = Globals.GetImage("48_Raw.bmp");
            btnRulePolicy.ButtonImage = Globals.GetImage("48_Policy.bmp");
            btnOverTimes.ButtonImage = Globals.GetImage("48_OverTime.bmp");
            btnUpdateAnalysisData.ButtonImage = Globals.GetImage("48_UpdateSchedule.bmp");
            btnAnalysisAttendData.ButtonImage = Globals.GetImage("48_AnalysisAttendData.bmp");
            btnFrmAttendPeriodEnd.ButtonImage = Globals.GetImage("48_PeriodEnd.bmp");
            btnFrmDoAttendNotes.ButtonImage = Globals.GetImage("48_MenuAuth.bmp");
		}
		#endregion
        
		#region "设置菜单的Tag属性"
		/// <summary>
		/// 设置菜单的Tag属性
		/// </summary>
		public override void SetMenuTag()
		{
			// Setting MainMenuStrip tells WinForms which strip is this form's main menu.
			this.MainMenuStrip=this.menuStripAttend;

            // The top-level entry is tagged as MenuType.MainMenu with empty name and type strings,
            // so it opens no form itself.
            menuItemAttendManagementMain.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MainMenu, "", "", 0); 
            // Each function tag carries the module assembly, the item's name and the full type
            // name of the form it opens; the last argument is 20327 for some items and 0 for
            // others, and the name string matches the designer Name of the item.
            menuItemAttendItems.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemAttendItems", "DALDETRO.Client.Attend.frmAttendItems", 20327);
            menuItemSchedules.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemSchedules", "DALDETRO.Client.Attend.frmSchedule", 20327);
            // This item, captioned as updating the schedule, is mapped to frmScheduleAnalize, and
            // btnScheduleAnalyze is linked to it.
            menuItemChangeShift.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemChangeShift", "DALDETRO.Client.Attend.frmScheduleAnalize", 0);
            menuItemFrmDoAttendNotes.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemFrmDoAttendNotes", "DALDETRO.Client.Attend.frmDoAttendNotes", 0);
            menuItemEvectionOrLeave.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemEvectionOrLeave", "DALDETRO.Client.Attend.frmLeave", 20327);
            menuItemCardSignIn.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemCardSignIn", "DALDETRO.Client.Attend.frmCardSignIn",0); 
            menuItemAttendRule.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemAttendRule", "DALDETRO.Client.Attend.frmRule",20327);  
            menuItemShift.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemShift", "DALDETRO.Client.Attend.frmShift",20327); 
            menuItemFrmPerformance.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemFrmPerformance", "DALDETRO.Client.Attend.frmPerformance",20327); 
            menuItemImportCardData.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemImportCardData", "DALDETRO.Client.Attend.frmImportCardData",20327); 
            menuItemFrmRawData.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemFrmRawData", "DALDETRO.Client.Attend.frmRawData",20327); 
            menuItemRulePolicy.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemRulePolicy", "DALDETRO.Client.Attend.frmRulePolicy",20327); 
            menuItemOverTimes.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemOverTimes", "DALDETRO.Client.Attend.frmOverTimes",20327);  
            menuItemUpdateAnalysisData.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemUpdateAnalysisData", "DALDETRO.Client.Attend.frmAnalyzeDetail",20327);
            menuItemAttendDataAnalyze.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemAttendDataAnalyze", "DALDETRO.Client.Attend.frmAnalyzeAttendData", 0);
            menuItemFrmAttendPeriodEnd.Tag = new MenuItemTag(_ModuleAssembly, MenuType.MenuItem, "menuItemFrmAttendPeriodEnd", "DALDETRO.Client.Attend.frmAttendPeriodEnd", 0);
            // Report items differ from function items in two ways: the assembly comes from
            // ReportManager.GetDefaultReportAssembly rather than from this module, and the type is
            // MenuType.Report.
            menuItemRptGradeList.Tag = new MenuItemTag(ReportManager.GetDefaultReportAssembly(), MenuType.Report, "menuItemRptGradeList", "DALDETRO.Client.Report.Attend.frmRptGradeList", 0);
            menuItemRptRuleList.Tag = new MenuItemTag(ReportManager.GetDefaultReportAssembly(), MenuType.Report, "menuItemRptRuleList", "DALDETRO.Client.Report.Attend.frmRptRuleList", 0);
            menuItemRptAttendItems.Tag = new MenuItemTag(ReportManager.GetDefaultReportAssembly(), MenuType.Report, "menuItemRptAttendItems", "DALDETRO.Client.Report.Attend.frmRptAttendItems", 0);
            menuItemRptLeaveAndOvertime.Tag = new MenuItemTag(ReportManager.GetDefaultReportAssembly(), MenuType.Report, "menuItemRptLeaveAndOvertime", "DALDETRO.Client.Report.Attend.frmRptLeaveAndOvertime", 0);
            menuItemRptRulePolicy.Tag = new MenuItemTag(ReportManager.GetDefaultReportAssembly(), MenuType.Report, "menuItemRptRulePolicy", "DALDETRO.Client.Report.Attend.frmRptRulePolicy", 0);
            menuItemRptSchedule.Tag = new MenuItemTag(ReportManager.GetDefaultReportAssembly(), MenuType.Report, "menuItemRptSchedule", "DALDETRO.Client.Report.Attend.frmRptSchedule", 0);
            menuItemRptShift.Tag = new MenuItemTag(ReportManager.GetDefaultReportAssembly(), MenuType.Report, "menuItemRptShift", "DALDETRO.Client.Report.Attend.frmRptShift", 0);
            menuItemRptEmployeeAttendance.Tag = new MenuItemTag(ReportManager.GetDefaultReportAssembly(), MenuType.Report, "menuItemRptEmployeeAttendance", "DALDETRO.Client.Report.Attend.frmRptEmployeeAttendance", 0);
            menuItemRptOverTimeCompare.Tag = new MenuItemTag(ReportManager.GetDefaultReportAssembly(), MenuType.Report, "menuItemRptOverTimeCompare", "DALDETRO.Client.Report.Attend.frmRptOverTimeCompare", 0);
		}
		#endregion
 
		#region "设置菜单与按钮的Tag属性，用于权限控制"
		/// <summary>
		/// 设置菜单与按钮的Tag属性，用于权限控制
		/// </summary>
		public override void SetButtonRelationShip()
		{
            // Every one of the sixteen buttons is linked here, and each goes to a menu item that
            // SetMenuTag has tagged; a new button must be added both here and in SetMenuTag, or
            // its Tag leads nowhere useful.
            btnItems.Button.Tag = this.menuItemAttendItems;
            btnSchedule.Button.Tag = this.menuItemSchedules;
            btnScheduleAnalyze.Button.Tag = this.menuItemChangeShift;
            btnFrmDoAttendNotes.Button.Tag = this.menuItemFrmDoAttendNotes;
            btnLeaves.Button.Tag = this.menuItemEvectionOrLeave;
            btnRule.Button.Tag = this.menuItemAttendRule;
            btnShift.Button.Tag = this.menuItemShift; 
            btnFrmPerformance.Button.Tag = this.menuItemFrmPerformance;
            btnFrmImportCardData.Button.Tag = this.menuItemImportCardData;
            btnFrmRawData.Button.Tag = this.menuItemFrmRawData;
            btnSignCard.Button.Tag = this.menuItemCardSignIn;
            btnRulePolicy.Button.Tag = this.menuItemRulePolicy;
            btnOverTimes.Button.Tag = this.menuItemOverTimes;
            btnUpdateAnalysisData.Button.Tag = this.menuItemUpdateAnalysisData;
            btnAnalysisAttendData.Button.Tag = this.menuItemAttendDataAnalyze; 
            btnFrmAttendPeriodEnd.Button.Tag = this.menuItemFrmAttendPeriodEnd; 
		}
		#endregion
 		
        #region "安全管理：设置按钮的功能许可，如果没有权限使用某功能，则将之隐藏"
        /// <summary>
        /// 安全管理：设置按钮的功能许可，如果没有权限使用某功能，则将之隐藏
        /// </summary>
        /// <param name="securityInfo">菜单与按钮的功能许可信息</param>
        public override void SetSecurity(object securityInfo)
        {
            // The base class handles the security information first, then this override adds the
            // module's own buttons and reports.
            base.SetSecurity(securityInfo);

            // Only a ToolStrip is handled; for any other object, including null, nothing beyond
            // the base call happens.
            if (securityInfo is System.Windows.Forms.ToolStrip)
            {
                // Each of the sixteen buttons is passed with the ToolStrip to the base
                // SetButtonSecurity; a button missing from this list is not passed at all.
                base.SetButtonSecurity(this.btnFrmImportCardData.Button, (ToolStrip)securityInfo);

                base.SetButtonSecurity(this.btnFrmPerformance.Button, (ToolStrip)securityInfo);
              
                base.SetButtonSecurity(this.btnFrmRawData.Button, (ToolStrip)securityInfo);
               
                base.SetButtonSecurity(this.btnItems.Button, (ToolStrip)securityInfo);
               
                base.SetButtonSecurity(this.btnLeaves.Button, (ToolStrip)securityInfo);
               
                base.SetButtonSecurity(this.btnOverTimes.Button, (ToolStrip)securityInfo);
                
                base.SetButtonSecurity(this.btnRule.Button, (ToolStrip)securityInfo);
               
                base.SetButtonSecurity(this.btnRulePolicy.Button, (ToolStrip)securityInfo);
                
                base.SetButtonSecurity(this.btnSchedule.Button, (ToolStrip)securityInfo);
               
                base.SetButtonSecurity(this.btnScheduleAnalyze.Button, (ToolStrip)securityInfo);

                base.SetButtonSecurity(this.btnFrmDoAttendNotes.Button, (ToolStrip)securityInfo);
               
                base.SetButtonSecurity(this.btnShift.Button, (ToolStrip)securityInfo);
               
                base.SetButtonSecurity(this.btnSignCard.Button, (ToolStrip)securityInfo);
              
                base.SetButtonSecurity(this.btnUpdateAnalysisData.Button, (ToolStrip)securityInfo);
                
                base.SetButtonSecurity(this.btnAnalysisAttendData.Button, (ToolStrip)securityInfo); 

                base.SetButtonSecurity(this.btnFrmAttendPeriodEnd.Button, (ToolStrip)securityInfo); 

                // The report submenu is looked up by name in the ToolStrip passed in, not taken
                // from this form's own menuItemAttendReport field, so the result depends on what
                // that ToolStrip contains.
                ToolStripMenuItem menuItemReport = ModuleLoader.GetMenuItem(securityInfo as ToolStrip, this.menuItemAttendReport.Name);
                // Receives the looked-up report submenu along with the same ToolStrip.
                BindingReports(menuItemReport, securityInfo as ToolStrip);
            }
          
        }
        #endregion
        
		#region "按钮单击事件"
		/// <summary>
		/// 按钮单击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnButtonClick(object sender, System.EventArgs e)
		{
			// All sixteen buttons are wired to this handler in InitializeComponent; it adds
			// nothing and passes every click to the base class.
			base.OnButtonClick(sender, e);
		}
		#endregion
        
		#region "菜单单击事件"
		/// <summary>
		/// 菜单单击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnMenuItemClick(object sender, System.EventArgs e)
		{
			// Every tagged menu item except the top entry is wired here; the settings and report
			// parent items have no Click handler, and neither does the holiday item, which also
			// has no Tag.
			base.OnMenuItemClick(sender, e);
        }
		#endregion
		 

		#region "执行业务逻辑的主要代码"
        /// <summary>
        /// lbReports is anchored to the top and right, so it moves when the tab page widens; the
        /// panel's width follows it and keeps a 10-pixel gap. For example, Left = 584 gives a width
        /// of 574.
        /// </summary>
        private void lbReports_Move(object sender, EventArgs e)
        {
            // The panel's width depends only on where the report list sits; its own Location is
            // not changed.
            this.pcBusiness.Width = this.lbReports.Left - 10;
        }

        /// <summary>
        /// Resizing the tab page sets both the panel and the report list to the height of the form
        /// that hosts them, so the two columns stay the same height.
        /// </summary>
        private void xtraTabPageModule_SizeChanged(object sender, EventArgs e)
        {
            // The height is taken from the outer form rather than from the tab page; for example,
            // a form Height of 700 gives 660 for both controls.
            Form frm = this.xtraTabPageModule.TabControl.FindForm();
            this.pcBusiness.Height = frm.Height - 40;
            this.lbReports.Height = this.pcBusiness.Height; 
        }
        #endregion

        /// <summary>
        /// Gives the base class the panel that holds the function buttons.
        /// </summary>
        public override Control GetMButtonContainer()
        {
            return this.pcBusiness;
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components starts as null and InitializeComponent never assigns it, so this check
            // stops a call on null; nothing extra is disposed unless the container is created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always runs, so the inherited controls and the ones this form added are released
            // whatever disposing is.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAttendMain));
            this.menuStripAttend = new System.Windows.Forms.MenuStrip();
            this.menuItemAttendManagementMain = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSchedules = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemChangeShift = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemImportCardData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAttendDataAnalyze = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUpdateAnalysisData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemEvectionOrLeave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOverTimes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCardSignIn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRulePolicy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFrmPerformance = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFrmRawData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFrmDoAttendNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSystemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAttendItems = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShift = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFiesta = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAttendRule = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFrmAttendPeriodEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemAttendReport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRptGradeList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRptRuleList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRptAttendItems = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRptLeaveAndOvertime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRptRulePolicy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRptSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRptShift = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRptEmployeeAttendance = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRptOverTimeCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmPn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmSupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmPermanentAssetsType = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmStock = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmManageExpense = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmFactory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmJob = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmStockType = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmUnit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmCurrency = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmPaymentType = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmExpense = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmReason = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmDept = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmVehicle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmOil = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmMaintainItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmCustomsStock = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmIssueFactory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemfrmRelatedFactory = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSchedule = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnItems = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnScheduleAnalyze = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnLeaves = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnRule = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnShift = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnFrmImportCardData = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnFrmPerformance = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnSignCard = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnFrmRawData = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnRulePolicy = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnOverTimes = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnUpdateAnalysisData = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnAnalysisAttendData = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnFrmAttendPeriodEnd = new DALDETRO.Client.ControlLibrary.MButton();
            this.btnFrmDoAttendNotes = new DALDETRO.Client.ControlLibrary.MButton();
            this.pcBusiness = new DevExpress.XtraEditors.PanelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlModule)).BeginInit();
            this.xtraTabControlModule.SuspendLayout();
            this.xtraTabPageModule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackgroundImage)).BeginInit();
            this.menuStripAttend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcBusiness)).BeginInit();
            this.pcBusiness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControlModule
            // 
            this.xtraTabControlModule.Size = new System.Drawing.Size(876, 651);
            // 
            // xtraTabPageModule
            // 
            this.xtraTabPageModule.Appearance.PageClient.Options.UseImage = true;
            this.xtraTabPageModule.Controls.Add(this.pcBusiness);
            this.xtraTabPageModule.Controls.Add(this.pictureBox3);
            this.xtraTabPageModule.Controls.Add(this.pictureBox2);
            this.xtraTabPageModule.Size = new System.Drawing.Size(874, 629);
            this.xtraTabPageModule.Text = "考勤系统";
            this.xtraTabPageModule.SizeChanged += new System.EventHandler(this.xtraTabPageModule_SizeChanged);
            this.xtraTabPageModule.Controls.SetChildIndex(this.pbBackgroundImage, 0);
            this.xtraTabPageModule.Controls.SetChildIndex(this.lbReports, 0);
            this.xtraTabPageModule.Controls.SetChildIndex(this.pictureBox2, 0);
            this.xtraTabPageModule.Controls.SetChildIndex(this.pictureBox3, 0);
            this.xtraTabPageModule.Controls.SetChildIndex(this.pcBusiness, 0);
            // 
            // lbReports
            // 
            this.lbReports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbReports.Appearance.BackColor = System.Drawing.Color.White;
            this.lbReports.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbReports.Appearance.Options.UseBackColor = true;
            this.lbReports.Appearance.Options.UseForeColor = true;
            this.lbReports.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lbReports.Location = new System.Drawing.Point(584, 29);
            this.lbReports.Size = new System.Drawing.Size(284, 595);
            this.lbReports.Move += new System.EventHandler(this.lbReports_Move);
            // 
            // pbBackgroundImage
            // 
            this.pbBackgroundImage.Size = new System.Drawing.Size(874, 629);
            // 
            // menuStripAttend
            // 
            this.menuStripAttend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAttendManagementMain});
            this.menuStripAttend.Location = new System.Drawing.Point(0, 0);
            this.menuStripAttend.Name = "menuStripAttend";
            this.menuStripAttend.Size = new System.Drawing.Size(916, 24);
            this.menuStripAttend.TabIndex = 89;
            this.menuStripAttend.Text = "menuStrip1";
            // 
            // menuItemAttendManagementMain
            // 
            this.menuItemAttendManagementMain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSchedules,
            this.menuItemChangeShift,
            this.toolStripMenuItem3,
            this.menuItemImportCardData,
            this.menuItemAttendDataAnalyze,
            this.menuItemUpdateAnalysisData,
            this.toolStripMenuItem1,
            this.menuItemEvectionOrLeave,
            this.menuItemOverTimes,
            this.menuItemCardSignIn,
            this.menuItemRulePolicy,
            this.menuItemFrmPerformance,
            this.menuItemFrmRawData,
            this.menuItemFrmDoAttendNotes,
            this.menuItemSystemSettings,
            this.menuItemFrmAttendPeriodEnd,
            this.toolStripMenuItem2,
            this.menuItemAttendReport});
            this.menuItemAttendManagementMain.Name = "menuItemAttendManagementMain";
            this.menuItemAttendManagementMain.Size = new System.Drawing.Size(65, 20);
            this.menuItemAttendManagementMain.Text = "考勤系统";
            // 
            // menuItemSchedules
            // 
            this.menuItemSchedules.Name = "menuItemSchedules";
            this.menuItemSchedules.Size = new System.Drawing.Size(142, 22);
            this.menuItemSchedules.Text = "排班定义";
            this.menuItemSchedules.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemChangeShift
            // 
            this.menuItemChangeShift.Name = "menuItemChangeShift";
            this.menuItemChangeShift.Size = new System.Drawing.Size(142, 22);
            this.menuItemChangeShift.Text = "更新排班";
            this.menuItemChangeShift.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(139, 6);
            // 
            // menuItemImportCardData
            // 
            this.menuItemImportCardData.Name = "menuItemImportCardData";
            this.menuItemImportCardData.Size = new System.Drawing.Size(142, 22);
            this.menuItemImportCardData.Text = "导入刷卡数据";
            this.menuItemImportCardData.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemAttendDataAnalyze
            // 
            this.menuItemAttendDataAnalyze.Name = "menuItemAttendDataAnalyze";
            this.menuItemAttendDataAnalyze.Size = new System.Drawing.Size(142, 22);
            this.menuItemAttendDataAnalyze.Text = "分析考勤数据";
            this.menuItemAttendDataAnalyze.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemUpdateAnalysisData
            // 
            this.menuItemUpdateAnalysisData.Name = "menuItemUpdateAnalysisData";
            this.menuItemUpdateAnalysisData.Size = new System.Drawing.Size(142, 22);
            this.menuItemUpdateAnalysisData.Text = "修改考勤";
            this.menuItemUpdateAnalysisData.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(139, 6);
            // 
            // menuItemEvectionOrLeave
            // 
            this.menuItemEvectionOrLeave.Name = "menuItemEvectionOrLeave";
            this.menuItemEvectionOrLeave.Size = new System.Drawing.Size(142, 22);
            this.menuItemEvectionOrLeave.Text = "请假/出差";
            this.menuItemEvectionOrLeave.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemOverTimes
            // 
            this.menuItemOverTimes.Name = "menuItemOverTimes";
            this.menuItemOverTimes.Size = new System.Drawing.Size(142, 22);
            this.menuItemOverTimes.Text = "加班单";
            this.menuItemOverTimes.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemCardSignIn
            // 
            this.menuItemCardSignIn.Name = "menuItemCardSignIn";
            this.menuItemCardSignIn.Size = new System.Drawing.Size(142, 22);
            this.menuItemCardSignIn.Text = "补签卡";
            this.menuItemCardSignIn.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemRulePolicy
            // 
            this.menuItemRulePolicy.Name = "menuItemRulePolicy";
            this.menuItemRulePolicy.Size = new System.Drawing.Size(142, 22);
            this.menuItemRulePolicy.Text = "考勤规则策略";
            this.menuItemRulePolicy.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemFrmPerformance
            // 
            this.menuItemFrmPerformance.Name = "menuItemFrmPerformance";
            this.menuItemFrmPerformance.Size = new System.Drawing.Size(142, 22);
            this.menuItemFrmPerformance.Text = "绩效评分";
            this.menuItemFrmPerformance.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemFrmRawData
            // 
            this.menuItemFrmRawData.Name = "menuItemFrmRawData";
            this.menuItemFrmRawData.Size = new System.Drawing.Size(142, 22);
            this.menuItemFrmRawData.Text = "刷卡明细查询";
            this.menuItemFrmRawData.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemFrmDoAttendNotes
            // 
            this.menuItemFrmDoAttendNotes.Name = "menuItemFrmDoAttendNotes";
            this.menuItemFrmDoAttendNotes.Size = new System.Drawing.Size(142, 22);
            this.menuItemFrmDoAttendNotes.Text = "锁定考勤";
            this.menuItemFrmDoAttendNotes.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemSystemSettings
            // 
            this.menuItemSystemSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAttendItems,
            this.menuItemShift,
            this.menuItemFiesta,
            this.menuItemAttendRule});
            this.menuItemSystemSettings.Name = "menuItemSystemSettings";
            this.menuItemSystemSettings.Size = new System.Drawing.Size(142, 22);
            this.menuItemSystemSettings.Text = "系统设定";
            // 
            // menuItemAttendItems
            // 
            this.menuItemAttendItems.Name = "menuItemAttendItems";
            this.menuItemAttendItems.Size = new System.Drawing.Size(142, 22);
            this.menuItemAttendItems.Text = "项目定义";
            this.menuItemAttendItems.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemShift
            // 
            this.menuItemShift.Name = "menuItemShift";
            this.menuItemShift.Size = new System.Drawing.Size(142, 22);
            this.menuItemShift.Text = "班次定义";
            this.menuItemShift.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemFiesta
            // 
            this.menuItemFiesta.Name = "menuItemFiesta";
            this.menuItemFiesta.Size = new System.Drawing.Size(142, 22);
            this.menuItemFiesta.Text = "节假日定义";
            // 
            // menuItemAttendRule
            // 
            this.menuItemAttendRule.Name = "menuItemAttendRule";
            this.menuItemAttendRule.Size = new System.Drawing.Size(142, 22);
            this.menuItemAttendRule.Text = "考勤规则定义";
            this.menuItemAttendRule.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemFrmAttendPeriodEnd
            // 
            this.menuItemFrmAttendPeriodEnd.Name = "menuItemFrmAttendPeriodEnd";
            this.menuItemFrmAttendPeriodEnd.Size = new System.Drawing.Size(142, 22);
            this.menuItemFrmAttendPeriodEnd.Text = "考勤月结";
            this.menuItemFrmAttendPeriodEnd.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(139, 6);
            // 
            // menuItemAttendReport
            // 
            this.menuItemAttendReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemRptGradeList,
            this.menuItemRptRuleList,
            this.menuItemRptAttendItems,
            this.menuItemRptLeaveAndOvertime,
            this.menuItemRptRulePolicy,
            this.menuItemRptSchedule,
            this.menuItemRptShift,
            this.menuItemRptEmployeeAttendance,
            this.menuItemRptOverTimeCompare});
            this.menuItemAttendReport.Name = "menuItemAttendReport";
            this.menuItemAttendReport.Size = new System.Drawing.Size(142, 22);
            this.menuItemAttendReport.Text = "报表";
            // 
            // menuItemRptGradeList
            // 
            this.menuItemRptGradeList.Name = "menuItemRptGradeList";
            this.menuItemRptGradeList.Size = new System.Drawing.Size(178, 22);
            this.menuItemRptGradeList.Text = "绩效评分清单";
            this.menuItemRptGradeList.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemRptRuleList
            // 
            this.menuItemRptRuleList.Name = "menuItemRptRuleList";
            this.menuItemRptRuleList.Size = new System.Drawing.Size(178, 22);
            this.menuItemRptRuleList.Text = "考勤规则清单";
            this.menuItemRptRuleList.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemRptAttendItems
            // 
            this.menuItemRptAttendItems.Name = "menuItemRptAttendItems";
            this.menuItemRptAttendItems.Size = new System.Drawing.Size(178, 22);
            this.menuItemRptAttendItems.Text = "考勤项目定义清单";
            this.menuItemRptAttendItems.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemRptLeaveAndOvertime
            // 
            this.menuItemRptLeaveAndOvertime.Name = "menuItemRptLeaveAndOvertime";
            this.menuItemRptLeaveAndOvertime.Size = new System.Drawing.Size(178, 22);
            this.menuItemRptLeaveAndOvertime.Text = "请假/出差和加班单";
            this.menuItemRptLeaveAndOvertime.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemRptRulePolicy
            // 
            this.menuItemRptRulePolicy.Name = "menuItemRptRulePolicy";
            this.menuItemRptRulePolicy.Size = new System.Drawing.Size(178, 22);
            this.menuItemRptRulePolicy.Text = "考勤规则策略清单";
            this.menuItemRptRulePolicy.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemRptSchedule
            // 
            this.menuItemRptSchedule.Name = "menuItemRptSchedule";
            this.menuItemRptSchedule.Size = new System.Drawing.Size(178, 22);
            this.menuItemRptSchedule.Text = "排班定义清单";
            this.menuItemRptSchedule.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemRptShift
            // 
            this.menuItemRptShift.Name = "menuItemRptShift";
            this.menuItemRptShift.Size = new System.Drawing.Size(178, 22);
            this.menuItemRptShift.Text = "班次定义清单";
            this.menuItemRptShift.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemRptEmployeeAttendance
            // 
            this.menuItemRptEmployeeAttendance.Name = "menuItemRptEmployeeAttendance";
            this.menuItemRptEmployeeAttendance.Size = new System.Drawing.Size(178, 22);
            this.menuItemRptEmployeeAttendance.Text = "员工考勤班次报表";
            this.menuItemRptEmployeeAttendance.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemRptOverTimeCompare
            // 
            this.menuItemRptOverTimeCompare.Name = "menuItemRptOverTimeCompare";
            this.menuItemRptOverTimeCompare.Size = new System.Drawing.Size(178, 22);
            this.menuItemRptOverTimeCompare.Text = "员工加班对照分析表";
            this.menuItemRptOverTimeCompare.Click += new System.EventHandler(this.OnMenuItemClick);
            // 
            // menuItemfrmPn
            // 
            this.menuItemfrmPn.Name = "menuItemfrmPn";
            this.menuItemfrmPn.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmSupplier
            // 
            this.menuItemfrmSupplier.Name = "menuItemfrmSupplier";
            this.menuItemfrmSupplier.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmPermanentAssetsType
            // 
            this.menuItemfrmPermanentAssetsType.Name = "menuItemfrmPermanentAssetsType";
            this.menuItemfrmPermanentAssetsType.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmStock
            // 
            this.menuItemfrmStock.Name = "menuItemfrmStock";
            this.menuItemfrmStock.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmManageExpense
            // 
            this.menuItemfrmManageExpense.Name = "menuItemfrmManageExpense";
            this.menuItemfrmManageExpense.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmFactory
            // 
            this.menuItemfrmFactory.Name = "menuItemfrmFactory";
            this.menuItemfrmFactory.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmJob
            // 
            this.menuItemfrmJob.Name = "menuItemfrmJob";
            this.menuItemfrmJob.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmStockType
            // 
            this.menuItemfrmStockType.Name = "menuItemfrmStockType";
            this.menuItemfrmStockType.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmUnit
            // 
            this.menuItemfrmUnit.Name = "menuItemfrmUnit";
            this.menuItemfrmUnit.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmCurrency
            // 
            this.menuItemfrmCurrency.Name = "menuItemfrmCurrency";
            this.menuItemfrmCurrency.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmPaymentType
            // 
            this.menuItemfrmPaymentType.Name = "menuItemfrmPaymentType";
            this.menuItemfrmPaymentType.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmExpense
            // 
            this.menuItemfrmExpense.Name = "menuItemfrmExpense";
            this.menuItemfrmExpense.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmReason
            // 
            this.menuItemfrmReason.Name = "menuItemfrmReason";
            this.menuItemfrmReason.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmDept
            // 
            this.menuItemfrmDept.Name = "menuItemfrmDept";
            this.menuItemfrmDept.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmPosition
            // 
            this.menuItemfrmPosition.Name = "menuItemfrmPosition";
            this.menuItemfrmPosition.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmVehicle
            // 
            this.menuItemfrmVehicle.Name = "menuItemfrmVehicle";
            this.menuItemfrmVehicle.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmOil
            // 
            this.menuItemfrmOil.Name = "menuItemfrmOil";
            this.menuItemfrmOil.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmMaintainItem
            // 
            this.menuItemfrmMaintainItem.Name = "menuItemfrmMaintainItem";
            this.menuItemfrmMaintainItem.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmCustomsStock
            // 
            this.menuItemfrmCustomsStock.Name = "menuItemfrmCustomsStock";
            this.menuItemfrmCustomsStock.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmIssueFactory
            // 
            this.menuItemfrmIssueFactory.Name = "menuItemfrmIssueFactory";
            this.menuItemfrmIssueFactory.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemfrmRelatedFactory
            // 
            this.menuItemfrmRelatedFactory.Name = "menuItemfrmRelatedFactory";
            this.menuItemfrmRelatedFactory.Size = new System.Drawing.Size(32, 19);
            // 
            // btnSchedule
            // 
            this.btnSchedule.BackColor = System.Drawing.Color.Transparent;
            this.btnSchedule.ButtonCaption = "排班定义";
            this.btnSchedule.ButtonImage = null;
            this.btnSchedule.Image = null;
            this.btnSchedule.Location = new System.Drawing.Point(20, 13);
            this.btnSchedule.Name = "btnSchedule";
            this.btnSchedule.Size = new System.Drawing.Size(80, 80);
            this.btnSchedule.SortIndex = 1;
            this.btnSchedule.TabIndex = 94;
            this.btnSchedule.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnItems
            // 
            this.btnItems.BackColor = System.Drawing.Color.Transparent;
            this.btnItems.ButtonCaption = "考勤项目定义";
            this.btnItems.ButtonImage = null;
            this.btnItems.Image = null;
            this.btnItems.Location = new System.Drawing.Point(192, 210);
            this.btnItems.Name = "btnItems";
            this.btnItems.Size = new System.Drawing.Size(80, 80);
            this.btnItems.SortIndex = 15;
            this.btnItems.TabIndex = 95;
            this.btnItems.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnScheduleAnalyze
            // 
            this.btnScheduleAnalyze.BackColor = System.Drawing.Color.Transparent;
            this.btnScheduleAnalyze.ButtonCaption = "更新排班";
            this.btnScheduleAnalyze.ButtonImage = null;
            this.btnScheduleAnalyze.Image = null;
            this.btnScheduleAnalyze.Location = new System.Drawing.Point(106, 13);
            this.btnScheduleAnalyze.Name = "btnScheduleAnalyze";
            this.btnScheduleAnalyze.Size = new System.Drawing.Size(80, 80);
            this.btnScheduleAnalyze.SortIndex = 2;
            this.btnScheduleAnalyze.TabIndex = 96;
            this.btnScheduleAnalyze.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnLeaves
            // 
            this.btnLeaves.BackColor = System.Drawing.Color.Transparent;
            this.btnLeaves.ButtonCaption = "请假/出差";
            this.btnLeaves.ButtonImage = null;
            this.btnLeaves.Image = null;
            this.btnLeaves.Location = new System.Drawing.Point(20, 112);
            this.btnLeaves.Name = "btnLeaves";
            this.btnLeaves.Size = new System.Drawing.Size(80, 80);
            this.btnLeaves.SortIndex = 7;
            this.btnLeaves.TabIndex = 97;
            this.btnLeaves.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnRule
            // 
            this.btnRule.BackColor = System.Drawing.Color.Transparent;
            this.btnRule.ButtonCaption = "考勤规则定义";
            this.btnRule.ButtonImage = null;
            this.btnRule.Image = null;
            this.btnRule.Location = new System.Drawing.Point(20, 210);
            this.btnRule.Name = "btnRule";
            this.btnRule.Size = new System.Drawing.Size(80, 80);
            this.btnRule.SortIndex = 13;
            this.btnRule.TabIndex = 98;
            this.btnRule.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnShift
            // 
            this.btnShift.BackColor = System.Drawing.Color.Transparent;
            this.btnShift.ButtonCaption = "班次定义";
            this.btnShift.ButtonImage = null;
            this.btnShift.Image = null;
            this.btnShift.Location = new System.Drawing.Point(364, 112);
            this.btnShift.Name = "btnShift";
            this.btnShift.Size = new System.Drawing.Size(80, 80);
            this.btnShift.SortIndex = 11;
            this.btnShift.TabIndex = 99;
            this.btnShift.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnFrmImportCardData
            // 
            this.btnFrmImportCardData.BackColor = System.Drawing.Color.Transparent;
            this.btnFrmImportCardData.ButtonCaption = "导入刷卡数据";
            this.btnFrmImportCardData.ButtonImage = null;
            this.btnFrmImportCardData.Image = null;
            this.btnFrmImportCardData.Location = new System.Drawing.Point(192, 13);
            this.btnFrmImportCardData.Name = "btnFrmImportCardData";
            this.btnFrmImportCardData.Size = new System.Drawing.Size(80, 80);
            this.btnFrmImportCardData.SortIndex = 3;
            this.btnFrmImportCardData.TabIndex = 100;
            this.btnFrmImportCardData.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnFrmPerformance
            // 
            this.btnFrmPerformance.BackColor = System.Drawing.Color.Transparent;
            this.btnFrmPerformance.ButtonCaption = "绩效评分";
            this.btnFrmPerformance.ButtonImage = null;
            this.btnFrmPerformance.Image = null;
            this.btnFrmPerformance.Location = new System.Drawing.Point(278, 112);
            this.btnFrmPerformance.Name = "btnFrmPerformance";
            this.btnFrmPerformance.Size = new System.Drawing.Size(80, 80);
            this.btnFrmPerformance.SortIndex = 10;
            this.btnFrmPerformance.TabIndex = 101;
            this.btnFrmPerformance.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnSignCard
            // 
            this.btnSignCard.BackColor = System.Drawing.Color.Transparent;
            this.btnSignCard.ButtonCaption = "补签卡";
            this.btnSignCard.ButtonImage = null;
            this.btnSignCard.Image = null;
            this.btnSignCard.Location = new System.Drawing.Point(450, 13);
            this.btnSignCard.Name = "btnSignCard";
            this.btnSignCard.Size = new System.Drawing.Size(80, 80);
            this.btnSignCard.SortIndex = 6;
            this.btnSignCard.TabIndex = 102;
            this.btnSignCard.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnFrmRawData
            // 
            this.btnFrmRawData.BackColor = System.Drawing.Color.Transparent;
            this.btnFrmRawData.ButtonCaption = "刷卡明细查询";
            this.btnFrmRawData.ButtonImage = null;
            this.btnFrmRawData.Image = null;
            this.btnFrmRawData.Location = new System.Drawing.Point(278, 13);
            this.btnFrmRawData.Name = "btnFrmRawData";
            this.btnFrmRawData.Size = new System.Drawing.Size(80, 80);
            this.btnFrmRawData.SortIndex = 4;
            this.btnFrmRawData.TabIndex = 103;
            this.btnFrmRawData.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnRulePolicy
            // 
            this.btnRulePolicy.BackColor = System.Drawing.Color.Transparent;
            this.btnRulePolicy.ButtonCaption = "考勤规则策略";
            this.btnRulePolicy.ButtonImage = null;
            this.btnRulePolicy.Image = null;
            this.btnRulePolicy.Location = new System.Drawing.Point(106, 210);
            this.btnRulePolicy.Name = "btnRulePolicy";
            this.btnRulePolicy.Size = new System.Drawing.Size(80, 80);
            this.btnRulePolicy.SortIndex = 14;
            this.btnRulePolicy.TabIndex = 104;
            this.btnRulePolicy.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnOverTimes
            // 
            this.btnOverTimes.BackColor = System.Drawing.Color.Transparent;
            this.btnOverTimes.ButtonCaption = "加班单";
            this.btnOverTimes.ButtonImage = null;
            this.btnOverTimes.Image = null;
            this.btnOverTimes.Location = new System.Drawing.Point(106, 112);
            this.btnOverTimes.Name = "btnOverTimes";
            this.btnOverTimes.Size = new System.Drawing.Size(80, 80);
            this.btnOverTimes.SortIndex = 8;
            this.btnOverTimes.TabIndex = 105;
            this.btnOverTimes.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnUpdateAnalysisData
            // 
            this.btnUpdateAnalysisData.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdateAnalysisData.ButtonCaption = "修改考勤";
            this.btnUpdateAnalysisData.ButtonImage = null;
            this.btnUpdateAnalysisData.Image = null;
            this.btnUpdateAnalysisData.Location = new System.Drawing.Point(192, 112);
            this.btnUpdateAnalysisData.Name = "btnUpdateAnalysisData";
            this.btnUpdateAnalysisData.Size = new System.Drawing.Size(80, 80);
            this.btnUpdateAnalysisData.SortIndex = 9;
            this.btnUpdateAnalysisData.TabIndex = 107;
            this.btnUpdateAnalysisData.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnAnalysisAttendData
            // 
            this.btnAnalysisAttendData.BackColor = System.Drawing.Color.Transparent;
            this.btnAnalysisAttendData.ButtonCaption = "分析考勤数据";
            this.btnAnalysisAttendData.ButtonImage = null;
            this.btnAnalysisAttendData.Image = null;
            this.btnAnalysisAttendData.Location = new System.Drawing.Point(364, 13);
            this.btnAnalysisAttendData.Name = "btnAnalysisAttendData";
            this.btnAnalysisAttendData.Size = new System.Drawing.Size(80, 80);
            this.btnAnalysisAttendData.SortIndex = 5;
            this.btnAnalysisAttendData.TabIndex = 108;
            this.btnAnalysisAttendData.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnFrmAttendPeriodEnd
            // 
            this.btnFrmAttendPeriodEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnFrmAttendPeriodEnd.ButtonCaption = "考勤月结";
            this.btnFrmAttendPeriodEnd.ButtonImage = null;
            this.btnFrmAttendPeriodEnd.Image = null;
            this.btnFrmAttendPeriodEnd.Location = new System.Drawing.Point(450, 112);
            this.btnFrmAttendPeriodEnd.Name = "btnFrmAttendPeriodEnd";
            this.btnFrmAttendPeriodEnd.Size = new System.Drawing.Size(80, 80);
            this.btnFrmAttendPeriodEnd.SortIndex = 12;
            this.btnFrmAttendPeriodEnd.TabIndex = 109;
            this.btnFrmAttendPeriodEnd.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // btnFrmDoAttendNotes
            // 
            this.btnFrmDoAttendNotes.BackColor = System.Drawing.Color.Transparent;
            this.btnFrmDoAttendNotes.ButtonCaption = "锁定考勤";
            this.btnFrmDoAttendNotes.ButtonImage = null;
            this.btnFrmDoAttendNotes.Image = null;
            this.btnFrmDoAttendNotes.Location = new System.Drawing.Point(278, 210);
            this.btnFrmDoAttendNotes.Name = "btnFrmDoAttendNotes";
            this.btnFrmDoAttendNotes.Size = new System.Drawing.Size(80, 80);
            this.btnFrmDoAttendNotes.SortIndex = 16;
            this.btnFrmDoAttendNotes.TabIndex = 110;
            this.btnFrmDoAttendNotes.OnButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // pcBusiness
            // 
            this.pcBusiness.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pcBusiness.Controls.Add(this.pictureBox1);
            this.pcBusiness.Controls.Add(this.btnScheduleAnalyze);
            this.pcBusiness.Controls.Add(this.btnFrmDoAttendNotes);
            this.pcBusiness.Controls.Add(this.btnSchedule);
            this.pcBusiness.Controls.Add(this.btnFrmAttendPeriodEnd);
            this.pcBusiness.Controls.Add(this.btnItems);
            this.pcBusiness.Controls.Add(this.btnAnalysisAttendData);
            this.pcBusiness.Controls.Add(this.btnLeaves);
            this.pcBusiness.Controls.Add(this.btnUpdateAnalysisData);
            this.pcBusiness.Controls.Add(this.btnRule);
            this.pcBusiness.Controls.Add(this.btnOverTimes);
            this.pcBusiness.Controls.Add(this.btnShift);
            this.pcBusiness.Controls.Add(this.btnRulePolicy);
            this.pcBusiness.Controls.Add(this.btnFrmImportCardData);
            this.pcBusiness.Controls.Add(this.btnFrmRawData);
            this.pcBusiness.Controls.Add(this.btnFrmPerformance);
            this.pcBusiness.Controls.Add(this.btnSignCard);
            this.pcBusiness.Location = new System.Drawing.Point(3, 29);
            this.pcBusiness.Name = "pcBusiness";
            this.pcBusiness.Size = new System.Drawing.Size(575, 596);
            this.pcBusiness.TabIndex = 112;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 515);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(571, 79);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(139, 26);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 111;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(584, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(139, 26);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 113;
            this.pictureBox3.TabStop = false;
            // 
            // frmAttendMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(916, 670);
            this.Controls.Add(this.menuStripAttend);
            this.Name = "frmAttendMain";
            this.Text = "考勤系统";
            this.Controls.SetChildIndex(this.xtraTabControlModule, 0);
            this.Controls.SetChildIndex(this.menuStripAttend, 0);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlModule)).EndInit();
            this.xtraTabControlModule.ResumeLayout(false);
            this.xtraTabPageModule.ResumeLayout(false);
            this.xtraTabPageModule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackgroundImage)).EndInit();
            this.menuStripAttend.ResumeLayout(false);
            this.menuStripAttend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcBusiness)).EndInit();
            this.pcBusiness.ResumeLayout(false);
            this.pcBusiness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
