/*
 * Builds and shows one of several Crystal Reports summaries of sales or returns for a POS code,
 * firm and session over a date range, optionally limited to an item-code range. A caller sets the
 * filters through SummaryData (or the public fields) before the form is shown, because the Load
 * handler reads them once to run its queries. Load first reads a print-text value and whether
 * report headers are enabled for the POS code. It then picks a query and a report file from
 * typecheck and from whether both item codes are given, fills a DataTable and binds the report to
 * the viewer. The shared connection and adapter fields are reused by each query in turn, and the
 * report document is released when the form closes.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace POS.Report
{
    public partial class ItemSaleForm : Form
    {
        /// <summary>
        /// Replaced in the constructor with a connection built from the shared data-access
        /// settings. Each adapter Fill below opens and closes it as needed, and Load closes it
        /// again in its finally block.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Reused for each query in Load. Every assignment replaces the previous adapter, so
        /// parameters must be added again after each new one.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Holds the lookup results (print text, active flag, header) and is replaced before each
        /// lookup, so table index 0 always refers to the latest query.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Receives the report rows and becomes the report's data source. A new table per run means
        /// no rows from a previous query carry over.
        /// </summary>
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter values and computed report texts. poscode, sdate, todate, fromcode, tocode,
        /// session and firm feed the SQL parameters, and typecheck selects the report variant.
        /// active, rphead and header are set during Load. sdate and todate are passed to SQL
        /// Server's Convert with style 103, so they must be day/month/year strings.
        /// </summary>
        public string poscode, sdate, todate, fromcode, tocode, active, rphead, session, firm, header, typecheck;
        /// <summary>
        /// Set from the PCS_INFO lookup in Load; it is not passed to any of the reports built here.
        /// </summary>
        public string sno = "";
        public ItemSaleForm()
        {
            // The connection must be created on the data-access object first, because the next
            // line copies its connection string into this form's own SqlConnection.
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
            // Disposes the loaded report when the form closes. It is wired after
            // InitializeComponent so the viewer exists when the handler runs.
            this.FormClosed += ReleaseReport;
        }
        /// <summary>
        /// Copies the caller's filter values into the fields read by ItemSaleForm_Load, so it must
        /// run before the form is shown. Parameters map by position: pcode to poscode, date to
        /// sdate, tdate to todate, ficode and ticode to the item-code range, ssn to session, fm to
        /// firm and tc to typecheck.
        /// </summary>
        public void SummaryData(string pcode, string date, string tdate, string ficode, string ticode, string ssn, string fm, string tc)
        {
            poscode = pcode;
            sdate = date;
            todate = tdate;
            fromcode = ficode;
            tocode = ticode;
            session = ssn;
            firm = fm;
            typecheck = tc;
        }
        /// <summary>
        /// Adds the same seven named parameters to any adapter, whether or not its query uses each
        /// name. A null field is sent as an empty string, so AddWithValue never receives a null
        /// value. Because AddWithValue infers the SQL type from the .NET string, every value,
        /// including the dates, reaches SQL Server as text and is converted inside the query.
        /// </summary>
        private void AddReportParameters(SqlDataAdapter adapter)
        {
            adapter.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@sdate", sdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fromcode", fromcode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@tocode", tocode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
        }
        /// <summary>
        /// Runs when the form is first shown. It reads the print text and decides the report
        /// heading. It then picks one of fourteen query and report combinations: seven typecheck
        /// cases, each with and without an item-code range. Any SQL or report-loading error is
        /// shown in a message box and leaves the viewer without a report source, because the
        /// assignment to ReportSource is the last step of each branch; the connection is closed in
        /// every case.
        /// </summary>
        private void ItemSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only rows with User_Level 'Admin' are read, and only the first returned row is
                // used below. With no such row, the fixed text in the else branch is used instead.
                string seq = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(seq, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // DBNull.Value.ToString() returns an empty string, so the IsNullOrEmpty check
                    // maps both a database null and an empty value to "".
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();

                }
                else
                {
                    sno = "Developed by ExampleSoft-0000000000";
                }

                // Looks up whether the 'Item Sales Report' attribute is switched on for this POS
                // code. The result decides whether a custom report header is loaded.
                string SteCheck = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Item Sales Report'";
                da = new SqlDataAdapter(SteCheck, con);
                AddReportParameters(da);
                ds = new DataSet();
                da.Fill(ds);
                // A missing attribute row is treated the same as an inactive one.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The comparison below is an exact, case-sensitive match against "True", so
                    // any other text, including the "" produced by a database null, counts as
                    // inactive.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // RPHEAD is passed to every report, so rphead is always set to a string here. It
                // is empty when headers are off or no header row exists.
                if (active == "True")
                {
                    // Only the first Report_Header row for the POS code is used.
                    string SteCheck1 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(SteCheck1, con);
                    AddReportParameters(da);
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
                // typecheck is matched exactly and case-sensitively. Any value not listed,
                // including null, falls through to the final return-with-date branch.
                if (typecheck == "ALL")
                {
                    // sdate and todate are inserted as given, so the heading shows the dates in
                    // the same day/month/year text the caller supplied.
                    header = "Item Sale From " + sdate + " To " + todate;
                    // The item-code filter applies only when both ends are present; if either one
                    // is null or empty, every item code is included. For example, fromcode "100"
                    // with tocode "" runs the unfiltered query.
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        // Sales of every item kind. Both joins are left outer joins, so a billing
                        // row stays even with no purchase or child-item match. The hsn column
                        // takes the child item's HSN when the child row matches code, description
                        // and firm; otherwise the purchase master's HSN when description and firm
                        // match; otherwise null. Cancelled and refunded bills are excluded. Style
                        // 103 reads the date strings as day/month/year, a date-only string becomes
                        // midnight of that day, and BETWEEN includes both ends.
                        string summary = " select B.Item_Code, B.Item_Description,B.Item_Rate, B.Quantity,B.VAT_Percentage,B.VAT,B.Taxable_Amt, B.NetAmount,B.Date,hsn=(case when c.Child_ItemCode=B.Item_Code and c.child_Item=B.Item_Description and c.Firm=B.Firm then c.child_hsn when p.Item_Description=B.Item_Description and p.Firm=B.Firm then p.HSN end) from APOS_Billing B left outer join APOS_PurchaseMaster p on B.Item_Code=p.Item_Code and B.Item_Description=p.Item_description and B.Firm=p.Firm left outer join AUTO_CHILDITEM c on B.Item_Code=c.Child_ItemCode and B.Item_Description=c.child_item and B.Firm=c.Firm  where B.POS_Code=@poscode and B.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and B.Session=@session and B.Firm=@firm and B.Bill_Status!='Cancelled' and B.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        // Fill opens the closed connection for the query and closes it again
                        // afterwards.
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // The layout file is loaded from a fixed path. If it cannot be loaded, an
                        // exception is thrown and the catch shows the message without a report.
                        cryRpt.Load(@"C:\RENTARO\ItemSummaryReport.rpt");
                        // The DataTable's columns, named by the select list above, must match the
                        // fields the report file expects.
                        cryRpt.SetDataSource(dt);
                        // The report file must declare parameters named RPHEAD, FIRM and Header.
                        // Otherwise SetParameterValue throws and no report is shown.
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        // Assigning ReportSource displays the report; ReleaseReport later reads it
                        // back to dispose it.
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Same query as the unfiltered ALL case, plus an inclusive Item_Code
                        // range. If Item_Code is a text column, BETWEEN compares character by
                        // character, so a range from "A100" to "A200" also includes "A1000".
                        string summary = " select B.Item_Code, B.Item_Description,B.Item_Rate, B.Quantity,B.VAT_Percentage,B.VAT,B.Taxable_Amt, B.NetAmount,B.Date,hsn=(case when c.Child_ItemCode=B.Item_Code and c.child_Item=B.Item_Description and c.Firm=B.Firm then c.child_hsn when p.Item_Description=B.Item_Description and p.Firm=B.Firm then p.HSN end) from APOS_Billing B left outer join APOS_PurchaseMaster p on B.Item_Code=p.Item_Code and B.Item_Description=p.Item_description and B.Firm=p.Firm left outer join AUTO_CHILDITEM c on B.Item_Code=c.Child_ItemCode and B.Item_Description=c.child_item and B.Firm=c.Firm  where B.POS_Code=@poscode and B.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and B.Item_Code between @fromcode and @tocode and B.Session=@session and B.Firm=@firm and B.Bill_Status!='Cancelled' and B.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ItemSummaryReport.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (typecheck == "ITEM")
                {
                    // Same heading as the ALL case; only the query differs.
                    header = "Item Sale From " + sdate + " To " + todate;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        // Single items only: rows whose purchase master UOM is 'SET' are excluded.
                        // Because of the inner joins, a billing row appears only if a matching
                        // APOS_SaleInfo row (by POS code and firm) and a purchase master row (by
                        // item code and firm) exist. It appears once for each such matching pair.
                        // HSN comes straight from the purchase master.
                        string summary = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity,APOS_Billing.VAT_Percentage,APOS_Billing.VAT,APOS_Billing.Taxable_Amt, APOS_Billing.NetAmount,APOS_PurchaseMaster.HSN, APOS_SaleInfo.POS_Code,APOS_Billing.Date FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_PurchaseMaster.UOM!='SET' and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ItemSummaryReport.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Same single-item query, with the inclusive Item_Code range from fromcode
                        // to tocode added.
                        string summary = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity,APOS_Billing.VAT_Percentage,APOS_Billing.VAT,APOS_Billing.Taxable_Amt, APOS_Billing.NetAmount,APOS_PurchaseMaster.HSN, APOS_SaleInfo.POS_Code,APOS_Billing.Date FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@sdate,103) and  Convert(DateTime,@todate,103) and APOS_Billing.Item_Code between @fromcode and @tocode and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_PurchaseMaster.UOM!='SET' and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ItemSummaryReport.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (typecheck == "SET ITEM")
                {
                    // Component sales of sets: the inner join to AUTO_CHILDITEM keeps only billing
                    // rows whose code, description and firm match a child item.
                    header = "Set Item Sale From " + sdate + " To " + todate;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        // Child_HSN is aliased Expr2, and the child's name and code are returned
                        // as well. These column names must match the fields in the report file
                        // loaded below.
                        string summary = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity,APOS_Billing.VAT_Percentage,APOS_Billing.VAT,APOS_Billing.Taxable_Amt, APOS_Billing.NetAmount,AUTO_CHILDITEM.Child_HSN as Expr2, APOS_SaleInfo.POS_Code,APOS_Billing.Date,AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.Child_ItemCode FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm INNER JOIN AUTO_CHILDITEM on APOS_Billing.Item_Code=AUTO_CHILDITEM.Child_ItemCode and APOS_Billing.Item_Description=AUTO_CHILDITEM.Child_Item and APOS_Billing.Firm=AUTO_CHILDITEM.Firm where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // Uses its own layout, since this query's column set differs from the ALL
                        // and ITEM queries.
                        cryRpt.Load(@"C:\RENTARO\ITEMSUMMARYSETITEM.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Same child-item query, with the Item_Code range added.
                        string summary = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity,APOS_Billing.VAT_Percentage,APOS_Billing.VAT,APOS_Billing.Taxable_Amt, APOS_Billing.NetAmount,AUTO_CHILDITEM.Child_HSN as Expr2, APOS_SaleInfo.POS_Code,APOS_Billing.Date,AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.Child_ItemCode FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm INNER JOIN AUTO_CHILDITEM on APOS_Billing.Item_Code=AUTO_CHILDITEM.Child_ItemCode and APOS_Billing.Item_Description=AUTO_CHILDITEM.Child_Item and APOS_Billing.Firm=AUTO_CHILDITEM.Firm where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Item_Code between @fromcode and @tocode and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ITEMSUMMARYSETITEM.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (typecheck == "SET")
                {
                    // Set sales: the opposite filter to the ITEM case. It keeps only purchase
                    // master rows with UOM 'SET' and adds Bill_No and the purchase master's
                    // description as Expr1.
                    header = "Set Sale From " + sdate + " To " + todate;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        string summary = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity,APOS_Billing.VAT_Percentage,APOS_Billing.VAT,APOS_Billing.Taxable_Amt, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date,APOS_Billing.Bill_No,APOS_PurchaseMaster.Item_Description as Expr1 FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Firm=APOS_PurchaseMaster.Firm  where APOS_Billing.POS_Code=@poscode and APOS_PurchaseMaster.UOM='SET' and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // The SET and SET WITH DATE branches run identical queries; they differ
                        // only in heading and in the report file used.
                        cryRpt.Load(@"C:\RENTARO\ITEMSETSUMMARY.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Same set-only query, with the inclusive Item_Code range added.
                        string summary = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity,APOS_Billing.VAT_Percentage,APOS_Billing.VAT,APOS_Billing.Taxable_Amt, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date,APOS_Billing.Bill_No,APOS_PurchaseMaster.Item_Description as Expr1 FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@poscode and APOS_PurchaseMaster.UOM='SET' and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Item_Code between @fromcode and @tocode and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ITEMSETSUMMARY.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (typecheck == "SET WITH DATE")
                {
                    // Only this heading text and the ITEMSETSUMMARYWD report file differ from the
                    // SET case.
                    header = "Set Sale(With Date) From " + sdate + " To " + todate;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        string summary = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity,APOS_Billing.VAT_Percentage,APOS_Billing.VAT,APOS_Billing.Taxable_Amt, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date,APOS_Billing.Bill_No,APOS_PurchaseMaster.Item_Description as Expr1 FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Firm=APOS_PurchaseMaster.Firm  where APOS_Billing.POS_Code=@poscode and APOS_PurchaseMaster.UOM='SET' and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ITEMSETSUMMARYWD.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        string summary = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity,APOS_Billing.VAT_Percentage,APOS_Billing.VAT,APOS_Billing.Taxable_Amt, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date,APOS_Billing.Bill_No,APOS_PurchaseMaster.Item_Description as Expr1 FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@poscode and APOS_PurchaseMaster.UOM='SET' and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Item_Code between @fromcode and @tocode and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ITEMSETSUMMARYWD.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (typecheck == "SET ITEM RETURN")
                {
                    // Returns are read from APOS_Credit instead of APOS_Billing, with the same
                    // set-only filter and the same column list as the SET case.
                    header = "Set Item Return From " + sdate + " To " + todate;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        // In T-SQL, <> and != are the same operator, so this status filter matches
                        // the one in the other branches.
                        string summary = " SELECT APOS_Credit.Item_Code, APOS_Credit.Item_Description,APOS_Credit.Item_Rate, APOS_Credit.Quantity,APOS_Credit.VAT_Percentage,APOS_Credit.VAT,APOS_Credit.Taxable_Amt, APOS_Credit.NetAmount, APOS_SaleInfo.POS_Code,APOS_Credit.Date,APOS_Credit.Bill_No,APOS_PurchaseMaster.Item_Description as Expr1 FROM APOS_Credit INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code = APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Credit.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Credit.Firm=APOS_PurchaseMaster.Firm  where APOS_Credit.POS_Code=@poscode and APOS_PurchaseMaster.UOM='SET' and APOS_Credit.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Credit.Session=@session and APOS_Credit.Firm=@firm and APOS_Credit.Bill_Status<>'Cancelled' and APOS_Credit.Bill_Status<>'Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ITEMSETRETURNSUMMARY.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Same return query, with the inclusive Item_Code range added.
                        string summary = " SELECT APOS_Credit.Item_Code, APOS_Credit.Item_Description,APOS_Credit.Item_Rate, APOS_Credit.Quantity,APOS_Credit.VAT_Percentage,APOS_Credit.VAT,APOS_Credit.Taxable_Amt, APOS_Credit.NetAmount, APOS_SaleInfo.POS_Code,APOS_Credit.Date,APOS_Credit.Bill_No,APOS_PurchaseMaster.Item_Description as Expr1 FROM APOS_Credit INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code = APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Credit.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Credit.Firm=APOS_PurchaseMaster.Firm where APOS_Credit.POS_Code=@poscode and APOS_PurchaseMaster.UOM='SET' and APOS_Credit.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Credit.Item_Code between @fromcode and @tocode and APOS_Credit.Session=@session and APOS_Credit.Firm=@firm and APOS_Credit.Bill_Status<>'Cancelled' and APOS_Credit.Bill_Status<>'Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ITEMSETRETURNSUMMARY.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else
                {
                    // Reached for every typecheck not matched above, including null. It runs the
                    // same return query as the SET ITEM RETURN case, with its own heading and
                    // report file.
                    header = "Set Item Return(With Date) From " + sdate + " To " + todate;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        string summary = " SELECT APOS_Credit.Item_Code, APOS_Credit.Item_Description,APOS_Credit.Item_Rate, APOS_Credit.Quantity,APOS_Credit.VAT_Percentage,APOS_Credit.VAT,APOS_Credit.Taxable_Amt, APOS_Credit.NetAmount, APOS_SaleInfo.POS_Code,APOS_Credit.Date,APOS_Credit.Bill_No,APOS_PurchaseMaster.Item_Description as Expr1 FROM APOS_Credit INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code = APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Credit.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Credit.Firm=APOS_PurchaseMaster.Firm  where APOS_Credit.POS_Code=@poscode and APOS_PurchaseMaster.UOM='SET' and APOS_Credit.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Credit.Session=@session and APOS_Credit.Firm=@firm and APOS_Credit.Bill_Status!='Cancelled' and APOS_Credit.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ITEMRETURNSETSUMMARYWD.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Same return query, with the Item_Code range added.
                        string summary = " SELECT APOS_Credit.Item_Code, APOS_Credit.Item_Description,APOS_Credit.Item_Rate, APOS_Credit.Quantity,APOS_Credit.VAT_Percentage,APOS_Credit.VAT,APOS_Credit.Taxable_Amt, APOS_Credit.NetAmount, APOS_SaleInfo.POS_Code,APOS_Credit.Date,APOS_Credit.Bill_No,APOS_PurchaseMaster.Item_Description as Expr1 FROM APOS_Credit INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code = APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Credit.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Credit.Firm=APOS_PurchaseMaster.Firm where APOS_Credit.POS_Code=@poscode and APOS_PurchaseMaster.UOM='SET' and APOS_Credit.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Credit.Item_Code between @fromcode and @tocode and APOS_Credit.Session=@session and APOS_Credit.Firm=@firm and APOS_Credit.Bill_Status!='Cancelled' and APOS_Credit.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(summary, con);
                        AddReportParameters(da);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ITEMRETURNSETSUMMARYWD.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                // The finally block still runs after this return and closes the connection.
                return;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors, such as a failed connection or a date string that style 103 cannot
                // convert, are reported here; the form stays open without a report.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Any other failure, such as a report file or report parameter that cannot be
                // loaded or set, ends here with the same behaviour.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs on success and on error alike.
                con.Close();
            }
        }

        /// <summary>
        /// Runs on FormClosed. The report is detached from the viewer before it is closed and
        /// disposed, so the viewer no longer holds a disposed document. If Load failed before
        /// assigning a report, ReportSource is null and nothing is done.
        /// </summary>
        private void ReleaseReport(object sender, FormClosedEventArgs e)
        {
            ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
            if (rpt != null)
            {
                crystalReportViewer1.ReportSource = null;
                rpt.Close();
                rpt.Dispose();
            }
        }

        private void ItemSaleForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even when the viewer
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form, which raises FormClosed and so runs ReleaseReport; Cancel
                // leaves the form open.
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dr == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
