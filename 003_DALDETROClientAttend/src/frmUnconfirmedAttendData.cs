/*
 * Shows attendance rows in a read-only grid, either from a DataSet the caller passes to Execute or
 * from a query for the pay period picked in the lookup. Execute fills the grid before showing the
 * form modally. Load then binds the period list and preselects the current period without touching
 * the grid rows. The Search button replaces the rows with the query result, and Export writes the
 * grid view to an .xls file.
 */
using System;
using System.Windows.Forms;

using DALDETRO.Shared.Common;
using DALDETRO.Client.Language;
using DALDETRO.Client.DataProxy.AttendSystem;
using DALDETRO.Client.ModuleBase;

namespace DALDETRO.Client.Attend
{
    public partial class frmUnconfirmedAttendData : DALDETRO.Client.ModuleBase.frmBase
    {
        #region Controls and Events
        /// <summary>
        /// These fields are created, laid out and wired to the handlers below in
        /// InitializeComponent in the designer part of this class.
        /// </summary>
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colFiscalNo;
        private DevExpress.XtraGrid.Columns.GridColumn colAttendDate;
        private DevExpress.XtraGrid.Columns.GridColumn colActShift;
        private DevExpress.XtraGrid.Columns.GridColumn colLeave1_On;
        private DevExpress.XtraGrid.Columns.GridColumn colLeave1_Off;
        private DevExpress.XtraGrid.Columns.GridColumn colLeave2_On;
        private DevExpress.XtraGrid.Columns.GridColumn colLeave3_On;
        private DevExpress.XtraGrid.Columns.GridColumn colLeave2_Off;
        private DevExpress.XtraGrid.Columns.GridColumn colLeave3_Off;
        private DevExpress.XtraGrid.Columns.GridColumn colOver1_On;
        private DevExpress.XtraGrid.Columns.GridColumn colOver2_On;
        private DevExpress.XtraGrid.Columns.GridColumn colOver1_Off;
        private DevExpress.XtraGrid.Columns.GridColumn colOver2_Off;
        private System.Windows.Forms.Label label5;
        private DALDETRO.Client.ControlLibrary.MSeparateLine mSeparateLine1;
        #endregion

        #region Construction

        public frmUnconfirmedAttendData()
        {
            InitializeComponent();
        }

        #endregion
        public static void Execute(System.Data.DataSet sourceData)
        {
            frmUnconfirmedAttendData frm = new frmUnconfirmedAttendData();
            // ShowData runs before ShowDialog, so the grid already holds the caller's rows when
            // Load fires.
            frm.ShowData(sourceData);
            frm.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is disposed here
            // explicitly.
            frm.Dispose();
        }

        private void ShowData(System.Data.DataSet sourceData)
        {
            // Only the first table is shown; a null or table-less DataSet leaves the grid without
            // a data source.
            if (sourceData != null && sourceData.Tables.Count > 0)
                gcSummary.DataSource = sourceData.Tables[0];
        }

        private void SearchData(bool showmsg)
        {
            // An empty period selection searches an empty period and finds nothing. The second
            // argument is always passed as an empty string. On a null or table-less result the
            // grid keeps its previous rows.
            System.Data.DataSet ds = AttendProxy.GetUnconfirmedAttendData(ConvertEx.ToString(lookUpEdit1.EditValue), "");
            if (ds != null && ds.Tables.Count > 0)
            {
                gcSummary.DataSource = ds.Tables[0];
            }
            else
            {
                // The warning shows only when showmsg is true, which the Search button always
                // passes.
                if (showmsg) Msg.Warning(LAN.GetMsg(this, "SearchData"));
            }

        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog dlg = new SaveFileDialog
                {
                    Filter = "Microsoft Excel File(*.xls)|*.xls"
                };
                if (dlg.ShowDialog() == DialogResult.OK && dlg.FileName != string.Empty)
                {
                    // Exports the view as currently displayed, including its columns, captions and
                    // footer count.
                    gvSummary.ExportToXls(dlg.FileName);
                    Msg.Warning(LAN.GetMsg(this, "btnExport"));
                }
            }
            catch (Exception ex)
            {
                // Errors from either the save dialog or the export are reported here instead of
                // escaping the click handler.
                Msg.ShowException(ex);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchData(true);
        }

        private void frmUnconfirmedAttendData_Load(object sender, EventArgs e)
        {
            lookUpEdit1.Properties.ValueMember = "Period";
            lookUpEdit1.Properties.DisplayMember = "Period";
            // ValueMember is "Period", so EditValue holds the period value itself, and SearchData
            // sends that value to the query.
            lookUpEdit1.Properties.DataSource = AttendProxy.HrPeriodData;
            lookUpEdit1.EditValue = FactorySettings.CurrentSettings.AttendPeriod;
            // The captions are looked up by the field names declared for the lookup columns in
            // InitializeComponent, so those names must stay in sync.
            lookUpEdit1.Properties.Columns["Period"].Caption = LAN.GetMsg(this, "Period");
            lookUpEdit1.Properties.Columns["FromDate"].Caption = LAN.GetMsg(this, "FromDate");
            lookUpEdit1.Properties.Columns["ToDate"].Caption = LAN.GetMsg(this, "ToDate");
        }
    }
}
