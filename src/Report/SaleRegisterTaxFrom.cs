/*
 * Shows a tax sale register as a Crystal report in a maximized dialog. The caller sets the POS
 * code, date range, mode, session and firm through STAXData before the form loads. The Load
 * handler then reads a print text and an optional report header, and queries bill rows for one day
 * or for a date span. It binds those rows and three parameters to a report document shown in the
 * viewer. Escape asks before closing, and Dispose releases the report document held by the viewer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using POS;

namespace POS.Report
{
    public class SaleRegisterTaxFrom : Form
    {
        /// <summary>
        /// Replaced in the constructor with a connection built from the DataLAccess connection
        /// string, so both use the same database.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Set by STAXData and by the Load handler; fdate and todate are day/month/year text that
        /// SQL Server parses with style 103.
        /// </summary>
        public string poscode, fdate, todate, cname, Company, Header, type, rphead, active, session, firm;
        /// <summary>
        /// Set during Load from CPrintText of the first Admin row in PCS_INFO, or to a fixed text
        /// when there is no such row.
        /// </summary>
        public string sno = "";
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public SaleRegisterTaxFrom()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        
        /// <summary>
        /// Only stores its arguments, so it must run before the form is shown, because Load reads
        /// these fields when it fires. tp chooses the query and is compared case-sensitively with
        /// "Daily" or "Periodically".
        /// </summary>
        public void STAXData(string pcode, string date, string tdate, string tp, string ssn, string fm)
        {
            poscode = pcode;
            fdate = date;
            todate = tdate;
            type = tp;
            session = ssn;
            firm = fm;
        }

        private void SaleRegisterTaxFrom_Load(object sender, EventArgs e)
        {
            // Each step replaces da and ds with new objects, so the fields hold only the latest
            // query result.
            try
            {
                string serialnoquery = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(serialnoquery, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A null or empty CPrintText gives an empty sno.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-5550100000";
                }

                string AttrQuery = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Sale Register(Tax)' and Firm=@Firm";
                da = new SqlDataAdapter(AttrQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // With no attribute row for this POS code and firm, the report header setting
                // counts as off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text "True" turns the header on; a bit column read through
                // ToString gives "True" or "False".
                if (active == "True")
                {
                    string headerquery = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(headerquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }

                }
                else
                {
                    rphead = "";
                }

                // When type is neither value, no query runs and the viewer stays empty.
                if (type == "Daily")
                {
                    Header = "Sale Register(Tax) Report from " + fdate + "";
                    // Bills with status Cancelled, Finished or Refund are left out, and rows must
                    // also match the session and firm. Null fields are sent as empty strings.
                    string allquery = "SELECT Bill_No, SubTotal, Discount, Amount,Taxable_Amt, Date, Sales_Tax, Other_Tax FROM APOS_BillPrint  where POS_Code=@POS_Code and Date =Convert(Date,@FDate,103) and Bill_Status!='Cancelled' and Bill_Status!='Finished' and Bill_Status!='Refund' and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(allquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FDate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();

                    // Both modes use the same report file and differ only in the Header text, so
                    // the file must declare the FIRM, Header and RPHEAD parameters.
                    cryRpt.Load(@"C:\RENTARO\SaleRegisterTaxReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                if (type == "Periodically")
                {
                    // Between is inclusive, so bills on both the start date and the end date are
                    // counted.
                    Header = "Sale Register(Tax) Report on " + fdate + " to " + todate + "";
                    string allquery = "SELECT Bill_No, SubTotal, Discount, Amount,Taxable_Amt, Date, Sales_Tax, Other_Tax FROM APOS_BillPrint  where POS_Code=@POS_Code and Date between Convert(Date,@FDate,103) and Convert(Date,@ToDate,103) and Bill_Status!='Cancelled' and Bill_Status!='Finished' and Bill_Status!='Refund' and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(allquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FDate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();

                    cryRpt.Load(@"C:\RENTARO\SaleRegisterTaxReport.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {

                // Fill opens and closes a closed connection by itself, so this Close is a final
                // step that runs even after an error.
                con.Close();
            }
        }

        /// <summary>
        /// Fires even while the viewer has focus, because KeyPreview is set in InitializeComponent.
        /// </summary>
        private void SaleRegisterTaxFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && crystalReportViewer1 != null)
            {
                // The viewer's source is cleared before the report is closed and disposed, so the
                // viewer no longer points to a released document.
                ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
                if (rpt != null)
                {
                    crystalReportViewer1.ReportSource = null;
                    rpt.Close();
                    rpt.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaleRegisterTaxFrom));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(341, 287);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // SaleRegisterTaxFrom
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(341, 287);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SaleRegisterTaxFrom";
            this.Text = "SALE REGISTER TAX REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.SaleRegisterTaxFrom_Load);
            this.KeyDown += new KeyEventHandler(this.SaleRegisterTaxFrom_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
