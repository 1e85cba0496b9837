/*
 * Shows a sale report for a date range in a full-window Crystal Reports viewer. The caller sets
 * the filter fields, usually through PDData, before the form loads, because the Load handler reads
 * them only once. On load the form reads footer text and an optional report header from the
 * database. It then chooses one of four report modes from chcust and chgst, and a query with or
 * without a POS filter depending on poscode. It fills a DataTable, binds it to a report file with
 * four parameters, and shows any error in a message box. Escape asks before closing, and Dispose
 * hands the viewer to ReportCriteria.CloseReport.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;


namespace POS.Report
{
    /// <summary>
    /// Inherits Form directly. InitializeComponent wires the Load and KeyDown handlers, so every
    /// report query runs from SaleReportFormPD_Load the first time the form is shown.
    /// </summary>
    public class SaleReportFormPD : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string, so this
        /// initial instance is never used.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// CreateConnection must run before dlac.SqlCon is read. The constructor keeps that order.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Footer text passed to the report as the SNO parameter. Load overwrites it from PCS_INFO,
        /// or with a fixed default when PCS_INFO has no Admin row.
        /// </summary>
        public string sno = "";
        /// <summary>
        /// fdate and todate are inserted as text into the Header string and sent to SQL as strings.
        /// SQL converts them with style 103, which expects dd/mm/yyyy.
        /// </summary>
        public string fdate;
        public string todate;
        /// <summary>
        /// An empty or null poscode selects the queries that cover all POS codes. Any other value
        /// restricts the bills to that code.
        /// </summary>
        public string poscode;
        public string Header;
        public string Active;
        public string rpheader;
        public string session;
        public string firm;
        /// <summary>
        /// "WOC" selects the plain billing report. Any other value, including null, falls through
        /// to the chgst checks.
        /// </summary>
        public string chcust;
        /// <summary>
        /// "ALL" and "GST" are matched exactly. Any other value, including null, gives the
        /// non-GSTIN report.
        /// </summary>
        public string chgst;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the connection before InitializeComponent. No query runs here; all data access
        /// happens in the Load handler.
        /// </summary>
        public SaleReportFormPD()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores its arguments. The order is from-date, POS code, to-date, which differs from
        /// the field order. It must be called before the form is shown, or Load runs with null
        /// filters.
        /// </summary>
        public void PDData(String date, string pcode, string tdate, string cust,string ssn,string fm, string cgst)
        {
            fdate = date;
            poscode = pcode;
            todate = tdate;
            chcust = cust;
            session = ssn;
            firm = fm;
            chgst = cgst;

        }

        /// <summary>
        /// Adds all five parameters to every query, even ones that use only some of them. Unused
        /// parameters are sent but ignored. Each adapter must be new, or the same names would be
        /// added twice.
        /// </summary>
        private void AddParameters(SqlDataAdapter adapter)
        {
            // A null value passed to AddWithValue leads to a "parameter not supplied" error at
            // execution, so each null is replaced with an empty string. An empty date string
            // reaches SQL as an empty value for Convert.
            adapter.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
        }

        /// <summary>
        /// Runs in a fixed order: footer text, header flag, header text, then one of six data
        /// queries chosen by chcust, chgst and poscode. Any exception ends the load with a message
        /// box, and the viewer stays empty.
        /// </summary>
        private void SaleReportFormPD_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The query has no ORDER BY. If several Admin rows exist, the CPrintText from
                // whichever row comes first is used.
                string query1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");

                // With no Admin row the default footer is used. With a row whose CPrintText is
                // empty or DBNull, sno becomes an empty string instead.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Sample Vendor-0000000000";
                }
                //*** report header check****
                string query = "select Active from APOS_ARAttributes where Attributes='Sale Report' and POS_Code=@poscode and Firm=@firm";
                // Only @poscode and @firm are used here. With an empty poscode, the lookup matches
                // only rows whose POS_Code is an empty string.
                da = new SqlDataAdapter(query, con);
                AddParameters(da);
                ds = new DataSet();
                da.Fill(ds);
                // No matching attribute row means the header is off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A bit column converts to "True" or "False" with ToString. DBNull converts to
                    // an empty string, which turns the header off.
                    Active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    Active = "False";
                }

                // The comparison is exact and case-sensitive, so only the text "True" loads
                // Report_Header. Every other case sends an empty RPHeader.
                if (Active == "True")
                {
                    // Reads the first row only if several headers exist for the same POS code and
                    // firm.
                    string query2 = "select Report_Header from APOS_ALLHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(query2, con);
                    AddParameters(da);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rpheader = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    { rpheader = ""; }
                }
                else
                {
                    rpheader = "";
                }


                // Used as-is in WOC mode. The other three modes overwrite it with their own
                // labels.
                Header = "SALE FROM " + fdate + " TO " + todate;

                // WOC mode reads only APOS_Billing, with no joins, keeps only ITYPE 'I' rows, and
                // uses SaleReportPd.rpt. The other modes use SaleReportPdWC.rpt.
                if (chcust == "WOC")
                {
                    // Both WOC queries exclude Cancelled and Refund bills and filter by session,
                    // firm and date. They differ only in the POS_Code condition.
                    if (String.IsNullOrEmpty(poscode))
                    {
                        // The ORDER BY splits Bill_No into the text before its first digit and the
                        // numeric rest, then sorts by the number. For example, INV9 comes before
                        // INV10, where a plain text sort would put INV10 first. Every Bill_No must
                        // contain a digit, with a tail that converts to INT. Otherwise SQL Server
                        // raises an error, which the SqlException handler shows.
                        string query3 = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT,APOS_Billing.TRDDISCAMT FROM  APOS_Billing  where APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I' and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";

                        da = new SqlDataAdapter(query3, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);

                        // The report file is loaded from a fixed absolute path. The four parameter
                        // names must match those defined in the .rpt file, or SetParameterValue
                        // throws and the message box handler shows it.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\SaleReportPd.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("RPHeader", rpheader);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }

                    else
                    {
                        string query4 = "SELECT  APOS_Billing.SubTotal, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax, APOS_Billing.Item_Code,  APOS_Billing.Tax_Code, APOS_Billing.Taxable_Amt, APOS_Billing.NonTax_Amt, APOS_Billing.RoundOff, APOS_Billing.NetAmount, APOS_Billing.Bill_Status, APOS_Billing.Date, APOS_Billing.Bill_No,APOS_Billing.Discount,APOS_Billing.VAT,APOS_Billing.TRDDISCAMT FROM  APOS_Billing  where APOS_Billing.POS_Code=@poscode and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and  APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.ITYPE='I' and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                        da = new SqlDataAdapter(query4, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\SaleReportPd.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("RPHeader", rpheader);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (chgst == "ALL") //ALL REPORT SALE
                {
                    // From here on, every mode joins APOS_BillPrint to APOS_SaleInfo, APOS_Billing
                    // and APOS_Customer with inner joins. A printed bill without a matching
                    // sale-info row, billing row or customer is left out of the report.
                    Header = "SALE(ALL) FROM " + fdate + " TO " + todate;
                    // The ALL mode applies no filter on the customer tax number.
                    if (String.IsNullOrEmpty(poscode))
                    {
                        // The date, status, session and firm filters use APOS_BillPrint columns,
                        // while the APOS_Billing join matches bill number, POS code, session and
                        // firm. APOS_Billing.Discount is renamed Expr1 so it does not clash with
                        // APOS_BillPrint.Discount.
                        string query5 = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103)  and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(query5, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\SaleReportPdWC.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("RPHeader", rpheader);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }

                    else
                    {
                        // Same as the ALL query above, with an added POS_Code condition on
                        // APOS_BillPrint. The column order differs slightly, but the column names
                        // are the same.
                        string query6 = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(query6, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\SaleReportPdWC.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("RPHeader", rpheader);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (chgst == "GST") //GST REPORT
                {
                    // The GST mode keeps only customers whose Cust_TINNO is not an empty string.
                    // Under SQL comparison rules, a NULL tax number also fails this test.
                    Header = "SALE(GSTIN) FROM " + fdate + " TO " + todate;
                    if (String.IsNullOrEmpty(poscode))
                    {
                        // Reuses the name query4 from the WOC branch. The two are in separate
                        // blocks, so they do not clash.
                        string query4 = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(query4, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\SaleReportPdWC.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("RPHeader", rpheader);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }

                    else
                    {
                        // Adds APOS_BillPrint.POS_Code=@poscode to the GST filter. The rest of the
                        // query matches the all-POS GST query.
                        string query7 = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm and APOS_Customer.Cust_TINNO<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(query7, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\SaleReportPdWC.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("RPHeader", rpheader);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else//NON GST REPORT
                {
                    // Reached for any chgst other than "ALL" or "GST", including null.
                    Header = "SALE(NON GSTIN) FROM " + fdate + " TO " + todate;

                    if (String.IsNullOrEmpty(poscode))
                    {
                        // NOT(Cust_TINNO)<>'' parses as NOT (Cust_TINNO <> ''), which keeps
                        // customers with an empty tax number. A NULL tax number gives UNKNOWN, and
                        // NOT leaves it UNKNOWN, so those customers appear in neither the GST nor
                        // the non-GST report.
                        string query2 = "SELECT  APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.Freight,APOS_Billing.Discount as Expr1,APOS_Billing.VAT_Percentage,APOS_BillPrint.VAT, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm and  NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(query2, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\SaleReportPdWC.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("RPHeader", rpheader);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }

                    else
                    {
                        // Same as the previous non-GST query, restricted to @poscode on
                        // APOS_BillPrint.
                        string query3 = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_Billing.TRDDISCAMT,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm and NOT(APOS_Customer.Cust_TINNO)<>'' order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(query3, con);
                        AddParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\SaleReportPdWC.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("RPHeader", rpheader);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
            }

            catch (System.Data.SqlClient.SqlException exSql)
            {
                // SQL errors, such as a bad date string for style 103 or a Bill_No the sort cannot
                // convert, are shown here. The form stays open with an empty viewer.
                MessageBox.Show(exSql.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Fill opens and closes the connection on its own when the connection is closed.
                // This Close still runs on every path and leaves it closed if an exception left it
                // open.
                con.Close();
            }

        }
        /// <summary>
        /// KeyPreview is set, so Escape reaches the form even while the viewer has focus.
        /// </summary>
        private void SaleReportFormPD_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Escape is handled. The form closes only when the user chooses OK, and Cancel
            // leaves it open.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information);
                if (dr == DialogResult.OK)
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Disposes designer components first, then passes the viewer to
        /// ReportCriteria.CloseReport, then calls the base Dispose. The viewer call runs only when
        /// disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, it wires the Load and KeyDown handlers and sets KeyPreview. The
        /// constructor must call it, or no report ever loads. The viewer fills the form, and the
        /// form opens maximized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleReportFormPD));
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
            // SaleReportFormPD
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
            this.Name = "SaleReportFormPD";
            this.Text = "SALE REPORT(PERIODICALLY)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SaleReportFormPD_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SaleReportFormPD_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
