/*
 * Shows an item-wise purchase report in a Crystal Reports viewer. The caller builds the form and
 * calls SummaryData to store the location, date range, optional item-code range, session and firm
 * before the form loads, because the Load handler reads those fields. On load, the handler takes
 * the print text from PCS_INFO and fetches non-cancelled APOS_PurchaseEntry rows. It binds those
 * rows and the FIRM, HEADER and SNO parameters to a report file read from disk. On close, the
 * viewer is detached from that report, and the report is closed and disposed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class ITEMPURCHASEFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        public string poscode, sdate, todate, fromcode, tocode, rphead, active, header, session, firm;
        public string sno = "";
        #region =========== CONTRUCTOR ==========
        public ITEMPURCHASEFORM()
        {
            // CreateConnection runs first because SqlCon's connection string is read on the next
            // line to build this form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The viewer's source is cleared before Close and Dispose so the viewer no longer
            // points at a released report. Forms that never loaded a report skip this, since the
            // cast yields null.
            this.FormClosed += (s, args) =>
            {
                ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
                if (rpt != null)
                {
                    crystalReportViewer1.ReportSource = null;
                    rpt.Close();
                    rpt.Dispose();
                }
            };
        }

        /// <summary>
        /// Only stores values and queries nothing, so it must be called before the form is shown
        /// for Load to see them.
        /// </summary>
        public void SummaryData(string pcode, string date, string tdate, string ficode, string ticode, string ssn, string fm)
        {
            poscode = pcode;
            sdate = date;
            todate = tdate;
            fromcode = ficode;
            tocode = ticode;
            session = ssn;
            firm = fm;
        }
        #endregion

        #region ========= FORM LOAD =========
        private void ITEMPURCHASEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                //Print No.
                string sp = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sp, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull CPrintText turns into an empty string through ToString. When no
                    // Admin row exists, the fixed fallback text is used instead.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Vendor-0000000000";
                }

                // The header shows the date strings exactly as passed, not the parsed dates.
                header = "ITEM WISE PURCHASE FROM " + sdate + " TO " + todate;
                // If either code is missing, no item filter is applied. For example, a from-code
                // of A100 with an empty to-code reports every item.
                if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                {
                    string sq1 = "select Item_Code,Item_Description,Quantity,Amount from APOS_PurchaseEntry where Location=@Location and Date between @FromDate and @ToDate and PESTATUS<>'Cancelled' and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sq1, con);
                   
                    da.SelectCommand.Parameters.AddWithValue("@Location", poscode);
                    // Dates are parsed with the current culture. Text that can't be parsed throws
                    // FormatException, which the general catch shows, and no report appears.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(sdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\ITEMPURCHASEREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // SQL BETWEEN includes both ends and compares item codes as text under the
                    // column's collation.
                    string sq1 = "select Item_Code,Item_Description,Quantity,Amount from APOS_PurchaseEntry where Location=@Location and Item_Code between @FromCode and @ToCode and Date between @FromDate and @ToDate and PESTATUS<>'Cancelled' and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sq1, con);
                   
                    da.SelectCommand.Parameters.AddWithValue("@Location", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode);
                    da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(sdate));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\ITEMPURCHASEREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("SNO", sno);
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
                // Fill opens and closes a closed connection by itself, so this only makes sure the
                // connection ends closed after any failure.
                con.Close();
            }
        }
        #endregion
    }
}
