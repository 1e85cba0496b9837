/*
 * Shows a Crystal Reports tax collection report for a date range, session and firm, optionally
 * narrowed to one POS code. The caller creates the form, which builds its own SqlConnection from
 * the DataLAccess connection string. The caller then calls TXTDATA to store the filter values
 * before the form loads. On Load, the handler reads four settings tables in turn (print text,
 * header switch, tax layout choice, selected state), picks one of eight query and report-file
 * branches, fills a DataTable and hands a ReportDocument to the viewer. Dispose releases that
 * document when the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;


namespace POS.Report
{
    /// <summary>
    /// Report window; the whole report is built once in the Load handler from values stored earlier
    /// by TXTDATA.
    /// </summary>
    public class TaxCollectionPDForm : Form
    {
        /// <summary>
        /// Scratch data objects shared by every query in the Load handler; each step replaces them,
        /// and only strings copied out of them carry forward.
        /// </summary>
        DataTable dt;
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// The initializer's empty connection is replaced in the constructor, so all queries run on
        /// the connection string from DataLAccess.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// pcode, fdate, tdate, session and firm are written only by TXTDATA and read only in the
        /// Load handler; a null or empty pcode selects every POS code.
        /// </summary>
        string pcode;
        string fdate;
        string tdate;
        /// <summary>
        /// Holds the text form of the Active column, or "False" when no attribute row exists; only
        /// the exact string "True" enables the report header lookup.
        /// </summary>
        string active;
        /// <summary>
        /// Report header text passed as the RPHEAD parameter; it stays empty unless the header
        /// attribute is active and a header row exists.
        /// </summary>
        string rphead;
        string session;
        string firm;
        /// <summary>
        /// Layout choice read from AUTO_Tax; only the exact value "VS SUMMARY" selects the
        /// VAT-split layouts, and any other value selects the tax collection layout.
        /// </summary>
        string taxreport;
        string header;
        /// <summary>
        /// Read from the first APOS_ChooseState row; only the two state strings tested in the Load
        /// handler produce a report, and any other value leaves the viewer empty.
        /// </summary>
        string state;
        /// <summary>
        /// Text passed to every layout as the SNO parameter.
        /// </summary>
        string sno;
        string def;
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        public TaxCollectionPDForm()
        {
            // CreateConnection must run before SqlCon is read, because the form copies only its
            // connection string and opens no connection here.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the report filters. Call it after construction and before the form is shown,
        /// because Load reads these fields once. The date strings must parse with
        /// Convert.ToDateTime under the current culture, or Load shows the FormatException text and
        /// no report appears.
        /// </summary>
        public void TXTDATA(string poscode, string frmdate, string todate, string ssn, string fm)
        {
            pcode = poscode;
            fdate = frmdate;
            tdate = todate;
            session = ssn;
            firm = fm;
        }
        private void TaxCollectionPDForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Takes the print text from the first Admin row; every other column and row is
                // ignored.
                string info = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(info, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull CPrintText converts to an empty string, so an Admin row with no
                    // text yields an empty SNO rather than the fallback below.
                    this.sno = String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // The fallback applies only when no Admin row exists at all.
                    this.sno = "Developed by Example Vendor-0000000000";
                }

                string report = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Tax Collection Report' and Firm=@Firm";
                da = new SqlDataAdapter(report, con);
                // A null pcode is sent as an empty string, so an all-POS report looks up the
                // attribute row stored under an empty POS code.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // A bit column's ToString gives "True" or "False", which matches the string test
                // further down.
                if (ds.Tables[0].Rows.Count > 0) { active = ds.Tables[0].Rows[0]["Active"].ToString(); }
                else { active = "False"; }

                string tax = "select Tax from AUTO_Tax";
                da = new SqlDataAdapter(tax, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Tax");
                if (ds.Tables["AUTO_Tax"].Rows.Count > 0)
                {
                    // Only the first AUTO_Tax row counts; with no rows, the default sends the
                    // report down the non-VAT-split path.
                    taxreport = ds.Tables["AUTO_Tax"].Rows[0]["Tax"].ToString();
                }
                else { taxreport = "NVS SUMMARY"; }

                if (active == "True")
                {
                    // The header is looked up per POS code and firm, just like the attribute row,
                    // so an all-POS report uses the header stored under an empty POS code.
                    string ftype = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(ftype, con);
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
                    // Clearing rphead here keeps the RPHEAD parameter a non-null string in every
                    // branch below.
                    rphead = "";
                }

                string statecode = "select State from APOS_ChooseState";
                da = new SqlDataAdapter(statecode, con);
                ds = new DataSet();
                // If this table has no rows, state keeps its previous value (null on first load),
                // neither state block runs, and the window opens with no report.
                da.Fill(ds, "APOS_ChooseState");

                if (ds.Tables["APOS_ChooseState"].Rows.Count > 0)
                {
                    state = ds.Tables["APOS_ChooseState"].Rows[0]["State"].ToString();
                }
                // Each state block branches twice, on taxreport and on whether pcode is empty.
                // This gives four branches per state, and each one runs its own query and loads
                // its own report file.
                if (state == "UP-UTTAR PRADESH")
                {
                    if (taxreport == "VS SUMMARY")
                    {
                        if (String.IsNullOrEmpty(pcode))
                        {
                            // Lists billed lines by joining each APOS_BillPrint bill to its
                            // APOS_Billing rows on Bill_No, Session and Firm, so a bill repeats
                            // once per matching line. Bills whose status is Cancelled, Refund or
                            // Finished are dropped, and only settlement type 'Bill' is kept.
                            // BETWEEN includes both ends of the date range.
                            string vspos = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(vspos, con);
                            // Dates are sent as DateTime values rather than text, so the database
                            // compares them as dates whatever their string format.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cr2 = new ReportDocument();
                            // The report file is read from a fixed local path; if it is missing,
                            // Load throws, and the general catch shows the error with the viewer
                            // left empty.
                            cr2.Load("C:\\RENTARO\\APTAXPERIODICR.rpt");
                            cr2.SetDataSource(dt);
                            // Each parameter name must exist in the loaded report file, or
                            // SetParameterValue throws and the catch below shows the message.
                            cr2.SetParameterValue("FIRM", firm);
                            cr2.SetParameterValue("RPHEAD", rphead);
                            cr2.SetParameterValue("FromDate", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            cr2.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr2;
                        }
                        else
                        {
                            // Same query as the all-POS branch plus a POS_Code filter; pcode is
                            // known to be non-empty here, so no null substitution is needed.
                            string vspos = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(vspos, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cr2 = new ReportDocument();
                            cr2.Load("C:\\RENTARO\\APTAXPERIODICR.rpt");
                            cr2.SetDataSource(dt);
                            cr2.SetParameterValue("FIRM", firm);
                            cr2.SetParameterValue("RPHEAD", rphead);
                            cr2.SetParameterValue("FromDate", "FROM DATE : " + fdate + " To DATE : " + tdate);
                            cr2.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr2;
                        }
                    }
                    else
                    {
                        // The date caption is built once for both sub-branches and passed as the
                        // Header parameter, which the tax collection layout takes instead of
                        // FromDate.
                        header = "FROM DATE : " + fdate + " TO DATE : " + tdate;
                        if (String.IsNullOrEmpty(pcode))
                        {
                            // Unlike the VAT-split query, this one also returns the cess columns
                            // and Tax_Code. It orders by the text before the first digit of
                            // Bill_No and then by the rest as an integer: for AB12, the first
                            // digit is at position 3, giving prefix AB and number 12, so AB2 sorts
                            // before AB10. Every Bill_No in range needs a digit, with digits only
                            // from the first one onward. Otherwise LEFT gets length -1 or CONVERT
                            // fails, and the SqlException is shown.
                            string report1 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage,APOS_Billing.NetAmount, APOS_Billing.VAT AS Expr1,APOS_Billing.CessPer,APOS_Billing.CessAmt, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3,APOS_Billing.Tax_Code FROM  APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill'  and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(report1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cr2 = new ReportDocument();
                            cr2.Load("C:\\RENTARO\\TaxCollectionPDRpt.rpt");
                            cr2.SetDataSource(dt);
                            cr2.SetParameterValue("Header", header);
                            cr2.SetParameterValue("FIRM", firm);
                            cr2.SetParameterValue("RPHEAD", rphead);
                            cr2.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr2;
                        }
                        else
                        {
                            // The single-POS query adds APOS_Billing.Item_Code and a POS_Code
                            // filter but otherwise matches the all-POS query, including the cess
                            // columns and the ordering.
                            string report1 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_Billing.NetAmount,APOS_Billing.Item_Code, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr1,APOS_Billing.CessPer,APOS_Billing.CessAmt, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3,APOS_Billing.Tax_Code FROM  APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(report1, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cr8 = new ReportDocument();
                            // Both sub-branches load the same layout file and differ only in their
                            // data.
                            cr8.Load("C:\\RENTARO\\TaxCollectionPDRpt.rpt");
                            cr8.SetDataSource(dt);
                            cr8.SetParameterValue("FIRM", firm);
                            cr8.SetParameterValue("RPHEAD", rphead);
                            cr8.SetParameterValue("Header", header);
                            cr8.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr8;
                        }
                    }
                }

                //UK
                if (state == "UK-UTTARAKHAND")
                {
                    // The Uttarakhand block mirrors the Uttar Pradesh one. Its VAT-split branches
                    // load a different report file, and its tax collection queries return no cess
                    // columns.
                    if (taxreport == "VS SUMMARY")
                    {
                        if (String.IsNullOrEmpty(pcode))
                        {
                            string vspos = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(vspos, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cr2 = new ReportDocument();
                            // This VAT-split layout differs from the R-suffixed file used for
                            // Uttar Pradesh, although the query text is the same.
                            cr2.Load("C:\\RENTARO\\APTAXPERIODIC.rpt");
                            cr2.SetDataSource(dt);
                            cr2.SetParameterValue("FIRM", firm);
                            cr2.SetParameterValue("RPHEAD", rphead);
                            cr2.SetParameterValue("FromDate", "FROM DATE : " + fdate + " TO DATE : " + tdate);
                            cr2.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr2;
                        }
                        else
                        {
                            string vspos = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session FROM  APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                            da = new SqlDataAdapter(vspos, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cr2 = new ReportDocument();
                            cr2.Load("C:\\RENTARO\\APTAXPERIODIC.rpt");
                            cr2.SetDataSource(dt);
                            cr2.SetParameterValue("FIRM", firm);
                            cr2.SetParameterValue("RPHEAD", rphead);
                            cr2.SetParameterValue("FromDate", "FROM DATE : " + fdate + " To DATE : " + tdate);
                            cr2.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr2;
                        }
                    }
                    else
                    {
                        header = "FROM DATE : " + fdate + " TO DATE : " + tdate;
                        if (String.IsNullOrEmpty(pcode))
                        {
                            // Same as the Uttar Pradesh all-POS tax collection query without
                            // CessPer and CessAmt; the layout file is shared, so it must render
                            // without those fields.
                            string report1 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage,APOS_Billing.NetAmount, APOS_Billing.VAT AS Expr1, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3,APOS_Billing.Tax_Code FROM  APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(report1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cr2 = new ReportDocument();
                            cr2.Load("C:\\RENTARO\\TaxCollectionPDRpt.rpt");
                            cr2.SetDataSource(dt);
                            cr2.SetParameterValue("Header", header);
                            cr2.SetParameterValue("FIRM", firm);
                            cr2.SetParameterValue("RPHEAD", rphead);
                            cr2.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr2;
                        }
                        else
                        {
                            // Single-POS version of the Uttarakhand tax collection query, with
                            // Item_Code and a POS_Code filter and no cess columns.
                            string report1 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_Billing.NetAmount,APOS_Billing.Item_Code, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr1, APOS_Billing.Taxable_Amt AS Expr2, APOS_Billing.NonTax_Amt AS Expr3,APOS_Billing.Tax_Code FROM  APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.Session = APOS_Billing.Session and APOS_BillPrint.Firm = APOS_Billing.Firm where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FromDate and @ToDate and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                            da = new SqlDataAdapter(report1, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(tdate));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);

                            ReportDocument cr8 = new ReportDocument();
                            cr8.Load("C:\\RENTARO\\TaxCollectionPDRpt.rpt");
                            cr8.SetDataSource(dt);
                            cr8.SetParameterValue("FIRM", firm);
                            cr8.SetParameterValue("RPHEAD", rphead);
                            cr8.SetParameterValue("Header", header);
                            cr8.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cr8;
                        }
                    }
                }

            }
            catch (SqlException ex)
            {
                // A failed query or report load only shows its message; the form stays open, and
                // the viewer keeps whatever source it had, normally none.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Fill opens and closes a closed connection by itself, so this Close only matters
                // if an exception left the connection open.
                con.Close();
            }
        }
        private void TaxCollectionPDForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches this handler even while
            // the viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // Closing needs OK in the confirmation box; Cancel or dismissing the box leaves
                // the form open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Only the ReportDocument last assigned to the viewer is closed and disposed. Each
            // load assigns one at most, so this releases the document created by the branch that
            // ran.
            if (disposing && crystalReportViewer1 != null && crystalReportViewer1.ReportSource is ReportDocument)
            {
                ((ReportDocument)crystalReportViewer1.ReportSource).Close();
                ((ReportDocument)crystalReportViewer1.ReportSource).Dispose();
            }
            // components is disposed only when set; InitializeComponent here never assigns it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the viewer with its close and refresh buttons, logo and tool panel hidden, and
        /// docks it to fill the form. The form opens maximized with a fixed dialog border and
        /// KeyPreview on. Wiring Load and KeyDown here is what runs the report build and the Escape
        /// handling.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TaxCollectionPDForm));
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
            this.crystalReportViewer1.Size = new Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TaxCollectionPDForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TaxCollectionPDForm";
            this.Text = "TAX COLLECTION REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.TaxCollectionPDForm_Load);
            this.KeyDown += new KeyEventHandler(this.TaxCollectionPDForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
