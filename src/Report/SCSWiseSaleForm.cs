/*
 * Shows a sales report for one POS code, session and firm over a date range, optionally narrowed
 * by school (the CD column), class and section. The caller fills the fields through PASSSCSDATA
 * before showing the form, because the Load handler reads them. On Load, billtype picks one of
 * three queries: line-item rows for DIC bills, one row per bill for bills with no DIC line (NDIC),
 * or one row per bill for every bill. The resulting table feeds one of three Crystal report files
 * shown in the viewer. Dispose later releases whichever ReportDocument the viewer holds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;

namespace POS.Report
{
    /// <summary>
    /// Window that holds a single docked report viewer; its filter state lives in string fields set
    /// before Load runs.
    /// </summary>
    public class SCSWiseSaleForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string, so this
        /// empty instance is never used for a query.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Its CreateConnection must run before SqlCon is read, which is why the constructor calls
        /// it first.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Adapter, DataSet and DataTable are recreated on each use inside Load and simply kept in
        /// fields afterwards.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;

        /// <summary>
        /// Filter values copied in by PASSSCSDATA; an empty school, class or section string means
        /// that filter is not applied.
        /// </summary>
        string billtype, pcode, schoolname, classname, sectionname, fromdate, todate,firm,session;

        /// <summary>
        /// header becomes the report's Header parameter; sno is filled from PCS_INFO during Load.
        /// </summary>
        string header = "", sno = "";
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// CreateConnection has to come before the connection string is copied, and
        /// InitializeComponent wires the Load handler that later uses con.
        /// </summary>
        public SCSWiseSaleForm()
        {
            dlac.CreateConnection();
            // Holds its own SqlConnection so Load's finally block can close it without touching
            // dlac's connection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form is shown, since Load fires on Show and reads these
        /// fields; dates stay strings here and are parsed only inside Load.
        /// </summary>
        public void PASSSCSDATA(string btp, ComboBox pos, ComboBox sname, ComboBox cname, ComboBox scname, string fdt, string tdt,string fm,string ssn)
        {
            billtype = btp;
            // Only the combo boxes' current Text is copied, so later edits to those controls do
            // not change this report.
            pcode = pos.Text;
            schoolname = sname.Text;
            classname = cname.Text;
            sectionname = scname.Text;
            fromdate = fdt;
            todate = tdt;
            firm = fm;
            session = ssn;
        }
       
        /// <summary>
        /// Runs once when the form first loads: it reads the print text, builds the header, chooses
        /// the query and report file from billtype, then binds the report to the viewer. Any
        /// SqlException or other exception, including a date string that Convert.ToDateTime cannot
        /// parse, is shown in a message box and leaves the viewer empty.
        /// </summary>
        private void SCSWiseSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first matching Admin row is used below, even if several exist.
                string q = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(q, con);

                ds = new DataSet();

                da.Fill(ds, "PCS_INFO");

                // With no Admin row the fixed fallback text is used; with a row the column value
                // is used as-is.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull column gives an empty string from ToString, so a null or empty
                    // CPrintText both leave sno as "".
                    sno = String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-5550100000";
                }

                // The exact string "DIC" selects the item-level report, "NDIC" the per-bill report
                // without DIC lines, and any other value, null included, the per-bill report of
                // all bills.
                if (billtype == "DIC")
                {
                    // Header text embeds the from and to strings exactly as the caller passed
                    // them, not the parsed dates.
                    header = "School/Class/Section(DIC) Wise Report From " + fromdate + " To " + todate;

                    // The three filters give eight combinations, each with its own branch and
                    // query text; only the WHERE clause and the added parameters differ, so a
                    // change to columns or joins must be repeated in all eight.
                    if (String.IsNullOrEmpty(schoolname) && String.IsNullOrEmpty(classname) && String.IsNullOrEmpty(sectionname))
                    {
                        // All three filters are empty, so only POS code, date range, status,
                        // session and firm restrict rows. The ORDER BY sorts bill numbers by their
                        // leading non-digit prefix and then by the digits as an integer: for
                        // INV12, PATINDEX gives 4, LEFT takes "INV" and SUBSTRING from 4 gives 12,
                        // so INV2 sorts before INV12 instead of after it. That conversion needs
                        // every bill number to be a prefix followed by digits only.
                        string q1 = "select APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.NetAmount,APOS_Billing.Group_Name,APOS_Billing.BTYPE,APOS_Billing.ICDIC,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_FName,APOS_Customer.Cust_AdmNo,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ICDIC<>@ICDIC and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(q1, con);

                        // Compared with ICDIC using <>, this keeps only billing lines whose ICDIC
                        // is not False, that is the DIC lines.
                        da.SelectCommand.Parameters.AddWithValue("@ICDIC", "False");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        // Convert.ToDateTime parses with the current culture; BETWEEN includes
                        // both end dates.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        // Bills whose status is Cancelled are left out by every query in this
                        // method.
                        da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();

                        // Fill opens the closed connection for the query and closes it again when
                        // it is done.
                        da.Fill(dt);

                        // A new ReportDocument is made on each load; the viewer's copy is closed
                        // and disposed in Dispose.
                        ReportDocument dr = new ReportDocument();
                        dr.Load(@"C:\RENTARO\SCSWiseSaleReport.rpt");
                        // The data source is set before the parameters, and both Header and FIRM
                        // must exist as parameters in the report file or SetParameterValue throws
                        // and the catch shows the message.
                        dr.SetDataSource(dt);
                        dr.SetParameterValue("Header", header);
                        dr.SetParameterValue("FIRM", firm);

                        // Assigning ReportSource is what renders the report in the viewer.
                        crystalReportViewer1.ReportSource = dr;
                    }
                    else if (String.IsNullOrEmpty(schoolname) && String.IsNullOrEmpty(classname) && !String.IsNullOrEmpty(sectionname))
                    {
                        // Only a section is chosen: adds Section_Name=@SectionName to the base
                        // filter.
                        string q1 = "select APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.NetAmount,APOS_Billing.Group_Name,APOS_Billing.BTYPE,APOS_Billing.ICDIC,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_FName,APOS_Customer.Cust_AdmNo,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ICDIC<>@ICDIC and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Section_Name=@SectionName and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(q1, con);

                        da.SelectCommand.Parameters.AddWithValue("@ICDIC", "False");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@SectionName", sectionname);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument dr = new ReportDocument();
                        dr.Load(@"C:\RENTARO\SCSWiseSaleReport.rpt");
                        dr.SetDataSource(dt);
                        dr.SetParameterValue("Header", header);
                        dr.SetParameterValue("FIRM", firm);

                        crystalReportViewer1.ReportSource = dr;
                    }
                    else if (String.IsNullOrEmpty(schoolname) && !String.IsNullOrEmpty(classname) && String.IsNullOrEmpty(sectionname))
                    {
                        // Only a class is chosen: adds Class_Name=@ClassName.
                        string q1 = "select APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.NetAmount,APOS_Billing.Group_Name,APOS_Billing.BTYPE,APOS_Billing.ICDIC,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_FName,APOS_Customer.Cust_AdmNo,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ICDIC<>@ICDIC and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Class_Name=@ClassName and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(q1, con);

                        da.SelectCommand.Parameters.AddWithValue("@ICDIC", "False");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@ClassName", classname);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument dr = new ReportDocument();
                        dr.Load(@"C:\RENTARO\SCSWiseSaleReport.rpt");
                        dr.SetDataSource(dt);
                        dr.SetParameterValue("Header", header);
                        dr.SetParameterValue("FIRM", firm);

                        crystalReportViewer1.ReportSource = dr;
                    }
                    else if (!String.IsNullOrEmpty(schoolname) && String.IsNullOrEmpty(classname) && String.IsNullOrEmpty(sectionname))
                    {
                        // Only a school is chosen: the school name is matched against the CD
                        // column of APOS_BillPrint.
                        string q1 = "select APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.NetAmount,APOS_Billing.Group_Name,APOS_Billing.BTYPE,APOS_Billing.ICDIC,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_FName,APOS_Customer.Cust_AdmNo,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ICDIC<>@ICDIC and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.CD=@SchoolName and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(q1, con);

                        da.SelectCommand.Parameters.AddWithValue("@ICDIC", "False");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@SchoolName", schoolname);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument dr = new ReportDocument();
                        dr.Load(@"C:\RENTARO\SCSWiseSaleReport.rpt");
                        dr.SetDataSource(dt);
                        dr.SetParameterValue("Header", header);
                        dr.SetParameterValue("FIRM", firm);

                        crystalReportViewer1.ReportSource = dr;
                    }
                    else if (!String.IsNullOrEmpty(schoolname) && !String.IsNullOrEmpty(classname) && String.IsNullOrEmpty(sectionname))
                    {
                        // School and class are set and section is empty: both CD and Class_Name
                        // are matched.
                        string q1 = "select APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.NetAmount,APOS_Billing.Group_Name,APOS_Billing.BTYPE,APOS_Billing.ICDIC,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_FName,APOS_Customer.Cust_AdmNo,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ICDIC<>@ICDIC and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.CD=@SchoolName and APOS_BillPrint.Class_Name=@ClassName and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(q1, con);

                        da.SelectCommand.Parameters.AddWithValue("@ICDIC", "False");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@SchoolName", schoolname);
                        da.SelectCommand.Parameters.AddWithValue("@ClassName", classname);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument dr = new ReportDocument();
                        dr.Load(@"C:\RENTARO\SCSWiseSaleReport.rpt");
                        dr.SetDataSource(dt);
                        dr.SetParameterValue("Header", header);
                        dr.SetParameterValue("FIRM", firm);

                        crystalReportViewer1.ReportSource = dr;
                    }
                    else if (!String.IsNullOrEmpty(schoolname) && String.IsNullOrEmpty(classname) && !String.IsNullOrEmpty(sectionname))
                    {
                        // School and section are set and class is empty: CD and Section_Name are
                        // matched.
                        string q1 = "select APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.NetAmount,APOS_Billing.Group_Name,APOS_Billing.BTYPE,APOS_Billing.ICDIC,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_FName,APOS_Customer.Cust_AdmNo,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ICDIC<>@ICDIC and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.CD=@SchoolName and APOS_BillPrint.Section_Name=@SectionName and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(q1, con);

                        da.SelectCommand.Parameters.AddWithValue("@ICDIC", "False");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@SchoolName", schoolname);
                        da.SelectCommand.Parameters.AddWithValue("@SectionName", sectionname);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument dr = new ReportDocument();
                        dr.Load(@"C:\RENTARO\SCSWiseSaleReport.rpt");
                        dr.SetDataSource(dt);
                        dr.SetParameterValue("Header", header);
                        dr.SetParameterValue("FIRM", firm);

                        crystalReportViewer1.ReportSource = dr;
                    }
                    else if (String.IsNullOrEmpty(schoolname) && !String.IsNullOrEmpty(classname) && !String.IsNullOrEmpty(sectionname))
                    {
                        // Class and section are set and school is empty: Class_Name and
                        // Section_Name are matched.
                        string q1 = "select APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.NetAmount,APOS_Billing.Group_Name,APOS_Billing.BTYPE,APOS_Billing.ICDIC,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_FName,APOS_Customer.Cust_AdmNo,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ICDIC<>@ICDIC and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.Class_Name=@ClassName and APOS_BillPrint.Section_Name=@SectionName and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(q1, con);

                        da.SelectCommand.Parameters.AddWithValue("@ICDIC", "False");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@ClassName", classname);
                        da.SelectCommand.Parameters.AddWithValue("@SectionName", sectionname);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument dr = new ReportDocument();
                        dr.Load(@"C:\RENTARO\SCSWiseSaleReport.rpt");
                        dr.SetDataSource(dt);
                        dr.SetParameterValue("Header", header);
                        dr.SetParameterValue("FIRM", firm);
                        
                        crystalReportViewer1.ReportSource = dr;
                    }
                    else
                    {
                        // Reached only when all three filters are non-empty, because every other
                        // combination matched an earlier branch, so all three columns are matched
                        // here.
                        string q1 = "select APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.NetAmount,APOS_Billing.Group_Name,APOS_Billing.BTYPE,APOS_Billing.ICDIC,APOS_BillPrint.Bill_No,APOS_BillPrint.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_FName,APOS_Customer.Cust_AdmNo,APOS_Customer.Cust_MobileNo from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.ICDIC<>@ICDIC and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.Bill_Status<>@Bill_Status and APOS_BillPrint.CD=@SchoolName and APOS_BillPrint.Class_Name=@ClassName and APOS_BillPrint.Section_Name=@SectionName and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                        da = new SqlDataAdapter(q1, con);

                        da.SelectCommand.Parameters.AddWithValue("@ICDIC", "False");
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@SchoolName", schoolname);
                        da.SelectCommand.Parameters.AddWithValue("@ClassName", classname);
                        da.SelectCommand.Parameters.AddWithValue("@SectionName", sectionname);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument dr = new ReportDocument();
                        dr.Load(@"C:\RENTARO\SCSWiseSaleReport.rpt");
                        dr.SetDataSource(dt);
                        dr.SetParameterValue("Header", header);
                        dr.SetParameterValue("FIRM", firm);

                        crystalReportViewer1.ReportSource = dr;
                    }
                }
                else if(billtype=="NDIC")
                {
                    // The per-bill branches build one query and add each filter clause only when
                    // its value is non-empty, instead of branching on every combination.
                    header = "School/Class/Section(NDIC) Wise Report From " + fromdate + " To " + todate;

                    // Selects bill-level columns only; Cust_Code is joined from APOS_Billing here
                    // rather than from APOS_BillPrint as in the DIC queries.
                    string q1 = "SELECT APOS_Billing.Bill_No,APOS_Billing.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_AdmNo " +
                            "FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code = APOS_BillPrint.POS_Code and APOS_Billing.Session = APOS_BillPrint.Session and APOS_Billing.Firm = APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code = APOS_Customer.Cust_Code";

                    // Base filter shared by every filter combination; the optional clauses below
                    // are appended after it with AND.
                    q1 += " where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.Bill_Status <> @Bill_Status and APOS_BillPrint.Session = @Session and APOS_BillPrint.Firm = @Firm";

                    // Each check mirrors one AddWithValue below; a parameter whose clause was not
                    // appended is passed but not referenced by the query text.
                    if (!String.IsNullOrEmpty(schoolname))
                    {
                        q1 += " AND APOS_BillPrint.CD=@SchoolName";
                    }
                    if (!String.IsNullOrEmpty(classname))
                    {
                        q1 += " AND APOS_BillPrint.Class_Name=@ClassName";
                    }
                    if (!String.IsNullOrEmpty(sectionname))
                    {
                        q1 += " AND APOS_BillPrint.Section_Name=@SectionName";
                    }

                    q1 += " GROUP BY APOS_Billing.Bill_No,APOS_Billing.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_AdmNo HAVING COUNT(*) >= 1 AND MAX(CASE APOS_Billing.ICDIC WHEN 1 THEN 1 ELSE 0 END) = 0 order by LEFT(APOS_Billing.Bill_No, PATINDEX('%[0-9]%', APOS_Billing.Bill_No) - 1), CONVERT(INT, SUBSTRING(APOS_Billing.Bill_No, PATINDEX('%[0-9]%', APOS_Billing.Bill_No), LEN(APOS_Billing.Bill_No)))";

                    da = new SqlDataAdapter(q1, con);

                    // No @ICDIC parameter here; the DIC exclusion is done by the HAVING clause
                    // instead.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                    // All three filter parameters are always added, whether or not their clauses
                    // were appended above.
                    da.SelectCommand.Parameters.AddWithValue("@SchoolName", schoolname);
                    da.SelectCommand.Parameters.AddWithValue("@ClassName", classname);
                    da.SelectCommand.Parameters.AddWithValue("@SectionName", sectionname);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();

                    da.Fill(dt);

                    ReportDocument dr = new ReportDocument();
                    // NDIC rows go to a separate report file whose fields match the grouped
                    // bill-level columns.
                    dr.Load(@"C:\RENTARO\NDICReport.rpt");
                    dr.SetDataSource(dt);
                    dr.SetParameterValue("Header", header);
                    dr.SetParameterValue("FIRM", firm);

                    crystalReportViewer1.ReportSource = dr;
                }
                else
                {
                    // Fallback for any billtype other than DIC or NDIC: same grouped per-bill
                    // query as NDIC but with no ICDIC condition, so bills with and without DIC
                    // lines are both listed.
                    header = "School/Class/Section(All) Wise Report From " + fromdate + " To " + todate;

                    string q1 = "SELECT APOS_Billing.Bill_No,APOS_Billing.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_AdmNo " +
                            "FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code = APOS_BillPrint.POS_Code and APOS_Billing.Session = APOS_BillPrint.Session and APOS_Billing.Firm = APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code = APOS_Customer.Cust_Code";

                    q1 += " where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.Bill_Status <> @Bill_Status and APOS_BillPrint.Session = @Session and APOS_BillPrint.Firm = @Firm";

                    if (!String.IsNullOrEmpty(schoolname))
                    {
                        q1 += " AND APOS_BillPrint.CD=@SchoolName";
                    }
                    if (!String.IsNullOrEmpty(classname))
                    {
                        q1 += " AND APOS_BillPrint.Class_Name=@ClassName";
                    }
                    if (!String.IsNullOrEmpty(sectionname))
                    {
                        q1 += " AND APOS_BillPrint.Section_Name=@SectionName";
                    }

                    // Without a HAVING clause every bill in range appears once, whatever its
                    // lines' ICDIC values.
                    q1 += " GROUP BY APOS_Billing.Bill_No,APOS_Billing.Date,APOS_BillPrint.Amount,APOS_BillPrint.CD,APOS_BillPrint.Class_Name,APOS_BillPrint.Section_Name,APOS_Customer.Cust_Name,APOS_Customer.Cust_AdmNo order by LEFT(APOS_Billing.Bill_No, PATINDEX('%[0-9]%', APOS_Billing.Bill_No) - 1), CONVERT(INT, SUBSTRING(APOS_Billing.Bill_No, PATINDEX('%[0-9]%', APOS_Billing.Bill_No), LEN(APOS_Billing.Bill_No)))";

                    da = new SqlDataAdapter(q1, con);

                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Bill_Status", "Cancelled");
                    da.SelectCommand.Parameters.AddWithValue("@SchoolName", schoolname);
                    da.SelectCommand.Parameters.AddWithValue("@ClassName", classname);
                    da.SelectCommand.Parameters.AddWithValue("@SectionName", sectionname);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();

                    da.Fill(dt);

                    ReportDocument dr = new ReportDocument();
                    // The all-bills report file is bound to the same Header and FIRM parameters as
                    // the other two.
                    dr.Load(@"C:\RENTARO\DICNDICReport.rpt");
                    dr.SetDataSource(dt);
                    dr.SetParameterValue("Header", header);
                    dr.SetParameterValue("FIRM", firm);

                    crystalReportViewer1.ReportSource = dr;
                }
            }
            catch (SqlException d)
            {
                MessageBox.Show(d.Message);
            }
            catch (Exception d)
            {
                MessageBox.Show(d.Message);
            }
            finally
            {
                // Closing an already closed connection does nothing, so this is harmless after
                // Fill has closed it.
                con.Close();
            }
        }

        /// <summary>
        /// Escape asks for confirmation and closes only on OK; this reaches the form even when the
        /// viewer has focus because KeyPreview is set in InitializeComponent.
        /// </summary>
        private void SCSWiseSaleForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Disposes designer components and then the report held by the viewer before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Only the ReportDocument currently assigned to the viewer is released here; the as
            // cast gives null for any other kind of source, which is then skipped.
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument;
                if (rd != null)
                {
                    // The viewer's reference is cleared first so the viewer no longer points at a
                    // document that is being closed and disposed.
                    crystalReportViewer1.ReportSource = null;
                    rd.Close();
                    rd.Dispose();
                }
            }
            // Called after the report cleanup so the viewer control is still alive while its
            // ReportSource is detached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the maximized fixed-dialog window with the viewer docked to fill it and its
        /// close, refresh and logo buttons and tool panel hidden. It turns on KeyPreview so Escape
        /// reaches the form, and attaches the Load and KeyDown handlers, which is how
        /// SCSWiseSaleForm_Load runs when the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCSWiseSaleForm));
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
            this.crystalReportViewer1.Size = new Size(424, 339);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // SCSWiseSaleForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(424, 339);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SCSWiseSaleForm";
            this.Text = "School/Class/Section Wise Sale Report";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.SCSWiseSaleForm_Load);
            this.KeyDown += new KeyEventHandler(this.SCSWiseSaleForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
