/*
 * Shows sale returns over a date range in a Crystal Reports viewer and uses the same report file
 * as the single-day form. A caller stores the from and to dates, POS code, session and firm
 * through DPDTData before the form loads. The Load handler then reads a footer text, checks
 * whether the custom report header is enabled, and fetches the non-cancelled return lines between
 * the two dates. It passes those rows and four parameters to the report. All queries share one
 * SqlConnection built from the DataLAccess connection string, and the da/ds fields are replaced at
 * each step.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
namespace POS.Report
{
    public class ReturnSalePDForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection using the DataLAccess connection string;
        /// each adapter Fill opens and closes it itself.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by the Load handler's queries; each query gets a fresh adapter and DataSet, so
        /// earlier results never leak into later steps.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string frmbillNo;
        public string tobillNo;
        public string poscode;
        /// <summary>
        /// Both dates are read by the main query through style 103, so they are expected as
        /// dd/mm/yyyy text.
        /// </summary>
        public string frmdate;
        public string todate;
        /// <summary>
        /// Text form of the Active column; only "True" enables the stored report header.
        /// </summary>
        public string active;
        public string rphead;
        public string session;
        public string firm;
        public string Header;
        public string def;
        /// <summary>
        /// Passed to the report as SNO; holds CPrintText or the fixed fallback text.
        /// </summary>
        public string sno = "";
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// CreateConnection has to run first, since the connection string is copied from SqlCon.
        /// </summary>
        public ReturnSalePDForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the range and filters without querying, so the caller must invoke it before
        /// showing the form for the Load handler to use these values.
        /// </summary>
        public void DPDTData(string fdate, string pcode, string tdate, string ssn, string fm)
        {
            poscode = pcode;
            frmdate = fdate;
            todate = tdate;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Runs on Form.Load through the wiring in InitializeComponent. Footer and header values
        /// are resolved before the main query so they are ready when the report parameters are set.
        /// </summary>
        private void SaleRegisterPDForm_Load(object sender, EventArgs e)
        {
            try
            {
                string strinfo = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(strinfo, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // No Admin row gives the fixed fallback text; an Admin row whose CPrintText is
                // null or empty yields an empty footer, because DBNull converts to an empty
                // string.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-0000000000";
                }
                // Reads only the first matching row; when none exists the flag falls back to
                // "False".
                string strfgh = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Sale Register' and Firm=@firm";
                da = new SqlDataAdapter(strfgh, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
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
                // A bit value converts to "True" or "False", so a false flag or a missing row
                // leaves rphead empty.
                if (active == "True")
                {
                    string strfg1 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(strfg1, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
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
                // Built from the raw date strings, so the header shows them exactly as the caller
                // passed them.
                Header = "SALE RETURN FROM " + frmdate + " TO " + todate;
                // BETWEEN includes both ends, so returns dated on either bound are listed, and a
                // from date later than the to date matches nothing. The inner joins give one row
                // per credit line of each bill, repeat the bill-level columns on each line, and
                // drop any bill with no matching sale info, customer or credit lines.
                String strtyu = "SELECT  APOS_Credit.SubTotal, APOS_CreditPrint.Bill_No,APOS_CreditPrint.Discount as Expr2,APOS_CreditPrint.Freight,APOS_Credit.Discount,APOS_Credit.VAT_Percentage,APOS_Credit.CessPer,APOS_Credit.CessAmt,APOS_CreditPrint.VAT, APOS_CreditPrint.Amount, APOS_Credit.Other_Tax, APOS_Credit.Sales_Tax,APOS_Credit.Item_Code,APOS_CreditPrint.Date,APOS_Credit.Tax_Code,APOS_CreditPrint.Taxable_Amt,APOS_CreditPrint.NonTax_Amt, APOS_CreditPrint.Bill_Status,APOS_CreditPrint.Round_Value,APOS_CreditPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_CreditPrint INNER JOIN APOS_SaleInfo ON APOS_CreditPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_CreditPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Credit ON APOS_CreditPrint.Bill_No = APOS_Credit.Bill_No and APOS_CreditPrint.POS_Code=APOS_Credit.POS_Code and APOS_CreditPrint.Session=APOS_Credit.Session and APOS_CreditPrint.Firm=APOS_Credit.Firm INNER JOIN APOS_Customer ON APOS_CreditPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_CreditPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_CreditPrint.POS_Code=@poscode and APOS_CreditPrint.Bill_Status<>'Cancelled'  and APOS_CreditPrint.Session=@session and APOS_CreditPrint.Firm=@firm";
                da = new SqlDataAdapter(strtyu, con);
                // A null field becomes an empty string so AddWithValue is never given null; named
                // parameters make the order of these calls irrelevant.
                da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument crystalReport = new ReportDocument();
                // Loaded from a fixed path; the report's fields must match the query's column
                // names, including the Expr2 alias.
                crystalReport.Load("C:\\RENTARO\\SaleReturnReport.rpt");
                crystalReport.SetDataSource(dt);
                // Names must match the report's own parameters; any mismatch throws and ends in
                // the message box below.
                crystalReport.SetParameterValue("RPHeader", rphead);
                crystalReport.SetParameterValue("FIRM", firm);
                crystalReport.SetParameterValue("SNO", sno);
                crystalReport.SetParameterValue("Header", Header);
                crystalReportViewer1.ReportSource = crystalReport;

            }
            catch (SqlException ex)
            {
                // After any failure the viewer is left with no report source.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs whether loading succeeded or failed, so the connection is not left open.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview lets this see Escape before the viewer does; the form closes only after the
        /// user confirms with OK.
        /// </summary>
        private void ReturnSalePDForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                { this.Close(); }
            }
        }

        /// <summary>
        /// Disposes components first, then passes the viewer to ReportCriteria.CloseReport, both
        /// only when disposing is true, and finally lets the base Form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the form with the viewer, hides its close button, refresh button and tool panel,
        /// and opens the form maximized. It also wires the Load and KeyDown handlers; without the
        /// Load hookup the report would never be built.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnSalePDForm));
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
            this.crystalReportViewer1.Size = new Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // ReturnSalePDForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ReturnSalePDForm";
            this.Text = "SALE RETURN REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.SaleRegisterPDForm_Load);
            this.KeyDown += new KeyEventHandler(this.ReturnSalePDForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
