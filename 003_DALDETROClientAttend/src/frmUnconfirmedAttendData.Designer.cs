using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DALDETRO.Client.Attend
{
    partial class frmUnconfirmedAttendData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mSeparateLine1 = new DALDETRO.Client.ControlLibrary.MSeparateLine();
            this.label5 = new System.Windows.Forms.Label();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFiscalNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttendDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActShift = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeave1_On = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeave1_Off = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeave2_On = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeave2_Off = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeave3_On = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeave3_Off = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOver1_On = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOver1_Off = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOver2_On = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOver2_Off = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 131;
            this.label3.Text = "请选择粮期";
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.Location = new System.Drawing.Point(80, 10);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Period", 30, "粮期"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FromDate", "起始", 40, DevExpress.Utils.FormatType.DateTime, "yyyy-MM-dd", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ToDate", "结束", 40, DevExpress.Utils.FormatType.DateTime, "yyyy-MM-dd", true, DevExpress.Utils.HorzAlignment.Default)});
            this.lookUpEdit1.Properties.NullText = "";
            this.lookUpEdit1.Properties.PopupWidth = 300;
            this.lookUpEdit1.Size = new System.Drawing.Size(89, 21);
            this.lookUpEdit1.TabIndex = 130;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel1.Controls.Add(this.mSeparateLine1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.lookUpEdit1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(787, 66);
            this.panel1.TabIndex = 132;
            // 
            // mSeparateLine1
            // 
            this.mSeparateLine1.Location = new System.Drawing.Point(2, 60);
            this.mSeparateLine1.Name = "mSeparateLine1";
            this.mSeparateLine1.Size = new System.Drawing.Size(780, 2);
            this.mSeparateLine1.TabIndex = 135;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.Location = new System.Drawing.Point(5, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(325, 15);
            this.label5.TabIndex = 134;
            this.label5.Text = "符号说明: N:无薪 ~加班 *请假/出差 D:直落 M:签卡 ? 待确认. ";
            // 
            // btnExport
            // 
            this.btnExport.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnExport.Location = new System.Drawing.Point(666, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(96, 23);
            this.btnExport.TabIndex = 133;
            this.btnExport.Text = "输出Excel (&E)";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnSearch.Location = new System.Drawing.Point(178, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 132;
            this.btnSearch.Text = "查询 (&S)";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gcSummary
            // 
            this.gcSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSummary.Location = new System.Drawing.Point(0, 72);
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.Size = new System.Drawing.Size(787, 433);
            this.gcSummary.TabIndex = 133;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvSummary.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvSummary.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvSummary.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gvSummary.ColumnPanelRowHeight = 35;
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFiscalNo,
            this.colAttendDate,
            this.colActShift,
            this.colLeave1_On,
            this.colLeave1_Off,
            this.colLeave2_On,
            this.colLeave2_Off,
            this.colLeave3_On,
            this.colLeave3_Off,
            this.colOver1_On,
            this.colOver1_Off,
            this.colOver2_On,
            this.colOver2_Off});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsBehavior.Editable = false;
            this.gvSummary.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            this.gvSummary.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // colFiscalNo
            // 
            this.colFiscalNo.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colFiscalNo.AppearanceCell.Options.UseBackColor = true;
            this.colFiscalNo.Caption = "工号";
            this.colFiscalNo.FieldName = "FiscalNo";
            this.colFiscalNo.Name = "colFiscalNo";
            this.colFiscalNo.OptionsFilter.AllowAutoFilter = false;
            this.colFiscalNo.OptionsFilter.AllowFilter = false;
            this.colFiscalNo.SummaryItem.DisplayFormat = "记录:{0}";
            this.colFiscalNo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colFiscalNo.Visible = true;
            this.colFiscalNo.VisibleIndex = 0;
            this.colFiscalNo.Width = 52;
            // 
            // colAttendDate
            // 
            this.colAttendDate.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colAttendDate.AppearanceCell.Options.UseBackColor = true;
            this.colAttendDate.Caption = "考勤日期";
            this.colAttendDate.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.colAttendDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colAttendDate.FieldName = "AttendDate";
            this.colAttendDate.Name = "colAttendDate";
            this.colAttendDate.OptionsFilter.AllowAutoFilter = false;
            this.colAttendDate.OptionsFilter.AllowFilter = false;
            this.colAttendDate.Visible = true;
            this.colAttendDate.VisibleIndex = 1;
            this.colAttendDate.Width = 76;
            // 
            // colActShift
            // 
            this.colActShift.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colActShift.AppearanceCell.Options.UseBackColor = true;
            this.colActShift.Caption = "班次";
            this.colActShift.FieldName = "ShiftCode";
            this.colActShift.Name = "colActShift";
            this.colActShift.OptionsFilter.AllowAutoFilter = false;
            this.colActShift.OptionsFilter.AllowFilter = false;
            this.colActShift.Visible = true;
            this.colActShift.VisibleIndex = 2;
            this.colActShift.Width = 43;
            // 
            // colLeave1_On
            // 
            this.colLeave1_On.AppearanceCell.BackColor = System.Drawing.Color.Linen;
            this.colLeave1_On.AppearanceCell.Options.UseBackColor = true;
            this.colLeave1_On.AppearanceHeader.Options.UseTextOptions = true;
            this.colLeave1_On.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colLeave1_On.Caption = "(请假) 上班1";
            this.colLeave1_On.FieldName = "Leave1_On";
            this.colLeave1_On.Name = "colLeave1_On";
            this.colLeave1_On.OptionsFilter.AllowAutoFilter = false;
            this.colLeave1_On.OptionsFilter.AllowFilter = false;
            this.colLeave1_On.Visible = true;
            this.colLeave1_On.VisibleIndex = 3;
            this.colLeave1_On.Width = 59;
            // 
            // colLeave1_Off
            // 
            this.colLeave1_Off.AppearanceCell.BackColor = System.Drawing.Color.Linen;
            this.colLeave1_Off.AppearanceCell.Options.UseBackColor = true;
            this.colLeave1_Off.Caption = "(请假) 下班1";
            this.colLeave1_Off.FieldName = "Leave1_Off";
            this.colLeave1_Off.Name = "colLeave1_Off";
            this.colLeave1_Off.OptionsFilter.AllowAutoFilter = false;
            this.colLeave1_Off.OptionsFilter.AllowFilter = false;
            this.colLeave1_Off.Visible = true;
            this.colLeave1_Off.VisibleIndex = 4;
            this.colLeave1_Off.Width = 59;
            // 
            // colLeave2_On
            // 
            this.colLeave2_On.AppearanceCell.BackColor = System.Drawing.Color.Linen;
            this.colLeave2_On.AppearanceCell.Options.UseBackColor = true;
            this.colLeave2_On.Caption = "(请假) 上班2";
            this.colLeave2_On.FieldName = "Leave2_On";
            this.colLeave2_On.Name = "colLeave2_On";
            this.colLeave2_On.OptionsFilter.AllowAutoFilter = false;
            this.colLeave2_On.OptionsFilter.AllowFilter = false;
            this.colLeave2_On.Visible = true;
            this.colLeave2_On.VisibleIndex = 5;
            this.colLeave2_On.Width = 59;
            // 
            // colLeave2_Off
            // 
            this.colLeave2_Off.AppearanceCell.BackColor = System.Drawing.Color.Linen;
            this.colLeave2_Off.AppearanceCell.Options.UseBackColor = true;
            this.colLeave2_Off.Caption = "(请假) 下班2";
            this.colLeave2_Off.FieldName = "Leave2_Off";
            this.colLeave2_Off.Name = "colLeave2_Off";
            this.colLeave2_Off.OptionsFilter.AllowAutoFilter = false;
            this.colLeave2_Off.OptionsFilter.AllowFilter = false;
            this.colLeave2_Off.Visible = true;
            this.colLeave2_Off.VisibleIndex = 6;
            this.colLeave2_Off.Width = 59;
            // 
            // colLeave3_On
            // 
            this.colLeave3_On.AppearanceCell.BackColor = System.Drawing.Color.Linen;
            this.colLeave3_On.AppearanceCell.Options.UseBackColor = true;
            this.colLeave3_On.Caption = "(请假) 上班3";
            this.colLeave3_On.FieldName = "Leave3_On";
            this.colLeave3_On.Name = "colLeave3_On";
            this.colLeave3_On.OptionsFilter.AllowAutoFilter = false;
            this.colLeave3_On.OptionsFilter.AllowFilter = false;
            this.colLeave3_On.Visible = true;
            this.colLeave3_On.VisibleIndex = 7;
            this.colLeave3_On.Width = 59;
            // 
            // colLeave3_Off
            // 
            this.colLeave3_Off.AppearanceCell.BackColor = System.Drawing.Color.Linen;
            this.colLeave3_Off.AppearanceCell.Options.UseBackColor = true;
            this.colLeave3_Off.Caption = "(请假) 下班3";
            this.colLeave3_Off.FieldName = "Leave3_Off";
            this.colLeave3_Off.Name = "colLeave3_Off";
            this.colLeave3_Off.OptionsFilter.AllowAutoFilter = false;
            this.colLeave3_Off.OptionsFilter.AllowFilter = false;
            this.colLeave3_Off.Visible = true;
            this.colLeave3_Off.VisibleIndex = 8;
            this.colLeave3_Off.Width = 59;
            // 
            // colOver1_On
            // 
            this.colOver1_On.AppearanceCell.BackColor = System.Drawing.Color.Moccasin;
            this.colOver1_On.AppearanceCell.Options.UseBackColor = true;
            this.colOver1_On.Caption = "(加班) 上班1";
            this.colOver1_On.FieldName = "Over1_On";
            this.colOver1_On.Name = "colOver1_On";
            this.colOver1_On.OptionsFilter.AllowAutoFilter = false;
            this.colOver1_On.OptionsFilter.AllowFilter = false;
            this.colOver1_On.Visible = true;
            this.colOver1_On.VisibleIndex = 9;
            this.colOver1_On.Width = 59;
            // 
            // colOver1_Off
            // 
            this.colOver1_Off.AppearanceCell.BackColor = System.Drawing.Color.Moccasin;
            this.colOver1_Off.AppearanceCell.Options.UseBackColor = true;
            this.colOver1_Off.Caption = "(加班) 下班1";
            this.colOver1_Off.FieldName = "Over1_Off";
            this.colOver1_Off.Name = "colOver1_Off";
            this.colOver1_Off.OptionsFilter.AllowAutoFilter = false;
            this.colOver1_Off.OptionsFilter.AllowFilter = false;
            this.colOver1_Off.Visible = true;
            this.colOver1_Off.VisibleIndex = 10;
            this.colOver1_Off.Width = 59;
            // 
            // colOver2_On
            // 
            this.colOver2_On.AppearanceCell.BackColor = System.Drawing.Color.Moccasin;
            this.colOver2_On.AppearanceCell.Options.UseBackColor = true;
            this.colOver2_On.Caption = "(加班) 上班2";
            this.colOver2_On.FieldName = "Over2_On";
            this.colOver2_On.Name = "colOver2_On";
            this.colOver2_On.OptionsFilter.AllowAutoFilter = false;
            this.colOver2_On.OptionsFilter.AllowFilter = false;
            this.colOver2_On.Visible = true;
            this.colOver2_On.VisibleIndex = 11;
            this.colOver2_On.Width = 59;
            // 
            // colOver2_Off
            // 
            this.colOver2_Off.AppearanceCell.BackColor = System.Drawing.Color.Moccasin;
            this.colOver2_Off.AppearanceCell.Options.UseBackColor = true;
            this.colOver2_Off.Caption = "(加班) 下班2";
            this.colOver2_Off.FieldName = "Over2_Off";
            this.colOver2_Off.Name = "colOver2_Off";
            this.colOver2_Off.OptionsFilter.AllowAutoFilter = false;
            this.colOver2_Off.OptionsFilter.AllowFilter = false;
            this.colOver2_Off.Visible = true;
            this.colOver2_Off.VisibleIndex = 12;
            this.colOver2_Off.Width = 59;
            // 
            // frmUnconfirmedAttendData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(787, 505);
            this.Controls.Add(this.gcSummary);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "frmUnconfirmedAttendData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "未确认的考勤数据";
            this.Load += new System.EventHandler(this.frmUnconfirmedAttendData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
