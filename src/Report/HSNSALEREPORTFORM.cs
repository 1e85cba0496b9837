/*
 * Shows an HSN-wise sale report in a Crystal Reports viewer for one POS code, session and firm. A
 * caller first passes its filter values to HSNDATA, which copies them into fields. The Load
 * handler then reads those fields, fetches the footer text and the report-header flag, and picks
 * one of eight SQL texts by report kind, by whether a bill-number range was given, and by whether
 * the type is "MI". It fills a DataTable, binds it to a .rpt file whose name is built from the
 * type, and hands that to the viewer. Any error is shown in a message box and leaves the viewer
 * empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class HSNSALEREPORTFORM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built from DataLAccess's connection string in the constructor and left closed; each
        /// SqlDataAdapter.Fill below opens it and closes it again by itself.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Filter values handed over by HSNDATA and read only in the Load handler. Defaults apply
        /// if HSNDATA is never called: type "", reporttype "HSN", active "False", sno "", and the
        /// rest null.
        /// </summary>
        String poscode, frmbillno, tobillno, frmdate, todate, active = "False", type = "", header, rphead, sno = "", reporttype = "HSN", session, firm;
       
        public HSNSALEREPORTFORM()
        {
            // CreateConnection has to run before SqlCon is read, because only its connection
            // string is copied into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();

        }
        /// <summary>
        /// Must be called before the form is shown, since Load reads these fields. Control texts
        /// are read once, at call time, so later edits in those controls do not reach the report.
        /// </summary>
        public void HSNDATA(ComboBox pcode, TextBox fbill, TextBox tbill, String fdt, String tdt, ComboBox cmbType, String rpttype, String ssn, String fm)
        {
            poscode = pcode.Text.Trim(); 
            frmbillno  = fbill.Text.Trim();
            tobillno  = tbill.Text.Trim();
            frmdate  = fdt;
            todate  = tdt;
            type = cmbType.Text.Trim();
            reporttype = rpttype;
            session = ssn;firm = fm;
        }

        /// <summary>
        /// The order here matters: footer text first, then the header flag, then the data query. A
        /// failure at any step skips the remaining steps, including setting ReportSource.
        /// </summary>
        private void HSNSALEREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Of the columns selected here, only CPrintText from the first Admin row is used.
                String SNO =  "SELECT Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(SNO, con);
                ds = new DataSet(); da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A NULL CPrintText becomes "" through ToString, so sno is then empty. The
                    // fixed default text is used only when no Admin row exists.
                    sno = String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno= "Developed by Sample Systems-5550100";
                }
                // This local holds SQL text and hides the field of the same name, which is why the
                // result is written through this.active.
                String active = "SELECT Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Item Utilization Report'";
                da = new SqlDataAdapter(active, con);
                // poscode is null if HSNDATA was not called; the ?? turns it into "" so the
                // parameter still has a value.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                ds = new DataSet(); da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // If Active is a bit column, ToString gives "True" or "False". The test below
                    // is an exact, case-sensitive match on "True".
                    this.active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                   this.active =  "False";
                }
                if (this.active == "True")
                {
                    // A second local that hides a field, so the header text is stored through
                    // this.rphead.
                    String rphead = "SELECT Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(rphead, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                    ds = new DataSet(); da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        this.rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        this.rphead = "";
                    }
                }
                else
                {
                    this.rphead = "";
                }
                // Exact, case-sensitive match. "HSN" gives the summary layout; any other value
                // gives the per-bill layout, which also joins APOS_BillPrint. A null reporttype
                // throws here and lands in the general catch.
                if (reporttype.Equals("HSN"))
                {
                    // For type "MI" this reads "HSN(MI) SALE REPORT FROM " + frmdate + " to " +
                    // todate, with the dates exactly as the caller passed them.
                    header = "HSN(" + type + ") SALE REPORT FROM " + frmdate + " to " + todate;
                    // Both bounds are needed for a bill range. If either is empty, the rows are
                    // filtered by date, POS code, session and firm only.
                    if (String.IsNullOrEmpty(frmbillno) || String.IsNullOrEmpty(tobillno) )
                    {
                        String selectcmd = ""; 
                        // "MI" joins billed rows to APOS_PurchaseMaster on description, location
                        // and firm and takes HSN from it. Every other type takes the else branch.
                        if (type.Equals("MI"))
                        {
                           selectcmd = "SELECT APOS_Billing.NetAmount,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_PurchaseMaster.HSN FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Description = APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        }
                        else
                        {
                            // The else branch keeps only billed rows with no APOS_PurchaseMaster
                            // match, joined to AUTO_CHILDITEM by code and description, and reads
                            // Child_HSN. Together the two branches split billed items with no
                            // overlap.
                            selectcmd = "SELECT D1.NetAmount,D1.VAT_Percentage, D1.VAT AS Expr2,D1.Tax_Code,D1.Taxable_Amt AS Expr6, D1.NonTax_Amt,D1.VT,D1.VT_Value,D1.ST,D1.ST_Value,AUTO_CHILDITEM.Child_HSN FROM APOS_Billing D1 INNER JOIN AUTO_CHILDITEM ON D1.Item_Code = AUTO_CHILDITEM.Child_ItemCode and D1.Item_Description = AUTO_CHILDITEM.Child_Item and D1.Location=AUTO_CHILDITEM.Location and D1.Firm=AUTO_CHILDITEM.Firm where NOT EXISTS (SELECT Item_Description FROM APOS_PurchaseMaster D2 WHERE D2.Item_Description = D1.Item_Description and D2.Location = D1.Location and D2.Firm = D1.Firm) and D1.POS_Code=@POS_Code and D1.Date between @FromDate and @ToDate and D1.Bill_Status<>'Cancelled' and D1.Session=@Session and D1.Firm=@Firm";
                        }
                        da = new SqlDataAdapter(selectcmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        // Convert.ToDateTime parses with the current culture, so a string that
                        // does not parse raises FormatException, caught below. BETWEEN includes
                        // both end dates.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        // An empty result still loads and shows the report, just with no rows.
                        da.Fill(dt);
                        // The report file is C:\RENTARO\ followed by the type and the file
                        // name. For example, "MI" loads C:\RENTARO\MIHSNSALEREPORT.rpt, so each
                        // type needs its own file there.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument reportdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        if (type.Equals("MI"))
                        {
                            reportdoc.Load((@"C:\RENTARO\" + type + "HSNSALEREPORT.rpt"));
                        }
                        else
                        {
                            reportdoc.Load((@"C:\RENTARO\" + type + "HSNSALEREPORT.rpt"));
                        }
                        // "FIRM", "HEADER" and "SNO" must match parameter names defined in the
                        // loaded .rpt file.
                        reportdoc.SetDataSource(dt); reportdoc.SetParameterValue("FIRM", firm);
                        reportdoc.SetParameterValue("HEADER",header); reportdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = reportdoc;
                    }
                    else
                    {
                        String selectcmd = "";
                        if (type.Equals("MI"))
                        {
                            // The stored bill number is cut from its first digit to its end and
                            // converted to INT, so "INV0042" becomes 42. A non-digit after that
                            // first digit makes CONVERT fail, which arrives as a SqlException.
                            // Each bound keeps only its first run of digits. For "INV0042", the
                            // first digit is at 4, and appending 't' gives "INV0042t", where the
                            // digit-then-non-digit match is at 7. The length is 7-4+'1' = 4, which
                            // yields "0042", compared as 42.
                            selectcmd = "SELECT APOS_Billing.NetAmount,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_PurchaseMaster.HSN FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Description = APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@POS_Code and CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No))) between SUBSTRING(@FromBillNo,patindex('%[0-9]%',@FromBillNo),PATINDEX('%[0-9][^0-9]%',@FromBillNo +'t')-PATINDEX('%[0-9]%',@FromBillNo)+ '1') and SUBSTRING(@ToBillNo,patindex('%[0-9]%',@ToBillNo),PATINDEX('%[0-9][^0-9]%',@ToBillNo +'t')-PATINDEX('%[0-9]%',@ToBillNo)+ '1') and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        }
                        else
                        {
                            // The non-MI range query also selects D1.HSN next to Child_HSN, so its
                            // table has one column more than the date-only non-MI query.
                            selectcmd = "SELECT D1.NetAmount,D1.VAT_Percentage, D1.VAT AS Expr2,D1.Tax_Code,D1.Taxable_Amt AS Expr6, D1.NonTax_Amt,D1.VT,D1.VT_Value,D1.ST,D1.ST_Value,D1.HSN,AUTO_CHILDITEM.Child_HSN FROM APOS_Billing D1 INNER JOIN AUTO_CHILDITEM ON D1.Item_Code = AUTO_CHILDITEM.Child_ItemCode and D1.Item_Description = AUTO_CHILDITEM.Child_Item and D1.Location=AUTO_CHILDITEM.Location and D1.Firm=AUTO_CHILDITEM.Firm where NOT EXISTS(SELECT Item_Description FROM APOS_PurchaseMaster D2 WHERE D2.Item_Description = D1.Item_Description and D2.Location = D1.Location and D2.Firm = D1.Firm) and D1.POS_Code=@POS_Code and CONVERT(INT,SUBSTRING(D1.Bill_No,PATINDEX('%[0-9]%',D1.Bill_No),LEN(D1.Bill_No))) between SUBSTRING(@FromBillNo,patindex('%[0-9]%',@FromBillNo),PATINDEX('%[0-9][^0-9]%',@FromBillNo +'t')-PATINDEX('%[0-9]%',@FromBillNo)+ '1') and SUBSTRING(@ToBillNo,patindex('%[0-9]%',@ToBillNo),PATINDEX('%[0-9][^0-9]%',@ToBillNo +'t')-PATINDEX('%[0-9]%',@ToBillNo)+ '1') and D1.Date between @FromDate and @ToDate and D1.Bill_Status<>'Cancelled' and D1.Session=@Session and D1.Firm=@Firm";
                        }
                         da = new SqlDataAdapter(selectcmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        // The bill numbers are passed as typed, with prefixes included. The digit
                        // extraction happens in SQL, as traced above.
                        da.SelectCommand.Parameters.AddWithValue("@FromBillNo", frmbillno);
                        da.SelectCommand.Parameters.AddWithValue("@ToBillNo", tobillno);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument reportdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        if (type.Equals("MI"))
                        {
                            reportdoc.Load((@"C:\RENTARO\" + type + "HSNSALEREPORT.rpt"));
                        }
                        else
                        {
                            reportdoc.Load((@"C:\RENTARO\" + type + "HSNSALEREPORT.rpt"));
                        }
                        reportdoc.SetDataSource(dt);
                        reportdoc.SetParameterValue("FIRM", firm);
                        reportdoc.SetParameterValue("HEADER", header); reportdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = reportdoc;
                    }
                }
                else
                {
                    // The per-bill header uses the "HSN/BILL(" prefix; otherwise it is built the
                    // same way as the summary one.
                    header = "HSN/BILL(" + type + ") SALE REPORT FROM " + frmdate + " to " + todate;
                    if (String.IsNullOrEmpty(frmbillno) || String.IsNullOrEmpty(tobillno))
                    {
                        String selectcmd = "";
                        if (type.Equals("MI"))
                        {
                            // The inner join with APOS_BillPrint on bill number, POS code, session
                            // and firm adds Bill_No, Date and Sett_Mode. Billing rows with no
                            // matching print row are dropped, and a key with several print rows
                            // repeats the line.
                            selectcmd = "SELECT APOS_Billing.NetAmount,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Sett_Mode,APOS_PurchaseMaster.HSN FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Description = APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        }
                        else
                        {
                            selectcmd = "SELECT D1.NetAmount,D1.VAT_Percentage, D1.VAT AS Expr2,D1.Tax_Code,D1.Taxable_Amt AS Expr6, D1.NonTax_Amt,D1.VT,D1.VT_Value,D1.ST,D1.ST_Value,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Sett_Mode,AUTO_CHILDITEM.Child_HSN FROM APOS_Billing D1  INNER JOIN APOS_BillPrint ON D1.Bill_No=APOS_BillPrint.Bill_No and D1.POS_Code=APOS_BillPrint.POS_Code and D1.Session=APOS_BillPrint.Session and D1.Firm=APOS_BillPrint.Firm INNER JOIN AUTO_CHILDITEM ON D1.Item_Code = AUTO_CHILDITEM.Child_ItemCode and D1.Item_Description = AUTO_CHILDITEM.Child_Item and D1.Location=AUTO_CHILDITEM.Location and D1.Firm=AUTO_CHILDITEM.Firm where NOT EXISTS (SELECT Item_Description FROM APOS_PurchaseMaster D2 WHERE D2.Item_Description = D1.Item_Description and D2.Location = D1.Location and D2.Firm = D1.Firm) and D1.POS_Code=@POS_Code and D1.Date between @FromDate and @ToDate and D1.Bill_Status<>'Cancelled' and D1.Session=@Session and D1.Firm=@Firm";
                        }
                        da = new SqlDataAdapter(selectcmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument reportdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        if (type.Equals("MI"))
                        {
                            // The per-bill layouts load a separate file, type +
                            // "HSNBILLSALEREPORT.rpt", from the same folder.
                            reportdoc.Load((@"C:\RENTARO\" + type + "HSNBILLSALEREPORT.rpt"));
                        }
                        else
                        {
                            reportdoc.Load((@"C:\RENTARO\" + type + "HSNBILLSALEREPORT.rpt"));
                        }
                        reportdoc.SetDataSource(dt); reportdoc.SetParameterValue("FIRM", firm);
                        reportdoc.SetParameterValue("HEADER", header); reportdoc.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = reportdoc;
                    }
                    else
                    {
                        String selectcmd = "";
                        if (type.Equals("MI"))
                        {
                            // Same bill-range extraction as the summary range query, plus the
                            // APOS_BillPrint join.
                            selectcmd = "SELECT APOS_Billing.NetAmount,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt,APOS_Billing.VT,APOS_Billing.VT_Value,APOS_Billing.ST,APOS_Billing.ST_Value,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Sett_Mode,APOS_PurchaseMaster.HSN FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Description = APOS_PurchaseMaster.Item_Description and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@POS_Code and CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No))) between SUBSTRING(@FromBillNo,patindex('%[0-9]%',@FromBillNo),PATINDEX('%[0-9][^0-9]%',@FromBillNo +'t')-PATINDEX('%[0-9]%',@FromBillNo)+ '1') and SUBSTRING(@ToBillNo,patindex('%[0-9]%',@ToBillNo),PATINDEX('%[0-9][^0-9]%',@ToBillNo +'t')-PATINDEX('%[0-9]%',@ToBillNo)+ '1') and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        }
                        else
                        {
                            // Like 191, this also selects D1.HSN next to Child_HSN.
                            selectcmd = "SELECT D1.NetAmount,D1.VAT_Percentage, D1.VAT AS Expr2,D1.Tax_Code,D1.Taxable_Amt AS Expr6, D1.NonTax_Amt,D1.VT,D1.VT_Value,D1.ST,D1.ST_Value,D1.HSN,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Sett_Mode,AUTO_CHILDITEM.Child_HSN FROM APOS_Billing D1 INNER JOIN APOS_BillPrint ON D1.Bill_No=APOS_BillPrint.Bill_No and D1.POS_Code=APOS_BillPrint.POS_Code and D1.Session=APOS_BillPrint.Session and D1.Firm=APOS_BillPrint.Firm INNER JOIN AUTO_CHILDITEM ON D1.Item_Code = AUTO_CHILDITEM.Child_ItemCode and D1.Item_Description = AUTO_CHILDITEM.Child_Item and D1.Location=AUTO_CHILDITEM.Location and D1.Firm=AUTO_CHILDITEM.Firm where NOT EXISTS(SELECT Item_Description FROM APOS_PurchaseMaster D2 WHERE D2.Item_Description = D1.Item_Description and D2.Location = D1.Location and D2.Firm = D1.Firm) and D1.POS_Code=@POS_Code and CONVERT(INT,SUBSTRING(D1.Bill_No,PATINDEX('%[0-9]%',D1.Bill_No),LEN(D1.Bill_No))) between SUBSTRING(@FromBillNo,patindex('%[0-9]%',@FromBillNo),PATINDEX('%[0-9][^0-9]%',@FromBillNo +'t')-PATINDEX('%[0-9]%',@FromBillNo)+ '1') and SUBSTRING(@ToBillNo,patindex('%[0-9]%',@ToBillNo),PATINDEX('%[0-9][^0-9]%',@ToBillNo +'t')-PATINDEX('%[0-9]%',@ToBillNo)+ '1') and D1.Date between @FromDate and @ToDate and D1.Bill_Status<>'Cancelled' and D1.Session=@Session and D1.Firm=@Firm";
                        }
                        da = new SqlDataAdapter(selectcmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromBillNo", frmbillno);
                        da.SelectCommand.Parameters.AddWithValue("@ToBillNo", tobillno);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument reportdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument(); 
                        if (type.Equals("MI"))
                        {
                            reportdoc.Load((@"C:\RENTARO\" + type + "HSNBILLSALEREPORT.rpt"));
                        }
                        else
                        {
                            reportdoc.Load((@"C:\RENTARO\" + type + "HSNBILLSALEREPORT.rpt"));
                        }
                        reportdoc.SetDataSource(dt);
                        reportdoc.SetParameterValue("FIRM", firm);
                        reportdoc.SetParameterValue("HEADER", header); reportdoc.SetParameterValue("SNO", sno);
                        // Setting ReportSource last means the viewer only gets a document that has
                        // its data and all three parameters.
                        crystalReportViewer1.ReportSource = reportdoc;
                    }
                }
            }
            catch (SqlException ex)
            {
                // ToString shows the full exception text with its stack trace, not just the
                // message.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                // Catches, among others, date-parse errors, a null reporttype, a missing .rpt file
                // and report parameter errors.
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Calling Close on a connection that is already closed does nothing, so this is
                // harmless after Fill has closed it.
                con.Close();
            }
        }
    }
}
