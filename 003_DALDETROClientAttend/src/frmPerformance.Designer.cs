namespace DALDETRO.Client.Attend
{
    partial class frmPerformance
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl gcSummary;
        private DevExpress.XtraEditors.GroupControl gcFindGroup;
        private DevExpress.XtraEditors.SimpleButton btnAdvancedSearch;
        protected DevExpress.XtraEditors.SimpleButton btnClear;
        protected DevExpress.XtraEditors.SimpleButton btnSearchSummary;
        private DevExpress.XtraGrid.GridControl gcMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private DevExpress.XtraGrid.Columns.GridColumn colFiscalNo;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkerName;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartName;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriod;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagLock;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.GroupControl gcDetailEditor;
        private DevExpress.XtraEditors.ButtonEdit txtDepart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.GroupControl gcDetail;
        private DevExpress.XtraEditors.ButtonEdit txt_Dept;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.DateEdit date_PeriodFrom;
        private DevExpress.XtraGrid.Columns.GridColumn colGrade;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit txtPeriod;
        private DevExpress.XtraGrid.GridControl gcPerformance;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPerformance;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartName_d;
        private DevExpress.XtraGrid.Columns.GridColumn colFiscalNo_d;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkerName_d;
        private DevExpress.XtraGrid.Columns.GridColumn colGrade_d;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        protected DevExpress.XtraEditors.SimpleButton btnFind;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriod_d;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.DateEdit date_PeriodTo;
        private System.Windows.Forms.PictureBox imgLock;
        private DevExpress.XtraEditors.ButtonEdit txtEmp;
        private DevExpress.XtraEditors.ButtonEdit txt_emp;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagLock_d;
        private DevExpress.XtraGrid.Columns.GridColumn colISID;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartNo;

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
            this.gcSummary = new DevExpress.XtraEditors.GroupControl();
            this.gcMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colISID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFiscalNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagLock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcFindGroup = new DevExpress.XtraEditors.GroupControl();
            this.txt_emp = new DevExpress.XtraEditors.ButtonEdit();
            this.date_PeriodTo = new DevExpress.XtraEditors.DateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.date_PeriodFrom = new DevExpress.XtraEditors.DateEdit();
            this.txt_Dept = new DevExpress.XtraEditors.ButtonEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnAdvancedSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearchSummary = new DevExpress.XtraEditors.SimpleButton();
            this.gcDetailEditor = new DevExpress.XtraEditors.GroupControl();
            this.txtEmp = new DevExpress.XtraEditors.ButtonEdit();
            this.imgLock = new System.Windows.Forms.PictureBox();
            this.btnFind = new DevExpress.XtraEditors.SimpleButton();
            this.txtPeriod = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDepart = new DevExpress.XtraEditors.ButtonEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gcDetail = new DevExpress.XtraEditors.GroupControl();
            this.gcPerformance = new DevExpress.XtraGrid.GridControl();
            this.gvPerformance = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDepartName_d = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFiscalNo_d = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWorkerName_d = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPeriod_d = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrade_d = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagLock_d = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).BeginInit();
            this.tcBusiness.SuspendLayout();
            this.tpSummary.SuspendLayout();
            this.tpDetail.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).BeginInit();
            this.gcNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            this.gcSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFindGroup)).BeginInit();
            this.gcFindGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_emp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_PeriodTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_PeriodTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_PeriodFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_PeriodFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Dept.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetailEditor)).BeginInit();
            this.gcDetailEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            this.gcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // tpSummary
            // 
            this.tpSummary.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpSummary.Appearance.PageClient.Options.UseBackColor = true;
            this.tpSummary.Controls.Add(this.gcSummary);
            this.tpSummary.Controls.Add(this.gcFindGroup);
            // 
            // tpDetail
            // 
            this.tpDetail.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpDetail.Appearance.PageClient.Options.UseBackColor = true;
            this.tpDetail.Controls.Add(this.gcDetail);
            this.tpDetail.Controls.Add(this.gcDetailEditor);
            // 
            // controlNavigatorSummary
            // 
            this.controlNavigatorSummary.Buttons.Append.Visible = false;
            this.controlNavigatorSummary.Buttons.CancelEdit.Visible = false;
            this.controlNavigatorSummary.Buttons.Edit.Visible = false;
            this.controlNavigatorSummary.Buttons.EndEdit.Visible = false;
            this.controlNavigatorSummary.Buttons.NextPage.Visible = false;
            this.controlNavigatorSummary.Buttons.PrevPage.Visible = false;
            this.controlNavigatorSummary.Buttons.Remove.Visible = false;
            // 
            // gcSummary
            // 
            this.gcSummary.Controls.Add(this.gcMaster);
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.Location = new System.Drawing.Point(0, 65);
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.Size = new System.Drawing.Size(801, 370);
            this.gcSummary.TabIndex = 2;
            // 
            // gcMaster
            // 
            this.gcMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMaster.Location = new System.Drawing.Point(2, 23);
            this.gcMaster.MainView = this.gvMaster;
            this.gcMaster.Name = "gcMaster";
            this.gcMaster.Size = new System.Drawing.Size(797, 345);
            this.gcMaster.TabIndex = 5;
            this.gcMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster,
            this.gridView2});
            // 
            // gvMaster
            // 
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colISID,
            this.colDepartNo,
            this.colDepartName,
            this.colFiscalNo,
            this.colWorkerName,
            this.colPeriod,
            this.colGrade,
            this.colFlagLock});
            this.gvMaster.GridControl = this.gcMaster;
            this.gvMaster.Name = "gvMaster";
            // 
            // colISID
            // 
            this.colISID.Caption = "ID";
            this.colISID.FieldName = "ISID";
            this.colISID.Name = "colISID";
            // 
            // colDepartNo
            // 
            this.colDepartNo.Caption = "部门代码";
            this.colDepartNo.FieldName = "DepartNo";
            this.colDepartNo.Name = "colDepartNo";
            this.colDepartNo.Visible = true;
            this.colDepartNo.VisibleIndex = 0;
            // 
            // colDepartName
            // 
            this.colDepartName.Caption = "部门名称";
            this.colDepartName.FieldName = "DepartName";
            this.colDepartName.Name = "colDepartName";
            this.colDepartName.Visible = true;
            this.colDepartName.VisibleIndex = 1;
            // 
            // colFiscalNo
            // 
            this.colFiscalNo.Caption = "工号";
            this.colFiscalNo.FieldName = "FiscalNo";
            this.colFiscalNo.Name = "colFiscalNo";
            this.colFiscalNo.Visible = true;
            this.colFiscalNo.VisibleIndex = 2;
            // 
            // colWorkerName
            // 
            this.colWorkerName.Caption = "姓名";
            this.colWorkerName.FieldName = "WorkerName";
            this.colWorkerName.Name = "colWorkerName";
            this.colWorkerName.Visible = true;
            this.colWorkerName.VisibleIndex = 3;
            // 
            // colPeriod
            // 
            this.colPeriod.Caption = "期间";
            this.colPeriod.FieldName = "Period";
            this.colPeriod.Name = "colPeriod";
            this.colPeriod.Visible = true;
            this.colPeriod.VisibleIndex = 4;
            // 
            // colGrade
            // 
            this.colGrade.Caption = "评价";
            this.colGrade.DisplayFormat.FormatString = "0.00";
            this.colGrade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colGrade.FieldName = "Grade";
            this.colGrade.Name = "colGrade";
            this.colGrade.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colGrade.Visible = true;
            this.colGrade.VisibleIndex = 5;
            // 
            // colFlagLock
            // 
            this.colFlagLock.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colFlagLock.AppearanceCell.Options.UseBackColor = true;
            this.colFlagLock.Caption = "锁定";
            this.colFlagLock.FieldName = "FlagLock";
            this.colFlagLock.Name = "colFlagLock";
            this.colFlagLock.Visible = true;
            this.colFlagLock.VisibleIndex = 6;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcMaster;
            this.gridView2.Name = "gridView2";
            // 
            // gcFindGroup
            // 
            this.gcFindGroup.Controls.Add(this.txt_emp);
            this.gcFindGroup.Controls.Add(this.date_PeriodTo);
            this.gcFindGroup.Controls.Add(this.label6);
            this.gcFindGroup.Controls.Add(this.label4);
            this.gcFindGroup.Controls.Add(this.date_PeriodFrom);
            this.gcFindGroup.Controls.Add(this.txt_Dept);
            this.gcFindGroup.Controls.Add(this.label2);
            this.gcFindGroup.Controls.Add(this.label3);
            this.gcFindGroup.Controls.Add(this.btnAdvancedSearch);
            this.gcFindGroup.Controls.Add(this.btnClear);
            this.gcFindGroup.Controls.Add(this.btnSearchSummary);
            this.gcFindGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcFindGroup.Location = new System.Drawing.Point(0, 0);
            this.gcFindGroup.Name = "gcFindGroup";
            this.gcFindGroup.Size = new System.Drawing.Size(801, 65);
            this.gcFindGroup.TabIndex = 2;
            this.gcFindGroup.Text = "查找";
            // 
            // txt_emp
            // 
            this.txt_emp.Location = new System.Drawing.Point(191, 28);
            this.txt_emp.Name = "txt_emp";
            this.txt_emp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txt_emp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_emp.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txt_emp.Size = new System.Drawing.Size(100, 21);
            this.txt_emp.TabIndex = 171;
            this.txt_emp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txt_emp_ButtonClick);
            // 
            // date_PeriodTo
            // 
            this.date_PeriodTo.EditValue = "";
            this.date_PeriodTo.Location = new System.Drawing.Point(466, 28);
            this.date_PeriodTo.Name = "date_PeriodTo";
            this.date_PeriodTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_PeriodTo.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_PeriodTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_PeriodTo.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_PeriodTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_PeriodTo.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_PeriodTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_PeriodTo.Size = new System.Drawing.Size(100, 21);
            this.date_PeriodTo.TabIndex = 86;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label6.Location = new System.Drawing.Point(447, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 15);
            this.label6.TabIndex = 85;
            this.label6.Text = "至";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label4.Location = new System.Drawing.Point(315, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 15);
            this.label4.TabIndex = 84;
            this.label4.Text = "期间";
            // 
            // date_PeriodFrom
            // 
            this.date_PeriodFrom.EditValue = "";
            this.date_PeriodFrom.Location = new System.Drawing.Point(347, 28);
            this.date_PeriodFrom.Name = "date_PeriodFrom";
            this.date_PeriodFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_PeriodFrom.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.date_PeriodFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_PeriodFrom.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.date_PeriodFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.date_PeriodFrom.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.date_PeriodFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_PeriodFrom.Size = new System.Drawing.Size(100, 21);
            this.date_PeriodFrom.TabIndex = 83;
            // 
            // txt_Dept
            // 
            this.txt_Dept.Location = new System.Drawing.Point(46, 28);
            this.txt_Dept.Name = "txt_Dept";
            this.txt_Dept.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txt_Dept.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_Dept.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txt_Dept.Size = new System.Drawing.Size(100, 21);
            this.txt_Dept.TabIndex = 82;
            this.txt_Dept.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txt_Dept_ButtonClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.Location = new System.Drawing.Point(162, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 80;
            this.label2.Text = "工号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label3.Location = new System.Drawing.Point(17, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 15);
            this.label3.TabIndex = 79;
            this.label3.Text = "部门";
            // 
            // btnAdvancedSearch
            // 
            this.btnAdvancedSearch.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnAdvancedSearch.Location = new System.Drawing.Point(719, 25);
            this.btnAdvancedSearch.Name = "btnAdvancedSearch";
            this.btnAdvancedSearch.Size = new System.Drawing.Size(67, 26);
            this.btnAdvancedSearch.TabIndex = 78;
            this.btnAdvancedSearch.Text = "高级查询";
            // 
            // btnClear
            // 
            this.btnClear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnClear.Location = new System.Drawing.Point(645, 25);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(67, 26);
            this.btnClear.TabIndex = 77;
            this.btnClear.Text = "清空";
            // 
            // btnSearchSummary
            // 
            this.btnSearchSummary.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnSearchSummary.Location = new System.Drawing.Point(572, 25);
            this.btnSearchSummary.Name = "btnSearchSummary";
            this.btnSearchSummary.Size = new System.Drawing.Size(67, 26);
            this.btnSearchSummary.TabIndex = 76;
            this.btnSearchSummary.Text = "查找";
            // 
            // gcDetailEditor
            // 
            this.gcDetailEditor.Controls.Add(this.txtEmp);
            this.gcDetailEditor.Controls.Add(this.imgLock);
            this.gcDetailEditor.Controls.Add(this.btnFind);
            this.gcDetailEditor.Controls.Add(this.txtPeriod);
            this.gcDetailEditor.Controls.Add(this.label5);
            this.gcDetailEditor.Controls.Add(this.txtDepart);
            this.gcDetailEditor.Controls.Add(this.label1);
            this.gcDetailEditor.Controls.Add(this.label8);
            this.gcDetailEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcDetailEditor.Location = new System.Drawing.Point(0, 0);
            this.gcDetailEditor.Name = "gcDetailEditor";
            this.gcDetailEditor.Size = new System.Drawing.Size(801, 80);
            this.gcDetailEditor.TabIndex = 2;
            // 
            // txtEmp
            // 
            this.txtEmp.Location = new System.Drawing.Point(227, 31);
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtEmp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEmp.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtEmp.Size = new System.Drawing.Size(100, 21);
            this.txtEmp.TabIndex = 1;
            this.txtEmp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtEmp_ButtonClick);
            // 
            // imgLock
            // 
            this.imgLock.Location = new System.Drawing.Point(623, 20);
            this.imgLock.Name = "imgLock";
            this.imgLock.Size = new System.Drawing.Size(80, 60);
            this.imgLock.TabIndex = 169;
            this.imgLock.TabStop = false;
            // 
            // btnFind
            // 
            this.btnFind.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnFind.Location = new System.Drawing.Point(530, 28);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(67, 26);
            this.btnFind.TabIndex = 3;
            this.btnFind.Text = "查找";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txtPeriod
            // 
            this.txtPeriod.Location = new System.Drawing.Point(399, 31);
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.Properties.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.txtPeriod.Properties.Appearance.Options.UseBackColor = true;
            this.txtPeriod.Size = new System.Drawing.Size(100, 21);
            this.txtPeriod.TabIndex = 2;
            this.txtPeriod.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label5.Location = new System.Drawing.Point(361, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 15);
            this.label5.TabIndex = 85;
            this.label5.Text = "期间";
            // 
            // txtDepart
            // 
            this.txtDepart.Location = new System.Drawing.Point(64, 31);
            this.txtDepart.Name = "txtDepart";
            this.txtDepart.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtDepart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDepart.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtDepart.Size = new System.Drawing.Size(100, 21);
            this.txtDepart.TabIndex = 0;
            this.txtDepart.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDepart_ButtonClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.Location = new System.Drawing.Point(198, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 55;
            this.label1.Text = "工号";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label8.Location = new System.Drawing.Point(25, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 15);
            this.label8.TabIndex = 53;
            this.label8.Text = "部门";
            // 
            // gcDetail
            // 
            this.gcDetail.Controls.Add(this.gcPerformance);
            this.gcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetail.Location = new System.Drawing.Point(0, 80);
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.Size = new System.Drawing.Size(801, 355);
            this.gcDetail.TabIndex = 3;
            this.gcDetail.Text = "明细表";
            // 
            // gcPerformance
            // 
            this.gcPerformance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPerformance.Location = new System.Drawing.Point(2, 23);
            this.gcPerformance.MainView = this.gvPerformance;
            this.gcPerformance.Name = "gcPerformance";
            this.gcPerformance.Size = new System.Drawing.Size(797, 330);
            this.gcPerformance.TabIndex = 6;
            this.gcPerformance.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPerformance,
            this.gridView3});
            // 
            // gvPerformance
            // 
            this.gvPerformance.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDepartName_d,
            this.colFiscalNo_d,
            this.colWorkerName_d,
            this.colPeriod_d,
            this.colGrade_d,
            this.colFlagLock_d});
            this.gvPerformance.GridControl = this.gcPerformance;
            this.gvPerformance.Name = "gvPerformance";
            this.gvPerformance.OptionsView.ColumnAutoWidth = false;
            this.gvPerformance.OptionsView.ShowGroupPanel = false;
            // 
            // colDepartName_d
            // 
            this.colDepartName_d.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colDepartName_d.AppearanceCell.Options.UseBackColor = true;
            this.colDepartName_d.Caption = "部门名称";
            this.colDepartName_d.FieldName = "DepartName";
            this.colDepartName_d.Name = "colDepartName_d";
            this.colDepartName_d.OptionsColumn.AllowEdit = false;
            this.colDepartName_d.Visible = true;
            this.colDepartName_d.VisibleIndex = 0;
            // 
            // colFiscalNo_d
            // 
            this.colFiscalNo_d.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colFiscalNo_d.AppearanceCell.Options.UseBackColor = true;
            this.colFiscalNo_d.Caption = "工号";
            this.colFiscalNo_d.FieldName = "FiscalNo";
            this.colFiscalNo_d.Name = "colFiscalNo_d";
            this.colFiscalNo_d.OptionsColumn.AllowEdit = false;
            this.colFiscalNo_d.Visible = true;
            this.colFiscalNo_d.VisibleIndex = 1;
            this.colFiscalNo_d.Width = 94;
            // 
            // colWorkerName_d
            // 
            this.colWorkerName_d.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colWorkerName_d.AppearanceCell.Options.UseBackColor = true;
            this.colWorkerName_d.Caption = "姓名";
            this.colWorkerName_d.FieldName = "WorkerName";
            this.colWorkerName_d.Name = "colWorkerName_d";
            this.colWorkerName_d.OptionsColumn.AllowEdit = false;
            this.colWorkerName_d.Visible = true;
            this.colWorkerName_d.VisibleIndex = 2;
            this.colWorkerName_d.Width = 130;
            // 
            // colPeriod_d
            // 
            this.colPeriod_d.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colPeriod_d.AppearanceCell.Options.UseBackColor = true;
            this.colPeriod_d.Caption = "期间";
            this.colPeriod_d.FieldName = "Period";
            this.colPeriod_d.Name = "colPeriod_d";
            this.colPeriod_d.OptionsColumn.AllowEdit = false;
            this.colPeriod_d.Visible = true;
            this.colPeriod_d.VisibleIndex = 3;
            this.colPeriod_d.Width = 94;
            // 
            // colGrade_d
            // 
            this.colGrade_d.Caption = "评价";
            this.colGrade_d.DisplayFormat.FormatString = "0.00";
            this.colGrade_d.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colGrade_d.FieldName = "Grade";
            this.colGrade_d.Name = "colGrade_d";
            this.colGrade_d.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colGrade_d.Visible = true;
            this.colGrade_d.VisibleIndex = 4;
            // 
            // colFlagLock_d
            // 
            this.colFlagLock_d.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colFlagLock_d.AppearanceCell.Options.UseBackColor = true;
            this.colFlagLock_d.Caption = "锁定";
            this.colFlagLock_d.FieldName = "FlagLock";
            this.colFlagLock_d.Name = "colFlagLock_d";
            this.colFlagLock_d.OptionsColumn.AllowEdit = false;
            this.colFlagLock_d.Visible = true;
            this.colFlagLock_d.VisibleIndex = 5;
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gcPerformance;
            this.gridView3.Name = "gridView3";
            // 
            // frmPerformance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(803, 477);
            this.Name = "frmPerformance";
            this.Text = "绩效评价";
            this.Load += new System.EventHandler(this.frmPerformance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).EndInit();
            this.tcBusiness.ResumeLayout(false);
            this.tpSummary.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).EndInit();
            this.gcNavigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            this.gcSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFindGroup)).EndInit();
            this.gcFindGroup.ResumeLayout(false);
            this.gcFindGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_emp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_PeriodTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_PeriodTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_PeriodFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_PeriodFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Dept.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetailEditor)).EndInit();
            this.gcDetailEditor.ResumeLayout(false);
            this.gcDetailEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            this.gcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
