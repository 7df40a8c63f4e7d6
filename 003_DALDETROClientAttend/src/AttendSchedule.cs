/*
 * Lays out a calendar-style shift-scheduling grid. It has seven columns under weekday headers, and
 * each day cell is a panel named P_<column>X<row> holding a date label and a shift lookup editor,
 * wrapped by a ScheduleElement kept in the panel's Tag. One DoCreateSchedule overload fills cells
 * by day number for manual and weekly schedules, and the other fills them by calendar date for
 * period schedules. Each build recreates the element list, hides every cell and shows only the
 * ones it fills. The navigator walks the rows of PeriodData by the period text in txtCurrent and
 * rebuilds the grid for the chosen row. Callers set ScheduleType, ShiftData and PeriodData before
 * the first build, then use DoSetShiftValue, DoLockElements and DoGetValues on the cells it made.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Data ;
using DALDETRO.Shared.Common;
using DALDETRO.Client.DataProxy.AttendSystem;
using DALDETRO.Client.Language;

namespace DALDETRO.Client.Attend {
	/// <summary>
	/// 网格排班用户控件
	/// </summary>
	public class AttendSchedule : System.Windows.Forms.UserControl {
		/// <summary>
		/// P1 to P7 are the weekday header panels, with P1 holding Sunday and P7 Saturday, so a
		/// header digit equals DayOfWeek plus one and matches the column digit in the cell names.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl P2;
		private System.Windows.Forms.Label lbl_2;
		private DevExpress.XtraEditors.PanelControl P3;
		private System.Windows.Forms.Label lbl_3;
		private DevExpress.XtraEditors.PanelControl P5;
		private System.Windows.Forms.Label lbl_5;
		private DevExpress.XtraEditors.PanelControl P4;
		private System.Windows.Forms.Label lbl_4;
		private DevExpress.XtraEditors.PanelControl P7;
		private System.Windows.Forms.Label lbl_7;
		private DevExpress.XtraEditors.PanelControl P6;
		private System.Windows.Forms.Label lbl_6;
		private DevExpress.XtraEditors.PanelControl P1;
		private System.Windows.Forms.Label lbl_1;
		/// <summary>
		/// pContrainer is the direct parent of every header and cell panel; the element, hide, lock
		/// and focus methods scan its Controls by name, so a cell placed in any other container
		/// drops out of the schedule.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl pContrainer;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
		private DevExpress.XtraEditors.PanelControl pHeader;
		private DevExpress.XtraEditors.SimpleButton btnNext;
		private DevExpress.XtraEditors.SimpleButton btnPrior;
		private DevExpress.XtraEditors.TextEdit txtCurrent;
		/// <summary>
		/// The grid has 37 cells: rows 1 to 5 are full and row 6 has only columns 1 and 2. That
		/// just fits 31 days starting on a Saturday: one cell in row 1, 28 in rows 2 to 5, then
		/// P_1X6 and P_2X6.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl P_1X1;
		private System.Windows.Forms.Label lbl_1X1;
		private System.Windows.Forms.Label lblCurrentDate;
		private DevExpress.XtraEditors.PanelControl P_6X1;
		private System.Windows.Forms.Label label13;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit5;
		private DevExpress.XtraEditors.PanelControl P_5X1;
		private System.Windows.Forms.Label label14;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit6;
		private DevExpress.XtraEditors.PanelControl P_4X1;
		private System.Windows.Forms.Label lbl_4X1;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit3;
		private DevExpress.XtraEditors.PanelControl P_3X1;
		private System.Windows.Forms.Label lbl_3X1;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit4;
		private DevExpress.XtraEditors.PanelControl P_2X1;
		private System.Windows.Forms.Label lbl_2X1;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
		private DevExpress.XtraEditors.PanelControl P_6X4;
		private System.Windows.Forms.Label label31;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit23;
		private DevExpress.XtraEditors.PanelControl P_5X4;
		private System.Windows.Forms.Label label32;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit24;
		private DevExpress.XtraEditors.PanelControl P_4X4;
		private System.Windows.Forms.Label label33;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit25;
		private DevExpress.XtraEditors.PanelControl P_3X4;
		private System.Windows.Forms.Label label34;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit26;
		private DevExpress.XtraEditors.PanelControl P_2X4;
		private System.Windows.Forms.Label label35;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit27;
		private DevExpress.XtraEditors.PanelControl P_1X4;
		private System.Windows.Forms.Label label36;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit28;
		private DevExpress.XtraEditors.PanelControl P_6X3;
		private System.Windows.Forms.Label label24;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit16;
		private DevExpress.XtraEditors.PanelControl P_5X3;
		private System.Windows.Forms.Label label25;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit17;
		private DevExpress.XtraEditors.PanelControl P_4X3;
		private System.Windows.Forms.Label label26;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit18;
		private DevExpress.XtraEditors.PanelControl P_3X3;
		private System.Windows.Forms.Label label27;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit19;
		private DevExpress.XtraEditors.PanelControl P_2X3;
		private System.Windows.Forms.Label label28;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit20;
		private DevExpress.XtraEditors.PanelControl P_1X3;
		private System.Windows.Forms.Label label29;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit21;
		private DevExpress.XtraEditors.PanelControl P_6X2;
		private System.Windows.Forms.Label label17;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit9;
		private DevExpress.XtraEditors.PanelControl P_5X2;
		private System.Windows.Forms.Label label18;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit10;
		private DevExpress.XtraEditors.PanelControl P_4X2;
		private System.Windows.Forms.Label label19;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit11;
		private DevExpress.XtraEditors.PanelControl P_3X2;
		private System.Windows.Forms.Label label20;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit12;
		private DevExpress.XtraEditors.PanelControl P_2X2;
		private System.Windows.Forms.Label label21;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit13;
		private DevExpress.XtraEditors.PanelControl P_1X2;
		private System.Windows.Forms.Label label22;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit14;
		private DevExpress.XtraEditors.PanelControl P_6X5;
		private System.Windows.Forms.Label label38;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit30;
		private DevExpress.XtraEditors.PanelControl P_5X5;
		private System.Windows.Forms.Label label39;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit31;
		private DevExpress.XtraEditors.PanelControl P_4X5;
		private System.Windows.Forms.Label label40;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit32;
		private DevExpress.XtraEditors.PanelControl P_3X5;
		private System.Windows.Forms.Label label41;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit33;
		private DevExpress.XtraEditors.PanelControl P_2X5;
		private System.Windows.Forms.Label label42;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit34;
		private DevExpress.XtraEditors.PanelControl P_1X5;
		private System.Windows.Forms.Label label43;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit35;
		private DevExpress.XtraEditors.PanelControl P_7X5;
		private System.Windows.Forms.Label label15;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit7;
		private DevExpress.XtraEditors.PanelControl P_7X4;
		private System.Windows.Forms.Label label16;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit8;
		private DevExpress.XtraEditors.PanelControl P_7X3;
		private System.Windows.Forms.Label label23;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit15;
		private DevExpress.XtraEditors.PanelControl P_7X2;
		private System.Windows.Forms.Label label30;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit22;
		private DevExpress.XtraEditors.PanelControl P_7X1;
		private System.Windows.Forms.Label label37;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit29;
		private DevExpress.XtraEditors.PanelControl P_2X6;
		private System.Windows.Forms.Label label7;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit41;
		private DevExpress.XtraEditors.PanelControl P_1X6;
		private System.Windows.Forms.Label label8;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit42;
		private DevExpress.XtraEditors.SimpleButton btnCurrentPeriod;
		private System.Windows.Forms.Panel pNavigator;

		/// <summary>
		/// 必须的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Period dictionary; the code reads its Period, FromDate and ToDate columns, and row order
		/// decides where prior and next move.
		/// </summary>
		private DataTable		 _PeriodData	= null;
		private DataTable		 _ShiftData		= null;
		/// <summary>
		/// Row whose dates the grid shows in period mode; set by the navigator and
		/// DoSetActivePeriod, and null until one of them finds a row.
		/// </summary>
		private DataRow			 _ActivePeriod	= null ;
		private ScheduleType	 _scheduleType  = ScheduleType.ByPeriod;
		/// <summary>
		/// Cell panels collected by DoCreateElementList. It stays null until a DoCreateSchedule
		/// call of the matching type runs, so DoBindShiftData, DoSetShiftValue and DoGetValues need
		/// a schedule built first.
		/// </summary>
		private ArrayList		_Elements		= null ;
		private string			_CurrentPeriod	= string.Empty;
		/// <summary>
		/// One-shot flags: once the lookup columns are added and the shift table bound, later calls
		/// return at once, so a ShiftData table assigned after the first build never reaches the
		/// editors.
		/// </summary>
		private bool			_PrepareLookupControl = false;
		private bool			_BindShiftData	= false;
		/// <summary>
		/// Handed along with each value to ScheduleElement.SetValue.
		/// </summary>
		private bool			_ShowElementLabel = true;

		/// <summary>
		/// 构造函数
		/// </summary>
		public AttendSchedule() {
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Only stamps today's date in the header and hides every cell; nothing appears in the grid
		/// until a DoCreateSchedule call shows cells.
		/// </summary>
		private void AttendSchedule_Load(object sender, System.EventArgs e) {
			try {
				DoSetScheduleTitle();
				DoHideElements();
			}
			catch(Exception ex) {
				Msg.ShowException(ex);
			}
		}

		/// <summary>
		/// 由于是手工排班类型，因此隐藏星期的提示信息。
		/// </summary>
		public void DoHideWeekTitle(){
			// Acts only in manual mode, where cells hold plain day numbers; other modes leave the
			// weekday captions as they are.
			if(_scheduleType == ScheduleType.ByManual){
				lbl_1.Visible = false ;
				lbl_2.Visible = false ;
				lbl_3.Visible = false ;
				lbl_4.Visible = false ;
				lbl_5.Visible = false ;
				lbl_6.Visible = false ;
				lbl_7.Visible = false ;
			}
		}

		/// <summary>
		/// Uses the machine's current date and is called only on load, so it does not change when
		/// the navigator switches period.
		/// </summary>
		private void DoSetScheduleTitle(){
			// The weekday is written in Chinese, like the column headers, such as "星期四".
			lblCurrentDate.Text = DateTime.Today.ToString("yyyy/MM/dd")+" "+DateTime.Today.ToString("dddd",new System.Globalization.CultureInfo("zh-CN")) ;
		}

		/// <summary>
		/// Adds a ShiftCode and a Note column, with captions from LAN.GetMsg, to each cell's
		/// dropdown. It walks _Elements, so DoCreateElementList must run first. If it fails, the
		/// flag stays unset, so the next build retries, and clearing the columns first keeps a
		/// retry from adding duplicates.
		/// </summary>
		private void DoPrepareLookupControl(){
			try {
				if(_PrepareLookupControl) return ;
				foreach ( Control c in _Elements ) {
					DevExpress.XtraEditors.LookUpEdit editor = this.DoGetShiftElement(c as PanelControl);
					editor.Properties.Columns.Clear();
					editor.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ShiftCode",20,LAN.GetMsg(this,"ShiftCode")));
					editor.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Note",50,LAN.GetMsg(this,"Note")));
				}
				_PrepareLookupControl = true;
			}
			catch(Exception ex) {
				Msg.ShowException(ex);
			}
		}

		/// <summary>
		/// Runs on every build: it clears every shift editor and gives each cell a fresh
		/// ScheduleElement for the current ScheduleType, so shifts set earlier are dropped.
		/// Insert(0) stores cells in reverse of the container's order; lookups go by name, so this
		/// order shows only in what DoGetValues returns.
		/// </summary>
		private void DoCreateElementList(){
			try {
				_Elements = new ArrayList();
				foreach ( Control c in this.pContrainer.Controls ) {
					if(this.DoIsElement(c)) {
						_Elements.Insert(0,c);
						DoGetShiftElement(c as PanelControl).EditValue = null;
						c.Tag = new ScheduleElement(_scheduleType,null,DoGetDateElement(c as PanelControl),DoGetShiftElement(c as PanelControl));
					}
				}
			}
			catch(Exception ex ) {
				Msg.ShowException(ex);
			}
		}

		/// <summary>
		/// Returns the first Label child of a cell, or null for a null container or a cell without
		/// one.
		/// </summary>
		private Label DoGetDateElement(PanelControl ElementContainer){
			if ( ElementContainer == null ) return null ;
			foreach(Control c in ElementContainer.Controls) {
				if(c is Label) return c as Label ;
			}
			return null ;
		}

		/// <summary>
		/// Returns the first LookUpEdit child, or null; its callers use the result without a null
		/// check, so every cell needs an editor.
		/// </summary>
		private LookUpEdit DoGetShiftElement(PanelControl ElementContainer){
			if ( ElementContainer == null ) return null ;
			foreach(Control c in ElementContainer.Controls) {
				if(c is LookUpEdit) return c as LookUpEdit ;
			}
			return null ;
		}

		/// <summary>
		/// 绑定班次显示下拉框。
		/// </summary>
		public void DoBindShiftData(DataTable data) {
			// Editors display the Note text while their value is the ShiftCode; all cells share
			// the same DataTable instance.
			if(_BindShiftData) return ;
			foreach(Control c in _Elements) {
				DevExpress.XtraEditors.LookUpEdit editor = this.DoGetShiftElement(c as PanelControl);
				editor.Properties.DisplayMember = "Note" ;
				editor.Properties.ValueMember = "ShiftCode";
				editor.Properties.DataSource = data ;
			}
			_BindShiftData = true ;
		}

		/// <summary>
		/// 聚焦当前日期所在的单元格。
		/// </summary>
		public void DoFocusCurrentDate() {
			// i counts the controls visited, so on failure the warning shows how far the scan got.
			int i = 0 ;
			try {
				if(_scheduleType != ScheduleType.ByPeriod) return ;
				// DayOfWeek runs from Sunday = 0 to Saturday = 6, so adding one gives the header
				// and column digit: on a Thursday weekDay is 5, header P5 gets the highlight and
				// the column-5 cells get flat borders.
				int weekDay = (int)DateTime.Today.DayOfWeek + 1 ;
				foreach(Control c in pContrainer.Controls) {
					string columnPrefix = "P_"+weekDay ;
					if(c.Name == "P"+weekDay) {
						c.BackColor = System.Drawing.Color.FromName("GradientInactiveCaption");
						(c as DevExpress.XtraEditors.PanelControl).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
					}
					// columnPrefix is "P_" plus the column digit, so "P_4" matches P_4X1 to P_4X5.
					if(DoIsElement(c) && (c.Name.Substring(0,columnPrefix.Length) == columnPrefix)) {
						(c as DevExpress.XtraEditors.PanelControl).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
					}
					// Runs only in period mode, where every filled cell holds a DateTime; cells
					// with a null value are skipped, and only the one dated today gets the
					// background colour.
					if(DoIsElement(c)) {
						object value = (c.Tag as ScheduleElement).Value ;
						if(value != null){
							DateTime d = DateTime.Parse(value.ToString());
							if(d.Date == DateTime.Today){
								c.BackColor = System.Drawing.Color.FromName("GradientInactiveCaption");
								(c as DevExpress.XtraEditors.PanelControl).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
							}
						}
					}
					i ++ ;
				}
			}
			catch(Exception ex){
				Msg.Warning(i.ToString());
				Msg.ShowException(ex);
			}
		}

		/// <summary>
		/// Cells are told apart from other panels by name: "P_" matches P_1X1 but not P1 or
		/// pHeader, and the comparison is case-sensitive. A control name shorter than two
		/// characters would make Substring throw.
		/// </summary>
		private bool DoIsElement(Control control ){
			return control.Name.Substring(0,2) == "P_" ;
		}

		/// <summary>
		/// Returns the index of the first row whose Period equals the text, or -1 when there is no
		/// table, the text is empty, or nothing matches.
		/// </summary>
		private int DoGetPeriodIndex(string period){
			if(_PeriodData == null || period == string.Empty ) return -1 ;
			// Doubling single quotes keeps a period text with a quote a valid filter literal; a
			// null period formats as Period='' .
			DataRow[] rows = _PeriodData.Select(string.Format("Period='{0}'",period == null ? null : period.Replace("'","''")));
			if(rows != null && rows.Length > 0) {
				return _PeriodData.Rows.IndexOf(rows[0]) ;
			}
			return -1 ;
		}

		/// <summary>
		/// 当前活动粮期。
		/// </summary>
		public void DoSetActivePeriod(string period) {
			// An unknown period leaves the previous active row in place rather than clearing it.
			if(_PeriodData != null){
				int index = (this.DoGetPeriodIndex(period));
				if(index >= 0) _ActivePeriod = this._PeriodData.Rows[index];
			}
		}

		#region 属性

		/// <summary>
		/// 设置排班导航条是否显示。
		/// </summary>
		[Description("显示导航条")]
		public bool NavigatorVisible {
			get {return pNavigator.Visible;}
			set {pNavigator.Visible = value;}
		}

		/// <summary>
		/// 排班类型。
		/// </summary>
		[Description("排班类型(ByManual,ByWeek,ByPeriod)"),DefaultValue(ScheduleType.ByPeriod)]
		public ScheduleType ScheduleType {
			// Changing the type does not rebuild the grid; it takes effect at the next
			// DoCreateSchedule, and each overload returns without doing anything under a type it
			// does not handle.
			get {return _scheduleType;}
			set {_scheduleType = value ;}
		}

		/// <summary>
		/// 当前活动粮期记录
		/// </summary>
		[Description("当前正在操作的粮期")]
		public DataRow ActivePeriod {
			get { return _ActivePeriod ;}
		}

		/// <summary>
		/// 是否显示元素窗体的标题。
		/// </summary>
		[Description("是否显示单元格的标题"),DefaultValue(true)]
		public bool ShowElementLabel {
			get { return _ShowElementLabel ; }
			set { _ShowElementLabel = value ; }
		}

		/// <summary>
		/// 当前系统粮期。
		/// </summary>
		[Description("系统的当前粮期")]
		public string CurrentPeriod {
			get {return _CurrentPeriod;}
			// Also writes to the navigator text box, which is where prior and next read the period
			// they start from.
			set {_CurrentPeriod = value; this.txtCurrent.Text = _CurrentPeriod;}
		}

		/// <summary>
		/// 粮期字典数据。
		/// </summary>
		[Description("粮期字典数据")]
		public System.Data.DataTable PeriodData {
			get {return _PeriodData ;}
			set {_PeriodData = value ;}
		}

		/// <summary>
		/// 班次字典数据。
		/// </summary>
		[Description("班次字典数据")]
		public System.Data.DataTable ShiftData {
			get { return _ShiftData; }
			set { _ShiftData = value;}
		}

		#endregion 

		#region 排班工具函数 -- 加载排班的工具函数

		/// <summary>
		/// 生成自第一天到第N天的排班界面。
		/// </summary>
		public void DoCreateSchedule(int fromParam,int toParam){
			try {
				if(_scheduleType != ScheduleType.ByManual && _scheduleType != ScheduleType.ByWeek) return ;
				pContrainer.BeginInit();
				// The element list must exist before the lookup setup and binding, which both walk
				// _Elements.
				DoCreateElementList();
				DoHideElements(); 
				DoPrepareLookupControl();
				DoBindShiftData(this._ShiftData);

				if( _scheduleType == ScheduleType.ByWeek ){
					this.DoSetNavigatorVisible(false);
				} 
				if( _scheduleType == ScheduleType.ByManual ){
					this.DoHideWeekTitle();
				}

				// Manual with toParam 10: P_1X1 to P_7X1 get 1 to 7 and P_1X2 to P_3X2 get 8 to
				// 10. Weekly with toParam 7: P_1X1, under the Sunday header, gets 7 and P_2X1 to
				// P_7X1 get 1 to 6.
				int column = 1;
				int y = 1;
				int i = 1;
				while ( i <= toParam ) {			
				
					if(column > 7) {
						column = 1;
						y ++;
					}

					string cellName = "P_" + column.ToString() + "X" + y.ToString();

					PanelControl pc = DoGetElement(cellName);
					// When a name has no panel, column and row stay as they were, so every later
					// day looks up the same missing name; beyond the 37 cells the remaining days
					// are not placed.
					if(pc == null) { i ++ ; continue ; }
					ResetElement(pc);

					if(_scheduleType == ScheduleType.ByWeek) {
						if(i == 1) (pc.Tag as ScheduleElement).SetValue(7,_ShowElementLabel);
						else (pc.Tag as ScheduleElement).SetValue(i-1,_ShowElementLabel);
					}
					else {
						(pc.Tag as ScheduleElement).SetValue(i,_ShowElementLabel);
					}
					pc.Visible = true;
					column ++ ;
					i ++ ;
				}
				pContrainer.EndInit();
			}
			catch(Exception ex){
				Msg.ShowException(ex);
			}
		}

		/// <summary>
		/// 根据名称得到元素父对象。
		/// </summary>
		private PanelControl DoGetElement(string name) {
			foreach(Control c in _Elements) {
				if(c.Name == name) return c as PanelControl ;
			}
			return null;
		}


		/// <summary>
		/// 根据粮期信息窗口排班。
		/// </summary>
		public void DoCreateSchedule(DataRow periodData){
			if(this._scheduleType != ScheduleType.ByPeriod)return ;
			// Both dates are read through their string form, so any value DateTime.Parse accepts
			// works.
			DateTime fromDate = DateTime.Parse(periodData["FromDate"].ToString());
			DateTime toDate = DateTime.Parse(periodData["ToDate"].ToString());
			this.DoCreateSchedule(fromDate,toDate);
		}

		/// <summary>
		/// 生成日历视图形式的排班界面。
		/// </summary>
		public void DoCreateSchedule(DateTime fromDate,DateTime toDate){
			try {
				if(_scheduleType != ScheduleType.ByPeriod) return ;
				pContrainer.BeginInit();
				DoHideElements(); 
				DoCreateElementList();
				DoPrepareLookupControl();
				DoBindShiftData(this._ShiftData);
				TimeSpan span = toDate - fromDate;
				// span.Days drops partial days, and the +1 makes the range inclusive: a FromDate
				// and ToDate one day apart give 2 cells.
				int daysInSpan = span.Days + 1;
				// The first date starts under its own weekday header: a period beginning on a
				// Wednesday (DayOfWeek 3) starts at P_4X1, leaving P_1X1 to P_3X1 hidden.
				int column = (int)fromDate.DayOfWeek + 1;
				int y = 1;
				int x = 1;
				while(x <= daysInSpan) {
					if(column > 7) {
						column = 1 ;
						y ++ ;
					}
					string cellName = "P_" + column.ToString() + "X" + y.ToString();
					PanelControl cell = DoGetElement(cellName);
					// Same missing-cell rule as the day-number layout; here the date does not
					// advance either.
					if(cell == null) { x ++ ; continue ; }
					ResetElement(cell);
					(cell.Tag as ScheduleElement).SetValue(fromDate,_ShowElementLabel);
					cell.Visible = true;

					column = column + 1;
					fromDate = fromDate.AddDays(1);
					x ++ ;
				}
				pContrainer.EndInit();

			}
			catch(Exception ex){
				Msg.ShowException(ex);
			}

		}
		
		/// <summary>
		/// 清空元素，还原到初始状态。
		/// </summary>
		private void ResetElement(PanelControl elementContainer){
			// Only clears the background left by DoFocusCurrentDate; border styles it set stay as
			// they are.
			elementContainer.BackColor = Color.FromName("Control");
		}

		/// <summary>
		/// 锁定元素
		/// </summary>
		public void DoLockElements() {
			// Walks the container rather than _Elements and reads every cell's Tag, so it needs a
			// schedule already built.
			foreach ( Control c in this.pContrainer.Controls ) {
				if(this.DoIsElement(c)) {
					(c.Tag as ScheduleElement).LockEditor();
				}
			}
		}

		/// <summary>
		/// 设置导航是否显示。
		/// </summary>
		public void DoSetNavigatorVisible(bool value){
			pNavigator.Visible = value ;
		}

		/// <summary>
		/// 将所有的子元素全部隐藏。
		/// </summary>
		public void DoHideElements(){
			// Header panels lack the cell prefix, so the weekday row stays visible.
			foreach(Control c in this.pContrainer.Controls) {
				if(this.DoIsElement(c)) {
					c.Visible = false;
				}
			}
		}


		#endregion

		#region 排班导航条功能

		/// <summary>
		/// 前往前一个粮期。
		/// </summary>
		private void DoMovePriorPeriod(){
			// Steps back from the row named in the text box; landing on row 0 disables Prior and
			// moves focus to Next. An unknown text gives -2, so nothing moves and Prior is
			// disabled.
			int index = DoGetPeriodIndex(this.txtCurrent.Text);
			index -- ;
			if(index >= 0 ) {
				_ActivePeriod = this._PeriodData.Rows[index];
				this.txtCurrent.Text = _ActivePeriod["Period"].ToString();
				this.btnNext.Enabled = true ;
			}
			if(index <= 0) {
				this.btnPrior.Enabled = false ;
				this.btnNext.Focus();
			}
		}

		/// <summary>
		/// An unknown text gives -1 then 0, so Next selects the first row; reaching the last row
		/// disables Next and moves focus to Prior.
		/// </summary>
		private void DoMoveNextPeriod() {
			int index = DoGetPeriodIndex(this.txtCurrent.Text);
			index ++ ;
			if(index <= this._PeriodData.Rows.Count - 1) {
				_ActivePeriod = this._PeriodData.Rows[index];
				this.txtCurrent.Text = _ActivePeriod["Period"].ToString();
				this.btnPrior.Enabled = true ;
			}
			if(index >= _PeriodData.Rows.Count - 1) {
				this.btnNext.Enabled = false ;
				this.btnPrior.Focus();
			}
		}

		/// <summary>
		/// 上一个粮期。
		/// </summary>
		private void btnPrior_Click(object sender, System.EventArgs e) {
			try {
				// The move updates txtCurrent, DoSetActivePeriod then resolves that text to the
				// same row, and only period mode rebuilds the grid and highlights today.
				DoMovePriorPeriod();
				DoSetActivePeriod(this.txtCurrent.Text);
				if(_scheduleType == ScheduleType.ByPeriod) {
					DoCreateSchedule(_ActivePeriod);
					DoFocusCurrentDate();
				}
			}
			catch(Exception ex) {
				Msg.ShowException(ex);
			}
		}

		/// <summary>
		/// 下一个粮期。
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e) {
			try {
				DoMoveNextPeriod();
				DoSetActivePeriod(this.txtCurrent.Text);
				if(_scheduleType == ScheduleType.ByPeriod) {
					DoCreateSchedule(_ActivePeriod);
					DoFocusCurrentDate();
				}
			}
			catch(Exception ex) {
				Msg.ShowException(ex);
			}
		}

		private void btnCurrentPeriod_Click(object sender, System.EventArgs e) {
			// Returns to the system period and re-enables both buttons wherever it lands. An
			// unknown current period gives -1 and Rows[-1] throws, which the catch displays;
			// unlike Prior and Next it does not call DoFocusCurrentDate.
			try {
				if(_PeriodData != null) {
					this.txtCurrent.Text = _CurrentPeriod ;
					int index = DoGetPeriodIndex(_CurrentPeriod);
					_ActivePeriod = this._PeriodData.Rows[index];
					if(_scheduleType == ScheduleType.ByPeriod) this.DoCreateSchedule(_ActivePeriod);
					this.btnNext.Enabled = true;
					this.btnPrior.Enabled = true ;
				}
			}
			catch(Exception ex) {
				Msg.ShowException(ex);
			}
		}

		#endregion


		#region 设置排班信息工具函数

		/// <summary>
		/// Matches cells by the string form of their value, so the caller's value must print like
		/// the stored one: a DateTime in period mode, a day number otherwise. Every matching cell
		/// gets the shift. With dislock set, every cell is unlocked, matched or not. elementValue
		/// must not be null.
		/// </summary>
		public void DoSetShiftValue(object elementValue,string shiftCode,bool dislock){
			foreach(Control c in this._Elements) {
				ScheduleElement element = c.Tag as ScheduleElement ;
				if(element.Value != null && element.Value.ToString() == elementValue.ToString()) element.SetShift(shiftCode);
				if(dislock) element.UnlockEditor();
			}
		}

		/// <summary>
		/// 获取日期和班次信息集合。
		/// </summary>
		public ArrayList DoGetValues() {
			// Holds references to the cells' ScheduleElement objects, in _Elements order.
			ArrayList list = new ArrayList();
			foreach(Control c in this._Elements) {
				ScheduleElement element = c.Tag as ScheduleElement ;
				// Padding cells have no value and are left out, so the list holds just the days of
				// the current layout, whether or not the control is displayed.
				if(element.Value != null)list.Add(element);
			}
			return list ;
		}

		#endregion 
		
		#region 组建生成的代码

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Disposes the designer container only when called through Dispose, then lets the base
			// class release the child controls.
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.P2 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_2 = new System.Windows.Forms.Label();
			this.P3 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_3 = new System.Windows.Forms.Label();
			this.P5 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_5 = new System.Windows.Forms.Label();
			this.P4 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_4 = new System.Windows.Forms.Label();
			this.P7 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_7 = new System.Windows.Forms.Label();
			this.P6 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_6 = new System.Windows.Forms.Label();
			this.P1 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_1 = new System.Windows.Forms.Label();
			this.pContrainer = new DevExpress.XtraEditors.PanelControl();
			this.P_2X6 = new DevExpress.XtraEditors.PanelControl();
			this.label7 = new System.Windows.Forms.Label();
			this.lookUpEdit41 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_1X6 = new DevExpress.XtraEditors.PanelControl();
			this.label8 = new System.Windows.Forms.Label();
			this.lookUpEdit42 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_7X5 = new DevExpress.XtraEditors.PanelControl();
			this.label15 = new System.Windows.Forms.Label();
			this.lookUpEdit7 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_7X4 = new DevExpress.XtraEditors.PanelControl();
			this.label16 = new System.Windows.Forms.Label();
			this.lookUpEdit8 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_7X3 = new DevExpress.XtraEditors.PanelControl();
			this.label23 = new System.Windows.Forms.Label();
			this.lookUpEdit15 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_7X2 = new DevExpress.XtraEditors.PanelControl();
			this.label30 = new System.Windows.Forms.Label();
			this.lookUpEdit22 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_7X1 = new DevExpress.XtraEditors.PanelControl();
			this.label37 = new System.Windows.Forms.Label();
			this.lookUpEdit29 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_6X5 = new DevExpress.XtraEditors.PanelControl();
			this.label38 = new System.Windows.Forms.Label();
			this.lookUpEdit30 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_5X5 = new DevExpress.XtraEditors.PanelControl();
			this.label39 = new System.Windows.Forms.Label();
			this.lookUpEdit31 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_4X5 = new DevExpress.XtraEditors.PanelControl();
			this.label40 = new System.Windows.Forms.Label();
			this.lookUpEdit32 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_3X5 = new DevExpress.XtraEditors.PanelControl();
			this.label41 = new System.Windows.Forms.Label();
			this.lookUpEdit33 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_2X5 = new DevExpress.XtraEditors.PanelControl();
			this.label42 = new System.Windows.Forms.Label();
			this.lookUpEdit34 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_1X5 = new DevExpress.XtraEditors.PanelControl();
			this.label43 = new System.Windows.Forms.Label();
			this.lookUpEdit35 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_6X4 = new DevExpress.XtraEditors.PanelControl();
			this.label31 = new System.Windows.Forms.Label();
			this.lookUpEdit23 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_5X4 = new DevExpress.XtraEditors.PanelControl();
			this.label32 = new System.Windows.Forms.Label();
			this.lookUpEdit24 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_4X4 = new DevExpress.XtraEditors.PanelControl();
			this.label33 = new System.Windows.Forms.Label();
			this.lookUpEdit25 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_3X4 = new DevExpress.XtraEditors.PanelControl();
			this.label34 = new System.Windows.Forms.Label();
			this.lookUpEdit26 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_2X4 = new DevExpress.XtraEditors.PanelControl();
			this.label35 = new System.Windows.Forms.Label();
			this.lookUpEdit27 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_1X4 = new DevExpress.XtraEditors.PanelControl();
			this.label36 = new System.Windows.Forms.Label();
			this.lookUpEdit28 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_6X3 = new DevExpress.XtraEditors.PanelControl();
			this.label24 = new System.Windows.Forms.Label();
			this.lookUpEdit16 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_5X3 = new DevExpress.XtraEditors.PanelControl();
			this.label25 = new System.Windows.Forms.Label();
			this.lookUpEdit17 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_4X3 = new DevExpress.XtraEditors.PanelControl();
			this.label26 = new System.Windows.Forms.Label();
			this.lookUpEdit18 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_3X3 = new DevExpress.XtraEditors.PanelControl();
			this.label27 = new System.Windows.Forms.Label();
			this.lookUpEdit19 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_2X3 = new DevExpress.XtraEditors.PanelControl();
			this.label28 = new System.Windows.Forms.Label();
			this.lookUpEdit20 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_1X3 = new DevExpress.XtraEditors.PanelControl();
			this.label29 = new System.Windows.Forms.Label();
			this.lookUpEdit21 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_6X2 = new DevExpress.XtraEditors.PanelControl();
			this.label17 = new System.Windows.Forms.Label();
			this.lookUpEdit9 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_5X2 = new DevExpress.XtraEditors.PanelControl();
			this.label18 = new System.Windows.Forms.Label();
			this.lookUpEdit10 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_4X2 = new DevExpress.XtraEditors.PanelControl();
			this.label19 = new System.Windows.Forms.Label();
			this.lookUpEdit11 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_3X2 = new DevExpress.XtraEditors.PanelControl();
			this.label20 = new System.Windows.Forms.Label();
			this.lookUpEdit12 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_2X2 = new DevExpress.XtraEditors.PanelControl();
			this.label21 = new System.Windows.Forms.Label();
			this.lookUpEdit13 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_1X2 = new DevExpress.XtraEditors.PanelControl();
			this.label22 = new System.Windows.Forms.Label();
			this.lookUpEdit14 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_6X1 = new DevExpress.XtraEditors.PanelControl();
			this.label13 = new System.Windows.Forms.Label();
			this.lookUpEdit5 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_5X1 = new DevExpress.XtraEditors.PanelControl();
			this.label14 = new System.Windows.Forms.Label();
			this.lookUpEdit6 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_4X1 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_4X1 = new System.Windows.Forms.Label();
			this.lookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_3X1 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_3X1 = new System.Windows.Forms.Label();
			this.lookUpEdit4 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_2X1 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_2X1 = new System.Windows.Forms.Label();
			this.lookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
			this.P_1X1 = new DevExpress.XtraEditors.PanelControl();
			this.lbl_1X1 = new System.Windows.Forms.Label();
			this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
			this.pHeader = new DevExpress.XtraEditors.PanelControl();
			this.pNavigator = new System.Windows.Forms.Panel();
			this.btnPrior = new DevExpress.XtraEditors.SimpleButton();
			this.btnCurrentPeriod = new DevExpress.XtraEditors.SimpleButton();
			this.txtCurrent = new DevExpress.XtraEditors.TextEdit();
			this.btnNext = new DevExpress.XtraEditors.SimpleButton();
			this.lblCurrentDate = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.P2)).BeginInit();
			this.P2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.P3)).BeginInit();
			this.P3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.P5)).BeginInit();
			this.P5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.P4)).BeginInit();
			this.P4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.P7)).BeginInit();
			this.P7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.P6)).BeginInit();
			this.P6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.P1)).BeginInit();
			this.P1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pContrainer)).BeginInit();
			this.pContrainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.P_2X6)).BeginInit();
			this.P_2X6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit41.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X6)).BeginInit();
			this.P_1X6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit42.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_7X5)).BeginInit();
			this.P_7X5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_7X4)).BeginInit();
			this.P_7X4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit8.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_7X3)).BeginInit();
			this.P_7X3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit15.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_7X2)).BeginInit();
			this.P_7X2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit22.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_7X1)).BeginInit();
			this.P_7X1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit29.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_6X5)).BeginInit();
			this.P_6X5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit30.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_5X5)).BeginInit();
			this.P_5X5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit31.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_4X5)).BeginInit();
			this.P_4X5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit32.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_3X5)).BeginInit();
			this.P_3X5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit33.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_2X5)).BeginInit();
			this.P_2X5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit34.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X5)).BeginInit();
			this.P_1X5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit35.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_6X4)).BeginInit();
			this.P_6X4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit23.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_5X4)).BeginInit();
			this.P_5X4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit24.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_4X4)).BeginInit();
			this.P_4X4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit25.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_3X4)).BeginInit();
			this.P_3X4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit26.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_2X4)).BeginInit();
			this.P_2X4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit27.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X4)).BeginInit();
			this.P_1X4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit28.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_6X3)).BeginInit();
			this.P_6X3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit16.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_5X3)).BeginInit();
			this.P_5X3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit17.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_4X3)).BeginInit();
			this.P_4X3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit18.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_3X3)).BeginInit();
			this.P_3X3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit19.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_2X3)).BeginInit();
			this.P_2X3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit20.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X3)).BeginInit();
			this.P_1X3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit21.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_6X2)).BeginInit();
			this.P_6X2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit9.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_5X2)).BeginInit();
			this.P_5X2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_4X2)).BeginInit();
			this.P_4X2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit11.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_3X2)).BeginInit();
			this.P_3X2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit12.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_2X2)).BeginInit();
			this.P_2X2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit13.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X2)).BeginInit();
			this.P_1X2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit14.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_6X1)).BeginInit();
			this.P_6X1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_5X1)).BeginInit();
			this.P_5X1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_4X1)).BeginInit();
			this.P_4X1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_3X1)).BeginInit();
			this.P_3X1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_2X1)).BeginInit();
			this.P_2X1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X1)).BeginInit();
			this.P_1X1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pHeader)).BeginInit();
			this.pHeader.SuspendLayout();
			this.pNavigator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCurrent.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// P2
			// 
			this.P2.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.P2.Appearance.Options.UseBackColor = true;
			this.P2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.P2.Controls.Add(this.lbl_2);
			this.P2.Location = new System.Drawing.Point(90, 35);
			this.P2.Name = "P2";
			this.P2.Size = new System.Drawing.Size(88, 22);
			this.P2.TabIndex = 0;
			this.P2.Text = "panelControl1";
			// 
			// lbl_2
			// 
			this.lbl_2.AutoSize = true;
			this.lbl_2.Location = new System.Drawing.Point(22, 5);
			this.lbl_2.Name = "lbl_2";
			this.lbl_2.Size = new System.Drawing.Size(41, 12);
			this.lbl_2.TabIndex = 0;
			this.lbl_2.Text = "星期一";
			// 
			// P3
			// 
			this.P3.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.P3.Appearance.Options.UseBackColor = true;
			this.P3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.P3.Controls.Add(this.lbl_3);
			this.P3.Location = new System.Drawing.Point(177, 35);
			this.P3.Name = "P3";
			this.P3.Size = new System.Drawing.Size(88, 22);
			this.P3.TabIndex = 1;
			this.P3.Text = "panelControl2";
			// 
			// lbl_3
			// 
			this.lbl_3.AutoSize = true;
			this.lbl_3.Location = new System.Drawing.Point(22, 5);
			this.lbl_3.Name = "lbl_3";
			this.lbl_3.Size = new System.Drawing.Size(41, 12);
			this.lbl_3.TabIndex = 0;
			this.lbl_3.Text = "星期二";
			// 
			// P5
			// 
			this.P5.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.P5.Appearance.Options.UseBackColor = true;
			this.P5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.P5.Controls.Add(this.lbl_5);
			this.P5.Location = new System.Drawing.Point(351, 35);
			this.P5.Name = "P5";
			this.P5.Size = new System.Drawing.Size(88, 22);
			this.P5.TabIndex = 3;
			this.P5.Text = "panelControl3";
			// 
			// lbl_5
			// 
			this.lbl_5.AutoSize = true;
			this.lbl_5.Location = new System.Drawing.Point(22, 5);
			this.lbl_5.Name = "lbl_5";
			this.lbl_5.Size = new System.Drawing.Size(41, 12);
			this.lbl_5.TabIndex = 0;
			this.lbl_5.Text = "星期四";
			// 
			// P4
			// 
			this.P4.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.P4.Appearance.Options.UseBackColor = true;
			this.P4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.P4.Controls.Add(this.lbl_4);
			this.P4.Location = new System.Drawing.Point(264, 35);
			this.P4.Name = "P4";
			this.P4.Size = new System.Drawing.Size(88, 22);
			this.P4.TabIndex = 2;
			this.P4.Text = "panelControl4";
			// 
			// lbl_4
			// 
			this.lbl_4.AutoSize = true;
			this.lbl_4.Location = new System.Drawing.Point(22, 5);
			this.lbl_4.Name = "lbl_4";
			this.lbl_4.Size = new System.Drawing.Size(41, 12);
			this.lbl_4.TabIndex = 0;
			this.lbl_4.Text = "星期三";
			// 
			// P7
			// 
			this.P7.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.P7.Appearance.Options.UseBackColor = true;
			this.P7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.P7.Controls.Add(this.lbl_7);
			this.P7.Location = new System.Drawing.Point(525, 35);
			this.P7.Name = "P7";
			this.P7.Size = new System.Drawing.Size(88, 22);
			this.P7.TabIndex = 5;
			this.P7.Text = "panelControl5";
			// 
			// lbl_7
			// 
			this.lbl_7.AutoSize = true;
			this.lbl_7.Location = new System.Drawing.Point(22, 5);
			this.lbl_7.Name = "lbl_7";
			this.lbl_7.Size = new System.Drawing.Size(41, 12);
			this.lbl_7.TabIndex = 0;
			this.lbl_7.Text = "星期六";
			// 
			// P6
			// 
			this.P6.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.P6.Appearance.Options.UseBackColor = true;
			this.P6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.P6.Controls.Add(this.lbl_6);
			this.P6.Location = new System.Drawing.Point(438, 35);
			this.P6.Name = "P6";
			this.P6.Size = new System.Drawing.Size(88, 22);
			this.P6.TabIndex = 4;
			this.P6.Text = "panelControl6";
			// 
			// lbl_6
			// 
			this.lbl_6.AutoSize = true;
			this.lbl_6.Location = new System.Drawing.Point(22, 5);
			this.lbl_6.Name = "lbl_6";
			this.lbl_6.Size = new System.Drawing.Size(41, 12);
			this.lbl_6.TabIndex = 0;
			this.lbl_6.Text = "星期五";
			// 
			// P1
			// 
			this.P1.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.P1.Appearance.Options.UseBackColor = true;
			this.P1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.P1.Controls.Add(this.lbl_1);
			this.P1.Location = new System.Drawing.Point(3, 35);
			this.P1.Name = "P1";
			this.P1.Size = new System.Drawing.Size(88, 22);
			this.P1.TabIndex = 6;
			this.P1.Text = "panelControl7";
			// 
			// lbl_1
			// 
			this.lbl_1.AutoSize = true;
			this.lbl_1.Location = new System.Drawing.Point(22, 5);
			this.lbl_1.Name = "lbl_1";
			this.lbl_1.Size = new System.Drawing.Size(41, 12);
			this.lbl_1.TabIndex = 0;
			this.lbl_1.Text = "星期日";
			// 
			// pContrainer
			// 
			this.pContrainer.Appearance.BackColor = System.Drawing.SystemColors.MenuBar;
			this.pContrainer.Appearance.Options.UseBackColor = true;
			this.pContrainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.pContrainer.Controls.Add(this.P_2X6);
			this.pContrainer.Controls.Add(this.P_1X6);
			this.pContrainer.Controls.Add(this.P_7X5);
			this.pContrainer.Controls.Add(this.P_7X4);
			this.pContrainer.Controls.Add(this.P_7X3);
			this.pContrainer.Controls.Add(this.P_7X2);
			this.pContrainer.Controls.Add(this.P_7X1);
			this.pContrainer.Controls.Add(this.P_6X5);
			this.pContrainer.Controls.Add(this.P_5X5);
			this.pContrainer.Controls.Add(this.P_4X5);
			this.pContrainer.Controls.Add(this.P_3X5);
			this.pContrainer.Controls.Add(this.P_2X5);
			this.pContrainer.Controls.Add(this.P_1X5);
			this.pContrainer.Controls.Add(this.P_6X4);
			this.pContrainer.Controls.Add(this.P_5X4);
			this.pContrainer.Controls.Add(this.P_4X4);
			this.pContrainer.Controls.Add(this.P_3X4);
			this.pContrainer.Controls.Add(this.P_2X4);
			this.pContrainer.Controls.Add(this.P_1X4);
			this.pContrainer.Controls.Add(this.P_6X3);
			this.pContrainer.Controls.Add(this.P_5X3);
			this.pContrainer.Controls.Add(this.P_4X3);
			this.pContrainer.Controls.Add(this.P_3X3);
			this.pContrainer.Controls.Add(this.P_2X3);
			this.pContrainer.Controls.Add(this.P_1X3);
			this.pContrainer.Controls.Add(this.P_6X2);
			this.pContrainer.Controls.Add(this.P_5X2);
			this.pContrainer.Controls.Add(this.P_4X2);
			this.pContrainer.Controls.Add(this.P_3X2);
			this.pContrainer.Controls.Add(this.P_2X2);
			this.pContrainer.Controls.Add(this.P_1X2);
			this.pContrainer.Controls.Add(this.P_6X1);
			this.pContrainer.Controls.Add(this.P_5X1);
			this.pContrainer.Controls.Add(this.P_4X1);
			this.pContrainer.Controls.Add(this.P_3X1);
			this.pContrainer.Controls.Add(this.P_2X1);
			this.pContrainer.Controls.Add(this.P_1X1);
			this.pContrainer.Controls.Add(this.pHeader);
			this.pContrainer.Controls.Add(this.P7);
			this.pContrainer.Controls.Add(this.P1);
			this.pContrainer.Controls.Add(this.P2);
			this.pContrainer.Controls.Add(this.P3);
			this.pContrainer.Controls.Add(this.P6);
			this.pContrainer.Controls.Add(this.P4);
			this.pContrainer.Controls.Add(this.P5);
			this.pContrainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pContrainer.Location = new System.Drawing.Point(0, 0);
			this.pContrainer.Name = "pContrainer";
			this.pContrainer.Size = new System.Drawing.Size(617, 308);
			this.pContrainer.TabIndex = 7;
			this.pContrainer.Text = "panelControl8";
			// 
			// P_2X6
			// 
			this.P_2X6.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_2X6.Appearance.Options.UseBackColor = true;
			this.P_2X6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_2X6.Controls.Add(this.label7);
			this.P_2X6.Controls.Add(this.lookUpEdit41);
			this.P_2X6.Location = new System.Drawing.Point(90, 262);
			this.P_2X6.Name = "P_2X6";
			this.P_2X6.Size = new System.Drawing.Size(88, 42);
			this.P_2X6.TabIndex = 64;
			this.P_2X6.Text = "panelControl43";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(28, 2);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(35, 12);
			this.label7.TabIndex = 0;
			this.label7.Text = "03/08";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit41
			// 
			this.lookUpEdit41.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit41.Name = "lookUpEdit41";
			this.lookUpEdit41.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit41.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit41.Properties.Mask.EditMask = null;
			this.lookUpEdit41.Properties.NullText = "";
			this.lookUpEdit41.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit41.TabIndex = 7;
			// 
			// P_1X6
			// 
			this.P_1X6.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_1X6.Appearance.Options.UseBackColor = true;
			this.P_1X6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_1X6.Controls.Add(this.label8);
			this.P_1X6.Controls.Add(this.lookUpEdit42);
			this.P_1X6.Location = new System.Drawing.Point(3, 262);
			this.P_1X6.Name = "P_1X6";
			this.P_1X6.Size = new System.Drawing.Size(88, 42);
			this.P_1X6.TabIndex = 63;
			this.P_1X6.Text = "panelControl44";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(28, 2);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(35, 12);
			this.label8.TabIndex = 0;
			this.label8.Text = "03/08";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit42
			// 
			this.lookUpEdit42.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit42.Name = "lookUpEdit42";
			this.lookUpEdit42.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit42.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit42.Properties.Mask.EditMask = null;
			this.lookUpEdit42.Properties.NullText = "";
			this.lookUpEdit42.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit42.TabIndex = 7;
			// 
			// P_7X5
			// 
			this.P_7X5.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_7X5.Appearance.Options.UseBackColor = true;
			this.P_7X5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_7X5.Controls.Add(this.label15);
			this.P_7X5.Controls.Add(this.lookUpEdit7);
			this.P_7X5.Location = new System.Drawing.Point(525, 221);
			this.P_7X5.Name = "P_7X5";
			this.P_7X5.Size = new System.Drawing.Size(88, 42);
			this.P_7X5.TabIndex = 62;
			this.P_7X5.Text = "panelControl16";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(28, 2);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(35, 12);
			this.label15.TabIndex = 0;
			this.label15.Text = "03/08";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit7
			// 
			this.lookUpEdit7.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit7.Name = "lookUpEdit7";
			this.lookUpEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit7.Properties.Mask.EditMask = null;
			this.lookUpEdit7.Properties.NullText = "";
			this.lookUpEdit7.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit7.TabIndex = 7;
			// 
			// P_7X4
			// 
			this.P_7X4.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_7X4.Appearance.Options.UseBackColor = true;
			this.P_7X4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_7X4.Controls.Add(this.label16);
			this.P_7X4.Controls.Add(this.lookUpEdit8);
			this.P_7X4.Location = new System.Drawing.Point(525, 180);
			this.P_7X4.Name = "P_7X4";
			this.P_7X4.Size = new System.Drawing.Size(88, 42);
			this.P_7X4.TabIndex = 61;
			this.P_7X4.Text = "panelControl17";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(28, 2);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(35, 12);
			this.label16.TabIndex = 0;
			this.label16.Text = "03/08";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit8
			// 
			this.lookUpEdit8.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit8.Name = "lookUpEdit8";
			this.lookUpEdit8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit8.Properties.Mask.EditMask = null;
			this.lookUpEdit8.Properties.NullText = "";
			this.lookUpEdit8.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit8.TabIndex = 7;
			// 
			// P_7X3
			// 
			this.P_7X3.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_7X3.Appearance.Options.UseBackColor = true;
			this.P_7X3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_7X3.Controls.Add(this.label23);
			this.P_7X3.Controls.Add(this.lookUpEdit15);
			this.P_7X3.Location = new System.Drawing.Point(525, 139);
			this.P_7X3.Name = "P_7X3";
			this.P_7X3.Size = new System.Drawing.Size(88, 42);
			this.P_7X3.TabIndex = 60;
			this.P_7X3.Text = "panelControl24";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(28, 2);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(35, 12);
			this.label23.TabIndex = 0;
			this.label23.Text = "03/08";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit15
			// 
			this.lookUpEdit15.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit15.Name = "lookUpEdit15";
			this.lookUpEdit15.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit15.Properties.Mask.EditMask = null;
			this.lookUpEdit15.Properties.NullText = "";
			this.lookUpEdit15.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit15.TabIndex = 7;
			// 
			// P_7X2
			// 
			this.P_7X2.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_7X2.Appearance.Options.UseBackColor = true;
			this.P_7X2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_7X2.Controls.Add(this.label30);
			this.P_7X2.Controls.Add(this.lookUpEdit22);
			this.P_7X2.Location = new System.Drawing.Point(525, 98);
			this.P_7X2.Name = "P_7X2";
			this.P_7X2.Size = new System.Drawing.Size(88, 42);
			this.P_7X2.TabIndex = 59;
			this.P_7X2.Text = "panelControl31";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(28, 2);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(35, 12);
			this.label30.TabIndex = 0;
			this.label30.Text = "03/08";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit22
			// 
			this.lookUpEdit22.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit22.Name = "lookUpEdit22";
			this.lookUpEdit22.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit22.Properties.Mask.EditMask = null;
			this.lookUpEdit22.Properties.NullText = "";
			this.lookUpEdit22.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit22.TabIndex = 7;
			// 
			// P_7X1
			// 
			this.P_7X1.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_7X1.Appearance.Options.UseBackColor = true;
			this.P_7X1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_7X1.Controls.Add(this.label37);
			this.P_7X1.Controls.Add(this.lookUpEdit29);
			this.P_7X1.Location = new System.Drawing.Point(525, 57);
			this.P_7X1.Name = "P_7X1";
			this.P_7X1.Size = new System.Drawing.Size(88, 42);
			this.P_7X1.TabIndex = 58;
			this.P_7X1.Text = "panelControl38";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(28, 2);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(35, 12);
			this.label37.TabIndex = 0;
			this.label37.Text = "03/08";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit29
			// 
			this.lookUpEdit29.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit29.Name = "lookUpEdit29";
			this.lookUpEdit29.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit29.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit29.Properties.Mask.EditMask = null;
			this.lookUpEdit29.Properties.NullText = "";
			this.lookUpEdit29.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit29.TabIndex = 7;
			// 
			// P_6X5
			// 
			this.P_6X5.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_6X5.Appearance.Options.UseBackColor = true;
			this.P_6X5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_6X5.Controls.Add(this.label38);
			this.P_6X5.Controls.Add(this.lookUpEdit30);
			this.P_6X5.Location = new System.Drawing.Point(438, 221);
			this.P_6X5.Name = "P_6X5";
			this.P_6X5.Size = new System.Drawing.Size(88, 42);
			this.P_6X5.TabIndex = 57;
			this.P_6X5.Text = "panelControl39";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(28, 2);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(35, 12);
			this.label38.TabIndex = 0;
			this.label38.Text = "03/08";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit30
			// 
			this.lookUpEdit30.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit30.Name = "lookUpEdit30";
			this.lookUpEdit30.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit30.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit30.Properties.Mask.EditMask = null;
			this.lookUpEdit30.Properties.NullText = "";
			this.lookUpEdit30.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit30.TabIndex = 7;
			// 
			// P_5X5
			// 
			this.P_5X5.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_5X5.Appearance.Options.UseBackColor = true;
			this.P_5X5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_5X5.Controls.Add(this.label39);
			this.P_5X5.Controls.Add(this.lookUpEdit31);
			this.P_5X5.Location = new System.Drawing.Point(351, 221);
			this.P_5X5.Name = "P_5X5";
			this.P_5X5.Size = new System.Drawing.Size(88, 42);
			this.P_5X5.TabIndex = 56;
			this.P_5X5.Text = "panelControl40";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(28, 2);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(35, 12);
			this.label39.TabIndex = 0;
			this.label39.Text = "03/08";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit31
			// 
			this.lookUpEdit31.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit31.Name = "lookUpEdit31";
			this.lookUpEdit31.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit31.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit31.Properties.Mask.EditMask = null;
			this.lookUpEdit31.Properties.NullText = "";
			this.lookUpEdit31.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit31.TabIndex = 7;
			// 
			// P_4X5
			// 
			this.P_4X5.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_4X5.Appearance.Options.UseBackColor = true;
			this.P_4X5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_4X5.Controls.Add(this.label40);
			this.P_4X5.Controls.Add(this.lookUpEdit32);
			this.P_4X5.Location = new System.Drawing.Point(264, 221);
			this.P_4X5.Name = "P_4X5";
			this.P_4X5.Size = new System.Drawing.Size(88, 42);
			this.P_4X5.TabIndex = 55;
			this.P_4X5.Text = "panelControl41";
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(28, 2);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(35, 12);
			this.label40.TabIndex = 0;
			this.label40.Text = "03/08";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit32
			// 
			this.lookUpEdit32.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit32.Name = "lookUpEdit32";
			this.lookUpEdit32.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit32.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit32.Properties.Mask.EditMask = null;
			this.lookUpEdit32.Properties.NullText = "";
			this.lookUpEdit32.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit32.TabIndex = 7;
			// 
			// P_3X5
			// 
			this.P_3X5.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_3X5.Appearance.Options.UseBackColor = true;
			this.P_3X5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_3X5.Controls.Add(this.label41);
			this.P_3X5.Controls.Add(this.lookUpEdit33);
			this.P_3X5.Location = new System.Drawing.Point(177, 221);
			this.P_3X5.Name = "P_3X5";
			this.P_3X5.Size = new System.Drawing.Size(88, 42);
			this.P_3X5.TabIndex = 54;
			this.P_3X5.Text = "panelControl42";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(28, 2);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(35, 12);
			this.label41.TabIndex = 0;
			this.label41.Text = "03/08";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit33
			// 
			this.lookUpEdit33.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit33.Name = "lookUpEdit33";
			this.lookUpEdit33.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit33.Properties.Mask.EditMask = null;
			this.lookUpEdit33.Properties.NullText = "";
			this.lookUpEdit33.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit33.TabIndex = 7;
			// 
			// P_2X5
			// 
			this.P_2X5.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_2X5.Appearance.Options.UseBackColor = true;
			this.P_2X5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_2X5.Controls.Add(this.label42);
			this.P_2X5.Controls.Add(this.lookUpEdit34);
			this.P_2X5.Location = new System.Drawing.Point(90, 221);
			this.P_2X5.Name = "P_2X5";
			this.P_2X5.Size = new System.Drawing.Size(88, 42);
			this.P_2X5.TabIndex = 53;
			this.P_2X5.Text = "panelControl43";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(28, 2);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(35, 12);
			this.label42.TabIndex = 0;
			this.label42.Text = "03/08";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit34
			// 
			this.lookUpEdit34.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit34.Name = "lookUpEdit34";
			this.lookUpEdit34.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit34.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit34.Properties.Mask.EditMask = null;
			this.lookUpEdit34.Properties.NullText = "";
			this.lookUpEdit34.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit34.TabIndex = 7;
			// 
			// P_1X5
			// 
			this.P_1X5.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_1X5.Appearance.Options.UseBackColor = true;
			this.P_1X5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_1X5.Controls.Add(this.label43);
			this.P_1X5.Controls.Add(this.lookUpEdit35);
			this.P_1X5.Location = new System.Drawing.Point(3, 221);
			this.P_1X5.Name = "P_1X5";
			this.P_1X5.Size = new System.Drawing.Size(88, 42);
			this.P_1X5.TabIndex = 52;
			this.P_1X5.Text = "panelControl44";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(28, 2);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(35, 12);
			this.label43.TabIndex = 0;
			this.label43.Text = "03/08";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit35
			// 
			this.lookUpEdit35.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit35.Name = "lookUpEdit35";
			this.lookUpEdit35.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit35.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit35.Properties.Mask.EditMask = null;
			this.lookUpEdit35.Properties.NullText = "";
			this.lookUpEdit35.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit35.TabIndex = 7;
			// 
			// P_6X4
			// 
			this.P_6X4.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_6X4.Appearance.Options.UseBackColor = true;
			this.P_6X4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_6X4.Controls.Add(this.label31);
			this.P_6X4.Controls.Add(this.lookUpEdit23);
			this.P_6X4.Location = new System.Drawing.Point(438, 180);
			this.P_6X4.Name = "P_6X4";
			this.P_6X4.Size = new System.Drawing.Size(88, 42);
			this.P_6X4.TabIndex = 50;
			this.P_6X4.Text = "panelControl32";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(28, 2);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(35, 12);
			this.label31.TabIndex = 0;
			this.label31.Text = "03/08";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit23
			// 
			this.lookUpEdit23.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit23.Name = "lookUpEdit23";
			this.lookUpEdit23.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit23.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit23.Properties.Mask.EditMask = null;
			this.lookUpEdit23.Properties.NullText = "";
			this.lookUpEdit23.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit23.TabIndex = 7;
			// 
			// P_5X4
			// 
			this.P_5X4.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_5X4.Appearance.Options.UseBackColor = true;
			this.P_5X4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_5X4.Controls.Add(this.label32);
			this.P_5X4.Controls.Add(this.lookUpEdit24);
			this.P_5X4.Location = new System.Drawing.Point(351, 180);
			this.P_5X4.Name = "P_5X4";
			this.P_5X4.Size = new System.Drawing.Size(88, 42);
			this.P_5X4.TabIndex = 49;
			this.P_5X4.Text = "panelControl33";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(28, 2);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(35, 12);
			this.label32.TabIndex = 0;
			this.label32.Text = "03/08";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit24
			// 
			this.lookUpEdit24.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit24.Name = "lookUpEdit24";
			this.lookUpEdit24.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit24.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit24.Properties.Mask.EditMask = null;
			this.lookUpEdit24.Properties.NullText = "";
			this.lookUpEdit24.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit24.TabIndex = 7;
			// 
			// P_4X4
			// 
			this.P_4X4.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_4X4.Appearance.Options.UseBackColor = true;
			this.P_4X4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_4X4.Controls.Add(this.label33);
			this.P_4X4.Controls.Add(this.lookUpEdit25);
			this.P_4X4.Location = new System.Drawing.Point(264, 180);
			this.P_4X4.Name = "P_4X4";
			this.P_4X4.Size = new System.Drawing.Size(88, 42);
			this.P_4X4.TabIndex = 48;
			this.P_4X4.Text = "panelControl34";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(28, 2);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(35, 12);
			this.label33.TabIndex = 0;
			this.label33.Text = "03/08";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit25
			// 
			this.lookUpEdit25.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit25.Name = "lookUpEdit25";
			this.lookUpEdit25.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit25.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit25.Properties.Mask.EditMask = null;
			this.lookUpEdit25.Properties.NullText = "";
			this.lookUpEdit25.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit25.TabIndex = 7;
			// 
			// P_3X4
			// 
			this.P_3X4.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_3X4.Appearance.Options.UseBackColor = true;
			this.P_3X4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_3X4.Controls.Add(this.label34);
			this.P_3X4.Controls.Add(this.lookUpEdit26);
			this.P_3X4.Location = new System.Drawing.Point(177, 180);
			this.P_3X4.Name = "P_3X4";
			this.P_3X4.Size = new System.Drawing.Size(88, 42);
			this.P_3X4.TabIndex = 47;
			this.P_3X4.Text = "panelControl35";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(28, 2);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(35, 12);
			this.label34.TabIndex = 0;
			this.label34.Text = "03/08";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit26
			// 
			this.lookUpEdit26.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit26.Name = "lookUpEdit26";
			this.lookUpEdit26.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit26.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit26.Properties.Mask.EditMask = null;
			this.lookUpEdit26.Properties.NullText = "";
			this.lookUpEdit26.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit26.TabIndex = 7;
			// 
			// P_2X4
			// 
			this.P_2X4.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_2X4.Appearance.Options.UseBackColor = true;
			this.P_2X4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_2X4.Controls.Add(this.label35);
			this.P_2X4.Controls.Add(this.lookUpEdit27);
			this.P_2X4.Location = new System.Drawing.Point(90, 180);
			this.P_2X4.Name = "P_2X4";
			this.P_2X4.Size = new System.Drawing.Size(88, 42);
			this.P_2X4.TabIndex = 46;
			this.P_2X4.Text = "panelControl36";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(28, 2);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(35, 12);
			this.label35.TabIndex = 0;
			this.label35.Text = "03/08";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit27
			// 
			this.lookUpEdit27.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit27.Name = "lookUpEdit27";
			this.lookUpEdit27.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit27.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit27.Properties.Mask.EditMask = null;
			this.lookUpEdit27.Properties.NullText = "";
			this.lookUpEdit27.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit27.TabIndex = 7;
			// 
			// P_1X4
			// 
			this.P_1X4.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_1X4.Appearance.Options.UseBackColor = true;
			this.P_1X4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_1X4.Controls.Add(this.label36);
			this.P_1X4.Controls.Add(this.lookUpEdit28);
			this.P_1X4.Location = new System.Drawing.Point(3, 180);
			this.P_1X4.Name = "P_1X4";
			this.P_1X4.Size = new System.Drawing.Size(88, 42);
			this.P_1X4.TabIndex = 45;
			this.P_1X4.Text = "panelControl37";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(28, 2);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(35, 12);
			this.label36.TabIndex = 0;
			this.label36.Text = "03/08";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit28
			// 
			this.lookUpEdit28.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit28.Name = "lookUpEdit28";
			this.lookUpEdit28.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit28.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit28.Properties.Mask.EditMask = null;
			this.lookUpEdit28.Properties.NullText = "";
			this.lookUpEdit28.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit28.TabIndex = 7;
			// 
			// P_6X3
			// 
			this.P_6X3.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_6X3.Appearance.Options.UseBackColor = true;
			this.P_6X3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_6X3.Controls.Add(this.label24);
			this.P_6X3.Controls.Add(this.lookUpEdit16);
			this.P_6X3.Location = new System.Drawing.Point(438, 139);
			this.P_6X3.Name = "P_6X3";
			this.P_6X3.Size = new System.Drawing.Size(88, 42);
			this.P_6X3.TabIndex = 43;
			this.P_6X3.Text = "panelControl25";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(28, 2);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(35, 12);
			this.label24.TabIndex = 0;
			this.label24.Text = "03/08";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit16
			// 
			this.lookUpEdit16.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit16.Name = "lookUpEdit16";
			this.lookUpEdit16.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit16.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit16.Properties.Mask.EditMask = null;
			this.lookUpEdit16.Properties.NullText = "";
			this.lookUpEdit16.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit16.TabIndex = 7;
			// 
			// P_5X3
			// 
			this.P_5X3.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_5X3.Appearance.Options.UseBackColor = true;
			this.P_5X3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_5X3.Controls.Add(this.label25);
			this.P_5X3.Controls.Add(this.lookUpEdit17);
			this.P_5X3.Location = new System.Drawing.Point(351, 139);
			this.P_5X3.Name = "P_5X3";
			this.P_5X3.Size = new System.Drawing.Size(88, 42);
			this.P_5X3.TabIndex = 42;
			this.P_5X3.Text = "panelControl26";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(28, 2);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(35, 12);
			this.label25.TabIndex = 0;
			this.label25.Text = "03/08";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit17
			// 
			this.lookUpEdit17.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit17.Name = "lookUpEdit17";
			this.lookUpEdit17.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit17.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit17.Properties.Mask.EditMask = null;
			this.lookUpEdit17.Properties.NullText = "";
			this.lookUpEdit17.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit17.TabIndex = 7;
			// 
			// P_4X3
			// 
			this.P_4X3.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_4X3.Appearance.Options.UseBackColor = true;
			this.P_4X3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_4X3.Controls.Add(this.label26);
			this.P_4X3.Controls.Add(this.lookUpEdit18);
			this.P_4X3.Location = new System.Drawing.Point(264, 139);
			this.P_4X3.Name = "P_4X3";
			this.P_4X3.Size = new System.Drawing.Size(88, 42);
			this.P_4X3.TabIndex = 41;
			this.P_4X3.Text = "panelControl27";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(28, 2);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(35, 12);
			this.label26.TabIndex = 0;
			this.label26.Text = "03/08";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit18
			// 
			this.lookUpEdit18.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit18.Name = "lookUpEdit18";
			this.lookUpEdit18.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit18.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit18.Properties.Mask.EditMask = null;
			this.lookUpEdit18.Properties.NullText = "";
			this.lookUpEdit18.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit18.TabIndex = 7;
			// 
			// P_3X3
			// 
			this.P_3X3.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_3X3.Appearance.Options.UseBackColor = true;
			this.P_3X3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_3X3.Controls.Add(this.label27);
			this.P_3X3.Controls.Add(this.lookUpEdit19);
			this.P_3X3.Location = new System.Drawing.Point(177, 139);
			this.P_3X3.Name = "P_3X3";
			this.P_3X3.Size = new System.Drawing.Size(88, 42);
			this.P_3X3.TabIndex = 40;
			this.P_3X3.Text = "panelControl28";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(28, 2);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(35, 12);
			this.label27.TabIndex = 0;
			this.label27.Text = "03/08";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit19
			// 
			this.lookUpEdit19.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit19.Name = "lookUpEdit19";
			this.lookUpEdit19.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit19.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit19.Properties.Mask.EditMask = null;
			this.lookUpEdit19.Properties.NullText = "";
			this.lookUpEdit19.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit19.TabIndex = 7;
			// 
			// P_2X3
			// 
			this.P_2X3.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_2X3.Appearance.Options.UseBackColor = true;
			this.P_2X3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_2X3.Controls.Add(this.label28);
			this.P_2X3.Controls.Add(this.lookUpEdit20);
			this.P_2X3.Location = new System.Drawing.Point(90, 139);
			this.P_2X3.Name = "P_2X3";
			this.P_2X3.Size = new System.Drawing.Size(88, 42);
			this.P_2X3.TabIndex = 39;
			this.P_2X3.Text = "panelControl29";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(28, 2);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(35, 12);
			this.label28.TabIndex = 0;
			this.label28.Text = "03/08";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit20
			// 
			this.lookUpEdit20.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit20.Name = "lookUpEdit20";
			this.lookUpEdit20.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit20.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit20.Properties.Mask.EditMask = null;
			this.lookUpEdit20.Properties.NullText = "";
			this.lookUpEdit20.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit20.TabIndex = 7;
			// 
			// P_1X3
			// 
			this.P_1X3.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_1X3.Appearance.Options.UseBackColor = true;
			this.P_1X3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_1X3.Controls.Add(this.label29);
			this.P_1X3.Controls.Add(this.lookUpEdit21);
			this.P_1X3.Location = new System.Drawing.Point(3, 139);
			this.P_1X3.Name = "P_1X3";
			this.P_1X3.Size = new System.Drawing.Size(88, 42);
			this.P_1X3.TabIndex = 38;
			this.P_1X3.Text = "panelControl30";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(28, 2);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(35, 12);
			this.label29.TabIndex = 0;
			this.label29.Text = "03/08";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit21
			// 
			this.lookUpEdit21.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit21.Name = "lookUpEdit21";
			this.lookUpEdit21.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit21.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit21.Properties.Mask.EditMask = null;
			this.lookUpEdit21.Properties.NullText = "";
			this.lookUpEdit21.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit21.TabIndex = 7;
			// 
			// P_6X2
			// 
			this.P_6X2.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_6X2.Appearance.Options.UseBackColor = true;
			this.P_6X2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_6X2.Controls.Add(this.label17);
			this.P_6X2.Controls.Add(this.lookUpEdit9);
			this.P_6X2.Location = new System.Drawing.Point(438, 98);
			this.P_6X2.Name = "P_6X2";
			this.P_6X2.Size = new System.Drawing.Size(88, 42);
			this.P_6X2.TabIndex = 36;
			this.P_6X2.Text = "panelControl18";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(28, 2);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(35, 12);
			this.label17.TabIndex = 0;
			this.label17.Text = "03/08";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit9
			// 
			this.lookUpEdit9.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit9.Name = "lookUpEdit9";
			this.lookUpEdit9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit9.Properties.Mask.EditMask = null;
			this.lookUpEdit9.Properties.NullText = "";
			this.lookUpEdit9.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit9.TabIndex = 7;
			// 
			// P_5X2
			// 
			this.P_5X2.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_5X2.Appearance.Options.UseBackColor = true;
			this.P_5X2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_5X2.Controls.Add(this.label18);
			this.P_5X2.Controls.Add(this.lookUpEdit10);
			this.P_5X2.Location = new System.Drawing.Point(351, 98);
			this.P_5X2.Name = "P_5X2";
			this.P_5X2.Size = new System.Drawing.Size(88, 42);
			this.P_5X2.TabIndex = 35;
			this.P_5X2.Text = "panelControl19";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(28, 2);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(35, 12);
			this.label18.TabIndex = 0;
			this.label18.Text = "03/08";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit10
			// 
			this.lookUpEdit10.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit10.Name = "lookUpEdit10";
			this.lookUpEdit10.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit10.Properties.Mask.EditMask = null;
			this.lookUpEdit10.Properties.NullText = "";
			this.lookUpEdit10.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit10.TabIndex = 7;
			// 
			// P_4X2
			// 
			this.P_4X2.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_4X2.Appearance.Options.UseBackColor = true;
			this.P_4X2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_4X2.Controls.Add(this.label19);
			this.P_4X2.Controls.Add(this.lookUpEdit11);
			this.P_4X2.Location = new System.Drawing.Point(264, 98);
			this.P_4X2.Name = "P_4X2";
			this.P_4X2.Size = new System.Drawing.Size(88, 42);
			this.P_4X2.TabIndex = 34;
			this.P_4X2.Text = "panelControl20";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(28, 2);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(35, 12);
			this.label19.TabIndex = 0;
			this.label19.Text = "03/08";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit11
			// 
			this.lookUpEdit11.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit11.Name = "lookUpEdit11";
			this.lookUpEdit11.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit11.Properties.Mask.EditMask = null;
			this.lookUpEdit11.Properties.NullText = "";
			this.lookUpEdit11.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit11.TabIndex = 7;
			// 
			// P_3X2
			// 
			this.P_3X2.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_3X2.Appearance.Options.UseBackColor = true;
			this.P_3X2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_3X2.Controls.Add(this.label20);
			this.P_3X2.Controls.Add(this.lookUpEdit12);
			this.P_3X2.Location = new System.Drawing.Point(177, 98);
			this.P_3X2.Name = "P_3X2";
			this.P_3X2.Size = new System.Drawing.Size(88, 42);
			this.P_3X2.TabIndex = 33;
			this.P_3X2.Text = "panelControl21";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(28, 2);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(35, 12);
			this.label20.TabIndex = 0;
			this.label20.Text = "03/08";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit12
			// 
			this.lookUpEdit12.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit12.Name = "lookUpEdit12";
			this.lookUpEdit12.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit12.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit12.Properties.Mask.EditMask = null;
			this.lookUpEdit12.Properties.NullText = "";
			this.lookUpEdit12.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit12.TabIndex = 7;
			// 
			// P_2X2
			// 
			this.P_2X2.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_2X2.Appearance.Options.UseBackColor = true;
			this.P_2X2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_2X2.Controls.Add(this.label21);
			this.P_2X2.Controls.Add(this.lookUpEdit13);
			this.P_2X2.Location = new System.Drawing.Point(90, 98);
			this.P_2X2.Name = "P_2X2";
			this.P_2X2.Size = new System.Drawing.Size(88, 42);
			this.P_2X2.TabIndex = 32;
			this.P_2X2.Text = "panelControl22";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(28, 2);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(35, 12);
			this.label21.TabIndex = 0;
			this.label21.Text = "03/08";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit13
			// 
			this.lookUpEdit13.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit13.Name = "lookUpEdit13";
			this.lookUpEdit13.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit13.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit13.Properties.Mask.EditMask = null;
			this.lookUpEdit13.Properties.NullText = "";
			this.lookUpEdit13.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit13.TabIndex = 7;
			// 
			// P_1X2
			// 
			this.P_1X2.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_1X2.Appearance.Options.UseBackColor = true;
			this.P_1X2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_1X2.Controls.Add(this.label22);
			this.P_1X2.Controls.Add(this.lookUpEdit14);
			this.P_1X2.Location = new System.Drawing.Point(3, 98);
			this.P_1X2.Name = "P_1X2";
			this.P_1X2.Size = new System.Drawing.Size(88, 42);
			this.P_1X2.TabIndex = 31;
			this.P_1X2.Text = "panelControl23";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(28, 2);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(35, 12);
			this.label22.TabIndex = 0;
			this.label22.Text = "03/08";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit14
			// 
			this.lookUpEdit14.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit14.Name = "lookUpEdit14";
			this.lookUpEdit14.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit14.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit14.Properties.Mask.EditMask = null;
			this.lookUpEdit14.Properties.NullText = "";
			this.lookUpEdit14.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit14.TabIndex = 7;
			// 
			// P_6X1
			// 
			this.P_6X1.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_6X1.Appearance.Options.UseBackColor = true;
			this.P_6X1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_6X1.Controls.Add(this.label13);
			this.P_6X1.Controls.Add(this.lookUpEdit5);
			this.P_6X1.Location = new System.Drawing.Point(438, 57);
			this.P_6X1.Name = "P_6X1";
			this.P_6X1.Size = new System.Drawing.Size(88, 42);
			this.P_6X1.TabIndex = 29;
			this.P_6X1.Text = "panelControl14";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(28, 2);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(35, 12);
			this.label13.TabIndex = 0;
			this.label13.Text = "03/08";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit5
			// 
			this.lookUpEdit5.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit5.Name = "lookUpEdit5";
			this.lookUpEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit5.Properties.Mask.EditMask = null;
			this.lookUpEdit5.Properties.NullText = "";
			this.lookUpEdit5.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit5.TabIndex = 7;
			// 
			// P_5X1
			// 
			this.P_5X1.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_5X1.Appearance.Options.UseBackColor = true;
			this.P_5X1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_5X1.Controls.Add(this.label14);
			this.P_5X1.Controls.Add(this.lookUpEdit6);
			this.P_5X1.Location = new System.Drawing.Point(351, 57);
			this.P_5X1.Name = "P_5X1";
			this.P_5X1.Size = new System.Drawing.Size(88, 42);
			this.P_5X1.TabIndex = 28;
			this.P_5X1.Text = "panelControl15";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(28, 2);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(35, 12);
			this.label14.TabIndex = 0;
			this.label14.Text = "03/08";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit6
			// 
			this.lookUpEdit6.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit6.Name = "lookUpEdit6";
			this.lookUpEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit6.Properties.Mask.EditMask = null;
			this.lookUpEdit6.Properties.NullText = "";
			this.lookUpEdit6.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit6.TabIndex = 7;
			// 
			// P_4X1
			// 
			this.P_4X1.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_4X1.Appearance.Options.UseBackColor = true;
			this.P_4X1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_4X1.Controls.Add(this.lbl_4X1);
			this.P_4X1.Controls.Add(this.lookUpEdit3);
			this.P_4X1.Location = new System.Drawing.Point(264, 57);
			this.P_4X1.Name = "P_4X1";
			this.P_4X1.Size = new System.Drawing.Size(88, 42);
			this.P_4X1.TabIndex = 27;
			this.P_4X1.Text = "panelControl12";
			// 
			// lbl_4X1
			// 
			this.lbl_4X1.AutoSize = true;
			this.lbl_4X1.Location = new System.Drawing.Point(28, 2);
			this.lbl_4X1.Name = "lbl_4X1";
			this.lbl_4X1.Size = new System.Drawing.Size(35, 12);
			this.lbl_4X1.TabIndex = 0;
			this.lbl_4X1.Text = "03/08";
			this.lbl_4X1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit3
			// 
			this.lookUpEdit3.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit3.Name = "lookUpEdit3";
			this.lookUpEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit3.Properties.Mask.EditMask = null;
			this.lookUpEdit3.Properties.NullText = "";
			this.lookUpEdit3.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit3.TabIndex = 7;
			// 
			// P_3X1
			// 
			this.P_3X1.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_3X1.Appearance.Options.UseBackColor = true;
			this.P_3X1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_3X1.Controls.Add(this.lbl_3X1);
			this.P_3X1.Controls.Add(this.lookUpEdit4);
			this.P_3X1.Location = new System.Drawing.Point(177, 57);
			this.P_3X1.Name = "P_3X1";
			this.P_3X1.Size = new System.Drawing.Size(88, 42);
			this.P_3X1.TabIndex = 26;
			this.P_3X1.Text = "panelControl13";
			// 
			// lbl_3X1
			// 
			this.lbl_3X1.AutoSize = true;
			this.lbl_3X1.Location = new System.Drawing.Point(28, 2);
			this.lbl_3X1.Name = "lbl_3X1";
			this.lbl_3X1.Size = new System.Drawing.Size(35, 12);
			this.lbl_3X1.TabIndex = 0;
			this.lbl_3X1.Text = "03/08";
			this.lbl_3X1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit4
			// 
			this.lookUpEdit4.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit4.Name = "lookUpEdit4";
			this.lookUpEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit4.Properties.Mask.EditMask = null;
			this.lookUpEdit4.Properties.NullText = "";
			this.lookUpEdit4.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit4.TabIndex = 7;
			// 
			// P_2X1
			// 
			this.P_2X1.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_2X1.Appearance.Options.UseBackColor = true;
			this.P_2X1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_2X1.Controls.Add(this.lbl_2X1);
			this.P_2X1.Controls.Add(this.lookUpEdit2);
			this.P_2X1.Location = new System.Drawing.Point(90, 57);
			this.P_2X1.Name = "P_2X1";
			this.P_2X1.Size = new System.Drawing.Size(88, 42);
			this.P_2X1.TabIndex = 25;
			this.P_2X1.Text = "panelControl11";
			// 
			// lbl_2X1
			// 
			this.lbl_2X1.AutoSize = true;
			this.lbl_2X1.Location = new System.Drawing.Point(28, 2);
			this.lbl_2X1.Name = "lbl_2X1";
			this.lbl_2X1.Size = new System.Drawing.Size(35, 12);
			this.lbl_2X1.TabIndex = 0;
			this.lbl_2X1.Text = "03/08";
			this.lbl_2X1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit2
			// 
			this.lookUpEdit2.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit2.Name = "lookUpEdit2";
			this.lookUpEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit2.Properties.Mask.EditMask = null;
			this.lookUpEdit2.Properties.NullText = "";
			this.lookUpEdit2.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit2.TabIndex = 7;
			// 
			// P_1X1
			// 
			this.P_1X1.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.P_1X1.Appearance.Options.UseBackColor = true;
			this.P_1X1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.P_1X1.Controls.Add(this.lbl_1X1);
			this.P_1X1.Controls.Add(this.lookUpEdit1);
			this.P_1X1.Location = new System.Drawing.Point(3, 57);
			this.P_1X1.Name = "P_1X1";
			this.P_1X1.Size = new System.Drawing.Size(88, 42);
			this.P_1X1.TabIndex = 24;
			this.P_1X1.Text = "panelControl10";
			// 
			// lbl_1X1
			// 
			this.lbl_1X1.AutoSize = true;
			this.lbl_1X1.Location = new System.Drawing.Point(28, 2);
			this.lbl_1X1.Name = "lbl_1X1";
			this.lbl_1X1.Size = new System.Drawing.Size(35, 12);
			this.lbl_1X1.TabIndex = 0;
			this.lbl_1X1.Text = "03/08";
			this.lbl_1X1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lookUpEdit1
			// 
			this.lookUpEdit1.Location = new System.Drawing.Point(2, 17);
			this.lookUpEdit1.Name = "lookUpEdit1";
			this.lookUpEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEdit1.Properties.Mask.EditMask = null;
			this.lookUpEdit1.Properties.NullText = "";
			this.lookUpEdit1.Size = new System.Drawing.Size(83, 19);
			this.lookUpEdit1.TabIndex = 7;
			// 
			// pHeader
			// 
			this.pHeader.Appearance.BackColor = System.Drawing.Color.SteelBlue;
			this.pHeader.Appearance.Options.UseBackColor = true;
			this.pHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pHeader.Controls.Add(this.pNavigator);
			this.pHeader.Controls.Add(this.lblCurrentDate);
			this.pHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pHeader.Location = new System.Drawing.Point(1, 1);
			this.pHeader.Name = "pHeader";
			this.pHeader.Size = new System.Drawing.Size(615, 31);
			this.pHeader.TabIndex = 9;
			this.pHeader.Text = "panelControl9";
			// 
			// pNavigator
			// 
			this.pNavigator.Controls.Add(this.btnPrior);
			this.pNavigator.Controls.Add(this.btnCurrentPeriod);
			this.pNavigator.Controls.Add(this.txtCurrent);
			this.pNavigator.Controls.Add(this.btnNext);
			this.pNavigator.Location = new System.Drawing.Point(396, 1);
			this.pNavigator.Name = "pNavigator";
			this.pNavigator.Size = new System.Drawing.Size(216, 27);
			this.pNavigator.TabIndex = 14;
			// 
			// btnPrior
			// 
			this.btnPrior.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.btnPrior.Location = new System.Drawing.Point(4, 4);
			this.btnPrior.Name = "btnPrior";
			this.btnPrior.Size = new System.Drawing.Size(52, 21);
			this.btnPrior.TabIndex = 10;
			this.btnPrior.Text = "上一期";
			this.btnPrior.Click += new System.EventHandler(this.btnPrior_Click);
			// 
			// btnCurrentPeriod
			// 
			this.btnCurrentPeriod.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.btnCurrentPeriod.Location = new System.Drawing.Point(172, 4);
			this.btnCurrentPeriod.Name = "btnCurrentPeriod";
			this.btnCurrentPeriod.Size = new System.Drawing.Size(37, 21);
			this.btnCurrentPeriod.TabIndex = 13;
			this.btnCurrentPeriod.Text = "當前";
			this.btnCurrentPeriod.Click += new System.EventHandler(this.btnCurrentPeriod_Click);
			// 
			// txtCurrent
			// 
			this.txtCurrent.Location = new System.Drawing.Point(62, 4);
			this.txtCurrent.Name = "txtCurrent";
			this.txtCurrent.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.txtCurrent.Properties.Mask.EditMask = null;
			this.txtCurrent.Properties.ReadOnly = true;
			this.txtCurrent.Size = new System.Drawing.Size(55, 21);
			this.txtCurrent.TabIndex = 12;
			// 
			// btnNext
			// 
			this.btnNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.btnNext.Location = new System.Drawing.Point(118, 4);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(52, 21);
			this.btnNext.TabIndex = 11;
			this.btnNext.Text = "下一期";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// lblCurrentDate
			// 
			this.lblCurrentDate.AutoSize = true;
			this.lblCurrentDate.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblCurrentDate.Location = new System.Drawing.Point(5, 7);
			this.lblCurrentDate.Name = "lblCurrentDate";
			this.lblCurrentDate.Size = new System.Drawing.Size(107, 12);
			this.lblCurrentDate.TabIndex = 0;
			this.lblCurrentDate.Text = "2008/03/07 星期四";
			// 
			// AttendSchedule
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pContrainer);
			this.Name = "AttendSchedule";
			this.Size = new System.Drawing.Size(617, 308);
			this.Load += new System.EventHandler(this.AttendSchedule_Load);
			((System.ComponentModel.ISupportInitialize)(this.P2)).EndInit();
			this.P2.ResumeLayout(false);
			this.P2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.P3)).EndInit();
			this.P3.ResumeLayout(false);
			this.P3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.P5)).EndInit();
			this.P5.ResumeLayout(false);
			this.P5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.P4)).EndInit();
			this.P4.ResumeLayout(false);
			this.P4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.P7)).EndInit();
			this.P7.ResumeLayout(false);
			this.P7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.P6)).EndInit();
			this.P6.ResumeLayout(false);
			this.P6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.P1)).EndInit();
			this.P1.ResumeLayout(false);
			this.P1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pContrainer)).EndInit();
			this.pContrainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.P_2X6)).EndInit();
			this.P_2X6.ResumeLayout(false);
			this.P_2X6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit41.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X6)).EndInit();
			this.P_1X6.ResumeLayout(false);
			this.P_1X6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit42.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_7X5)).EndInit();
			this.P_7X5.ResumeLayout(false);
			this.P_7X5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_7X4)).EndInit();
			this.P_7X4.ResumeLayout(false);
			this.P_7X4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit8.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_7X3)).EndInit();
			this.P_7X3.ResumeLayout(false);
			this.P_7X3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit15.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_7X2)).EndInit();
			this.P_7X2.ResumeLayout(false);
			this.P_7X2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit22.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_7X1)).EndInit();
			this.P_7X1.ResumeLayout(false);
			this.P_7X1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit29.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_6X5)).EndInit();
			this.P_6X5.ResumeLayout(false);
			this.P_6X5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit30.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_5X5)).EndInit();
			this.P_5X5.ResumeLayout(false);
			this.P_5X5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit31.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_4X5)).EndInit();
			this.P_4X5.ResumeLayout(false);
			this.P_4X5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit32.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_3X5)).EndInit();
			this.P_3X5.ResumeLayout(false);
			this.P_3X5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit33.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_2X5)).EndInit();
			this.P_2X5.ResumeLayout(false);
			this.P_2X5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit34.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X5)).EndInit();
			this.P_1X5.ResumeLayout(false);
			this.P_1X5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit35.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_6X4)).EndInit();
			this.P_6X4.ResumeLayout(false);
			this.P_6X4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit23.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_5X4)).EndInit();
			this.P_5X4.ResumeLayout(false);
			this.P_5X4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit24.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_4X4)).EndInit();
			this.P_4X4.ResumeLayout(false);
			this.P_4X4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit25.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_3X4)).EndInit();
			this.P_3X4.ResumeLayout(false);
			this.P_3X4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit26.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_2X4)).EndInit();
			this.P_2X4.ResumeLayout(false);
			this.P_2X4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit27.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X4)).EndInit();
			this.P_1X4.ResumeLayout(false);
			this.P_1X4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit28.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_6X3)).EndInit();
			this.P_6X3.ResumeLayout(false);
			this.P_6X3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit16.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_5X3)).EndInit();
			this.P_5X3.ResumeLayout(false);
			this.P_5X3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit17.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_4X3)).EndInit();
			this.P_4X3.ResumeLayout(false);
			this.P_4X3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit18.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_3X3)).EndInit();
			this.P_3X3.ResumeLayout(false);
			this.P_3X3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit19.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_2X3)).EndInit();
			this.P_2X3.ResumeLayout(false);
			this.P_2X3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit20.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X3)).EndInit();
			this.P_1X3.ResumeLayout(false);
			this.P_1X3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit21.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_6X2)).EndInit();
			this.P_6X2.ResumeLayout(false);
			this.P_6X2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit9.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_5X2)).EndInit();
			this.P_5X2.ResumeLayout(false);
			this.P_5X2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_4X2)).EndInit();
			this.P_4X2.ResumeLayout(false);
			this.P_4X2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit11.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_3X2)).EndInit();
			this.P_3X2.ResumeLayout(false);
			this.P_3X2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit12.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_2X2)).EndInit();
			this.P_2X2.ResumeLayout(false);
			this.P_2X2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit13.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X2)).EndInit();
			this.P_1X2.ResumeLayout(false);
			this.P_1X2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit14.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_6X1)).EndInit();
			this.P_6X1.ResumeLayout(false);
			this.P_6X1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_5X1)).EndInit();
			this.P_5X1.ResumeLayout(false);
			this.P_5X1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_4X1)).EndInit();
			this.P_4X1.ResumeLayout(false);
			this.P_4X1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_3X1)).EndInit();
			this.P_3X1.ResumeLayout(false);
			this.P_3X1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_2X1)).EndInit();
			this.P_2X1.ResumeLayout(false);
			this.P_2X1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.P_1X1)).EndInit();
			this.P_1X1.ResumeLayout(false);
			this.P_1X1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pHeader)).EndInit();
			this.pHeader.ResumeLayout(false);
			this.pHeader.PerformLayout();
			this.pNavigator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtCurrent.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion 
		#endregion

	}
}
