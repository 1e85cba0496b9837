/*
 * Shows a bill history report in a Crystal Reports viewer for one POS code, firm, session and date
 * range, optionally narrowed to a range of bill numbers. A caller sets the criteria through IUData
 * and then shows the form. The Load handler reads a print text, checks whether the custom header
 * is switched on for the POS code, runs a billing query, and binds the table and three parameters
 * to a report file chosen by paper type and layout. All queries share one SqlConnection and reuse
 * the da, ds and dt fields, and on disposal the viewer is passed to ReportCriteria.CloseReport.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class ItemUtilizationForm : Form
    {
        /// <summary>
        /// The constructor replaces this with a connection built from dlac's connection string, so
        /// this first instance never runs a query. Every adapter in the Load handler uses it.
        /// SqlDataAdapter.Fill opens a closed connection for the query and closes it again
        /// afterwards, so it is not left open between queries.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The constructor calls CreateConnection on this before reading SqlCon and takes only the
        /// connection string from it. All queries then run on con, not on any connection dlac holds
        /// itself.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Shared adapter, replaced by a new one for each query in the Load handler. Each new
        /// adapter gets its own parameter list, so parameters from an earlier query never carry
        /// over into the next one.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Holds the billing rows that become the report's data source. Inside IUData, the
        /// parameter with the same name is a date string and hides this field.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Used only by the three lookup queries. Each lookup fills a fresh DataSet under its own
        /// table name and then reads row 0 of that table.
        /// </summary>
        DataSet ds;

        /// <summary>
        /// Report title passed as the Header parameter. The Load handler overwrites it with the
        /// date-range text before the report is built, so a value a caller sets here never reaches
        /// the report.
        /// </summary>
        public string header;
        /// <summary>
        /// POS code that filters every query in the Load handler. The two header lookups pass an
        /// empty string when it is null; the billing queries pass it as it is.
        /// </summary>
        public string poscode;
        /// <summary>
        /// First bill number of the optional range. If this or tobill is null or empty, the Load
        /// handler drops the range entirely and reports every bill in the date range.
        /// </summary>
        public string frmbill;
        public string tobill;
        /// <summary>
        /// Start date as text. Convert.ToDateTime parses it with the current culture for the query,
        /// while the header shows the text unchanged.
        /// </summary>
        public string date;
        public string date1;
        public string type;
        /// <summary>
        /// Layout choice. Only the exact text "Summary" selects the report file with S in its name;
        /// any other value, including null, selects the D file.
        /// </summary>
        public string tds;
        /// <summary>
        /// Paper size text copied from the combo box. It is appended to the report file name, so
        /// each value the combo can hold needs a matching S and D report file.
        /// </summary>
        public string papertype;
        /// <summary>
        /// Session and firm are matched exactly against APOS_Billing and carried through the joins
        /// to APOS_BillPrint and APOS_CustBill. The firm is also shown in the report through the
        /// FIRM parameter.
        /// </summary>
        public string session;
        public string firm;
        public string CMPHeader;
        /// <summary>
        /// Text form of the Active flag from the header lookup. Only the exact text "True" turns
        /// the custom header on. A bit column read from a DataRow converts to "True" or "False",
        /// and a NULL converts to an empty string, which counts as off.
        /// </summary>
        public string active;
        /// <summary>
        /// Custom header passed as RPHEAD. It is empty whenever the flag is off or no header row
        /// exists for the POS code, so the report always gets a value for that parameter.
        /// </summary>
        public string rphead;
        /// <summary>
        /// Print text taken from the first admin row of PCS_INFO, or a fixed developer line when no
        /// admin row exists. It keeps its empty initial value if the lookup throws.
        /// </summary>
        public string sno = "";
        /// <summary>
        /// Creates the form's own connection before InitializeComponent runs, so con is ready by
        /// the time Load fires. No query runs here; the criteria arrive later through IUData.
        /// </summary>
        public ItemUtilizationForm()
        {
            dlac.CreateConnection();
            // Only the connection string is copied into a new SqlConnection. Closing con in the
            // Load handler therefore leaves dlac's own connection object untouched.
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the criteria that the Load handler reads. It must be called before the form is
        /// first shown, because Load fires once on first show and reads these fields only then. For
        /// example, pos "P1", empty bill bounds, tptds "Summary" and a combo showing "A4" give a
        /// summary of every bill for P1 in the dates, loaded from the A4 summary file.
        /// </summary>
        public void IUData(string pos, string fbill, string tbill, string dt, string dt1, string tptds, ComboBox cmbPaperType, string ssn, string fm)
        {
            // Plain assignments with no checks. Empty or null bill bounds are allowed here, and
            // the Load handler treats them as meaning no range.
            this.poscode = pos;
            this.frmbill = fbill;
            this.tobill = tbill;
            this.date = dt;
            this.date1 = dt1;
            this.tds = tptds;
            // The combo's current text is copied now, so changing the combo later does not change
            // the report. The combo argument must not be null.
            this.papertype = cmbPaperType.Text;
            this.session = ssn;
            this.firm = fm;
        }

        /// <summary>
        /// Runs once, when the form first loads, in three stages: the print text, the custom
        /// header, then the billing rows bound to the viewer. Each stage uses a fresh adapter and
        /// reads only fields set by IUData or by an earlier stage. Any exception stops the
        /// remaining stages, shows its message, and leaves the viewer without a report.
        /// </summary>
        private void ItemUtilizationForm_Load(object sender, EventArgs e)
        {
            try
            {
                // When several admin rows exist, only the first one the server returns is used.
                string sq = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sq, con);
                ds = new DataSet();
                // Fill opens con for this query because it is closed, and closes it again
                // afterwards.
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A CPrintText that is NULL or empty gives an empty string, because DBNull
                    // converts to an empty string through ToString.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Fallback used only when no admin row exists at all. An admin row with empty
                    // text still gives an empty string.
                    sno = "Developed by Example Software-0000000000";
                }

                // Checks whether the custom header is switched on for this POS code, under this
                // report's attribute name. Only the first matching row counts.
                string sa = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Item Utilization Report'";
                da = new SqlDataAdapter(sa, con);
                // A null POS code becomes an empty string, so the lookup finds no row and the
                // header stays off.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                ds = new DataSet();
                da.Fill(ds, "APOS_ARAttributes");
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    // With no attribute row for the POS code, the header is treated as switched
                    // off.
                    active = "False";
                }
                // This is an ordinal, case-sensitive comparison. A text column holding "true" or
                // "TRUE" would leave the header off.
                if (active == "True")
                {
                    // Reads the stored header for the POS code. If several rows exist, the first
                    // one returned is used.
                    string queryheader = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(queryheader, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    ds = new DataSet();
                    da.Fill(ds, "APOS_AllHeader");
                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        // The flag is on but no header row exists, so the report gets an empty
                        // RPHEAD.
                        rphead = "";
                    }
                }
                else
                {
                    // With the flag off, any stored header is ignored and RPHEAD is empty.
                    rphead = "";
                }

                // Chooses among eight query and report combinations by paper type, layout, and
                // whether both bill bounds are given. The A4 branch and the other branch run the
                // same queries and load the same S or D report names. The paper type reaches the
                // report only through the file-name suffix, so each paper type loads its own pair
                // of files.
                if (papertype == "A4")
                {
                    // "Summary" picks the BillingHistoryS report. The SQL is the same as for the
                    // other layout, so the two layouts differ only in the report file.
                    if (tds == "Summary")
                    {
                        // The header is built from the date strings exactly as typed, not from the
                        // parsed dates.
                        header = "Bill History from " + date + " to " + date1;
                        // A range needs both bounds. With only one given, the range is ignored and
                        // every bill in the date range is listed.
                        if (string.IsNullOrEmpty(frmbill) || string.IsNullOrEmpty(tobill))
                        {
                            // Returns one row per billing line, with bill totals from
                            // APOS_BillPrint and customer details joined in. The inner joins drop
                            // any line lacking a BillPrint, CustBill or Customer row. Lines with
                            // status Cancelled, Refund or Finished are left out, and so is any
                            // line whose status is NULL, because a comparison with NULL is never
                            // true. The ORDER BY sorts by the text before the first digit, then by
                            // the rest as an integer, so INV2 comes before INV10.
                            string sqlQry = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Date,APOS_CustBill.Cust_Name,APOS_BillPrint.Amount,APOS_BillPrint.Round_Value,APOS_Billing.VAT_Percentage,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_Billing.Discount,APOS_Billing.Discount_Percentage,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Customer.Cust_Name as Expr2,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_TINNo FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session and APOS_Billing.Firm=APOS_CustBill.Firm INNER JOIN APOS_Customer ON APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                            // A Bill_No with no digit gives LEFT a length of -1, and a character
                            // other than a digit after the first digit fails the INT conversion.
                            // Either case raises a SqlException, which the first catch shows.
                            da = new SqlDataAdapter(sqlQry, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            // Convert.ToDateTime uses the current culture. Text it cannot parse
                            // throws FormatException before the query runs, and the general catch
                            // shows it. BETWEEN includes both the start and the end value.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(date));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(date1));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            // A fresh table is made for each run, so rows from an earlier query
                            // never mix in.
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument crystalReport = new ReportDocument();
                            // The file name is built from the layout letter and the paper type. A
                            // file that cannot be loaded throws, and the general catch below shows
                            // the message.
                            crystalReport.Load(@"C:\RENTARO\BillingHistorySReport-" + papertype + ".rpt");
                            // The report's fields bind to the table's column names. The alias
                            // Expr2 keeps the customer table's Cust_Name distinct from the
                            // APOS_CustBill Cust_Name column.
                            crystalReport.SetDataSource(dt);
                            // The names Header, FIRM and RPHEAD must match parameters defined in
                            // the loaded report file.
                            crystalReport.SetParameterValue("Header", header);
                            crystalReport.SetParameterValue("FIRM", firm);
                            crystalReport.SetParameterValue("RPHEAD", rphead);
                            // Assigning the source displays the report in the viewer. This is the
                            // last step of the summary, no-range path.
                            crystalReportViewer1.ReportSource = crystalReport;
                        }
                        else
                        {
                            // The bill range compares Bill_No as the ORDER BY sorts it: the text
                            // before the first digit, then the rest as a number. So a range from
                            // B1 to B12 takes B2 through B9 and leaves out B100, and both bounds
                            // need a digit as the bill numbers do.
                            string sqlQry = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Date,APOS_CustBill.Cust_Name,APOS_BillPrint.Amount,APOS_BillPrint.Round_Value,APOS_Billing.VAT_Percentage,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_Billing.Discount,APOS_Billing.Discount_Percentage,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Customer.Cust_Name as Expr2,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_TINNo FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session and APOS_Billing.Firm=APOS_CustBill.Firm INNER JOIN APOS_Customer ON APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1) between LEFT(@FromBill,PATINDEX('%[0-9]%',@FromBill)-1) and LEFT(@ToBill,PATINDEX('%[0-9]%',@ToBill)-1) and CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No))) between CONVERT(INT,SUBSTRING(@FromBill,PATINDEX('%[0-9]%',@FromBill),LEN(@FromBill))) and CONVERT(INT,SUBSTRING(@ToBill,PATINDEX('%[0-9]%',@ToBill),LEN(@ToBill))) and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                            // Same as the no-range query except for the two bill-range conditions.
                            // @FromBill and @ToBill are the only extra parameters.
                            da = new SqlDataAdapter(sqlQry, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            // The prefix test and the number test are separate. For example, A5 to
                            // C20 keeps B12, because B lies between A and C and 12 lies between 5
                            // and 20. The same bounds drop B3 and A25, whose numbers fall outside
                            // 5 to 20.
                            da.SelectCommand.Parameters.AddWithValue("@FromBill", frmbill);
                            da.SelectCommand.Parameters.AddWithValue("@ToBill", tobill);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(date));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(date1));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument crystalReport1 = new ReportDocument();
                            // The layout, not the range, decides the report file: both range cases
                            // of the summary load the same S file.
                            crystalReport1.Load(@"C:\RENTARO\BillingHistorySReport-" + papertype + ".rpt");
                            crystalReport1.SetDataSource(dt);
                            crystalReport1.SetParameterValue("Header", header);
                            crystalReport1.SetParameterValue("FIRM", firm);
                            crystalReport1.SetParameterValue("RPHEAD", rphead);
                            // The report is displayed in the viewer, ending the summary path with
                            // a bill range.
                            crystalReportViewer1.ReportSource = crystalReport1;
                        }
                    }
                    else
                    {
                        // Reached for any layout other than "Summary", including null. The header
                        // text is the same as in the summary branch.
                        header = "Bill History from " + date + " to " + date1;
                        if (string.IsNullOrEmpty(frmbill) || string.IsNullOrEmpty(tobill))
                        {
                            // Same SQL as the summary no-range query, written as joined literals.
                            // Each piece keeps a space at its join, so the concatenated text stays
                            // valid SQL.
                            string sqlQry = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Date,APOS_CustBill.Cust_Name,APOS_BillPrint.Amount,APOS_BillPrint.Round_Value,APOS_Billing.VAT_Percentage,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_Billing.Discount,APOS_Billing.Discount_Percentage,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Customer.Cust_Name as Expr2,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_TINNo FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session and APOS_Billing.Firm=APOS_CustBill.Firm INNER JOIN APOS_Customer ON APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " + " where " + " APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate" + " and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm" + " and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' " + " order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))"
                            ;

                            da = new SqlDataAdapter(sqlQry, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(date));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(date1));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument crystalReport = new ReportDocument();
                            // Loads the D report file for this layout, with the same table and
                            // parameters as the summary.
                            crystalReport.Load(@"C:\RENTARO\BillingHistoryDReport-" + papertype + ".rpt");
                            crystalReport.SetDataSource(dt);
                            crystalReport.SetParameterValue("Header", header);
                            crystalReport.SetParameterValue("FIRM", firm);
                            crystalReport.SetParameterValue("RPHEAD", rphead);
                            crystalReportViewer1.ReportSource = crystalReport;
                        }
                        else
                        {
                            // Same range query as in the summary branch, so bounds are split at
                            // their first digit in the same way. A bound with no digit, or with a
                            // character other than a digit after it, makes the query fail and the
                            // catch shows the error.
                            string sqlQry = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Date,APOS_CustBill.Cust_Name,APOS_BillPrint.Amount,APOS_BillPrint.Round_Value,APOS_Billing.VAT_Percentage,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_Billing.Discount,APOS_Billing.Discount_Percentage,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Customer.Cust_Name as Expr2,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_TINNo FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session and APOS_Billing.Firm=APOS_CustBill.Firm INNER JOIN APOS_Customer ON APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1) between LEFT(@FromBill,PATINDEX('%[0-9]%',@FromBill)-1) and LEFT(@ToBill,PATINDEX('%[0-9]%',@ToBill)-1) and CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No))) between CONVERT(INT,SUBSTRING(@FromBill,PATINDEX('%[0-9]%',@FromBill),LEN(@FromBill))) and CONVERT(INT,SUBSTRING(@ToBill,PATINDEX('%[0-9]%',@ToBill),LEN(@ToBill))) and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                            da = new SqlDataAdapter(sqlQry, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromBill", frmbill);
                            da.SelectCommand.Parameters.AddWithValue("@ToBill", tobill);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(date));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(date1));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument crystalReport1 = new ReportDocument();
                            // The range does not change the file: the D file is loaded here as
                            // well.
                            crystalReport1.Load(@"C:\RENTARO\BillingHistoryDReport-" + papertype + ".rpt");
                            crystalReport1.SetDataSource(dt);
                            crystalReport1.SetParameterValue("Header", header);
                            crystalReport1.SetParameterValue("FIRM", firm);
                            crystalReport1.SetParameterValue("RPHEAD", rphead);
                            crystalReportViewer1.ReportSource = crystalReport1;
                        }
                    }
                }
                else
                {

                    // Any paper type other than "A4" comes here and loads the files named with
                    // that paper type. The steps below match the A4 branch one for one.
                    if (tds == "Summary")
                    {
                        // Same header text as every other branch.
                        header = "Bill History from " + date + " to " + date1;
                        if (string.IsNullOrEmpty(frmbill) || string.IsNullOrEmpty(tobill))
                        {

                            // The same no-range summary query as in the A4 branch, so the sort and
                            // status rules described there apply.
                            string sqlQry = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Date,APOS_CustBill.Cust_Name,APOS_BillPrint.Amount,APOS_BillPrint.Round_Value,APOS_Billing.VAT_Percentage,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_Billing.Discount,APOS_Billing.Discount_Percentage,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Customer.Cust_Name as Expr2,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_TINNo FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session and APOS_Billing.Firm=APOS_CustBill.Firm INNER JOIN APOS_Customer ON APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                            da = new SqlDataAdapter(sqlQry, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(date));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(date1));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // Only this report object's file name differs from the A4 branch,
                            // through the paper type suffix.
                            ReportDocument crystalReport = new ReportDocument();
                            crystalReport.Load(@"C:\RENTARO\BillingHistorySReport-" + papertype + ".rpt");
                            crystalReport.SetDataSource(dt);
                            crystalReport.SetParameterValue("Header", header);
                            crystalReport.SetParameterValue("FIRM", firm);
                            crystalReport.SetParameterValue("RPHEAD", rphead);
                            crystalReportViewer1.ReportSource = crystalReport;
                        }
                        else
                        {
                            // The same range query as in the A4 branch, so the bill-number rules
                            // described there apply.
                            string sqlQry = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Date,APOS_CustBill.Cust_Name,APOS_BillPrint.Amount,APOS_BillPrint.Round_Value,APOS_Billing.VAT_Percentage,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_Billing.Discount,APOS_Billing.Discount_Percentage,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Customer.Cust_Name as Expr2,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_TINNo FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session and APOS_Billing.Firm=APOS_CustBill.Firm INNER JOIN APOS_Customer ON APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1) between LEFT(@FromBill,PATINDEX('%[0-9]%',@FromBill)-1) and LEFT(@ToBill,PATINDEX('%[0-9]%',@ToBill)-1) and CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No))) between CONVERT(INT,SUBSTRING(@FromBill,PATINDEX('%[0-9]%',@FromBill),LEN(@FromBill))) and CONVERT(INT,SUBSTRING(@ToBill,PATINDEX('%[0-9]%',@ToBill),LEN(@ToBill))) and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                            da = new SqlDataAdapter(sqlQry, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromBill", frmbill);
                            da.SelectCommand.Parameters.AddWithValue("@ToBill", tobill);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(date));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(date1));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument crystalReport1 = new ReportDocument();
                            // Loads the S file for this paper type, with the same parameters as
                            // every other branch.
                            crystalReport1.Load(@"C:\RENTARO\BillingHistorySReport-" + papertype + ".rpt");
                            crystalReport1.SetDataSource(dt);
                            crystalReport1.SetParameterValue("Header", header);
                            crystalReport1.SetParameterValue("FIRM", firm);
                            crystalReport1.SetParameterValue("RPHEAD", rphead);
                            crystalReportViewer1.ReportSource = crystalReport1;
                        }
                    }
                    else
                    {
                        // Detailed layout for a paper type other than A4. The header text is
                        // unchanged.
                        header = "Bill History from " + date + " to " + date1;
                        if (string.IsNullOrEmpty(frmbill) || string.IsNullOrEmpty(tobill))
                        {
                            // Joined literals again. The spaces kept at each join keep the SQL
                            // valid.
                            string sqlQry = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Date,APOS_CustBill.Cust_Name,APOS_BillPrint.Amount,APOS_BillPrint.Round_Value,APOS_Billing.VAT_Percentage,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_Billing.Discount,APOS_Billing.Discount_Percentage,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Customer.Cust_Name as Expr2,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_TINNo FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session and APOS_Billing.Firm=APOS_CustBill.Firm INNER JOIN APOS_Customer ON APOS_Billing.Cust_Code=APOS_Customer.Cust_Code " + " where " + " APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate" + " and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm" + " and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' " + " order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))"
                            ;

                            da = new SqlDataAdapter(sqlQry, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(date));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(date1));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument crystalReport = new ReportDocument();
                            // Loads the D file for this paper type, bound to the table just
                            // filled.
                            crystalReport.Load(@"C:\RENTARO\BillingHistoryDReport-" + papertype + ".rpt");
                            crystalReport.SetDataSource(dt);
                            crystalReport.SetParameterValue("Header", header);
                            crystalReport.SetParameterValue("FIRM", firm);
                            crystalReport.SetParameterValue("RPHEAD", rphead);
                            crystalReportViewer1.ReportSource = crystalReport;
                        }
                        else
                        {
                            // Same range query and the same bill-number rules as the other three
                            // range branches.
                            string sqlQry = "SELECT APOS_Billing.Bill_No, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Date,APOS_CustBill.Cust_Name,APOS_BillPrint.Amount,APOS_BillPrint.Round_Value,APOS_Billing.VAT_Percentage,APOS_Billing.Tax_Code,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.VAT,APOS_Billing.Item_Rate,APOS_Billing.MRP,APOS_Billing.Discount,APOS_Billing.Discount_Percentage,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Customer.Cust_Name as Expr2,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_TINNo FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session and APOS_Billing.Firm=APOS_CustBill.Firm INNER JOIN APOS_Customer ON APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1) between LEFT(@FromBill,PATINDEX('%[0-9]%',@FromBill)-1) and LEFT(@ToBill,PATINDEX('%[0-9]%',@ToBill)-1) and CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No))) between CONVERT(INT,SUBSTRING(@FromBill,PATINDEX('%[0-9]%',@FromBill),LEN(@FromBill))) and CONVERT(INT,SUBSTRING(@ToBill,PATINDEX('%[0-9]%',@ToBill),LEN(@ToBill))) and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";
                            da = new SqlDataAdapter(sqlQry, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                            da.SelectCommand.Parameters.AddWithValue("@FromBill", frmbill);
                            da.SelectCommand.Parameters.AddWithValue("@ToBill", tobill);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(date));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(date1));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument crystalReport1 = new ReportDocument();
                            // The D file is loaded whether or not a range was given.
                            crystalReport1.Load(@"C:\RENTARO\BillingHistoryDReport-" + papertype + ".rpt");
                            crystalReport1.SetDataSource(dt);
                            crystalReport1.SetParameterValue("Header", header);
                            crystalReport1.SetParameterValue("FIRM", firm);
                            crystalReport1.SetParameterValue("RPHEAD", rphead);
                            crystalReportViewer1.ReportSource = crystalReport1;
                        }
                    }
                }

            }
            catch (SqlException ex)
            {
                // SQL errors from any of the three stages land here, such as a failed conversion
                // inside the bill-number expressions. The message is shown and the viewer keeps no
                // report.
                MessageBox.Show(ex.Message.ToString());
            }

            catch (Exception e1)
            {
                // Other failures land here, such as a date that does not parse or a report file
                // that cannot be loaded. They are shown the same way, and the form stays open with
                // an empty viewer.
                MessageBox.Show(e1.Message.ToString());
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this runs without
                // throwing after success and after any failure.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even while the viewer has
        /// focus. Other keys pass through unchanged.
        /// </summary>
        private void ItemUtilizationForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Only OK closes the form. Cancel, or dismissing the box, keeps the report open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }
    }
}
