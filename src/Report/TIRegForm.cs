/*
 * Shows an internal transfer register for a date range in a Crystal Reports viewer. A caller first
 * passes a location and two dates through TXTDATA. When the form loads, it reads the admin print
 * text from PCS_INFO, then pulls every APOS_Transfer_Internal row whose Date falls in the range.
 * It binds those rows to a report file loaded from a fixed path. Escape asks for confirmation
 * before closing, and disposal hands the viewer to a shared report-closing helper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    public class TIRegForm : System.Windows.Forms.Form
    {
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// The constructor replaces this instance with one built from DataLAccess's connection
        /// string, so this initial instance is never used for queries.
        /// </summary>
        SqlConnection con = new SqlConnection();

        DataLAccess dlac = new DataLAccess();

        string loc, FDate, ToDate;
        string sno = "";

        public TIRegForm()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the values and queries nothing. Call it before the form is shown, because
        /// the Load handler reads these fields.
        /// </summary>
        public void TXTDATA(string location, string frmdate, string todate)
        {
            loc = location;
            FDate = frmdate;
            ToDate = todate;
        }
        private void TIRegForm_Load(object sender, EventArgs e)
        {
            try
            {
                string sql002 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql002, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // Takes CPrintText from the first admin row only. A DBNull column becomes an
                    // empty string through ToString.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Vendor-0000000000";
                }
                // Style 103 reads both dates as day/month/year, and BETWEEN includes both ends of
                // the range.
                string sql = "SELECT From_Location, To_Location, Reference_No, Date, Received_By, Received_Name, Item_Code, Item_Description, UOM, Rate, Quantity, Amount, Tax_Code FROM APOS_Transfer_Internal where Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103)";
                da = new SqlDataAdapter(sql, con);
                // A null date field is bound as an empty string rather than as a null parameter
                // value.
                da.SelectCommand.Parameters.AddWithValue("@fdate", FDate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", ToDate ?? "");
                dt = new DataTable();
                da.Fill(dt);
                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The layout comes from a fixed path on the C: drive. If the load fails, the
                // general catch shows the message and the viewer stays empty.
                cryRpt.Load("C:\\RENTARO\\TIRegRpt.rpt");
                cryRpt.SetDataSource(dt);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself when it starts closed, so this Close
                // only acts if the connection was left open.
                con.Close();
            }
        }
        private void TIRegForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, sends keys to the form first, so Escape
            // works even while the viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dr == DialogResult.OK)
                {
                    Close();
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs only on an explicit dispose. It comes before base.Dispose, so the viewer has
            // not yet been torn down when it is handed over.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TIRegForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(353, 292);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            //
            // TIRegForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(353, 292);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TIRegForm";
            this.Text = "TRANSFER INTERNAL REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TIRegForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TIRegForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
