/*
 * Shows a stock status report for one location and firm in a maximized, full-window Crystal
 * Reports viewer. The caller sets the filters through FTData, or the public fields, before the
 * form loads. The Load handler then reads the footer text, queries item stock rows from
 * APOS_PurchaseMaster (optionally limited to an item-code range) and binds them to a report file.
 * Escape asks for confirmation before closing, and Dispose releases the loaded report document.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace POS.Report
{
    public class StockStatusForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access helper's
        /// connection string, so this default instance goes unused.
        /// </summary>
        SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataSet ds;
        private DataTable dt;
        /// <summary>
        /// Only used to supply the connection string for con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();

        public string fromcode;
        public string tocode;
        public string location;
        public string Header;
        public string date;
        public string session;
        public string firm;
        /// <summary>
        /// Footer text passed to the report as its SNO parameter; filled during Load.
        /// </summary>
        public string sno = "";

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public StockStatusForm()
        {
            // CreateConnection must run before SqlCon is read on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the filters; it must be called before the form is shown, because the Load
        /// handler reads these fields once and does not query again.
        /// </summary>
        public void FTData(string fromitem, string toitem, string loc, string dt, string ssn, string fm)
        {
            this.fromcode = fromitem;
            this.tocode = toitem;
            this.location = loc;
            this.date = dt;
            this.session = ssn;
            this.firm = fm;
        }
        private void StockStatusForm_Load(object sender, EventArgs e)
        {
            try
            {
                string ff = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(ff, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // Only the first matching row is used when several Admin rows exist.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A null CPrintText converts to an empty string here, so the footer is blank
                    // rather than the fallback text.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Vendor-0000000000";
                }
                // Location and date are inserted as given; the date is never parsed or
                // reformatted.
                Header = "Stock Status Report For Location '" + location + "'  as on " + date + "";
                // A range filter applies only when both codes are non-empty; for example, from
                // "A100" with an empty to-code lists every item in the location and firm.
                if (string.IsNullOrEmpty(this.fromcode) || string.IsNullOrEmpty(this.tocode))
                {
                    string SaleQuery = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty FROM APOS_PurchaseMaster  where APOS_PurchaseMaster.Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(SaleQuery, con);
                    // A null location is sent as DBNull rather than left unset.
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)location ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument crrp = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    crrp.Load(@"C:\RENTARO\StockStatusReport.rpt");
                    crrp.SetDataSource(dt);
                    // The report's Location parameter receives the full header sentence, not just
                    // the location name.
                    crrp.SetParameterValue("Location", Header);
                    crrp.SetParameterValue("FIRM", firm);
                    crrp.SetParameterValue("SNO", sno);
                    this.crystalReportViewer1.ReportSource = crrp;
                }
                else
                {
                    // BETWEEN includes both end codes, and since the codes are bound as strings,
                    // the comparison follows the column's text ordering.
                    string SaleQuery = "SELECT  APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.ReOrder_Level, APOS_PurchaseMaster.Minimum_Level, APOS_PurchaseMaster.Maximum_Level,APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Item_Code between @FromCode and @ToCode and APOS_PurchaseMaster.Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(SaleQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode);
                    da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)location ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument crrp = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    crrp.Load(@"C:\RENTARO\StockStatusReport.rpt");
                    crrp.SetDataSource(dt);
                    crrp.SetParameterValue("Location", Header);
                    crrp.SetParameterValue("FIRM", firm);
                    crrp.SetParameterValue("SNO", sno);
                    this.crystalReportViewer1.ReportSource = crrp;
                }
            }
            catch (SqlException sq)
            {
                MessageBox.Show(sq.Message);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself, so this Close mainly covers a
                // failure partway through.
                con.Close();
            }
        }

        private void StockStatusForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Works from any focused control because KeyPreview is enabled in InitializeComponent.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The report is detached from the viewer before it is closed and disposed, so the
            // viewer no longer refers to a released document.
            if (disposing && crystalReportViewer1 != null && crystalReportViewer1.ReportSource is CrystalDecisions.CrystalReports.Engine.ReportDocument)
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument rd = (CrystalDecisions.CrystalReports.Engine.ReportDocument)crystalReportViewer1.ReportSource;
                crystalReportViewer1.ReportSource = null;
                rd.Close();
                rd.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Docks the viewer to fill the form, hides its close, refresh and tool-panel controls, and
        /// wires the Load and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockStatusForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(344, 290);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // StockStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(344, 290);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "StockStatusForm";
            this.Text = "STOCK STATUS REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StockStatusForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StockStatusForm_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
