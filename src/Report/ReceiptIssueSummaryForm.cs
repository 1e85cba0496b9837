/*
 * Shows a receipt/issue stock summary in a Crystal Reports viewer for a date range, location and
 * firm, optionally narrowed to a range of items. The caller builds the form, passes the selection
 * through GETDATA and then shows it, so GETDATA must run before Load fires. On load the form reads
 * a footer text, then picks one of ten query and report-file combinations. The choice depends on
 * the report type, the item field and whether both item bounds are set. It fills a DataTable,
 * binds it to a .rpt file with parameters and shows the result; Escape closes after confirmation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class ReceiptIssueSummaryForm : Form
    {
        /// <summary>
        /// Connection shared by every adapter in the Load handler; the constructor replaces it with
        /// one built from the connection string that dlac exposes.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Used only to obtain a connection string through CreateConnection and SqlCon.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Adapter, table and dataset are fields but only live within one Load run; each branch
        /// assigns a new adapter and a new table, so nothing carries over between queries.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Selection values that GETDATA writes and the Load handler reads. sno, reporton and
        /// roitem start as empty strings, so without GETDATA reporton matches neither named report
        /// type and the last branch runs; the other fields stay null until GETDATA sets them.
        /// </summary>
        string location, Header, CMPHeader, frmdate, todate, frmitem, toitem, firm, sno = "", reporton = "", roitem = "",session;
        /// <summary>
        /// The connection is prepared before InitializeComponent, so con is ready by the time Load
        /// can fire.
        /// </summary>
        public ReceiptIssueSummaryForm()
        {
            // Has to run first, because the next line reads dlac.SqlCon.ConnectionString.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the report selection in fields without querying anything; the report is built
        /// later in the Load handler. Only each ComboBox's Text is read, so the displayed text, not
        /// a bound value, becomes the filter. fm and ssn are stored as given.
        /// </summary>
        public void GETDATA(ComboBox loc, ComboBox cmbfrm, ComboBox cmbto, string cmp, string frmdt, string todt, ComboBox ron, ComboBox cmbroitem,string fm,string ssn)
        {
            // Only reporton and roitem are trimmed, because Load compares them by exact equality;
            // item bounds, location and dates are stored untrimmed and sent to SQL as they are.
            // The dates stay strings here and each branch parses or converts them later.
            location = loc.Text; frmitem = cmbfrm.Text; toitem = cmbto.Text; CMPHeader = cmp; frmdate = frmdt; todate = todt; reporton = ron.Text.Trim();roitem=cmbroitem.Text.Trim();firm = fm;session=ssn;
        }
        /// <summary>
        /// Builds and shows the report once when the form loads. It reads the footer text and
        /// builds the header, then branches on reporton ("Group Wise", "Item Wise(Group)", anything
        /// else). Except for Group Wise it then branches on roitem ("Item Code" or not), and
        /// finally on whether both item bounds are non-empty. Each leaf runs one parameterised
        /// query and gives the viewer a fresh ReportDocument.
        /// </summary>
        private void ReceiptIssueSummaryForm_Load(object sender, EventArgs e)
        {
            // The whole handler sits in one try, so a failure in the footer query stops the report
            // from being built at all.
            try
            {
                // Only CPrintText is used later; the footer comes from the first Admin row of
                // PCS_INFO.
                string sql = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                // The adapter opens con for Fill if it is closed and closes it again afterwards,
                // so no explicit Open is needed.
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A database NULL in CPrintText becomes an empty string through ToString, and
                    // the ternary maps empty to "" as well, so the SNO parameter is never null.
                    // Only Rows[0] is read; further Admin rows are ignored.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();

                }
                else
                {
                    // Fallback footer used only when no Admin row exists at all; an Admin row with
                    // an empty CPrintText still yields "".
                    sno = "Developed by Example Systems-0000000000";
                }
                // The dates appear in the heading exactly as the caller passed them, without
                // parsing.
                Header = "RECEIPT/ISSUE REPORT FROM " + frmdate + " TO " + todate + "";

                // string.Equals here is ordinal and case-sensitive, so "group wise" does not match
                // and falls through to the final else branch.
                if (reporton.Equals("Group Wise"))
                {
                    // If either bound is empty the item range is dropped entirely; for example, a
                    // from item of "A100" with an empty to item lists every item, not items from
                    // A100 upward.
                    if (string.IsNullOrEmpty(frmitem) || string.IsNullOrEmpty(toitem))
                    {
                        // Dates are passed as strings and converted by SQL Server with style 103,
                        // which reads them as dd/mm/yyyy whatever the client culture. Stock rows
                        // are joined to the purchase master and item master on item code and firm,
                        // and Rate is taken from the item master.
                        string sel = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.StockRate,AUTO_STOCK.StockTax,AUTO_STOCK.StockPCost,AUTO_STOCK.StockPTax,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.CreditQty,AUTO_STOCK.CreditValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TISOut,AUTO_STOCK.TISValue,AUTO_STOCK.TRIn,AUTO_STOCK.TRValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM as PMUOM,APOS_Item_Master.Rate from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Item_Master ON AUTO_STOCK.Item_Code=APOS_Item_Master.Item_Code and AUTO_STOCK.Firm=APOS_Item_Master.Firm where  AUTO_STOCK.StockDate between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                        da = new SqlDataAdapter(sel, con);
                        // AddWithValue infers the parameter type from the .NET value; these
                        // strings become nvarchar parameters that Convert then parses on the
                        // server.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdate);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        // An empty result is not an error; the report is still shown, just with no
                        // detail rows.
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // The report file is loaded from a fixed absolute path; if it is missing,
                        // Load throws and the general catch shows the message.
                        cryRpt.Load(@"C:\RENTARO\ReceiptIssueSummaryReport.rpt");
                        // The DataTable columns must match the fields the .rpt file was designed
                        // with, so changing the select list of any query here means editing the
                        // matching report file too.
                        cryRpt.SetDataSource(dt);
                        // Parameter names must match those defined in the .rpt file. This report
                        // file receives CMPHeader, Header, SNO and ROITEM, but not FRM or TO as
                        // the two item-wise report files do.
                        cryRpt.SetParameterValue("CMPHeader", CMPHeader);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("SNO", sno);
                        cryRpt.SetParameterValue("ROITEM", roitem);
                        // Assigning ReportSource is what makes the viewer render; the
                        // ReportDocument is not disposed here and stays referenced by the viewer.
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Same columns as the open-range Group Wise query, but both joins also
                        // match on Location, and rows are limited to item codes from @FromItem
                        // through @ToItem; BETWEEN includes both bounds.
                        string sel = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.StockRate,AUTO_STOCK.StockTax,AUTO_STOCK.StockPCost,AUTO_STOCK.StockPTax,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.CreditQty,AUTO_STOCK.CreditValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TISOut,AUTO_STOCK.TISValue,AUTO_STOCK.TRIn,AUTO_STOCK.TRValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM as PMUOM,APOS_Item_Master.Rate from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Item_Master ON AUTO_STOCK.Item_Code=APOS_Item_Master.Item_Code and AUTO_STOCK.Location=APOS_Item_Master.Location and AUTO_STOCK.Firm=APOS_Item_Master.Firm where AUTO_STOCK.Item_Code between @FromItem and @ToItem and  AUTO_STOCK.StockDate between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                        da = new SqlDataAdapter(sel, con);
                        // Item bounds are bound as given, so any leading or trailing spaces in the
                        // combo text become part of the comparison.
                        da.SelectCommand.Parameters.AddWithValue("@FromItem", frmitem);
                        da.SelectCommand.Parameters.AddWithValue("@ToItem", toitem);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdate);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate);
                        da.SelectCommand.Parameters.AddWithValue("@Location", location);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\ReceiptIssueSummaryReport.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("CMPHeader", CMPHeader);
                        cryRpt.SetParameterValue("Header", Header);
                        cryRpt.SetParameterValue("SNO", sno);
                        cryRpt.SetParameterValue("ROITEM", roitem);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else if (reporton.Equals("Item Wise(Group)"))
                {
                    // For the item-wise reports the item field decides whether the range and join
                    // use Item_Code or Item_Description; any value other than exactly "Item Code"
                    // selects the description path.
                    if (roitem.Equals("Item Code"))
                    {
                        if (string.IsNullOrEmpty(frmitem) || string.IsNullOrEmpty(toitem))
                        {
                            // From here on, Convert.ToDateTime parses the dates on the client with
                            // the current culture and sends them as DateTime parameters, so
                            // day/month order follows the machine's culture rather than style 103.
                            // A string that cannot be parsed throws a FormatException, which the
                            // general catch handles.
                            string sel = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TINOut,AUTO_STOCK.TINValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,AUTO_STOCK.Quantity,AUTO_STOCK.Amount,AUTO_STOCK.Type,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM as PMUOM from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm where AUTO_STOCK.StockDate between @FromDate and @ToDate and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                            da = new SqlDataAdapter(sel, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            // Both Item Wise(Group) variants feed the ILGROUP report file. Its
                            // select list omits the rate, tax, credit and transfer-in columns of
                            // the other queries and adds TINOut, TINValue, Quantity, Amount and
                            // Type.
                            cryRpt.Load(@"C:\RENTARO\ReceiptIssueSummaryReportILGROUP.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("CMPHeader", CMPHeader);
                            cryRpt.SetParameterValue("Header", Header);
                            // FRM and TO receive the raw date strings, on top of the Header that
                            // already contains them.
                            cryRpt.SetParameterValue("FRM", frmdate);
                            cryRpt.SetParameterValue("TO", todate);
                            cryRpt.SetParameterValue("SNO", sno);
                            cryRpt.SetParameterValue("ROITEM", roitem);
                            crystalReportViewer1.ReportSource = cryRpt;

                        }
                        else
                        {
                            // Same columns and join as the query above, with Item_Code limited to
                            // @FromItem through @ToItem inclusive.
                            string sel = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TINOut,AUTO_STOCK.TINValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,AUTO_STOCK.Quantity,AUTO_STOCK.Amount,AUTO_STOCK.Type,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM as PMUOM from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm where AUTO_STOCK.Item_Code between @FromItem and @ToItem and AUTO_STOCK.StockDate between @FromDate and @ToDate and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                            da = new SqlDataAdapter(sel, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromItem", frmitem);
                            da.SelectCommand.Parameters.AddWithValue("@ToItem", toitem);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(@"C:\RENTARO\ReceiptIssueSummaryReportILGROUP.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("CMPHeader", CMPHeader);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("FRM", frmdate);
                            cryRpt.SetParameterValue("TO", todate);
                            cryRpt.SetParameterValue("SNO", sno);
                            cryRpt.SetParameterValue("ROITEM", roitem);
                            crystalReportViewer1.ReportSource = cryRpt;
                        }


                    }
                    else
                    {
                        // Description path: both variants below join the purchase master on
                        // Item_Description instead of Item_Code, so a stock row pairs with every
                        // purchase master row that has the same description at that location and
                        // firm.
                        if (string.IsNullOrEmpty(frmitem) || string.IsNullOrEmpty(toitem))
                        {
                            string sel = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TINOut,AUTO_STOCK.TINValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,AUTO_STOCK.Quantity,AUTO_STOCK.Amount,AUTO_STOCK.Type,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM as PMUOM from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Description=APOS_PurchaseMaster.Item_Description and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm where AUTO_STOCK.StockDate between @FromDate and @ToDate and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                            da = new SqlDataAdapter(sel, con);

                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(@"C:\RENTARO\ReceiptIssueSummaryReportILGROUP.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("CMPHeader", CMPHeader);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("FRM", frmdate);
                            cryRpt.SetParameterValue("TO", todate);
                            cryRpt.SetParameterValue("SNO", sno);
                            cryRpt.SetParameterValue("ROITEM", roitem);
                            crystalReportViewer1.ReportSource = cryRpt;

                        }
                        else
                        {
                            // The range applies to Item_Description here, so the bounds are
                            // compared against descriptions, not codes.
                            string sel = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TINOut,AUTO_STOCK.TINValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,AUTO_STOCK.Quantity,AUTO_STOCK.Amount,AUTO_STOCK.Type,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM as PMUOM from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Description=APOS_PurchaseMaster.Item_Description and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm where AUTO_STOCK.Item_Description between @FromItem and @ToItem and AUTO_STOCK.StockDate between @FromDate and @ToDate and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                            da = new SqlDataAdapter(sel, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromItem", frmitem);
                            da.SelectCommand.Parameters.AddWithValue("@ToItem", toitem);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(@"C:\RENTARO\ReceiptIssueSummaryReportILGROUP.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("CMPHeader", CMPHeader);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("FRM", frmdate);
                            cryRpt.SetParameterValue("TO", todate);
                            cryRpt.SetParameterValue("SNO", sno);
                            cryRpt.SetParameterValue("ROITEM", roitem);
                            crystalReportViewer1.ReportSource = cryRpt;
                        }
                    }


                }
                else
                {

                    // Any report type other than the two named ones lands here and uses the IL
                    // report file. Its queries use the wider select list of the Group Wise queries
                    // plus Quantity, Amount and Type, and have no item master join.
                    if (roitem.Equals("Item Code"))
                    {
                        if (string.IsNullOrEmpty(frmitem) || string.IsNullOrEmpty(toitem))
                        {
                            // No item range: all items for the location and firm within the date
                            // range, joined by Item_Code.
                            string sel = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.StockRate,AUTO_STOCK.StockTax,AUTO_STOCK.StockPCost,AUTO_STOCK.StockPTax,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.CreditQty,AUTO_STOCK.CreditValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TISOut,AUTO_STOCK.TISValue,AUTO_STOCK.TRIn,AUTO_STOCK.TRValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,AUTO_STOCK.Quantity,AUTO_STOCK.Amount,AUTO_STOCK.Type,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM as PMUOM from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm where AUTO_STOCK.StockDate between @FromDate and @ToDate and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                            da = new SqlDataAdapter(sel, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            // All four variants in this branch use the same report file; only the
                            // query differs between them.
                            cryRpt.Load(@"C:\RENTARO\ReceiptIssueSummaryReportIL.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("CMPHeader", CMPHeader);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("FRM", frmdate);
                            cryRpt.SetParameterValue("TO", todate);
                            cryRpt.SetParameterValue("SNO", sno);
                            cryRpt.SetParameterValue("ROITEM", roitem);
                            crystalReportViewer1.ReportSource = cryRpt;

                        }
                        else
                        {
                            // The item code range is applied inclusively on AUTO_STOCK.Item_Code.
                            string sel = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.StockRate,AUTO_STOCK.StockTax,AUTO_STOCK.StockPCost,AUTO_STOCK.StockPTax,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.CreditQty,AUTO_STOCK.CreditValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TISOut,AUTO_STOCK.TISValue,AUTO_STOCK.TRIn,AUTO_STOCK.TRValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,AUTO_STOCK.Quantity,AUTO_STOCK.Amount,AUTO_STOCK.Type,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM as PMUOM from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm where AUTO_STOCK.Item_Code between @FromItem and @ToItem and  AUTO_STOCK.StockDate between @FromDate and @ToDate and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                            da = new SqlDataAdapter(sel, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromItem", frmitem);
                            da.SelectCommand.Parameters.AddWithValue("@ToItem", toitem);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(@"C:\RENTARO\ReceiptIssueSummaryReportIL.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("CMPHeader", CMPHeader);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("FRM", frmdate);
                            cryRpt.SetParameterValue("TO", todate);
                            cryRpt.SetParameterValue("SNO", sno);
                            cryRpt.SetParameterValue("ROITEM", roitem);
                            crystalReportViewer1.ReportSource = cryRpt;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(frmitem) || string.IsNullOrEmpty(toitem))
                        {
                            // With no item range, this description variant runs the same query as
                            // the Item Code variant above and joins on Item_Code; only the ranged
                            // variant below switches to Item_Description.
                            string sel = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.StockRate,AUTO_STOCK.StockTax,AUTO_STOCK.StockPCost,AUTO_STOCK.StockPTax,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.CreditQty,AUTO_STOCK.CreditValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TISOut,AUTO_STOCK.TISValue,AUTO_STOCK.TRIn,AUTO_STOCK.TRValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,AUTO_STOCK.Quantity,AUTO_STOCK.Amount,AUTO_STOCK.Type,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM as PMUOM from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Code=APOS_PurchaseMaster.Item_Code and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm where  AUTO_STOCK.StockDate between @FromDate and @ToDate and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                            da = new SqlDataAdapter(sel, con);

                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(@"C:\RENTARO\ReceiptIssueSummaryReportIL.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("CMPHeader", CMPHeader);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("FRM", frmdate);
                            cryRpt.SetParameterValue("TO", todate);
                            cryRpt.SetParameterValue("SNO", sno);
                            cryRpt.SetParameterValue("ROITEM", roitem);
                            crystalReportViewer1.ReportSource = cryRpt;

                        }
                        else
                        {
                            // Joins on Item_Description and limits descriptions to @FromItem
                            // through @ToItem inclusive; one stock row may pair with several
                            // purchase master rows that share a description.
                            string sel = "select AUTO_STOCK.Item_Code,AUTO_STOCK.Item_Description,AUTO_STOCK.UOM,AUTO_STOCK.OpnBal,AUTO_STOCK.ClsQOHBal,AUTO_STOCK.ClsFQOHBal,AUTO_STOCK.StockDate,AUTO_STOCK.MRP,AUTO_STOCK.StockRate,AUTO_STOCK.StockTax,AUTO_STOCK.StockPCost,AUTO_STOCK.StockPTax,AUTO_STOCK.Issued,AUTO_STOCK.SaleValue,AUTO_STOCK.CreditQty,AUTO_STOCK.CreditValue,AUTO_STOCK.PurchaseIn,AUTO_STOCK.PurchaseValue,AUTO_STOCK.WOut,AUTO_STOCK.WValue,AUTO_STOCK.ROut,AUTO_STOCK.RValue,AUTO_STOCK.TISOut,AUTO_STOCK.TISValue,AUTO_STOCK.TRIn,AUTO_STOCK.TRValue,AUTO_STOCK.Firm,AUTO_STOCK.Location,AUTO_STOCK.Quantity,AUTO_STOCK.Amount,AUTO_STOCK.Type,APOS_PurchaseMaster.Item_Group,APOS_PurchaseMaster.Purchase_Cost,APOS_PurchaseMaster.UOM as PMUOM from AUTO_STOCK INNER JOIN APOS_PurchaseMaster ON AUTO_STOCK.Item_Description=APOS_PurchaseMaster.Item_Description and AUTO_STOCK.Location=APOS_PurchaseMaster.Location and AUTO_STOCK.Firm=APOS_PurchaseMaster.Firm where AUTO_STOCK.Item_Description between @FromItem and @ToItem and AUTO_STOCK.StockDate between @FromDate and @ToDate and AUTO_STOCK.Location=@Location and AUTO_STOCK.Firm=@Firm";
                            da = new SqlDataAdapter(sel, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromItem", frmitem);
                            da.SelectCommand.Parameters.AddWithValue("@ToItem", toitem);
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                            da.SelectCommand.Parameters.AddWithValue("@Location", location);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(@"C:\RENTARO\ReceiptIssueSummaryReportIL.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("CMPHeader", CMPHeader);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("FRM", frmdate);
                            cryRpt.SetParameterValue("TO", todate);
                            cryRpt.SetParameterValue("SNO", sno);
                            cryRpt.SetParameterValue("ROITEM", roitem);
                            crystalReportViewer1.ReportSource = cryRpt;
                        }
                    }

                   
                }
                
            }
            catch (SqlException ex)
            {
                // SQL failures (connection, unknown column, failed date conversion on the server)
                // show only the message text, and the viewer is left without a report source.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Non-SQL failures, such as an unparseable date in Convert.ToDateTime or a missing
                // .rpt file, end here in the same way.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after both success and failure; Fill already closes a connection it opened
                // itself, so this only guarantees con is not left open.
                con.Close();
            }
        }
        /// <summary>
        /// The designer sets KeyPreview, so the form receives the key even while the viewer has
        /// focus.
        /// </summary>
        private void ReceiptIssueSummaryForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Closing needs OK on the confirmation box; Cancel or dismissing the box
                    // leaves the form open, and other keys are ignored by the switch.
                    if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        this.Close();
                    }
                    break;
            }
        }


    }

}
