/*
 * Shows a Crystal Reports sale history of billed items for one POS, firm and session over a date
 * range, optionally narrowed to an item-code range. The caller passes the filters to DATA and then
 * shows the form. The Load handler reads a print text, checks whether the POS has the BILL HISTORY
 * attribute switched on to pick a report heading, and then runs one of two billing queries. It
 * binds the result table and three parameters to the report file and hands the report to the
 * viewer. Pressing Escape asks before closing, and disposing the form also passes the viewer to a
 * shared report helper.
 */
namespace POS.Report
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.Windows.Forms;

    /// <summary>
    /// Maximised dialog that holds a single docked report viewer. Its filter fields stay null until
    /// DATA has been called.
    /// </summary>
    public class PRODUCTGROUPSALEFORM : Form
    {
        /// <summary>
        /// One adapter, data set and table are reused by every query in the Load handler, and each
        /// step replaces the previous one.
        /// </summary>
        private SqlDataAdapter da;

        private DataSet ds;

        private DataTable dt;

        private string frmdate;

        private string todate;

        private string poscode;

        private string Header;

        private string CMPHeader;

        private string fitemcode;

        private string titemcode;

        private string childitem;

        private string reporttype;

        private string session;

        private string firm;

        private string active;

        private string rphead;

        private IContainer components;

        private CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Used by every adapter in this form. The constructor replaces this initial empty
        /// connection with one built from the data layer's connection string.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        private DataLAccess dlac = new DataLAccess();

        private string sno = "";

        /// <summary>
        /// Calls CreateConnection on the data layer before reading its SqlCon, so that the copied
        /// connection string is set. InitializeComponent then builds the viewer and wires up the
        /// Load and KeyDown handlers.
        /// </summary>
        public PRODUCTGROUPSALEFORM()
        {
            dlac.CreateConnection();

            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            
            InitializeComponent();
            
        }

        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads only these
        /// fields. The POS code comes from the combo box text, and both item codes are trimmed, so
        /// a box holding only spaces counts as empty later on. The dates stay as strings until Load
        /// converts them.
        /// </summary>
        public void DATA(ComboBox cmbPOS, string fdate, string tdate, TextBox ifcode, TextBox itcode, string ssn, string fm)
        {
            poscode = cmbPOS.Text;
            frmdate = fdate;
            todate = tdate;
            fitemcode = ifcode.Text.Trim();
            titemcode = itcode.Text.Trim();
            session = ssn;
            firm = fm;
        }

        private void PRODUCTGROUPSALEFORM_Load(object sender, EventArgs e)
        {
            // SqlDataAdapter.Fill opens the closed connection itself and closes it afterwards, so
            // no step here opens it by hand.
            try
            {
                string sel7 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(sel7, con);

                ds = new DataSet();

                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A null column value converts to an empty string through ToString, so a
                    // missing print text ends up as "" rather than failing.
                    sno = (String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString())) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-5550100000";
                }

                // Both filters are parameters, so the POS code and firm never become part of the
                // SQL text.
                string sel11 = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='BILL HISTORY' and Firm=@Firm";

                da = new SqlDataAdapter(sel11, con);

                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();

                da.Fill(ds);

                // With no attribute row for this POS and firm, the attribute is treated as off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // Only the exact text "True" turns on the report header lookup. Any other value,
                // or a missing header row, leaves RPHEAD empty.
                if (active == "True")
                {
                    string result = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";

                    da = new SqlDataAdapter(result, con);

                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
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
                    rphead = "";
                }

                // The date strings are shown exactly as the caller passed them, for example "Child
                // Product Sale History From <from> To <to>".
                Header = "Child Product Sale History From " + frmdate + " To " + todate;

                // The item range is used only when both codes are present. If either one is empty,
                // every item in the date range is listed.
                if (String.IsNullOrEmpty(fitemcode) || String.IsNullOrEmpty(titemcode))
                {
                    // BETWEEN includes both end dates. Cancelled, Refund and Finished bills are
                    // left out. The ORDER BY splits Bill_No at its first digit, sorting by the
                    // prefix and then by the numeric part as an integer, so B2 comes before B10:
                    // PATINDEX gives 2 for "B10", LEFT gives "B" and SUBSTRING gives "10", which
                    // becomes 10.
                    string custom = "SELECT  APOS_Billing.Bill_No,APOS_Billing.Date,APOS_Billing.NetAmount,APOS_Billing.Group_Name,APOS_BillPrint.Amount,APOS_BillPrint.Round_Value,APOS_Customer.Cust_Name,APOS_PurchaseMaster.Item_Description as PIDESCRIPTION,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.Alias_Name FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code and APOS_Billing.POS_Code=APOS_Customer.POS_Code INNER JOIN APOS_PurchaseMaster on APOS_Billing.Firm=APOS_PurchaseMaster.Firm and APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";

                    da = new SqlDataAdapter(custom, con);

                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // Convert.ToDateTime parses with the current culture. A date string it cannot
                    // read throws, and the general catch shows the error, which leaves the viewer
                    // empty.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();

                    da.Fill(dt);

                    ReportDocument report = new ReportDocument();

                    report.Load(@"C:\RENTARO\CHILDPRODUCTGROUPSALEREPORT.rpt");

                    report.SetDataSource(dt);

                    // These names have to match the parameters defined in the report file. Both
                    // branches pass the same three values.
                    report.SetParameterValue("Header", Header);
                    report.SetParameterValue("FIRM", firm);
                    report.SetParameterValue("RPHEAD",rphead);

                    crystalReportViewer1.ReportSource = report;
                }
                else
                {
                    // Same query as the other branch, plus an Item_Code BETWEEN filter. Item codes
                    // are compared as strings, and both ends of the range are included.
                    string custom = "SELECT  APOS_Billing.Bill_No,APOS_Billing.Date,APOS_Billing.NetAmount,APOS_Billing.Group_Name,APOS_BillPrint.Amount,APOS_BillPrint.Round_Value,APOS_Customer.Cust_Name,APOS_PurchaseMaster.Item_Description as PIDESCRIPTION,APOS_PurchaseMaster.Short_Code,APOS_PurchaseMaster.Alias_Name FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code and APOS_Billing.POS_Code=APOS_Customer.POS_Code INNER JOIN APOS_PurchaseMaster on APOS_Billing.Firm=APOS_PurchaseMaster.Firm and APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Item_Code between @FITEMCODE and @TITEMCODE and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm order by LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No)))";

                    da = new SqlDataAdapter(custom, con);

                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@FITEMCODE", fitemcode);
                    da.SelectCommand.Parameters.AddWithValue("@TITEMCODE", titemcode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();

                    da.Fill(dt);

                    ReportDocument report = new ReportDocument();

                    report.Load(@"C:\RENTARO\CHILDPRODUCTGROUPSALEREPORT.rpt");

                    report.SetDataSource(dt);

                    report.SetParameterValue("Header", Header);
                    report.SetParameterValue("FIRM", firm);
                    report.SetParameterValue("RPHEAD", rphead);

                    crystalReportViewer1.ReportSource = report;
                }
            }
            catch (SqlException SE)
            {
                // SqlException is caught before Exception because the more specific handler has to
                // come first. Both only show the message, so a failed load leaves the form open
                // with no report.
                MessageBox.Show(SE.Message);
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
            finally
            {
                // Runs whether or not the load succeeded, so the shared connection is never left
                // open after the Load handler.
                con.Close();
            }
        }

        private void PRODUCTGROUPSALEFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // This works while the viewer has focus because InitializeComponent sets KeyPreview,
            // which lets the form see keys first. Cancel keeps the form open.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The viewer is passed to a shared report helper only on explicit disposal, before the
            // base form disposes its controls.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up one viewer that fills the form, with its close and refresh buttons and tool
        /// panel hidden. Once the layout is set, it attaches the Load and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PRODUCTGROUPSALEFORM));
            crystalReportViewer1 = new CrystalReportViewer();
            SuspendLayout();

            crystalReportViewer1.ActiveViewIndex = -1;
            crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            crystalReportViewer1.Cursor = Cursors.Default;
            crystalReportViewer1.Dock = DockStyle.Fill;
            crystalReportViewer1.Location = new Point(0, 0);
            crystalReportViewer1.Name = "crystalReportViewer1";
            crystalReportViewer1.ShowCloseButton = false;
            crystalReportViewer1.ShowLogo = false;
            crystalReportViewer1.ShowRefreshButton = false;
            crystalReportViewer1.Size = new Size(496, 447);
            crystalReportViewer1.TabIndex = 0;
            crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;

            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(496, 447);
            Controls.Add(crystalReportViewer1);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "PRODUCTGROUPSALEFORM";
            Text = "PRODUCT/GROUP SALE REPORT";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(PRODUCTGROUPSALEFORM_Load);
            KeyDown += new KeyEventHandler(PRODUCTGROUPSALEFORM_KeyDown);
            ResumeLayout(false);
        }
    }
}
