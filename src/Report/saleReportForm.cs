/*
 * Shows one day's sales for a firm and session in a Crystal Reports viewer, choosing the query and
 * report layout from filters the caller sets beforehand. A caller passes the date, POS code,
 * customer mode, session, firm and tax mode through PDData, and the Load handler later reads those
 * fields. Load fetches a footer line, checks whether a custom report header is enabled for the POS
 * and firm, then runs one of eight billing queries and binds the rows and four report parameters
 * to a new report document. Every query goes through the shared connection and the same parameter
 * helper, so all queries see the same four values. Escape closes the form after confirmation, and
 * Dispose releases the report held by the viewer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
namespace POS.Report
{
    /// <summary>
    /// Modal report window; the work happens in the Load handler, so the filter fields must be
    /// filled before the form is shown.
    /// </summary>
    public class SaleReportForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access helper's
        /// connection string; it is never opened explicitly, because SqlDataAdapter.Fill opens a
        /// closed connection for the fill and closes it again.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Adapter, table and data set are reassigned by each query in Load, so after loading they
        /// hold only the last query's objects.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Title passed to the report as Header, built in Load from the report kind and billdate,
        /// e.g. SALE(ALL) ON followed by the date text.
        /// </summary>
        public string Header;
        /// <summary>
        /// Text of the Active column for the Sale Report attribute row, or False when no row
        /// matches; only the exact text True turns on the custom header.
        /// </summary>
        public string Active;
        /// <summary>
        /// Custom header passed as RPHeader; empty unless Active is True and a header row exists
        /// for the POS and firm.
        /// </summary>
        public string rpheader;
        public string billdate;
        /// <summary>
        /// Empty or null selects the query variants without a POS_Code filter, covering every POS
        /// of the firm and session.
        /// </summary>
        public string poscode;
        public string session;
        public string firm;
        /// <summary>
        /// The value WOC selects the billing-only queries and the basic layout, and is checked
        /// before chgst, so chgst is ignored in that case.
        /// </summary>
        public string chcust;
        /// <summary>
        /// ALL or GST pick their own queries; any other value, null included, yields the NON GSTIN
        /// report.
        /// </summary>
        public string chgst;
        /// <summary>
        /// Footer text passed as SNO; set in Load from the first Admin row's CPrintText, or to a
        /// fixed credit line when no Admin row exists.
        /// </summary>
        public string sno = "";
        /// <summary>
        /// Designer container; disposed in Dispose before the viewer's report is released.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        
        /// <summary>
        /// CreateConnection must run before dlac.SqlCon is read, and the connection is built before
        /// InitializeComponent so it exists by the time the Load event fires.
        /// </summary>
        public SaleReportForm()
        {
            dlac.CreateConnection();con = new SqlConnection(dlac.SqlCon.ConnectionString);
                        InitializeComponent();
        }
        /// <summary>
        /// Only copies values into fields; nothing is queried until the form loads. Fields left
        /// null are later sent as empty strings by AddParameters.
        /// </summary>
        public void PDData(string date, string pcode, string tdate, string cust,string ssn,string fm,string cgst)
        {
            billdate = date;
            poscode = pcode;
            chcust = cust;
            session = ssn;
            firm = fm;
            chgst = cgst;
        }
        private void AddParameters(SqlDataAdapter adapter)
        {
            adapter.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
        }
        /// <summary>
        /// Runs once when the form loads: footer text first, then the header switch, then the
        /// header text, and last the report query chosen by chcust, chgst and poscode. Later steps
        /// read sno and rpheader, so this order must stay.
        /// </summary>
        private void SaleReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Needs no parameters, so AddParameters is not called; only the first Admin row is
                // read.
                string compcode = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(compcode, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull CPrintText becomes an empty string through ToString, so sno can be
                    // empty even when an Admin row exists.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Used only when the query returns no Admin row at all.
                    sno = "Developed by Sample Systems-0000000000";
                }
               // Matches on POS and firm; with an empty poscode it only finds rows whose POS_Code
               // is an empty string.
               string Newrr = "select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@poscode and Firm=@firm";
               da = new SqlDataAdapter(Newrr, con);
               AddParameters(da);
               ds = new DataSet();
               // Filled without a table name, so the result is read back as Tables[0].
               da.Fill(ds);
               if (ds.Tables[0].Rows.Count > 0)
               {
                   Active = ds.Tables[0].Rows[0]["Active"].ToString();
               }
               else
               {
                   Active = "False";
               }
               // Case-sensitive text compare; a bit column's ToString gives True or False, so a
               // stored 1 or true in a text column leaves the header empty.
               if (Active =="True")
               {
                   // Only the first matching header row is used.
                   string no = "select Report_Header from APOS_ALLHeader where POS_Code=@poscode and Firm=@firm";
                   da = new SqlDataAdapter(no, con);
                   AddParameters(da);
                   ds = new DataSet();
                   da.Fill(ds);
                   if (ds.Tables[0].Rows.Count > 0)
                   {
                       rpheader = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                   }
                   else
                   {
                       rpheader = "";
                   }
               }
               else
               {
                   rpheader = "";
               }
                // Customer mode is checked first, then tax mode; each case then splits on poscode
                // to include or omit the POS_Code filter, giving eight query variants.
                if (chcust == "WOC")
                {
                    if (string.IsNullOrEmpty(poscode))
                    {
                                            Header = "SALE ON " + billdate;
                        string newbillprint = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT,APOS_Billing.TRDDISCAMT FROM  APOS_Billing " +
                                                " where  APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I'" +
                                                " and APOS_Billing.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103)" +
                                                " order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                        da = new SqlDataAdapter(newbillprint, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        // A new document for each load; the viewer keeps it and Dispose closes it.
                        // The four parameter names must match those defined in the report file,
                        // and SetDataSource expects the table's column names to match the report's
                        // fields.
                        ReportDocument rptexam = new ReportDocument();
                                                rptexam.Load(@"C:\RENTARO\SaleReport.rpt");
                        rptexam.SetDataSource(dt);
                        rptexam.SetParameterValue("Header", Header);
                        rptexam.SetParameterValue("RPHeader", rpheader);
                        rptexam.SetParameterValue("FIRM", firm);
                        rptexam.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptexam;
                    }
                    else
                    {
                                            Header = "SALE ON " + billdate;
                        // Same as the unfiltered billing query plus POS_Code=@poscode.
                        string newbillprint = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT,APOS_Billing.TRDDISCAMT FROM  APOS_Billing " +
                                                " where APOS_Billing.POS_Code=@poscode and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and " +
                                                " APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I'" +
                                                " and APOS_Billing.Date between Convert(DateTime,@billdate,103) and Convert(DateTime,@billdate,103)" +
                                                " order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                        da = new SqlDataAdapter(newbillprint, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptexam = new ReportDocument();
                                                rptexam.Load(@"C:\RENTARO\SaleReport.rpt");
                        rptexam.SetDataSource(dt);
                        rptexam.SetParameterValue("Header", Header);
                        rptexam.SetParameterValue("RPHeader", rpheader);
                        rptexam.SetParameterValue("FIRM", firm);
                        rptexam.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptexam;
                    }
                }
                else if (chgst == "ALL")
                {
                    if (string.IsNullOrEmpty(poscode))
                    {
                                            Header = "SALE(ALL) ON " + billdate;
                        // Joins bill print rows to sale info, billing lines and customers; the
                        // inner joins drop any bill without a sale info row for its POS and firm
                        // or without a customer row, and a bill print row repeats once per
                        // matching billing line. APOS_Billing.Discount is aliased Expr1 so it does
                        // not collide with APOS_BillPrint.Discount. The date test is a plain
                        // equality and there is no ITYPE filter.
                        string newbillprint = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.NetAmount,APOS_Billing.CessAmt,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, " +
                                                " APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO" +
                                                " FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm" +
                                                " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm" +
                                                " INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code " +
                                                " where APOS_BillPrint.Date= Convert(DateTime,@billdate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and " +
                                                " APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm" +
                                                " order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(newbillprint, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptexam = new ReportDocument();
                                                // All tax-mode branches use this second layout,
                                                // which expects the joined company and customer
                                                // columns.
                                                rptexam.Load(@"C:\RENTARO\SaleReportWC.rpt");
                        rptexam.SetDataSource(dt);
                        rptexam.SetParameterValue("Header", Header);
                        rptexam.SetParameterValue("RPHeader", rpheader);
                        rptexam.SetParameterValue("FIRM", firm);
                        rptexam.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptexam;
                    }
                    else
                    {
                                           Header = "SALE(ALL) ON " + billdate;
                        // Same joins and filters as the unfiltered ALL query, plus
                        // POS_Code=@poscode.
                        string newbillprint = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage,APOS_Billing.NetAmount,APOS_Billing.CessAmt, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, " +
                                                " APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO  FROM APOS_BillPrint" +
                                                " INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm " +
                                                " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm" +
                                                " INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code" +
                                                " where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm" +
                                                " order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(newbillprint, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptexam = new ReportDocument();
                                                rptexam.Load(@"C:\RENTARO\SaleReportWC.rpt");
                        rptexam.SetDataSource(dt);
                        rptexam.SetParameterValue("Header", Header);
                        rptexam.SetParameterValue("RPHeader", rpheader);
                        rptexam.SetParameterValue("FIRM", firm);
                        rptexam.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptexam;
                    }
                }
                else if (chgst == "GST")
                {
                    if (string.IsNullOrEmpty(poscode))
                    {
                                            Header = "SALE(GSTIN) ON " + billdate;
                        // Same joins as the ALL query, keeping only customers whose Cust_TINNO is
                        // non-empty; a NULL Cust_TINNO fails the comparison and is excluded too.
                        // This variant also returns APOS_SaleInfo.POS_Code.
                        string newbillprint = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.NetAmount,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_SaleInfo.POS_Code, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO" +
                                                " FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm " +
                                                " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm" +
                                                " INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code " +
                                                " where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund'  and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm " +
                                                " and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(newbillprint, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptexam = new ReportDocument();
                                                rptexam.Load(@"C:\RENTARO\SaleReportWC.rpt");
                        rptexam.SetDataSource(dt);
                        rptexam.SetParameterValue("Header", Header);
                        rptexam.SetParameterValue("RPHeader", rpheader);
                        rptexam.SetParameterValue("FIRM", firm);
                        rptexam.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptexam;
                    }
                    else
                    {
                                            Header = "SALE(GSTIN) ON " + billdate;
                        // GST query with the added POS_Code=@poscode filter.
                        string newbillprint = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax ,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.NetAmount,APOS_Billing.CessAmt, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, " +
                                                " APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Cust_TINNO  FROM APOS_BillPrint " +
                                                " INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  " +
                                                " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm" +
                                                " INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code " +
                                                " where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm " +
                                                " and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(newbillprint, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptexam = new ReportDocument();
                                                rptexam.Load(@"C:\RENTARO\SaleReportWC.rpt");
                        rptexam.SetDataSource(dt);
                        rptexam.SetParameterValue("Header", Header);
                        rptexam.SetParameterValue("RPHeader", rpheader);
                        rptexam.SetParameterValue("FIRM", firm);
                        rptexam.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptexam;
                    }
                }
                else
                {
                    // Any chgst other than ALL or GST, null included, lands in this branch.
                    if (string.IsNullOrEmpty(poscode))
                    {
                                            Header = "SALE(NON GSTIN) ON " + billdate;
                        // Same joins and columns as the unfiltered GST query, under the NON GSTIN
                        // title and with its own condition on Cust_TINNO.
                        string newbillprint = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.NetAmount,APOS_Billing.CessAmt,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, " +
                                                " APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_SaleInfo.POS_Code, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO" +
                                                " FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm" +
                                                " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm" +
                                                " INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code " +
                                                " where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' " +
                                                " and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm " +
                                                " and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(newbillprint, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptexam = new ReportDocument();
                                                rptexam.Load(@"C:\RENTARO\SaleReportWC.rpt");
                        rptexam.SetDataSource(dt);
                        rptexam.SetParameterValue("Header", Header);
                        rptexam.SetParameterValue("RPHeader", rpheader);
                        rptexam.SetParameterValue("FIRM", firm);
                        rptexam.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptexam;
                    }
                    else
                    {
                                            Header = "SALE(NON GSTIN) ON " + billdate;
                        // Same as the query above plus the POS_Code=@poscode filter.
                        string newbillprint = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_Billing.Other_Tax ,APOS_Billing.Discount As Expr1,APOS_Billing.VAT_Percentage,APOS_Billing.NetAmount,APOS_Billing.CessAmt, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, " +
                                                " APOS_BillPrint.Bill_Status,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_BillPrint.Freight,APOS_BillPrint.Special_DiscAmt,APOS_Customer.Cust_TINNO  FROM APOS_BillPrint " +
                                                " INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm" +
                                                " INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm" +
                                                " INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code" +
                                                " where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm " +
                                                " and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(newbillprint, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument rptexam = new ReportDocument();
                                                rptexam.Load(@"C:\RENTARO\SaleReportWC.rpt");
                        rptexam.SetDataSource(dt);
                        rptexam.SetParameterValue("Header", Header);
                        rptexam.SetParameterValue("RPHeader", rpheader);
                        rptexam.SetParameterValue("FIRM", firm);
                        rptexam.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptexam;
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors, such as date text that style 103 cannot convert, are only
                // shown; the form stays open with whatever report, if any, was assigned before the
                // failure.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Other failures, such as a report file that cannot be loaded or a parameter name
                // the report does not define, are shown the same way.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill closes any connection it opened itself, so this Close normally acts on an
                // already closed connection, which has no effect.
                con.Close();
            }
        }
       

        /// <summary>
        /// Sees Escape even while the viewer has focus, because KeyPreview is set in
        /// InitializeComponent; choosing Cancel keeps the form open.
        /// </summary>
        private void SaleReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
                
            }
        }

        /// <summary>
        /// Detaches the report from the viewer before closing and disposing it, so the viewer never
        /// points at a released document; base.Dispose runs last and disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument report = crystalReportViewer1.ReportSource as ReportDocument;
                crystalReportViewer1.ReportSource = null;
                if (report != null)
                {
                    report.Close();
                    report.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill the form, hides its close and refresh buttons, logo and tool
        /// panel, opens the form maximized with a fixed dialog border, and wires Load and KeyDown;
        /// without the Load wiring no report is ever built.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleReportForm));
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
            // SaleReportForm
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
            this.Name = "SaleReportForm";
            this.Text = "SALE REPORT(DAILY)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SaleReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SaleReportForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
