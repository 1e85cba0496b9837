/*
 * Shows a credit sale report over a date range for a single POS code, session and firm in a
 * Crystal Reports viewer. A caller passes the filters through DPData before showing the form,
 * because the Load handler reads them from fields. Load fetches a fallback print text, checks
 * whether the report attribute is active to choose a header, and queries pending bills in the
 * range. It then binds the rows and header texts to a report file. The loaded ReportDocument is
 * kept in a field so that Dispose can close it, and Escape asks before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
/// <summary>
/// Class CreditSaleFormPD.
/// </summary>
/// <seealso cref="System.Windows.Forms.Form" />
    public class CreditSaleFormPD : Form
    {
        /// <summary>
        /// Replaced in the constructor with a separate connection built from the data-access
        /// object's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reused by every query in Load; each query gets a new adapter and DataSet, so Tables[0]
        /// always holds the latest result.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Set in Load from CPrintText of the first Admin row in PCS_INFO, or from a fixed fallback
        /// text when that table has no Admin row.
        /// </summary>
        public string sno = "";
        public string fromdate, poscode, todate,Header,active,rphead,session,firm;
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Holds the report created in Load so Dispose can close and release it; it stays null if
        /// Load fails before that point.
        /// </summary>
        private ReportDocument loadedReport;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreditSaleFormPD"/> class.
        /// </summary>
        public CreditSaleFormPD()
        {
            dlac.CreateConnection();
            // dlac.SqlCon is read only after CreateConnection has run on the line above.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// DPs the data.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="pcode">The pcode.</param>
        /// <param name="tdate">The tdate.</param>
        /// <param name="ssn">The session.</param>
        /// <param name="fm">The fm.</param>
        /// <param name="tp">The tp.</param>
        public void DPData(string date, string pcode,string tdate,string ssn,string fm, string tp)
        {
            // Only stores the filters. Both dates must be day/month/year text, because the query
            // converts them with style 103.
            fromdate = date;
            poscode = pcode;
            todate = tdate;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Handles the Load event of the CreditSaleFormPD control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CreditSaleFormPD_Load(object sender, EventArgs e)
        {
            // Any SQL or report error stops the remaining steps and is shown in a message box,
            // leaving the viewer without a report.
            try
            {
                string disv = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(disv, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-" + "5550100";
                }
                // Built from the raw date strings, so a null date simply drops out of the text.
                Header = "CREDIT SALE REPORT FROM " + fromdate + " TO " + todate + "";
                string actv = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Cash/Credit Sale Report' and Firm=@Firm";
                da = new SqlDataAdapter(actv, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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
                // Active arrives as the text of a SQL bit, so only "True" enables the header
                // lookup. A missing attribute row counts as "False" and leaves the header empty.
                if (active == "True")
                {
                    string rptchk = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(rptchk, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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
                // BETWEEN includes both ends, but text dates convert to midnight, so bills stamped
                // later on the to-date are left out unless Date has no time part. Bill_No is
                // ordered by its prefix before the first digit, then by the numeric rest, so CR9
                // comes before CR12.
                string SclReport = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_BillPrint.Bill_Status='Pending' and APOS_BillPrint.Firm=@Firm and APOS_BillPrint.Session=@Session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                da = new SqlDataAdapter(SclReport, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                // Parameter names are bound by name, so the order of these calls does not have to
                // match their order in the query text.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", fromdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument sr2 = new ReportDocument();
                // Stored before Load so that Dispose still releases the document even if loading
                // the file or setting a parameter throws.
                loadedReport = sr2;
                // The report file comes from a fixed absolute path. Header, RPHEAD and FIRM must
                // exist as parameters in it, or SetParameterValue throws into the catch below.
                sr2.Load("C:\\RENTARO\\CreditSaleReportPD.rpt");
                sr2.SetDataSource(dt);
                sr2.SetParameterValue("Header", Header);
                sr2.SetParameterValue("RPHEAD", rphead);
                sr2.SetParameterValue("FIRM", firm);
                crystalReportViewer1.ReportSource = sr2;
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
        /// Handles the KeyDown event of the CreditSaleFormPD control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void CreditSaleFormPD_KeyDown(object sender, KeyEventArgs e)
        {
            // Works while the viewer has focus because KeyPreview is enabled in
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
            // Closes the report before disposing it, and clears the field so a second Dispose call
            // skips this block.
            if (disposing && (loadedReport != null))
            {
                loadedReport.Close();
                loadedReport.Dispose();
                loadedReport = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer over a maximized fixed-dialog form, hides its close, refresh and logo
        /// items, and wires the Load and KeyDown handlers this class depends on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditSaleFormPD));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(497, 372);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CreditSaleFormPD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(497, 372);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "CreditSaleFormPD";
            this.Text = "CREDIT SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CreditSaleFormPD_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreditSaleFormPD_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
