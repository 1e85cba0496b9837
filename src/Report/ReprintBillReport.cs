/*
 * Shows a stored bill again in a Crystal Reports viewer. A caller first passes the bill's identity
 * and print settings through BILLNO, which only copies them into public fields. The Load handler
 * then reads those fields, looks up the footer text and the firm details, and picks a query and an
 * .rpt template from the bill format code and the SET flag. It fills a DataTable and binds it,
 * with two report parameters, to the viewer. One SqlConnection, built in the constructor, serves
 * every query and is closed when Load ends; any exception there is shown in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class ReprintBillReport : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string; every
        /// query in Load runs on that replacement.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Reassigned by each step of Load: da, dt and ds hold only the latest query's adapter and
        /// results, and cmd is set only in branches that call the stored procedure.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Second fill target in the subreport branches; its first table becomes the data source of
        /// the template's first subreport.
        /// </summary>
        DataSet dsFSUBREPORT;
        public string Billno;
        public string billdate;
        public string ccode;
        public string cname;
        public string pos;
        /// <summary>
        /// Bill format code; it picks the branch in Load and forms the template file name.
        /// </summary>
        public string billtype;
        /// <summary>
        /// Filled by Load from the firm row together with addr, addr1, city, state, country,
        /// pincode and email; left as it was when no firm row matches.
        /// </summary>
        public string cmpname;
        public string Header;
        public string Address;
        public string Address1;
        public string pincode;
        public string email;
        /// <summary>
        /// TIN and OPHNO start with the values BILLNO receives and are replaced by the firm row's
        /// TIN_No and Office_PhoneNo when Load finds that firm.
        /// </summary>
        public string TIN;
        public string OPHNO;
        public string addr;
        public string addr1;
        public string admno;
        public string defloc;
        public string assignloc;
        public string custname;
        public string title;
        public string city;
        public string state;
        public string country;
        public string OrderNo;
        public string ParcelNo;
        public string Dispatch;
        public string BillHeader;
        public string BillFooter;
        public string AccInfo;
        public string ToInfo;
        public string OtherInfo;
        public string mrp;
        /// <summary>
        /// Text sent as the report's SNO parameter; Load sets it from the Admin row's CPrintText,
        /// or a fixed fallback, before any report is built.
        /// </summary>
        public string sno = "";
        public string session;
        public string firm;
        public string typeb;
        /// <summary>
        /// Only the exact value "SET" selects the SET path and the template whose file name ends in
        /// SET; any other value, null included, takes the plain path.
        /// </summary>
        public string typeset;
        /// <summary>
        /// Data-access helper used in the constructor to obtain the connection string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// CreateConnection runs before SqlCon is read, and InitializeComponent runs after the
        /// connection is ready, wiring the Load and KeyDown handlers.
        /// </summary>
        public ReprintBillReport()
        {
            dlac.CreateConnection();
            // A new SqlConnection is built from the string, so closing con in Load acts on this
            // form's own connection object, not on dlac's.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must run before Load fires, since Load reads the values stored here. It only copies:
        /// comboText supplies the bill number and comboText1 the POS code, in that crossed order;
        /// btype goes to billtype, ssn to session, fm to firm and types to typeset. The addr,
        /// addr1, phno and tn arguments go to Address, Address1, OPHNO and TIN; the fields named
        /// addr and addr1 are filled later by Load. Combo box text is read once here, so later
        /// edits to the boxes don't reach the form.
        /// </summary>
        public void BILLNO(ComboBox comboText1, ComboBox comboText, string date, string comcode, string comname, string addr, string addr1, string phno, string tn, string btype, string ssn, string fm,string tb,string types)
        {
            Billno = comboText.Text;
            billdate = date;
            ccode = comcode;
            cname = comname;
            pos = comboText1.Text;
            billtype = btype;
            Address = addr;
            Address1 = addr1;
            TIN = tn;
            OPHNO = phno;
            session = ssn;
            firm = fm;
            typeb = tb;
            typeset = types;
        }
        #region EVENT
        /// <summary>
        /// Runs when the form first loads. It reads the footer text, then the firm details, then
        /// follows exactly one of ten query-and-template paths chosen by billtype and typeset, and
        /// binds the result to the viewer. Each step depends on fields set by BILLNO, and sno must
        /// be set before the report parameters are applied at the end of each path.
        /// </summary>
        private void ReprintBillReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads the print text from the Admin row; if several rows match, only the first
                // is used.
                string sqlSelect = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqlSelect, con);
                ds = new DataSet();
                // Fill opens the closed connection itself and closes it again, so no explicit Open
                // is needed here.
                da.Fill(ds, "IXRORIO_INFO");
                // Rows.Count is checked so Rows[0] is read only when an Admin row exists.
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // A NULL CPrintText becomes "" through DBNull's ToString, so the report then
                    // gets empty text rather than the fallback.
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // No Admin row at all: a fixed text is used for SNO instead.
                    sno = "Developed by Example Vendor-0000000000";
                }

                // Looks up the firm passed to BILLNO by exact Company_Name; the value goes in as a
                // parameter, not as SQL text.
                string firms = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(firms, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                // A fresh DataSet is used so the table filled next holds only firm rows, even
                // though it reuses the name IXRORIO_INFO.
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                // When no firm row matches, cmpname and the other address fields keep their
                // earlier values, TIN and OPHNO keep what BILLNO set, and the report is still
                // built.
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    cmpname = ds.Tables["IXRORIO_INFO"].Rows[0]["Company_Name"].ToString();
                    addr = ds.Tables["IXRORIO_INFO"].Rows[0]["Address"].ToString();
                    addr1 = ds.Tables["IXRORIO_INFO"].Rows[0]["Address1"].ToString();
                    TIN = ds.Tables["IXRORIO_INFO"].Rows[0]["TIN_No"].ToString();
                    OPHNO = ds.Tables["IXRORIO_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                    city = ds.Tables["IXRORIO_INFO"].Rows[0]["City"].ToString();
                    state = ds.Tables["IXRORIO_INFO"].Rows[0]["State"].ToString();
                    country = ds.Tables["IXRORIO_INFO"].Rows[0]["Country"].ToString();
                    pincode = ds.Tables["IXRORIO_INFO"].Rows[0]["PinCode"].ToString();
                    email = ds.Tables["IXRORIO_INFO"].Rows[0]["Email"].ToString();
                }

                // Picks the query and template from the exact, case-sensitive bill format code.
                // Any code not listed below falls to the final branch, whose templates must carry
                // a subreport. The template path is built from the code: "GT3-B1" loads
                // C:\RENTARO\GT3-B1.rpt, or C:\RENTARO\GT3-B1SET.rpt when typeset is "SET".
                // The file must exist there for every code in use.
                if (billtype == "GT3-B1" || billtype == "GT2-B1")
                {
                    // GT3-B1 and GT2-B1 are the only formats whose SET path runs an inline query
                    // instead of the REPRINTBILL procedure.
                    if (typeset == "SET")
                    {
                        // SET query: unlike the plain one it adds the purchase master description
                        // as PID, ICDIC, Section_Name, BCALAVG, BCALRTOQ, the child item's HSN and
                        // the customer's school, class and section, and it leaves out POS_Code,
                        // Company_Name, Company_Code and BarCodeBill; fields the SET template uses
                        // must be among these columns.
                        string qry = "SELECT APOS_Billing.Bill_No,APOS_Billing.Date,APOS_Billing.ActQty,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.MRP, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_PurchaseMaster.Item_Description as PID,APOS_SaleInfo.Background_Image,";
                        qry += "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT,APOS_Billing.ICDIC, APOS_Billing.SUOM, APOS_Billing.MUOM, APOS_Billing.UC, APOS_Billing.UnitType, APOS_Billing.HSN as IBHSN, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,";
                        qry += "APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Cash,APOS_BillPrint.Cheque,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Loyality_Card,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_BillPrint.BCALAVG,APOS_BillPrint.BCALRTOQ,";

                        qry += "APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,AUTO_CHILDITEM.Child_HSN,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNo,APOS_Customer.Cust_School,APOS_Customer.Cust_Class,APOS_Customer.Cust_Section,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_Billing.Group_Name ";
                        // Every join is INNER: a bill line with no purchase master row for its
                        // item, location and firm, no item master row for its POS, no customer, or
                        // no AUTO_CHILDITEM row matching description, tax code and item code drops
                        // out, and if all drop out the report shows no lines.
                        qry += "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code INNER JOIN AUTO_CHILDITEM ON APOS_Billing.Item_Description=AUTO_CHILDITEM.Child_Item and APOS_Billing.Tax_Code=AUTO_CHILDITEM.Child_Tax and APOS_Billing.Item_Code=AUTO_CHILDITEM.Child_ItemCode";
                        // All five filters use APOS_BillPrint, so a bill is identified by number,
                        // date, POS, firm and session together; the same number on another POS or
                        // session is a different bill.
                        qry += " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session";
                        // Replaces the adapter from the firm lookup; each new adapter carries its
                        // own parameter set, so no parameters carry over.
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                        // Convert.ToDateTime uses the current culture; text it can't parse throws
                        // FormatException, which the general catch shows, and no report is bound.
                        // The SQL test is equality, so the parsed value must equal the stored
                        // Date.
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        // Fill takes the first result set into dt; an empty result is not treated
                        // as an error and simply gives a report with no lines.
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // Loading throws if the template file is missing, and the general catch
                        // shows that error.
                        report.Load("C:\\RENTARO\\" + billtype + "SET.rpt");
                        // Data is bound before the parameters are set, and ReportSource is
                        // assigned last, so the viewer receives a fully prepared report.
                        report.SetDataSource(dt);
                        // Header gets the firm name given to BILLNO, not cmpname from the firm
                        // lookup.
                        report.SetParameterValue("Header", firm);
                        report.SetParameterValue("SNO", sno);
                        // Assigning ReportSource makes the viewer render the report; as the last
                        // step of each path, an exception anywhere earlier leaves the viewer
                        // without a report.
                        crystalReportViewer1.ReportSource = report;
                    }
                    else
                    {
                        // Plain query for these formats: compared with the SET query it adds
                        // POS_Code, Company_Name, Company_Code, BarCodeBill and the purchase
                        // master HSN, and has no AUTO_CHILDITEM join, so lines without a child
                        // item row still print.
                        string qry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.ActQty,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.MRP, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,";
                        qry += "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT, APOS_Billing.SUOM, APOS_Billing.MUOM, APOS_Billing.UC, APOS_Billing.UnitType, APOS_Billing.HSN as IBHSN,APOS_BillPrint.BarCodeBill, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,";
                        qry += "APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Cash,APOS_BillPrint.Cheque,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Loyality_Card,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,";
                        qry += "APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNo,";
                        qry += "APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_Billing.Group_Name,APOS_BillPrint.Class_Name,APOS_BillPrint.CD,APOS_PurchaseMaster.HSN ";
                        qry += "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code";
                        qry += " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // No suffix here: billtype "GT2-B1" loads GT2-B1.rpt from the same folder.
                        report.Load("C:\\RENTARO\\" + billtype + ".rpt");
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", firm);
                        report.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = report;
                    }
                }
                else if (billtype == "GT3-B2" || billtype == "GT2-B2")
                {
                    if (typeset == "SET")
                    {
                        // From here on, every SET path calls the REPRINTBILL stored procedure with
                        // action GW2 and the same five bill keys; the columns it returns are set
                        // in the database.
                        cmd = new SqlCommand("REPRINTBILL", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The adapter wraps cmd, so the StoredProcedure command type set just
                        // above carries over to Fill.
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "GW2");
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        // SqlClient binds these by name, so their order differing from the inline
                        // queries has no effect.
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        report.Load("C:\\RENTARO\\" + billtype + "SET.rpt");
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", firm);
                        report.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = report;
                    }
                    else
                    {
                        // Same query text as the GT3-B1/GT2-B1 plain path; the template differs
                        // only because its file name comes from billtype.
                        string qry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.ActQty,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.MRP, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,";
                        qry += "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT, APOS_Billing.SUOM, APOS_Billing.MUOM, APOS_Billing.UC, APOS_Billing.UnitType, APOS_Billing.HSN as IBHSN,APOS_BillPrint.BarCodeBill, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,";
                        qry += "APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Cash,APOS_BillPrint.Cheque,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Loyality_Card,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,";
                        qry += "APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNo,";
                        qry += "APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_Billing.Group_Name,APOS_BillPrint.Class_Name,APOS_BillPrint.CD,APOS_PurchaseMaster.HSN ";
                        qry += "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code";
                        qry += " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        report.Load("C:\\RENTARO\\" + billtype + ".rpt");
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", firm);
                        report.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = report;
                    }
                }
                else if (billtype == "GT3-B3" || billtype == "GT3-B4" || billtype == "GT3-B5" || billtype == "GT3-B7" || billtype == "GT2-B3" || billtype == "GT2-B4" || billtype == "GT2-B5" || billtype == "GT2-B7")
                {
                    // B3, B4, B5 and B7 of both GT3 and GT2 share this branch; its SET and plain
                    // paths match the B2 ones line for line.
                    if (typeset == "SET")
                    {
                        cmd = new SqlCommand("REPRINTBILL", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "GW2");
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        report.Load("C:\\RENTARO\\" + billtype + "SET.rpt");
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", firm);
                        report.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = report;
                    }
                    else
                    {
                        string qry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.ActQty,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.MRP, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,";
                        qry += "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT, APOS_Billing.SUOM, APOS_Billing.MUOM, APOS_Billing.UC, APOS_Billing.UnitType, APOS_Billing.HSN as IBHSN,APOS_BillPrint.BarCodeBill, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,";
                        qry += "APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Cash,APOS_BillPrint.Cheque,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Loyality_Card,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,";
                        qry += "APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNo,";
                        qry += "APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_Billing.Group_Name,APOS_BillPrint.Class_Name,APOS_BillPrint.CD,APOS_PurchaseMaster.HSN ";
                        qry += "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code";
                        qry += " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // For example billtype "GT3-B5" loads GT3-B5.rpt.
                        report.Load("C:\\RENTARO\\" + billtype + ".rpt");
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", firm);
                        report.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = report;
                    }
                }
                else if (billtype == "GT3-B6" || billtype == "GT2-B6")
                {
                    // B6 is the first listed format whose paths also feed a subreport, in addition
                    // to the main report.
                    if (typeset == "SET")
                    {
                        cmd = new SqlCommand("REPRINTBILL", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "GW2");
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        // The adapter runs twice: dt gets the first result set of the first run,
                        // and dsFSUBREPORT gets every result set of a second, identical run, each
                        // as its own table.
                        dsFSUBREPORT = new DataSet();
                        da.Fill(dt);
                        da.Fill(dsFSUBREPORT);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        report.Load("C:\\RENTARO\\" + billtype + "SET.rpt");
                        // Subreports[0] is the template's first subreport; it receives the first
                        // table of the second run and is bound here before the main data source.
                        report.Subreports[0].SetDataSource(dsFSUBREPORT.Tables[0]);
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", firm);
                        report.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = report;
                    }
                    else
                    {
                        // Same plain query as the B1 and B2 paths; only the subreport binding
                        // afterwards differs.
                        string qry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.ActQty,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.MRP, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,";
                        qry += "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT, APOS_Billing.SUOM, APOS_Billing.MUOM, APOS_Billing.UC, APOS_Billing.UnitType, APOS_Billing.HSN as IBHSN,APOS_BillPrint.BarCodeBill, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,";
                        qry += "APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Cash,APOS_BillPrint.Cheque,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Loyality_Card,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,";
                        qry += "APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNo,";
                        qry += "APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_Billing.Group_Name,APOS_BillPrint.Class_Name,APOS_BillPrint.CD,APOS_PurchaseMaster.HSN ";
                        qry += "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code";
                        qry += " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        dsFSUBREPORT = new DataSet();
                        da.Fill(dt);
                        // The subreport gets the first table of a second run of this same query,
                        // so it sees the same columns and rows as the main report.
                        da.Fill(dsFSUBREPORT);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        report.Load("C:\\RENTARO\\" + billtype + ".rpt");
                        report.Subreports[0].SetDataSource(dsFSUBREPORT.Tables[0]);
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", firm);
                        report.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = report;
                    }
                }
                else
                {
                    // The SET path here matches the B6 SET path except that the main data source
                    // is bound before the subreport.
                    if (typeset == "SET")
                    {
                        cmd = new SqlCommand("REPRINTBILL", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "GW2");
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        dsFSUBREPORT = new DataSet();
                        da.Fill(dt);
                        da.Fill(dsFSUBREPORT);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        report.Load("C:\\RENTARO\\" + billtype + "SET.rpt");
                        report.SetDataSource(dt);
                        // Subreport binding follows the main data source here; both are set before
                        // ReportSource is assigned.
                        report.Subreports[0].SetDataSource(dsFSUBREPORT.Tables[0]);
                        report.SetParameterValue("Header", firm);
                        report.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = report;
                    }
                    else
                    {
                        // Plain query for the remaining formats: it adds the customer's locality,
                        // city, state, state code, country and pincode to the columns of the other
                        // plain queries, so their templates have the full customer address
                        // available.
                        string qry = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.ActQty,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.MRP, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,";
                        qry += "APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_Billing.TRDDISCPER,APOS_Billing.TRDDISCAMT, APOS_Billing.SUOM, APOS_Billing.MUOM, APOS_Billing.UC, APOS_Billing.UnitType, APOS_Billing.HSN as IBHSN,APOS_BillPrint.BarCodeBill, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,";
                        qry += "APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_BillPrint.Cash,APOS_BillPrint.Cheque,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Loyality_Card,APOS_BillPrint.PAYTM,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE,APOS_BillPrint.UPI,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt,";
                        qry += "APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.PrintImage,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNo,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_StateCode,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,";
                        qry += "APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_Billing.Group_Name,APOS_BillPrint.Class_Name,APOS_BillPrint.CD,APOS_PurchaseMaster.HSN ";
                        qry += "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code";
                        qry += " where APOS_BillPrint.Bill_No=@Bill_No and APOS_BillPrint.Date=@Date and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@Bill_No", Billno);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(billdate));
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        dsFSUBREPORT = new DataSet();
                        da.Fill(dt);
                        da.Fill(dsFSUBREPORT);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        report.Load("C:\\RENTARO\\" + billtype + ".rpt");
                        report.SetDataSource(dt);
                        report.Subreports[0].SetDataSource(dsFSUBREPORT.Tables[0]);
                        report.SetParameterValue("Header", firm);
                        report.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = report;
                    }
                }
            }
            catch (SqlException sqe)
            {
                // SqlException is caught first as the more specific type; both handlers show the
                // full exception text, stack trace included, and the form stays open without a
                // report.
                MessageBox.Show(sqe.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Catches everything else, such as date parse errors, a missing template, a
                // template without a subreport, or a template lacking the Header or SNO parameter.
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Runs after success or failure, leaving con closed whichever query ran last.
                con.Close();
            }
        }
        #endregion
        #region FormEvent
        /// <summary>
        /// KeyPreview is on, so the form sees Esc even while the viewer has focus. Esc asks for
        /// confirmation; OK closes the form and Cancel leaves it open. Other keys pass through
        /// untouched.
        /// </summary>
        private void ReprintBillReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                else
                {
                    // Cancel: the form stays open and nothing else is done with the key.
                    return;
                }
            }
        }
        #endregion
    }
}
