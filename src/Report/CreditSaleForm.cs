/*
 * Shows a one-day credit sale report in a Crystal Reports viewer for a single POS code, session
 * and firm. A caller creates the form, passes the filters through DPData and then shows it. The
 * Load handler reads those fields, so DPData must run first. Load runs three lookups and one
 * report query on the form's own connection, then binds the rows and two header texts to a report
 * file in the viewer. Escape asks before closing, and disposal hands the viewer to
 * Class.ReportCriteria.CloseReport.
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
/// Class CreditSaleForm.
/// </summary>
/// <seealso cref="System.Windows.Forms.Form" />
    public class CreditSaleForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a new connection built from the data-access object's
        /// connection string, so this form uses its own connection object.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The adapter and data set fields are overwritten by each query in Load; a fresh DataSet
        /// per query keeps Tables[0] pointing at the latest result.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Filled in Load from CPrintText of the first Admin row in PCS_INFO, or from a fixed
        /// fallback text when no such row exists.
        /// </summary>
        public string sno = "";
        public string billdate, poscode, Header, rphead,active,session,firm;
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;


        /// <summary>
        /// Initializes a new instance of the <see cref="CreditSaleForm"/> class.
        /// </summary>
        public CreditSaleForm()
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
        /// <param name="ssn">The session.</param>
        /// <param name="fm">The fm.</param>
        /// <param name="tp">The tp.</param>
        public void DPData(string date, string pcode, string ssn, string fm, string tp)
        {
            // Only stores the filters; nothing is queried until the Load event fires.
            billdate = date;
            poscode = pcode;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Handles the Load event of the CreditSaleForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CreditSaleForm_Load(object sender, EventArgs e)
        {
            // Any SQL or report error ends the sequence at that step and is shown in a message
            // box, leaving the viewer without a report.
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
                Header = "CREDIT SALE ON  " + billdate + "";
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
                // A SQL bit comes back through ToString as "True" or "False". A missing attribute
                // row counts as "False", and in that case the report header stays empty.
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
                // Sorts Bill_No by its text before the first digit, then by the rest as an
                // integer. For example, CR12 gives prefix CR and number 12, so CR9 comes before
                // CR12, which plain text order would reverse.
                string SclReport = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.Date=Convert(DateTime,@BillDate,103) and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Bill_Status='Pending' and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                da = new SqlDataAdapter(SclReport, con);
                // The date is bound as text and converted with style 103, so billdate must be
                // day/month/year text. The equality test matches only bills whose Date has no time
                // part.
                da.SelectCommand.Parameters.AddWithValue("@BillDate", billdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument sr2 = new ReportDocument();
                // The file is loaded from a fixed absolute path before the data source and
                // parameters are set. Header, RPHEAD and FIRM must be parameters of that report,
                // or SetParameterValue throws and the catch shows the message.
                sr2.Load("C:\\RENTARO\\CreditSaleReport.rpt");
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
                // Fill opens and closes a closed connection by itself, so this Close only acts if
                // the connection was left open.
                con.Close();
            }

        }
        /// <summary>
        /// Handles the KeyDown event of the CreditSaleForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void CreditSaleForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Reaches the form even while the viewer has focus, because KeyPreview is set in
            // InitializeComponent.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The report cleanup runs only when disposing is true, that is, from Dispose and not from
        /// the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill the maximized form and hides its close, refresh and logo items.
        /// It also wires Load and KeyDown; without these two handlers the viewer would stay empty
        /// and Escape would do nothing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditSaleForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(507, 394);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CreditSaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(507, 394);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "CreditSaleForm";
            this.Text = "CREDIT SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CreditSaleForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreditSaleForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
