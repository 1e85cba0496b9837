/*
 * Builds and shows the day book report in a Crystal Reports viewer. The caller first passes its
 * filter criteria through DATEDATA, and the criteria are stored in fields. When the form loads, it
 * reads three settings: whether day book management is active for the POS and firm, the report
 * header, and the print text from the Admin user's info row. It then picks one of four queries on
 * APOS_DayBook_Management, depending on whether a day book type and a head were chosen. The rows
 * and the computed strings are handed to the .rpt file as its data source and parameters.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
namespace POS.Report
{
    public partial class DayBookForm : Form
    {
        /// <summary>
        /// Shared connection that every adapter in the Load handler uses; it is replaced in the
        /// constructor by one built from DataLAccess's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Source of the connection string; CreateConnection must run before SqlCon is read.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Criteria and computed strings; dt1 and dt2 stay as entered text and are converted to
        /// DateTime only when they are bound as query parameters.
        /// </summary>
        public String dt1, dt2, Header, poscode, session, firm,active;
        /// <summary>
        /// dbhead and dbtype start empty, so if DATEDATA is never called the unfiltered query
        /// branch is chosen, provided the other criteria can still be converted.
        /// </summary>
        public string rphead,sno,dbhead="",dbtype="";
        /// <summary>
        /// Creates the data access connection before copying its string into con, then builds the
        /// designer controls; swapping the first two calls would read SqlCon before it exists.
        /// </summary>
        public DayBookForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the report criteria into fields that DayBookForm_Load reads, so it must be called
        /// before the form is shown. The type and head are taken from the combo boxes' trimmed
        /// Text, and a blank selection turns that filter off.
        /// </summary>
        public void DATEDATA(String fromdate, String todate,ComboBox type, ComboBox head,String pos, String ssn, String fm)
        {
            dt1 = fromdate;
            dt2 = todate;
            dbtype = type.Text.Trim();
            dbhead = head.Text.Trim();
            poscode = pos;
            session = ssn;
            firm = fm;
        }
        private void DayBookForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The Active flag for the Day Book Management attribute decides whether a report
                // header is looked up at all.
                String act = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Day Book Management' and Firm=@Firm";
                da = new SqlDataAdapter(act, con);
                // A null poscode is replaced with an empty string so the parameter always carries
                // a value; that query then simply matches no row.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_ARAttributes");
                // Only the first matching row is used; when no row exists, the feature counts as
                // inactive.
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // A plain string comparison, so only the exact text True enables the header; any
                // other value leaves rphead empty.
                if (active == "True")
                {
                    String rph = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(rph, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_AllHeader");
                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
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
                // Reads the print text from the first Admin row of PCS_INFO; this text is passed
                // to the report as SNO.
                String s = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A null or empty CPrintText becomes an empty string, which leaves the footer
                    // blank rather than showing the fallback text.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // The fixed fallback text is used only when no Admin row exists at all.
                    sno = "Developed by TELRONO-5550100000";
                }
                // The dates are joined exactly as typed; for example, dt1 "A" and dt2 "B" give
                // "DAYBOOK REPORT FROM A TO B".
                Header = "DAYBOOK REPORT" + " " + "FROM" + " " + dt1 + " " + "TO" + " " + dt2;
                // Four branches: no type and no head, head only, type only, and both. Each branch
                // adds an equality filter only for a criterion that is not empty.
                if (string.IsNullOrEmpty(dbtype))
                {
                    if (string.IsNullOrEmpty(dbhead))
                    {
                        // Base query: rows for the POS, session and firm whose Date lies between
                        // the two dates, inclusive at both ends, excluding rows whose Status is
                        // either spelling of cancelled.
                        String cmd = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.UPI,APOS_DayBook_Management.PhonePe,APOS_DayBook_Management.GPay,APOS_DayBook_Management.Paytm,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Wallet, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.Date between @FromDate and @ToDate and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(cmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        // Convert.ToDateTime parses with the current culture; text that cannot be
                        // parsed throws a FormatException, which the general catch below reports
                        // in a message box.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dt1));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dt2));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        // The adapter opens the closed connection for the fill and closes it again
                        // afterwards.
                        da.Fill(dt);
                        // The report file is loaded from a fixed local path. The names Header,
                        // FIRM, RPHEAD and SNO must match parameters defined in that .rpt, or
                        // SetParameterValue throws.
                        ReportDocument rd = new ReportDocument();
                        rd.Load(@"C:\RENTARO\DayBookReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("RPHEAD", rphead);
                        rd.SetParameterValue("SNO", sno);
                        // Assigning the document makes the viewer render it; the same steps are
                        // repeated in each branch.
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Same as the base query plus an exact match on DayBook_Head.
                        String cmd = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.UPI,APOS_DayBook_Management.PhonePe,APOS_DayBook_Management.GPay,APOS_DayBook_Management.Paytm,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Wallet, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.Date between @FromDate and @ToDate and APOS_DayBook_Management.DayBook_Head=@DayBook_Head and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(cmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dt1));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dt2));
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Head", dbhead);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rd = new ReportDocument();
                        rd.Load(@"C:\RENTARO\DayBookReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("RPHEAD", rphead);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(dbhead))
                    {
                        // Same as the base query plus an exact match on DayBook_Type.
                        String cmd = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.UPI,APOS_DayBook_Management.PhonePe,APOS_DayBook_Management.GPay,APOS_DayBook_Management.Paytm,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Wallet, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.Date between @FromDate and @ToDate and APOS_DayBook_Management.DayBook_Type=@DBType and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(cmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dt1));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dt2));
                        da.SelectCommand.Parameters.AddWithValue("@DBType", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rd = new ReportDocument();
                        rd.Load(@"C:\RENTARO\DayBookReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("RPHEAD", rphead);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // Both filters apply, so only rows matching the chosen type and head
                        // appear.
                        String cmd = "SELECT APOS_DayBook_Management.POS_Code, APOS_DayBook_Management.Date, APOS_DayBook_Management.DayBook_Type, APOS_DayBook_Management.Reference_No, APOS_DayBook_Management.Settlement_Mode, APOS_DayBook_Management.DayBook_Head,APOS_DayBook_Management.Cash,APOS_DayBook_Management.Credit,APOS_DayBook_Management.Cheque,APOS_DayBook_Management.CBCard,APOS_DayBook_Management.Transfer_Amt,APOS_DayBook_Management.UPI,APOS_DayBook_Management.PhonePe,APOS_DayBook_Management.GPay,APOS_DayBook_Management.Paytm,APOS_DayBook_Management.Loyalty_Card,APOS_DayBook_Management.Wallet, APOS_DayBook_Management.Amount,APOS_DayBook_Management.Pay_Amount, APOS_DayBook_Management.Narration FROM APOS_DayBook_Management where APOS_DayBook_Management.POS_Code=@POS_Code and APOS_DayBook_Management.Date between @FromDate and @ToDate and APOS_DayBook_Management.DayBook_Type=@DBType and APOS_DayBook_Management.DayBook_Head=@DayBook_Head and APOS_DayBook_Management.Status<>'Cancelled' and APOS_DayBook_Management.Status<>'Canceled' and APOS_DayBook_Management.Session=@Session and APOS_DayBook_Management.Firm=@Firm";
                        da = new SqlDataAdapter(cmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dt1));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dt2));
                        da.SelectCommand.Parameters.AddWithValue("@DBType", dbtype);
                        da.SelectCommand.Parameters.AddWithValue("@DayBook_Head", dbhead);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rd = new ReportDocument();
                        rd.Load(@"C:\RENTARO\DayBookReport.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("Header", Header);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("RPHEAD", rphead);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException ex1)
            {
                // Database errors are shown to the user and the viewer is left without a report
                // source.
                MessageBox.Show(ex1.Message);
            }
            catch (Exception ex2)
            {
                // Catches every other failure, such as a date string that cannot be parsed or a
                // report that fails to load or has a missing parameter.
                MessageBox.Show(ex2.Message);
            }
            finally
            {
                // Closes the shared connection whatever the outcome; calling Close on a connection
                // that is already closed has no effect.
                con.Close();
            }
        }
    }

}
