/*
 * Shows a tax collection report for a date range in a Crystal Reports viewer, picking the query
 * and report layout from settings stored in the database. A caller creates the form, passes the
 * POS code, date range, session and firm through TXTDATA, and then shows it. TXTDATA must run
 * before the form is shown, because the Load handler reads those fields. Load first looks up the
 * footer text, the report kind, whether a header is enabled, and the state. It then runs one of
 * eight bill queries, chosen by state, report kind and whether a POS code was given, and binds the
 * rows to a report file. The da, ds and dt fields are reused for every query in turn, and every
 * query goes through the one connection built in the constructor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public class TaxCollectionDailyForm : Form
    {
        /// <summary>
        /// Reassigned for each lookup and bill query in Form2_Load; only the latest adapter, data
        /// set and table are kept.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string, so the
        /// empty instance created here is never used for a query.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// TXTDATA sets pcode, fdate, tdate, session and firm; the lookups in Form2_Load set the
        /// rest. A null or empty pcode means bills from every POS code are included.
        /// </summary>
        private string pcode, fdate, tdate, active, rphead, session, firm, taxreport,state,sno, def;
        /// <summary>
        /// Fixed value passed to the NTTAX report parameter; nothing in this form changes it.
        /// </summary>
        private string nttax = "0.00";
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill the form. Form2_Load sets its ReportSource and Dispose releases it.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Builds the form's own SqlConnection from the connection string that dlac exposes after
        /// CreateConnection, so that call has to come first. The connection is not opened here,
        /// because each adapter Fill opens and closes it as needed.
        /// </summary>
        public TaxCollectionDailyForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the report filters for Form2_Load. frmdate and todate must be strings that
        /// Convert.ToDateTime can parse, or the load fails and shows the error text. poscode may be
        /// null or empty to cover all POS codes. ssn and fm are matched exactly against the Session
        /// and Firm columns.
        /// </summary>
        public void TXTDATA(string poscode, string frmdate, string todate, string ssn, string fm) {
            pcode = poscode;
            fdate = frmdate;
            tdate = todate;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Runs when the form first loads. It does four settings lookups, then at most one bill
        /// query, whose rows and parameters feed the report shown in the viewer. Any exception,
        /// from the database or elsewhere, is caught and its message shown, and the viewer stays
        /// blank.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            try
            {
                // The footer text for the SNO parameter comes from the first Admin row. A NULL
                // CPrintText becomes an empty string through ToString, so the fixed fallback is
                // used only when there is no row at all.
                string snquery = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(snquery, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Systems-0000000000";
                }

                // Only the first row counts. The value is later compared with exactly "VS
                // SUMMARY", and both the fallback and any other value select the second layout of
                // each state.
                string taxreportquery = "select Tax from AUTO_Tax";
                da = new SqlDataAdapter(taxreportquery, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Tax");
                if (ds.Tables["AUTO_Tax"].Rows.Count > 0)
                {
                    taxreport = ds.Tables["AUTO_Tax"].Rows[0]["Tax"].ToString();
                }
                else
                {
                    taxreport = "NVS SUMMARY";
                }

                // Decides whether a report header is shown for this POS code and firm. A bit
                // column converts to "True" or "False" through ToString, and the check below needs
                // exactly "True"; no matching row counts as off.
                string activequery = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Tax Collection Report' and Firm=@Firm";
                da = new SqlDataAdapter(activequery, con);
                // A null POS code is sent as an empty string, because a parameter added with a
                // null value is not sent as SQL NULL and the command fails.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // The header lookup runs only when the attribute is on; otherwise the report gets
                // an empty header.
                if (active == "True")
                {
                    // The header text comes from the first matching row. When there is no row,
                    // RPHEAD is an empty string.
                    string rpheadquery = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(rpheadquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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

                // The State in the first row picks the branch below. If the table is empty, state
                // keeps its earlier value, which is null on a new form. Then neither state block
                // matches and no report is bound to the viewer.
                string taxquery = "select State from APOS_ChooseState";
                da = new SqlDataAdapter(taxquery, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_ChooseState");
                if (ds.Tables["APOS_ChooseState"].Rows.Count > 0)
                {
                    state = ds.Tables["APOS_ChooseState"].Rows[0]["State"].ToString();
                }

                // Each state has two report kinds, and each kind has two queries that differ only
                // in the POS_Code filter. An empty pcode drops that condition, so every POS code
                // within the session and firm is reported.
                if (state == "UP-UTTAR PRADESH")
                {
                    // "VS SUMMARY" selects the layout fed by the unsorted query. Every other
                    // value, including the fallback set above, selects the layout fed by the
                    // sorted query with cess and tax code columns.
                    if (taxreport=="VS SUMMARY")
                    {
                        if (String.IsNullOrEmpty(pcode))
                        {
                            // Joins the printed bill to its billing rows on bill number, session
                            // and firm together, so equal bill numbers from another session or
                            // firm never pair up. BETWEEN includes both end dates. Bills marked
                            // Cancelled, Refund or Finished, or whose settlement type is not Bill,
                            // are left out. Columns that exist in both tables get Expr aliases,
                            // and the report reads them by these names.
                            string query = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, "
                                         + "APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, "
                                         + "APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                         + "APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, "
                                         + "APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, "
                                         + "APOS_BillPrint.Session FROM APOS_BillPrint INNER JOIN "
                                         + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm "
                                         + "where APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and "
                                         + "APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(query, con);
                            // Dates are converted here, so an unparsable string raises
                            // FormatException, which the general catch shows.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // A new ReportDocument is created on each load and gets its rows from
                            // dt. This layout receives FIRM, RPHEAD, NTTAX, SNO and a Date text
                            // that joins the raw from and to strings with FROM DATE and TO DATE
                            // labels.
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            cryrpt.Load(@"C:\RENTARO\APTAXSINGLER.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("NTTAX", nttax);
                            cryrpt.SetParameterValue("SNO", sno);
                            // Setting ReportSource makes the viewer render the report. The
                            // document stays attached to the viewer until Dispose detaches and
                            // releases it.
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                        else
                        {
                            // The same query as the all-POS branch plus POS_Code=@POS_Code, so
                            // only bills from that one POS code are reported.
                            string query = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, "
                                         + "APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, "
                                         + "APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                         + "APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, "
                                         + "APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, "
                                         + "APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN "
                                         + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm "
                                         + "where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and "
                                         + "APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(query, con);
                            // pcode is known to be non-empty here, so it is passed as is.
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            cryrpt.Load(@"C:\RENTARO\APTAXSINGLER.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("NTTAX", nttax);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(pcode))
                        {
                            // Adds the billing rows' NonTax_Amt as Expr6 plus the cess and tax
                            // code columns. It sorts bills by the text before the first digit and
                            // then by the rest read as an integer. For bills A5, B10 and B2 the
                            // prefixes are A, B, B and the numbers 5, 10, 2, giving A5, B2, B10
                            // instead of the text order with B10 before B2.
                            string query = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt,APOS_Billing.NonTax_Amt AS Expr6, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, "
                                + "APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, "
                                + "APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                + "APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, "
                                + "APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.Tax_Code, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN "
                                + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm "
                                + "where APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and "
                                + "APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // This layout gets no NTTAX parameter.
                            cryrpt.Load(@"C:\RENTARO\CrystalReport2R.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                        else
                        {
                            // The same sorted query, limited to one POS code.
                            string query = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt,APOS_Billing.NonTax_Amt AS Expr6, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, "
                                + "APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, "
                                + "APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                + "APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, "
                                + "APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.Tax_Code, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN "
                                + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm "
                                + "where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and "
                                + "APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            cryrpt.Load(@"C:\RENTARO\CrystalReport2R.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("Date", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                }

                // Checked separately from the UP block. The two state strings differ, so at most
                // one block runs.
                if (state == "UK-UTTARAKHAND")
                {
                    if (taxreport == "VS SUMMARY")
                    {
                        if (String.IsNullOrEmpty(pcode))
                        {
                            // The same columns and filters as the UP unsorted query, but bound to
                            // a different layout file.
                            string query = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, "
                                         + "APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, "
                                         + "APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                         + "APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, "
                                         + "APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session "
                                         + "FROM APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and "
                                         + "APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            // UK uses a different pair of layout files from UP for the same kinds
                            // of query.
                            cryrpt.Load(@"C:\RENTARO\APTAXSINGLE.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            // Only the from-date string is passed to Date, unlike the UP layouts,
                            // which get the whole range as labelled text.
                            cryrpt.SetParameterValue("Date", fdate);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                        else
                        {
                            // Limited to one POS code; otherwise the same as the query above.
                            string query = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, "
                                         + "APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, "
                                         + "APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, "
                                         + "APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, "
                                         + "APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN "
                                         + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm "
                                         + "where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and "
                                         + "APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            cryrpt.Load(@"C:\RENTARO\APTAXSINGLE.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("Date", fdate);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(pcode))
                        {
                            // Narrower than the UP version. It stops at Discount and has no VT,
                            // ST, NetAmount, cess or tax code columns, so the layout it feeds can
                            // use only these fields.
                            string query = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt,APOS_Billing.NonTax_Amt AS Expr6, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, "
                                         + "APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, "
                                         + "APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount "
                                         + "FROM  APOS_BillPrint INNER JOIN "
                                         + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm "
                                         + "where APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and "
                                         + "APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            cryrpt.Load(@"C:\RENTARO\CrystalReport2.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("Date", fdate);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                        else
                        {
                            // The one-POS-code variant of the query above. This branch also passes
                            // NTTAX to the layout.
                            string query = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt,APOS_Billing.NonTax_Amt AS Expr6, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, "
                                         + "APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, "
                                         + "APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount "
                                         + "FROM  APOS_BillPrint INNER JOIN "
                                         + "APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm "
                                         + "where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and "
                                         + "APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(query, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            CrystalDecisions.CrystalReports.Engine.ReportDocument cryrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            cryrpt.Load(@"C:\RENTARO\CrystalReport2.rpt");
                            cryrpt.SetDataSource(dt);
                            cryrpt.SetParameterValue("FIRM", firm);
                            cryrpt.SetParameterValue("Date", fdate);
                            cryrpt.SetParameterValue("NTTAX", nttax);
                            cryrpt.SetParameterValue("RPHEAD", rphead);
                            cryrpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryrpt;
                        }
                    }
                }

            }
            catch (SqlException sqe)
            {
                // A database failure in any query ends the load here. ReportSource is assigned
                // only after a query and report load succeed, so on a first load the viewer stays
                // empty.
                MessageBox.Show(sqe.Message.ToString());
            }
            catch (Exception ex)
            {
                // Covers the other failures, such as an unparsable date from Convert.ToDateTime, a
                // report file that cannot be loaded, or a column missing from the returned rows.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Fill opens con when it finds it closed and closes it again afterwards, so this
                // Close matters only if the connection was left open. Calling Close on a closed
                // connection does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even while the viewer has focus. The form
        /// closes only if the user confirms with OK.
        /// </summary>
        private void TaxCollectionDailyForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (dr1 == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Releases the report document shown in the viewer as well as the designer components. The
        /// viewer's source is cleared first, so the viewer no longer refers to the document that is
        /// closed and disposed right after.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && crystalReportViewer1 != null && crystalReportViewer1.ReportSource is CrystalDecisions.CrystalReports.Engine.ReportDocument)
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = (CrystalDecisions.CrystalReports.Engine.ReportDocument)crystalReportViewer1.ReportSource;
                crystalReportViewer1.ReportSource = null;
                rpt.Close();
                rpt.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The viewer fills a maximized fixed dialog with its close and refresh
        /// buttons, logo and tool panel hidden. The Load and KeyDown handlers are attached here, so
        /// Form2_Load runs when the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxCollectionDailyForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TaxCollectionDailyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TaxCollectionDailyForm";
            this.Text = "TAX COLLECTION REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form2_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaxCollectionDailyForm_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
