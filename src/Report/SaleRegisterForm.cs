/*
 * Shows a one-day sale register in a Crystal Reports viewer. The caller hands over the filter
 * values through DPDTData before the form is shown, and the Load handler reads them. Load does
 * four steps in order: it reads the admin print text, checks whether the 'Sale Register' attribute
 * is active for this POS code and firm, fetches the header if it is, and queries the bills. The
 * bill rows and the FIRM and RPHEAD values are then bound to a report loaded from a fixed .rpt
 * path. Escape asks before closing, and disposal passes the viewer to a shared report helper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Drawing;

namespace POS.Report
{
    public class SaleRegisterForm : Form
    {
        /// <summary>
        /// The constructor replaces this empty connection with one built from the connection string
        /// dlac exposes after CreateConnection, so every adapter in Load uses this connection
        /// rather than dlac's own.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        public SaleRegisterForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public string billdate;
        public string poscode;
        public string frmbillno;
        public string tobillno;
        public string active;
        public string rphead;
        public string firm;
        public string session;
        public string sno = "";
        /// <summary>
        /// Stores the date, POS code, bill range, session and firm in the public fields that Load
        /// reads. Call it before the form first loads, because Load runs only once, on first show.
        /// </summary>
        public void DPDTData(String date, String pcode, String frmbill, String tobill,string tdate,String ssn, String fm)
        {
            billdate = date;
            poscode = pcode;
            frmbillno = frmbill;
            tobillno = tobill;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Any query or report failure is shown in a message box and leaves the viewer empty. The
        /// finally block closes the connection whether or not a step threw.
        /// </summary>
        private void SaleRegisterForm_Load(object sender, EventArgs e)
        {
            try
            {
                string str = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
            da=new SqlDataAdapter(str,con);
            ds=new DataSet();
            da.Fill(ds,"PCS_INFO");
            // sno takes CPrintText from the first Admin row, and an empty value stays empty. Only
            // a missing row gives the fixed fallback text.
            if(ds.Tables["PCS_INFO"].Rows.Count>0)
            {
                sno=((ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString())==""? "": ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());
            }
            else
            {
                sno="Developed by ExampleSoft-0000000000";
            }
            string st="select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Sale Register' and Firm=@firm";
            da=new SqlDataAdapter(st,con);
            // Null filters are sent as empty strings so each parameter carries a value. A null
            // would leave the command without that parameter and Fill would throw.
            da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
            ds=new DataSet();
            da.Fill(ds);
            if(ds.Tables[0].Rows.Count> 0)
            {
                // A bit column converts to "True" or "False", and the check below compares with
                // "True" exactly. No matching row counts as inactive.
                active=ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                active="False";
            }
            // The stored header is used only when the attribute is active. When it is inactive, or
            // no header row exists, RPHEAD gets an empty string.
            if(active=="True")
            {
                string s2="select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
            da=new SqlDataAdapter(s2,con);
            da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
            ds=new DataSet();
            da.Fill(ds);
            if(ds.Tables[0].Rows.Count>0)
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
                // Style 103 makes SQL Server read @billdate as day/month/year, so callers must
                // pass text in that layout. Bills are kept only for that exact date, POS code,
                // session and firm, inside the bill number range, and when their status is neither
                // Cancelled nor Finished.
                string s = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt,APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt, APOS_BillPrint.Amount, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_BillPrint.Date FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.Bill_No between @frmbillno and @tobillno and APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@frmbillno", frmbillno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@tobillno", tobillno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                da.Fill(dt);
                // The data source is set before the two parameter values, and the finished
                // document is then handed to the viewer to render.
                ReportDocument stkrp = new ReportDocument();
                stkrp.Load(@"C:\RENTARO\SaleRegisterReport.rpt");
                stkrp.SetDataSource(dt);
                stkrp.SetParameterValue("FIRM", firm);
                stkrp.SetParameterValue("RPHEAD", rphead);
                crystalReportViewer1.ReportSource = stkrp;
            }
            catch (SqlException msg)
            {
                MessageBox.Show(msg.Message);
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview, set in InitializeComponent, lets the form receive Escape even while the
        /// viewer has focus. The form closes only when the user picks OK.
        /// </summary>
        private void SaleRegisterForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    DialogResult Result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (Result == DialogResult.OK)
                    {
                        this.Close();
                    }
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The viewer is handed to the shared report helper during disposal, before the base
            // form tears down its controls.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the viewer fills the form with its close button, refresh button and
        /// logo hidden. The form opens maximized, with Load and KeyDown wired up at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaleRegisterForm));
            this.crystalReportViewer1 = new CrystalReportViewer();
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
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            // 
            // SaleRegisterForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SaleRegisterForm";
            this.Text = "SALE REGISTER REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.SaleRegisterForm_Load);
            this.KeyDown += new KeyEventHandler(this.SaleRegisterForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
