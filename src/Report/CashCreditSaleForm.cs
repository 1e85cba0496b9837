/*
 * Shows cash/credit sales for one bill date in a maximized Crystal Reports viewer. A caller passes
 * the date, POS code, session and firm to DPData, and the Load handler then uses those fields.
 * DPData therefore has to be called before the form is shown. Load reads a print text and checks
 * the Active flag for this report per POS code and firm. Only when the flag is on does it fetch a
 * report header. It then queries the bill totals for the date and binds them with three parameters
 * to the report file. Dispose detaches and releases the report document.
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
    public class CashCreditSaleForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reused for every query. Each step in Load assigns a new adapter.
        /// </summary>
        SqlDataAdapter da;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        DataTable dt;
        DataSet ds;

        /// <summary>
        /// billdate and poscode come from DPData. Header, rphead and active are computed in Load.
        /// </summary>
        public string billdate, poscode, Header, rphead,active;
        public string session, firm;

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public string sno = "";

        /// <summary>
        /// Stores date, pcode, ssn and fm for Load. The date is expected as dd/mm/yyyy because the
        /// bill query converts it with style 103.
        /// </summary>
        public void DPData(string date, string pcode,string ssn,string fm, string tp)
        {
            billdate= date;
            poscode = pcode;
            session = ssn;
            firm = fm;
        }

        public CashCreditSaleForm()
        {
            // CreateConnection has to run before SqlCon.ConnectionString is read. This form then
            // builds its own SqlConnection from that string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        private void CashCreditSaleForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                string query = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                // Fill opens and closes the connection itself for each query, so no explicit Open
                // is needed.
                da.Fill(ds, "IXRORIO_INFO");

                //COMAPANY DETAILS
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // A null CPrintText becomes "" through ToString. Only the first Admin row is
                    // used.
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Soft-0000000000";
                }

                // Unlike a POS-only lookup, this one filters by firm too, so the flag is per POS
                // code and firm.
                var cquery = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cash/Credit Sale Report' and Firm=@firm";

                da = new SqlDataAdapter(cquery, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Kept as text. Only the exact string "True" enables the header, and a missing
                    // row counts as "False".
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                if (active == "True")
                {
                    var hquery = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";

                    da = new SqlDataAdapter(hquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // First matching header for the POS code and firm. DBNull becomes "", so
                        // rphead is never null.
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

                // The date text is used as given, for example "CASH/CREDIT SALE ON " followed by
                // the dd/mm/yyyy string.
                Header = "CASH/CREDIT SALE ON " + billdate;                

                // Excludes Cancelled and Refund bills only. The sort splits Bill_No at its first
                // digit: for "A10", PATINDEX gives 2, the prefix is "A" and the numeric part is
                // 10, so A9 sorts before A10. This requires every Bill_No to contain a digit, with
                // the rest from that digit on convertible to INT.
                string query1 = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Offer,APOS_BillPrint.Transfer_Amt,APOS_BillPrint.Round_Value,APOS_BillPrint.Paid_Coupon,APOS_BillPrint.PAYTM,APOS_BillPrint.UPI,APOS_BillPrint.GPAY,APOS_BillPrint.PHONEPE FROM APOS_BillPrint where APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Bill_Status<>'Cancelled' and APOS_BillPrint.Bill_Status<>'Refund' and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";

                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                dt = new DataTable();
                da.Fill(dt);

                ReportDocument crystal = new ReportDocument();

                // A new document is loaded from the fixed path on every Load. The names Header,
                // RPHEAD and FIRM have to be defined as parameters in this .rpt file.
                crystal.Load(@"c:\rentaro\CashCreditSaleReport.rpt");
                crystal.SetDataSource(dt);
                crystal.SetParameterValue("Header", Header);
                crystal.SetParameterValue("RPHEAD", rphead);
                crystal.SetParameterValue("FIRM", firm);
                crystalReportViewer1.ReportSource = crystal;
            }
            catch (System.Data.SqlClient.SqlException sqlErr)
            {
                // Errors are only shown in a message box, and the viewer is left empty.
                MessageBox.Show(sqlErr.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is already closed after each Fill. Close on a closed connection
                // has no effect.
                con.Close();
            }
        }
        private void CashCreditSaleForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets the form receive Escape before the
            // viewer does.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs only on an explicit dispose and only after the viewer has been created.
            if (disposing && crystalReportViewer1 != null)
            {
                // The as-cast gives null when no report was assigned, for example after Load
                // failed, so nothing is released.
                ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument;
                if (rd != null)
                {
                    // The viewer is detached first so it no longer holds a document that is about
                    // to be closed and disposed.
                    crystalReportViewer1.ReportSource = null;
                    rd.Close();
                    rd.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the viewer fills the form, and its close and refresh buttons are
        /// hidden. The Load and KeyDown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashCreditSaleForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(535, 409);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CashCreditSaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(535, 409);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CashCreditSaleForm";
            this.Text = "CASH/CREDIT SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CashCreditSaleForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CashCreditSaleForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
