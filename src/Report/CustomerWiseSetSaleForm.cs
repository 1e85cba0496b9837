/*
 * Shows a customer-wise sale report in a Crystal Reports viewer for one POS code, session, firm
 * and date range, optionally narrowed by a category range and an item code range. The caller sets
 * the filters with DATA after construction and before the form is shown, because the Load handler
 * reads them from fields. On Load the form reads a print text and a header flag, builds a heading,
 * picks one of four queries depending on which ranges were filled in, fills a DataTable and binds
 * it with three parameters to the report file. Dispose detaches and releases that report document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace POS.Report
{
    public class CustomerWiseSetSaleForm : Form
    {
        /// <summary>
        /// Footer text passed to the report as its SNO parameter; Load sets it from the admin row
        /// or a fixed fallback.
        /// </summary>
        private string sno = "";
        /// <summary>
        /// Replaced in the constructor by a connection built from the data access helper's
        /// connection string; all adapters in Load share it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        string poscode;
        /// <summary>
        /// Category range bounds; the category filter applies only when both are non-empty.
        /// </summary>
        string frmcat, tocat;
        /// <summary>
        /// Item code range bounds; the item code filter applies only when both are non-empty.
        /// </summary>
        string fromcode, tocode;
        /// <summary>
        /// Dates as entered text, parsed with Convert.ToDateTime only when query parameters are
        /// built.
        /// </summary>
        string frmdate, todate;
        string session, firm;
        /// <summary>
        /// Heading passed to the report as HEADER; its wording depends only on whether the category
        /// range is in use.
        /// </summary>
        string header;
        /// <summary>
        /// Holds the text form of the Active column; only the exact string "True" counts as on.
        /// </summary>
        string Active;
        string rpheader;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public CustomerWiseSetSaleForm()
        {
            // The helper must create its connection first, since the next line copies its
            // connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies only the current Text of each control, so later edits to the source form have no
        /// effect once this returns. It must run before the form is shown, or Load sees null
        /// filters.
        /// </summary>
        public void DATA(ComboBox pcode, ComboBox fcat, ComboBox tcat, TextBox fcode, TextBox tcode, string fdate, string tdate, string ssn, string fm)
        {
            poscode = pcode.Text;
            frmcat = fcat.Text;
            tocat = tcat.Text;
            fromcode = fcode.Text;
            tocode = tcode.Text;
            frmdate = fdate;
            todate = tdate;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Runs once when the form is first shown. Any exception from a query, a date parse or the
        /// report load is shown in a message box, and the viewer stays empty.
        /// </summary>
        private void CustomerWiseSetSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                string RP = @"select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                ds = new DataSet();
                da = new SqlDataAdapter(RP, con);
                da.Fill(ds, "IXRORIO_INFO");
                // Only the first admin row is read; when there is no admin row at all, the fixed
                // fallback text below is used instead.
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // A null CPrintText becomes an empty string through ToString, so sno is never
                    // null after this branch.
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }
                // Looks up whether this report is switched on for the current POS code and firm;
                // with no matching row the flag is treated as off.
                string CKAttributes = "select Active from APOS_ARAttributes where Attributes='Customer Wise Set Sale Report' and POS_Code=@POSCODE and Firm=@Firm";
                da = new SqlDataAdapter(CKAttributes, con);
                // A null POS code is sent as an empty string so the parameter always has a value.
                da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    Active = "False";
                }
                // Compares against the string "True", which is how a boolean column value turns
                // into text through ToString.
                if (Active == "True")
                {
                    string RRHead = "select Report_Header from APOS_ALLHeader where POS_Code=@POSCODE and Firm=@Firm";
                    da = new SqlDataAdapter(RRHead, con);
                    da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                // Chooses between four query shapes from two independent tests. A range with only
                // one bound filled counts as empty, so that filter is dropped, not half-applied.
                // For example, frmcat "A" with an empty tocat runs without any category filter.
                if (string.IsNullOrEmpty(frmcat) || string.IsNullOrEmpty(tocat))
                {
                    // Heading for the branches without a category filter; it names only the date
                    // range.
                    header = "CUSTOMER WISE SALE SET FROM " + frmdate + " TO " + todate;
                    // Inner choice for the item code filter; the same test is repeated in the
                    // category branch below.
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        // Each billed item line produces one row: a bill joins to its billing
                        // lines on bill number, POS, session and firm, each line to its item on
                        // code, location and firm, and the bill to its customer. Inner joins drop
                        // bills with no matching line, item or customer, and a bill's Amount
                        // repeats on every item row. The ORDER BY splits Bill_No at its first
                        // digit and sorts the prefix as text and the rest as an integer. So "INV9"
                        // comes before "INV10", which plain text order would reverse. That
                        // requires every Bill_No to be a non-digit prefix followed only by digits.
                        string all = @"select APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Description,APOS_Billing.Item_Code,APOS_BillPrint.Bill_No as BPBillNo,APOS_BillPrint.Amount,
APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo from  APOS_BillPrint
INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session
and APOS_BillPrint.Firm=APOS_Billing.Firm
INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location
and APOS_Billing.Firm=APOS_PurchaseMaster.Firm 
INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code
where APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.POS_Code=@POSCODE and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm 
order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), 
CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(all, con);
                        // The date text is parsed with the current culture; text that does not
                        // parse throws FormatException, which is caught and shown.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        // The .rpt file must exist at this fixed path. It must also define the
                        // FIRM, HEADER and SNO parameters, or SetParameterValue throws.
                        ReportDocument rptH = new ReportDocument();
                        rptH.Load(@"C:\RENTARO\CustomerWiseSetSaleReport.rpt");
                        rptH.SetDataSource(dt);
                        rptH.SetParameterValue("FIRM", firm);
                        rptH.SetParameterValue("HEADER", header);
                        rptH.SetParameterValue("SNO", sno);
                        // Assigning the source shows the report; Dispose later reads it back from
                        // the viewer to close it.
                        crystalReportViewer1.ReportSource = rptH;
                    }
                    else
                    {
                        // Same query as the first branch, plus an inclusive BETWEEN on item code.
                        string all = @"select APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Description,APOS_Billing.Item_Code,APOS_BillPrint.Bill_No as BPBillNo,APOS_BillPrint.Amount,
APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo from  APOS_BillPrint
INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session
and APOS_BillPrint.Firm=APOS_Billing.Firm
INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location
and APOS_Billing.Firm=APOS_PurchaseMaster.Firm 
INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code
where APOS_PurchaseMaster.Item_Code between @FRMCODE and @TOCODE and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.POS_Code=@POSCODE and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm 
order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), 
CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(all, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCODE", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rptH = new ReportDocument();
                        rptH.Load(@"C:\RENTARO\CustomerWiseSetSaleReport.rpt");
                        rptH.SetDataSource(dt);
                        rptH.SetParameterValue("FIRM", firm);
                        rptH.SetParameterValue("HEADER", header);
                        rptH.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptH;
                    }
                }
                else
                {
                    // Heading for the branches with a category filter; it names both the category
                    // range and the date range.
                    header = "CUSTOMER WISE SALE SET " + frmcat + " TO " + tocat + " and FROM " + frmdate + " TO " + todate;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        // Same joins and ordering as above, filtered by an inclusive category
                        // range in place of item codes.
                        string all = @"select APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Description,APOS_Billing.Item_Code,APOS_BillPrint.Bill_No as BPBillNo,APOS_BillPrint.Amount,
APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo from  APOS_BillPrint
INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session
and APOS_BillPrint.Firm=APOS_Billing.Firm
INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location
and APOS_Billing.Firm=APOS_PurchaseMaster.Firm 
INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code
where APOS_PurchaseMaster.Category between @FRMCAT and @TOCAT and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.POS_Code=@POSCODE and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm 
order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), 
CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(all, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCAT", frmcat);
                        da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rptH = new ReportDocument();
                        rptH.Load(@"C:\RENTARO\CustomerWiseSetSaleReport.rpt");
                        rptH.SetDataSource(dt);
                        rptH.SetParameterValue("FIRM", firm);
                        rptH.SetParameterValue("HEADER", header);
                        rptH.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptH;
                    }
                    else
                    {
                        // Combines both inclusive ranges, so a row must fall inside the category
                        // range and the item code range together.
                        string all = @"select APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Description,APOS_Billing.Item_Code,APOS_BillPrint.Bill_No as BPBillNo,APOS_BillPrint.Amount,
APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Cust_MobileNo from  APOS_BillPrint
INNER JOIN APOS_Billing on APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session
and APOS_BillPrint.Firm=APOS_Billing.Firm
INNER JOIN APOS_PurchaseMaster on APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location
and APOS_Billing.Firm=APOS_PurchaseMaster.Firm 
INNER JOIN APOS_Customer on APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code
where APOS_PurchaseMaster.Category between @FRMCAT and @TOCAT and APOS_PurchaseMaster.Item_Code between @FRMCODE and @TOCODE and APOS_BillPrint.Date between @FRMDATE and @TODATE and APOS_BillPrint.POS_Code=@POSCODE and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm 
order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), 
CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                        da = new SqlDataAdapter(all, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCAT", frmcat);
                        da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCODE", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rptH = new ReportDocument();
                        rptH.Load(@"C:\RENTARO\CustomerWiseSetSaleReport.rpt");
                        rptH.SetDataSource(dt);
                        rptH.SetParameterValue("FIRM", firm);
                        rptH.SetParameterValue("HEADER", header);
                        rptH.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rptH;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Each Fill opens and closes the connection itself when it starts closed, so this
                // Close mainly covers a connection left open by an error.
                con.Close();
            }
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches the form even while the
        /// viewer has focus. The form closes only after the user confirms with OK.
        /// </summary>
        private void CustomerWiseSetSaleForm_KeyDown(object sender, KeyEventArgs e)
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
        /// Releases the designer components, then the report document held by the viewer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && crystalReportViewer1 != null)
            {
                // Only a ReportDocument source is released here; any other kind of source is left
                // to the viewer.
                ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
                if (rpt != null)
                {
                    // The viewer is detached before the document is closed and disposed, so it no
                    // longer points at a released report.
                    crystalReportViewer1.ReportSource = null;
                    rpt.Close();
                    rpt.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a single viewer docked to fill a maximized fixed dialog. The viewer has no close,
        /// refresh or tool panel. This method also wires the Load and KeyDown handlers, without
        /// which no report is built and Escape does nothing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerWiseSetSaleForm));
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
            this.crystalReportViewer1.Size = new Size(524, 388);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CustomerWiseSetSaleForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(524, 388);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CustomerWiseSetSaleForm";
            this.Text = "CUSTOMER WISE SET SALE REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.CustomerWiseSetSaleForm_Load);
            this.KeyDown += new KeyEventHandler(this.CustomerWiseSetSaleForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
