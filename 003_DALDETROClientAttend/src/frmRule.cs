/*
 * Maintains rule records on one form with a summary grid and a detail page. The summary grid is
 * searched by a code range or through the advanced-search dialog. The detail page shows the header
 * fields in two text editors and the settings in a vertical grid, whose rows are built once in the
 * constructor from a definition table fetched through RuleProxy. The overridden base actions
 * (view, add, edit, delete, lock, clone, cancel, save) all load or change the shared DataSet
 * _CurrentBusiness through the proxy. They then bind its header table to the text editors and its
 * detail table to the vertical grid, and choose their branch from the base form's _ActionType.
 * Saving has a fixed order: commit the pending editor values, set the header row state, validate,
 * save, then rebind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DALDETRO.Shared.Common;
using DALDETRO.Client.ModuleBase;
using DALDETRO.Shared.DataEntity;
using DALDETRO.Shared.DataEntity.AttendSystem;
using DALDETRO.Client.DevUtility;
using DALDETRO.Client.Language;
using DALDETRO.Client.DataProxy;
using DevExpress.XtraEditors.Repository;

namespace DALDETRO.Client.Attend
{
    /// <summary>
    /// Fills in the base form's hooks for search, binding, authorization and record actions, so the
    /// base class drives when each method below runs.
    /// </summary>
    public class frmRule : frmBaseBusiness
    {        
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraEditors.GroupControl gcFindGroup;
        private DevExpress.XtraEditors.TextEdit txt_RuleTo;
        private DevExpress.XtraEditors.TextEdit txt_RuleFrom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        protected DevExpress.XtraEditors.SimpleButton btnAdvancedSearch;
        protected DevExpress.XtraEditors.SimpleButton btnClear;
        protected DevExpress.XtraEditors.SimpleButton btnSearchSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colRuleCode;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagLock;
        private DevExpress.XtraEditors.GroupControl groupControlDetail;
        private System.Windows.Forms.PictureBox imgRule;
        private DevExpress.XtraEditors.TextEdit txtRuleCode;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.GroupControl gcDetail;
        private DevExpress.XtraVerticalGrid.VGridControl vGridRuleDetail;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    
        /// <summary>
        /// Setting definitions from the proxy. Both row builders read them, and DoBindingDetailGrid
        /// passes them on to seed default rows in Add mode. When this is null or empty, no rows are
        /// built at all.
        /// </summary>
        private DataTable _dtBinder;

        /// <summary>
        /// Holds the rule currently shown, with a header table TRule.TableName and a detail table
        /// TRuleDetail.TableName. DoViewContent replaces the whole object, while AddSummary and
        /// CloneBusiness receive it in place.
        /// </summary>
        DataSet _CurrentBusiness;        
        RuleProxy _DataProxy;
        private Font _Font;
        private Font _DetailFont;
        /// <summary>
        /// Category rows are found again by their caption text, so if both localized captions were
        /// equal, every category row would take the numeric branch in BingdingVDetailEditorRow.
        /// </summary>
        private string _numericCategory;
        private string _choiceCategory;
        /// <summary>
        /// Width in pixels of the vertical grid's row header column. It is applied in
        /// SetVGirdAppereance.
        /// </summary>
        private int _ColumnSize;

        /// <summary>
        /// The steps run in order: controls first, then the proxy and captions, then the rows that
        /// depend on both.
        /// </summary>
        public frmRule()
        {
            InitializeComponent();

            _DataProxy = new RuleProxy();
            // Hands the summary view to the base form, which uses _SummaryView for focus, key
            // lookup and advanced search.
            _SummaryView = gvSummary;
            _CurrentBusiness = new DataSet();

            // The captions must exist before the row builders run, because the category rows are
            // created with them and then matched by them.
            _numericCategory = LAN.GetMsg(this, "FigureProject");
            _choiceCategory = LAN.GetMsg(this, "SelectProject");
            _Font = new Font(this.Font, FontStyle.Bold);
            _DetailFont = this.Font;
            _ColumnSize = 200;

            // The category rows must exist before the editor rows, since the editor rows are
            // attached as their children.
            BingdingVDetailCategoryRow();
            BingdingVDetailEditorRow();

            // Every cell edited in the vertical grid passes through OnValidatingEditor before its
            // value is accepted.
            vGridRuleDetail.ValidatingEditor += new BaseContainerValidateEditorEventHandler(OnValidatingEditor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gcFindGroup = new DevExpress.XtraEditors.GroupControl();
            this.txt_RuleTo = new DevExpress.XtraEditors.TextEdit();
            this.txt_RuleFrom = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnAdvancedSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearchSummary = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRuleCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagLock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControlDetail = new DevExpress.XtraEditors.GroupControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.imgRule = new System.Windows.Forms.PictureBox();
            this.txtRuleCode = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.gcDetail = new DevExpress.XtraEditors.GroupControl();
            this.vGridRuleDetail = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).BeginInit();
            this.tcBusiness.SuspendLayout();
            this.tpSummary.SuspendLayout();
            this.tpDetail.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).BeginInit();
            this.gcNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFindGroup)).BeginInit();
            this.gcFindGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RuleTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RuleFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDetail)).BeginInit();
            this.groupControlDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuleCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            this.gcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridRuleDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // tcBusiness
            // 
            this.tcBusiness.Size = new System.Drawing.Size(735, 426);
            // 
            // tpSummary
            // 
            this.tpSummary.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpSummary.Appearance.PageClient.Options.UseBackColor = true;
            this.tpSummary.Controls.Add(this.panelControl1);
            this.tpSummary.Controls.Add(this.gcFindGroup);
            this.tpSummary.Size = new System.Drawing.Size(733, 404);
            // 
            // tpDetail
            // 
            this.tpDetail.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpDetail.Appearance.PageClient.Options.UseBackColor = true;
            this.tpDetail.Controls.Add(this.gcDetail);
            this.tpDetail.Controls.Add(this.groupControlDetail);
            this.tpDetail.Size = new System.Drawing.Size(733, 402);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Location = new System.Drawing.Point(0, 18);
            this.pnlSummary.Size = new System.Drawing.Size(735, 426);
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
            this.controlNavigatorSummary.Size = new System.Drawing.Size(151, 18);
            // 
            // gcNavigator
            // 
            this.gcNavigator.Size = new System.Drawing.Size(735, 18);
            // 
            // gcFindGroup
            // 
            this.gcFindGroup.Controls.Add(this.txt_RuleTo);
            this.gcFindGroup.Controls.Add(this.txt_RuleFrom);
            this.gcFindGroup.Controls.Add(this.label6);
            this.gcFindGroup.Controls.Add(this.label5);
            this.gcFindGroup.Controls.Add(this.btnAdvancedSearch);
            this.gcFindGroup.Controls.Add(this.btnClear);
            this.gcFindGroup.Controls.Add(this.btnSearchSummary);
            this.gcFindGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcFindGroup.Location = new System.Drawing.Point(0, 0);
            this.gcFindGroup.Name = "gcFindGroup";
            this.gcFindGroup.Size = new System.Drawing.Size(733, 59);
            this.gcFindGroup.TabIndex = 2;
            this.gcFindGroup.Text = "查找";
            // 
            // txt_RuleTo
            // 
            this.txt_RuleTo.Location = new System.Drawing.Point(226, 27);
            this.txt_RuleTo.Name = "txt_RuleTo";
            this.txt_RuleTo.Size = new System.Drawing.Size(100, 21);
            this.txt_RuleTo.TabIndex = 2;
            // 
            // txt_RuleFrom
            // 
            this.txt_RuleFrom.Location = new System.Drawing.Point(97, 27);
            this.txt_RuleFrom.Name = "txt_RuleFrom";
            this.txt_RuleFrom.Size = new System.Drawing.Size(100, 21);
            this.txt_RuleFrom.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(203, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 80;
            this.label6.Text = "到";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(38, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 79;
            this.label5.Text = "规则编码";
            // 
            // btnAdvancedSearch
            // 
            this.btnAdvancedSearch.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnAdvancedSearch.Location = new System.Drawing.Point(611, 24);
            this.btnAdvancedSearch.Name = "btnAdvancedSearch";
            this.btnAdvancedSearch.Size = new System.Drawing.Size(75, 26);
            this.btnAdvancedSearch.TabIndex = 5;
            this.btnAdvancedSearch.Text = "高级查询";
            // 
            // btnClear
            // 
            this.btnClear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnClear.Location = new System.Drawing.Point(530, 24);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 26);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "清空";
            // 
            // btnSearchSummary
            // 
            this.btnSearchSummary.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnSearchSummary.Location = new System.Drawing.Point(449, 24);
            this.btnSearchSummary.Name = "btnSearchSummary";
            this.btnSearchSummary.Size = new System.Drawing.Size(75, 26);
            this.btnSearchSummary.TabIndex = 3;
            this.btnSearchSummary.Text = "查找";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gcSummary);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 59);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(733, 345);
            this.panelControl1.TabIndex = 3;
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.Location = new System.Drawing.Point(2, 2);
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.Size = new System.Drawing.Size(729, 341);
            this.gcSummary.TabIndex = 3;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRuleCode,
            this.colNote,
            this.colFlagLock});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            // 
            // colRuleCode
            // 
            this.colRuleCode.Caption = "规则编码";
            this.colRuleCode.FieldName = "RuleCode";
            this.colRuleCode.Name = "colRuleCode";
            this.colRuleCode.Visible = true;
            this.colRuleCode.VisibleIndex = 0;
            this.colRuleCode.Width = 90;
            // 
            // colNote
            // 
            this.colNote.Caption = "备注";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 1;
            this.colNote.Width = 229;
            // 
            // colFlagLock
            // 
            this.colFlagLock.Caption = "是否锁定";
            this.colFlagLock.FieldName = "FlagLock";
            this.colFlagLock.Name = "colFlagLock";
            this.colFlagLock.Visible = true;
            this.colFlagLock.VisibleIndex = 2;
            // 
            // groupControlDetail
            // 
            this.groupControlDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControlDetail.Controls.Add(this.label3);
            this.groupControlDetail.Controls.Add(this.label2);
            this.groupControlDetail.Controls.Add(this.label1);
            this.groupControlDetail.Controls.Add(this.txtNote);
            this.groupControlDetail.Controls.Add(this.imgRule);
            this.groupControlDetail.Controls.Add(this.txtRuleCode);
            this.groupControlDetail.Controls.Add(this.label7);
            this.groupControlDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControlDetail.Location = new System.Drawing.Point(0, 0);
            this.groupControlDetail.Name = "groupControlDetail";
            this.groupControlDetail.Size = new System.Drawing.Size(733, 80);
            this.groupControlDetail.TabIndex = 199;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(595, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 221;
            this.label3.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(187, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 220;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(204, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 219;
            this.label1.Text = "备注";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(239, 22);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(350, 21);
            this.txtNote.TabIndex = 2;
            // 
            // imgRule
            // 
            this.imgRule.Location = new System.Drawing.Point(619, 12);
            this.imgRule.Name = "imgRule";
            this.imgRule.Size = new System.Drawing.Size(60, 60);
            this.imgRule.TabIndex = 217;
            this.imgRule.TabStop = false;
            // 
            // txtRuleCode
            // 
            this.txtRuleCode.Location = new System.Drawing.Point(80, 22);
            this.txtRuleCode.Name = "txtRuleCode";
            this.txtRuleCode.Properties.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.txtRuleCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtRuleCode.Size = new System.Drawing.Size(100, 21);
            this.txtRuleCode.TabIndex = 1;
            this.txtRuleCode.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 207;
            this.label7.Text = "规则编码";
            // 
            // gcDetail
            // 
            this.gcDetail.Controls.Add(this.vGridRuleDetail);
            this.gcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetail.Location = new System.Drawing.Point(0, 80);
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.Size = new System.Drawing.Size(733, 322);
            this.gcDetail.TabIndex = 200;
            this.gcDetail.Text = "明细表";
            // 
            // vGridRuleDetail
            // 
            this.vGridRuleDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridRuleDetail.Location = new System.Drawing.Point(2, 23);
            this.vGridRuleDetail.Name = "vGridRuleDetail";
            this.vGridRuleDetail.OptionsBehavior.AutoFocusNewRecord = true;
            this.vGridRuleDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit2,
            this.repositoryItemCheckEdit1});
            this.vGridRuleDetail.Size = new System.Drawing.Size(729, 297);
            this.vGridRuleDetail.TabIndex = 3;
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.repositoryItemSpinEdit2.Appearance.Options.UseForeColor = true;
            this.repositoryItemSpinEdit2.Appearance.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemSpinEdit2.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit2.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemSpinEdit2.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit2.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.Mask.EditMask = "N";
            this.repositoryItemSpinEdit2.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            this.repositoryItemSpinEdit2.NullText = "0.00";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit1.NullText = "N";
            this.repositoryItemCheckEdit1.ValueChecked = "Y";
            this.repositoryItemCheckEdit1.ValueGrayed = "";
            this.repositoryItemCheckEdit1.ValueUnchecked = "N";
            // 
            // frmRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 444);
            this.Name = "frmRule";
            this.Text = "考勤规则定义";
            this.Load += new System.EventHandler(this.frmRule_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).EndInit();
            this.tcBusiness.ResumeLayout(false);
            this.tpSummary.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).EndInit();
            this.gcNavigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcFindGroup)).EndInit();
            this.gcFindGroup.ResumeLayout(false);
            this.gcFindGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RuleTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RuleFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDetail)).EndInit();
            this.groupControlDetail.ResumeLayout(false);
            this.groupControlDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuleCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            this.gcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridRuleDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Fetches the setting definitions and adds the two top-level category rows, but only when
        /// at least one definition exists. With no definitions the grid stays empty and the
        /// editor-row builder adds nothing.
        /// </summary>
        private void BingdingVDetailCategoryRow()
        {
            _dtBinder = _DataProxy.BingdingVDetailCategory();
            if (_dtBinder != null && _dtBinder.Rows.Count > 0)
            {
                CategoryRow r = new CategoryRow(_numericCategory);
                vGridRuleDetail.Rows.Add(r);
                CategoryRow r1 = new CategoryRow(_choiceCategory);
                vGridRuleDetail.Rows.Add(r1);
            }
        }

        /// <summary>
        /// Builds one editor row per setting under the two category rows made by
        /// BingdingVDetailCategoryRow, so that method must run first. Numeric SQL types go under
        /// _numericCategory with the spin editor, and text types go under _choiceCategory with the Y/N check editor.
        /// The type match is a lowercase substring test, so a type that contains none of the listed
        /// names gets no row. A type that contains both a numeric and a text name gets a row in
        /// both categories.
        /// </summary>
        private void BingdingVDetailEditorRow()
        {
            if (_dtBinder != null && _dtBinder.Rows.Count > 0)
            {
                foreach (BaseRow r in vGridRuleDetail.Rows)
                {
                    if (r.Properties.Caption == _numericCategory)
                    {
                        foreach (DataRow dataRow in _dtBinder.Rows)
                        {
                            if (ConvertEx.ToString(dataRow[TdefItems.ItemSQLType]).ToLower().Contains(TRuleSqlType.Decimal) ||
                                ConvertEx.ToString(dataRow[TdefItems.ItemSQLType]).ToLower().Contains(TRuleSqlType.Double) ||
                                 ConvertEx.ToString(dataRow[TdefItems.ItemSQLType]).ToLower().Contains(TRuleSqlType.Float) ||
                                 ConvertEx.ToString(dataRow[TdefItems.ItemSQLType]).ToLower().Contains(TRuleSqlType.Int) ||
                                 ConvertEx.ToString(dataRow[TdefItems.ItemSQLType]).ToLower().Contains(TRuleSqlType.Numeric))
                            {
                                // The EditorRow field name ties the row to the detail-table column
                                // of that name once DoBindingDetailGrid sets the DataSource. The
                                // caption comes from the definition's display name.
                                EditorRow e = new EditorRow(dataRow[TdefItems.ItemFieldName].ToString());
                                e.Properties.Caption = dataRow[TdefItems.ItemName].ToString();
                                // Numeric rows take the default as the raw object, while text rows
                                // at the check-editor branch take its string form.
                                e.Properties.Value = dataRow[TdefItems.ItemDefault];
                                e.Properties.RowEdit = repositoryItemSpinEdit2;
                                r.ChildRows.Add(e);
                            }
                        }
                    }
                    else if (r.Properties.Caption == _choiceCategory)
                    {
                        foreach (DataRow dataRow in _dtBinder.Rows)
                        {
                            if (ConvertEx.ToString(dataRow[TdefItems.ItemSQLType]).ToLower().Contains(TRuleSqlType.Varchar) ||
                            ConvertEx.ToString(dataRow[TdefItems.ItemSQLType]).ToLower().Contains(TRuleSqlType.NVarchar) ||
                             ConvertEx.ToString(dataRow[TdefItems.ItemSQLType]).ToLower().Contains(TRuleSqlType.Char))
                            {
                                EditorRow e = new EditorRow(dataRow[TdefItems.ItemFieldName].ToString());
                                e.Properties.Caption = dataRow[TdefItems.ItemName].ToString();
                                e.Properties.RowEdit = repositoryItemCheckEdit1;
                                e.Properties.Value = dataRow[TdefItems.ItemDefault].ToString();
                                r.ChildRows.Add(e);
                            }
                        }
                    }
                }

                // Styling runs after all rows exist, because SetVGridRowAppereance only walks the
                // rows present at call time.
                SetVGirdAppereance();
                SetVGridRowAppereance(vGridRuleDetail.Rows);
            }

        }

        /// <summary>
        /// Puts bold text in the row header panel and sets the header width to _ColumnSize (200).
        /// </summary>
        private void SetVGirdAppereance()
        {
            this.vGridRuleDetail.Appearance.RowHeaderPanel.Font = _Font;
            this.vGridRuleDetail.RowHeaderWidth = _ColumnSize;
        }

        /// <summary>
        /// Recursive walk over every row at every depth. Editor rows get centered text and the
        /// form's regular font. Category rows keep their own look, but their children are still
        /// visited.
        /// </summary>
        private void SetVGridRowAppereance(VGridRows vr)
        {
            if (vr.Count > 0)
            {
                foreach (BaseRow er in vr)
                {
                    if (er is EditorRow) {
                        er.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        er.Appearance.Font = _DetailFont;
                    }
                    SetVGridRowAppereance(er.ChildRows);
                }
            }
        }

        /// <summary>
        /// Checks only the top-level rows and returns true at the first row whose caption equals
        /// name. Child rows are never searched.
        /// </summary>
        private bool IsContainCategoryRow(string name)
        {
            foreach (BaseRow r in vGridRuleDetail.Rows)
            {
                if (r.Properties.Caption == name)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Depth-first walk that shows one message box per node with its name, text, full path and
        /// child count. A node's children are shown before its next sibling.
        /// </summary>
        void ShowAllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                MessageBox.Show(string.Format(LAN.GetMsg(this,"ShowAllNodes"), n.Name, n.Text, n.FullPath, n.Nodes.Count.ToString()));

                if (n.Nodes.Count > 0)
                {
                    ShowAllNodes(n.Nodes);
                }
            }
        }

        #region Event

        /// <summary>
        /// Handles every cell in the vertical grid, both spin and check editors. An empty value is
        /// accepted. A non-empty value is converted to decimal and rejected only if it is below
        /// zero: -1 fails with the localized error text, while 0 and 2.5 pass. If the conversion
        /// throws, the cell is marked invalid and the exception is shown.
        /// </summary>
        private void OnValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                string s = ConvertEx.ToString(e.Value);
                if (!string.IsNullOrEmpty(s))
                {
                    if (ConvertEx.ToDecimal(e.Value) < 0)
                    {
                        e.ErrorText = LAN.GetMsg(this, "OnValidatingEditor");
                        e.Valid = false;
                    }
                    else
                    {
                        e.Valid = true;
                    }
                }
                else
                {
                    e.Valid = true;
                }
            }
            catch (Exception ex)
            {
                e.Valid = false;
                Msg.ShowException(ex);
            }
        }

        private void OnCellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
        }

        #endregion

        #region 重写方法


        /// <summary>
        /// The advanced-search dialog builds the where text from the summary view's columns and the
        /// TRule type. Its result is returned unchanged.
        /// </summary>
        protected override string GetAdvancedSearchWhereSQL()
        {
            return frmAdvancedSearch.Execute(_SummaryView,typeof(TRule));
        }

        /// <summary>
        /// Each bound adds an inclusive " and ..." clause, and a blank bound leaves that side open.
        /// Both blank gives an empty string. For example, From A01 and To A10 give " and
        /// &lt;RuleCode&gt;&gt;='A01' and &lt;RuleCode&gt;&lt;='A10'", where each single quote is
        /// doubled, so O'K becomes 'O''K'.
        /// </summary>
        protected override string GetSearchWhereSQL()
        {
            StringBuilder s = new StringBuilder();
            try
            {
                if (!string.IsNullOrEmpty(txt_RuleFrom.Text))
                {
                    s.Append(" and " + TRule.RuleCode +">=");
                    s.Append("'" + txt_RuleFrom.Text.Replace("'", "''") + "'");
                }

                if (!string.IsNullOrEmpty(txt_RuleTo.Text))
                {
                    s.Append(" and " +TRule.RuleCode+"<=");
                    s.Append("'" + txt_RuleTo.Text.Replace("'", "''") + "'");
                }

                return s.ToString();
            }
            catch (Exception ex)
            {
                Msg.ShowError(ex.Message);
                return string.Empty;
            }
        }


        /// <summary>
        /// Fetches the rows matching sql, binds them, switches to the summary page and reports the
        /// elapsed seconds. It returns false after showing any exception.
        /// </summary>
        protected override bool DoSearchSummary(string sql)
        {
            try
            {
                DateTime dtStart = DateTime.Now;
                AddMessage(LAN.GetMsg(this, "DoSearchSummary1"));

                DataTable summary = _DataProxy.GetSummaryBySql(sql);
                DoBindingSummaryGrid(summary);
                ShowSummaryPage(true);

                TimeSpan ts = DateTime.Now - dtStart;
                string message = string.Format(LAN.GetMsg(this, "DoSearchSummary2"), ts.TotalSeconds.ToString());
                AddMessage(message);

                return true;
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
                return false;
            }
        }

        private void BindingLookupControlDataSource()
        {
        }

        /// <summary>
        /// Only row 0 of the header table is checked, so the table must hold at least one row. Code
        /// and note are both required, matching the two red asterisks beside those editors. Each
        /// failure warns, focuses the offending editor and returns false.
        /// </summary>
        private bool ValidatingSummaryData(DataTable summary)
        {
            bool returnValue = true;
            bool isExits;

            if (string.IsNullOrEmpty(summary.Rows[0][TRule.RuleCode].ToString()))
            {
                Msg.Warning(LAN.GetMsg(this, "ValidatingSummaryData1"));
                txtRuleCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(summary.Rows[0][TRule.Note].ToString()))
            {
                Msg.Warning(LAN.GetMsg(this, "ValidatingSummaryData2"));
                txtNote.Focus();
                return false;
            }
            
            // The duplicate-code lookup runs only when adding. In Edit mode the code editor is
            // disabled, so the code cannot change.
            if (_ActionType == Actions.Add)
            {
                isExits = _DataProxy.CheckNoExists(ConvertEx.ToString(summary.Rows[0][TRule.RuleCode]), "Rule Business");
                if (isExits)
                {
                    Msg.Warning(LAN.GetMsg(this, "ValidatingSummaryData3"));
                    txtRuleCode.Focus();
                    return false;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Detail check point used by DoSave. Every detail table passes.
        /// </summary>
        public bool ValidatingDetailData(DataTable detail)
        {
            return true;
        }

        #region Detail Grid Factroy

        /// <summary>
        /// The gc argument is not used: the base is always given groupControlDetail. The rule code
        /// is editable only when value is true and the mode is not Edit.
        /// </summary>
        protected override void SetDetailEditorsAccessable(GroupControl gc, bool value)
        {
            base.SetDetailEditorsAccessable(this.groupControlDetail, value);

            this.vGridRuleDetail.OptionsBehavior.Editable = value;
            
            this.txtRuleCode.Enabled = _ActionType == Actions.Edit ? false : value;

            DevStyle.SetEditorStyle(txtRuleCode, false);

        }

        protected override void ShowBusinessState(Image img)
        {
            imgRule.Image = null;
            imgRule.Image = img;
        }

        /// <summary>
        /// The DataSource is cleared first, so the grid rebinds even when the same table is
        /// assigned again.
        /// </summary>
        protected override void DoBindingDetailGrid(DataSet data)
        {          
            vGridRuleDetail.DataSource = null;

            //解决当blank数据时明细数据为空，解决方案，预置必须的数据行


            if (_ActionType == Actions.Add)
                vGridRuleDetail.DataSource = _DataProxy.InsertDefaultToTable(data.Tables[TRuleDetail.TableName],_dtBinder);
            else
            {
                // Outside Add mode the stored detail rows are bound as they are, without seeding
                // defaults.
                vGridRuleDetail.DataSource = data.Tables[TRuleDetail.TableName];
            }

        }

        #endregion

        #endregion

        #region 重写BaseForm方法
        /// <summary>
        /// Steps in order: require a focused row, fetch the rule by the focused RuleCode, require
        /// non-empty tables, show the state image, call the base, bind header and detail, then show
        /// the detail page. Any exception stops the remaining steps and is shown. By then
        /// _CurrentBusiness may already hold the newly fetched set.
        /// </summary>
        public override void DoViewContent()
        {
            try
            {
                AssertFocusedRow();

                object key = GetFocusedRowKeyValue(TRule.RuleCode);

                _CurrentBusiness = _DataProxy.GetBusinessByKey(ConvertEx.ToString(key));

                AssertTableEmpty(_CurrentBusiness);

                ShowBusinessState(_DataProxy.GetBusinessStateImage(GetFocusedRow()));

                base.DoViewContent();

                DoBindingSummaryEditor(_CurrentBusiness.Tables[TRule.TableName]);
                DoBindingDetailGrid(_CurrentBusiness);

                ShowDetailPage(false);
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        /// <summary>
        /// A null argument leaves the editors bound as before. Otherwise both editors bind to the
        /// header table's code and note columns.
        /// </summary>
        protected override void DoBindingSummaryEditor(object summaryData)
        {
            if (summaryData == null) return;
            
            DataBinder.BindingTextEdit(txtRuleCode, summaryData, TRule.RuleCode);
            DataBinder.BindingTextEdit(txtNote, summaryData, TRule.Note);
        }

        /// <summary>
        /// The View and Clone buttons are never authorized on this form. Every other action is left
        /// to the base rules.
        /// </summary>
        public override bool ButtonAuthorized(Actions actionType)
        {
            if (actionType == Actions.View || actionType == Actions.Clone) return false;

            return base.ButtonAuthorized(actionType);
        }

        #region 事件

        /// <summary>
        /// The base lock runs first, then the proxy locks the focused summary data row and the
        /// state image is refreshed from that row.
        /// </summary>
        public override void DoLock()
        {
            try
            {
                AssertFocusedRow();
                base.DoLock();
                DataRow dr = _SummaryView.GetDataRow(_SummaryView.FocusedRowHandle);
                _DataProxy.FlagLockBusiness(dr);                
                ShowBusinessState(_DataProxy.GetBusinessStateImage(GetFocusedRow()));                
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }


        /// <summary>
        /// The proxy prepares _CurrentBusiness and the header is bound before base.DoAdd.
        /// DoBindingDetailGrid runs afterwards and seeds default detail rows only if _ActionType is
        /// Add at that point.
        /// </summary>
        public override void DoAdd()
        {
            try
            {
                _DataProxy.AddSummary(_CurrentBusiness);
                DoBindingSummaryEditor(_CurrentBusiness.Tables[TRule.TableName]);

                base.DoAdd();
                DoBindingDetailGrid(_CurrentBusiness);
                ShowDetailPage(true);
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        /// <summary>
        /// A record for which CheckBusinessStateProxy reports true is refused with a localized
        /// message before anything is deleted.
        /// </summary>
        public override void DoDelete()
        {
            try
            {
                base.DoDelete();

                if (_DataProxy.CheckBusinessStateProxy(GetFocusedRow()))
                {
                    throw new Exception(LAN.GetMsg(this,"DoDelete1"));
                }

                // Uses the data-source index rather than the row handle, because handles follow
                // the grid's sort and filter order, not the table's.
                int dataRowIndex = _SummaryView.GetDataSourceRowIndex(_SummaryView.FocusedRowHandle);

                bool returnValue = _DataProxy.DeleteBusiness(gcSummary.DataSource as DataTable, dataRowIndex);
                if (returnValue)
                {
                    // After deletion the rule is fetched again. If exactly one header row still
                    // comes back, the summary row is refreshed in place; otherwise the row is
                    // removed from the grid.
                    _CurrentBusiness = _DataProxy.GetBusinessByKey(ConvertEx.ToString(GetFocusedRowKeyValue(TRule.KeyName)));
                    if (_CurrentBusiness != null && _CurrentBusiness.Tables[TRule.TableName] != null
                        && _CurrentBusiness.Tables[TRule.TableName].Rows.Count == 1)
                    {
                        UpdateSummaryRow(_DataProxy.GetBindRow(_CurrentBusiness));
                    }
                    else
                    {
                        // AcceptChanges after DeleteRow drops the row from the table instead of
                        // keeping it in Deleted state.
                        _SummaryView.DeleteRow(_SummaryView.FocusedRowHandle);
                        (gcSummary.DataSource as DataTable).AcceptChanges();

                        _CurrentBusiness.Tables[TRuleDetail.TableName].Clear();
                    }

                    Msg.ShowInformation(LAN.GetMsg(this, "DoDelete2"));
                    ShowSummaryPage(true);
                }
                else
                    Msg.ShowError(LAN.GetMsg(this, "DoDelete3"));
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        /// <summary>
        /// The content is loaded before the editable check, so an exception from that check leaves
        /// the rule shown read-only without entering Edit mode. A rule that cannot be loaded is not
        /// edited either: DoViewContent shows that error and leaves no header row.
        /// </summary>
        public override void DoEdit()
        {
            try
            {
                AssertFocusedRow();

                _CurrentBusiness.Clear();
                DoViewContent();               
                if (_CurrentBusiness.Tables[TRule.TableName].Rows.Count == 0) return;

                _DataProxy.AssertBusinessEditable(GetFocusedRow());
                base.DoEdit();
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }

        }

        /// <summary>
        /// An added rule has no stored copy, so cancel returns to the summary page. An edited rule
        /// is reloaded, which discards its unsaved changes.
        /// </summary>
        public override void DoCancel()
        {
            try
            {
                if (_ActionType == Actions.Add)
                {
                    base.DoCancel();
                    ShowSummaryPage(true);
                }
                else
                {
                    base.DoCancel();
                    DoViewContent();
                }
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        public override void DoShowHistory()
        {
            base.DoShowHistory();
        }

        /// <summary>
        /// Focus moves first, and UpdateLastControl and UpdateFocusedRecord push any pending editor
        /// values into the bound tables before validation reads them. A validation failure returns
        /// after its warning and keeps the form in edit mode. The header row state is already set
        /// by then.
        /// </summary>
        public override void DoSave()
        {
            try
            {
                vGridRuleDetail.FocusFirst();
                AddMessage(LAN.GetMsg(this, "DoSave1"));
                UpdateLastControl();
                // The header table must already contain row 0. This marks it Added or Modified to
                // match the current mode before saving.
                UpdateSummaryRowState(_CurrentBusiness.Tables[TRule.TableName].Rows[0]);
                vGridRuleDetail.UpdateFocusedRecord();

                if (!ValidatingSummaryData(_CurrentBusiness.Tables[TRule.TableName])) return;
                if (!ValidatingDetailData(_CurrentBusiness.Tables[TRuleDetail.TableName])) return;

                // On success the summary grid row, detail grid and header editors are refreshed
                // from the saved set before the base leaves edit mode. On failure the proxy's
                // description is shown and nothing is rebound.
                SaveResult result = _DataProxy.SaveBusiness(_CurrentBusiness);
                if (result.Success)
                {
                    UpdateSummaryRow(_DataProxy.GetBindRow(_CurrentBusiness));
                    DoBindingDetailGrid(_CurrentBusiness);
                    DoBindingSummaryEditor(_CurrentBusiness.Tables[TRule.TableName]);
                    base.DoSave();
                    AddMessage (LAN.GetMsg(this, "DoSave2"));
                }
                else
                    Msg.Warning(result.Description);

            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        /// <summary>
        /// Loads the focused rule, lets the proxy turn the loaded set into a copy, and then enters
        /// add mode through base.DoAdd without calling this form's DoAdd.
        /// </summary>
        public override void DoClone()
        {
            try
            {
                AssertFocusedRow();

                 DoViewContent();

                _DataProxy.CloneBusiness(_CurrentBusiness);
                base.DoAdd();

                ShowDetailPage(true);
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);

            }
        }

        protected void UpdateSummaryRowState(DataRow dataRow)
        {
            // SetModified and SetAdded work only on an Unchanged row, so AcceptChanges resets the
            // state first. In any mode other than Edit or Add, the row is left Unchanged.
            dataRow.AcceptChanges();
            if (_ActionType == Actions.Edit) dataRow.SetModified();
            if (_ActionType == Actions.Add) dataRow.SetAdded();
        }

        #endregion
        #endregion

        /// <summary>
        /// Copies the form caption into the base form's FrmTitle once the form loads.
        /// </summary>
        private void frmRule_Load(object sender, EventArgs e)
        {
            FrmTitle = this.Text;
        }

    }
}
