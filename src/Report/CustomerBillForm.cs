/*
 * Shows bill amounts per customer over a date range for one session and firm in a Crystal Reports
 * viewer. GETDATA copies the customer range, dates, session and firm into fields before the form
 * is shown, and the Load handler reads them. Load fetches a fallback print text, then uses the
 * firm's report attribute to decide whether to read a report header. It then runs one of two bill
 * queries: with a customer code range when both customer boxes were filled, or without it
 * otherwise. The same report file receives the rows in both cases. Dispose releases whatever
 * report the viewer holds, and Escape asks before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    /// <summary>
    /// Class CustomerBillForm.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public class CustomerBillForm : Form
    {
        /// <summary>
        /// Replaced in the constructor with a separate connection built from the data-access
        /// object's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Overwritten by each query in Load; every query gets a new DataSet so that Tables[0]
        /// refers to its own result.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Filled by GETDATA; CMPHeader is stored there, but the header passed to the report is
        /// built from the dates alone.
        /// </summary>
        string CMPHeader, frmdate, todate, Header, frmcust, tocust, session, firm, active, rphead;
        string sno = "";
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerBillForm"/> class.
        /// </summary>
        public CustomerBillForm()
        {
            dlac.CreateConnection();
            // dlac.SqlCon is read only after CreateConnection has run on the line above.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="cmbfrmcust">The CMBFRMCUST.</param>
        /// <param name="cmbtocust">The CMBTOCUST.</param>
        /// <param name="cmpnm">The CMPNM.</param>
        /// <param name="frmdt">The FRMDT.</param>
        /// <param name="todt">The TODT.</param>
        /// <param name="ssn">The session.</param>
        /// <param name="fm">The fm.</param>
        public void GETDATA(ComboBox cmbfrmcust, ComboBox cmbtocust, string cmpnm, string frmdt, string todt, string ssn, string fm)
        {
            // Copies the combo boxes' Text at call time, so later edits to those boxes do not
            // change the report. This must be called before the form loads.
            frmcust = cmbfrmcust.Text;
            tocust = cmbtocust.Text;
            CMPHeader = cmpnm;
            frmdate = frmdt;
            todate = todt;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Handles the Load event of the CustomerBillForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CustomerBillForm_Load(object sender, EventArgs e)
        {
            // Any SQL or report error skips the remaining steps and is shown in a message box,
            // leaving the viewer without a report.
            try
            {
                string disv = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(disv, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A NULL CPrintText becomes empty text, because DBNull converts to an empty
                    // string.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-" + "5550100";
                }
                // The attribute is looked up by firm only. A missing row counts as "False", which
                // leaves the report header empty.
                string actv = "select Active from APOS_ARAttributes where Firm=@Firm and Attributes='Customer Amount Report'";
                da = new SqlDataAdapter(actv, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                if (active == "True")
                {
                    // No POS code filter is applied, and the query has no ORDER BY. If the firm
                    // has several header rows, which one comes first is up to the database.
                    string rptchk = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(rptchk, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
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
                // Built from the raw date strings; a null date contributes nothing to the text.
                Header = "Customer Bill From " + frmdate + " To " + todate + "";
                // The customer range applies only when both boxes had text. For example, a blank
                // from-box with a filled to-box still reports every customer.
                if ((string.IsNullOrEmpty(frmcust) || string.IsNullOrEmpty(tocust)))
                {
                    // The inner join drops bills whose Cust_Code has no customer row. Dates are
                    // day/month/year text converted with style 103, and BETWEEN includes both ends
                    // at midnight.
                    string SclReport = "SELECT  APOS_BillPrint.Amount,APOS_BillPrint.Date ,APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1, APOS_Customer.Cust_Identifier FROM APOS_Customer INNER JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(SclReport, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument sr2 = new ReportDocument();
                    sr2.Load("C:\\RENTARO\\CustomerBillReport.rpt");
                    sr2.SetDataSource(dt);
                    sr2.SetParameterValue("Header", Header);
                    sr2.SetParameterValue("FIRM", firm);
                    sr2.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = sr2;
                }
                else
                {
                    // BETWEEN on Cust_Code includes both codes and follows the column's own
                    // ordering. A from-code that sorts above the to-code returns no rows.
                    string SclReport = "SELECT  APOS_BillPrint.Amount,APOS_BillPrint.Date ,APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1, APOS_Customer.Cust_Identifier FROM APOS_Customer INNER JOIN APOS_BillPrint on APOS_Customer.Cust_Code=APOS_BillPrint.Cust_Code where APOS_Customer.Cust_Code between @FromCust and @ToCust and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                    da = new SqlDataAdapter(SclReport, con);
                    // These two need no null fallback, because this branch runs only when both
                    // texts are non-empty.
                    da.SelectCommand.Parameters.AddWithValue("@FromCust", frmcust);
                    da.SelectCommand.Parameters.AddWithValue("@ToCust", tocust);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", frmdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument sr2 = new ReportDocument();
                    // Same fixed report file and parameters as the other branch; Header, FIRM and
                    // RPHEAD must exist in it, or SetParameterValue throws into the catch.
                    sr2.Load("C:\\RENTARO\\CustomerBillReport.rpt");
                    sr2.SetDataSource(dt);
                    sr2.SetParameterValue("Header", Header);
                    sr2.SetParameterValue("FIRM", firm);
                    sr2.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = sr2;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection by itself, so this only acts if the
                // connection was left open.
                con.Close();
            }
        }
        /// <summary>
        /// Handles the KeyDown event of the CustomerBillForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void CustomerBillForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled even while the viewer has focus, because KeyPreview is enabled in
            // InitializeComponent.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Closes and disposes whichever ReportDocument the viewer holds. If Load failed before
            // assigning one, ReportSource is not a ReportDocument and this block is skipped.
            if (disposing && crystalReportViewer1 != null && crystalReportViewer1.ReportSource is ReportDocument)
            {
                ((ReportDocument)crystalReportViewer1.ReportSource).Close();
                ((ReportDocument)crystalReportViewer1.ReportSource).Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill the maximized form, hides its close, refresh and logo items,
        /// and wires the Load and KeyDown handlers that drive the report and the Escape prompt.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerBillForm));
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
            // CustomerBillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "CustomerBillForm";
            this.Text = "CUSTOMER BILL REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerBillForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerBillForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
