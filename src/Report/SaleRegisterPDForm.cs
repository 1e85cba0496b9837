/*
 * Shows a sale register in a Crystal Reports viewer for a range of dates rather than a single day.
 * DPDTData stores the bill range, date range, POS code, session and firm, and Load reads them when
 * the form is first shown, so the call must come first. Load reads the admin print text and checks
 * whether the 'Sale Register' attribute is active. Only when it is active does it read a report
 * header. It then queries matching bills, binds them to a fixed .rpt file and sets the RPHEAD and
 * FIRM parameters. Escape asks before closing, and Dispose detaches and releases the report
 * document itself.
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
    public class SaleRegisterPDForm : Form
    {
        /// <summary>
        /// The constructor replaces this empty connection with one built from dlac's connection
        /// string once CreateConnection has run, and every query in Load goes through it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        public SaleRegisterPDForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public string frmbillNo;
        public string tobillNo;
        public string poscode;
        /// <summary>
        /// frmdate and todate are day/month/year strings that bound the query's date filter.
        /// </summary>
        public string frmdate;
        public string todate;
        public string active;
        public string rphead;
        public string session;
        public string firm;
        public string sno = "";
        /// <summary>
        /// Unlike a single-day report, both fdate and tdate are kept here, and they become the two
        /// ends of the date range.
        /// </summary>
        public void DPDTData(String fdate, String pcode, String frmbill, String tbill,string tdate,String ssn, String fm)
        {
            frmbillNo = frmbill;
            tobillNo = tbill;
            poscode = pcode;
            frmdate = fdate;
            todate = tdate;
            this.session = ssn;
            this.firm = fm;
        }

        /// <summary>
        /// Every step runs inside one try block, so a failure at any point skips the remaining
        /// steps, shows its message and leaves the viewer blank. The connection is closed in the
        /// finally block either way.
        /// </summary>
        private void SaleRegisterPDForm_Load(object sender, EventArgs e)
        {
            try
            {
                string str = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
            da=new SqlDataAdapter(str,con);
            ds=new DataSet();
            da.Fill(ds,"PCS_INFO");
            if(ds.Tables["PCS_INFO"].Rows.Count>0)
            {
                // The first Admin row's CPrintText is copied as is, even when empty. The fixed
                // fallback text is used only when no Admin row exists.
                sno=((ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString())==""? "": ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());
            }
            else
            {
                sno="Developed by ExampleSoft-0000000000";
            }
            string st="select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Sale Register' and Firm=@firm";
            da=new SqlDataAdapter(st,con);
            // The null-coalescing keeps every parameter supplied with a value, because a parameter
            // added with a null value is left out and the query fails.
            da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
            ds=new DataSet();
            da.Fill(ds);
            if(ds.Tables[0].Rows.Count> 0)
            {
                // ToString on a bit value yields "True" or "False". When no row exists for this
                // POS code and firm, the attribute is treated as "False".
                active=ds.Tables[0].Rows[0]["Active"].ToString();
            }
            else
            {
                active="False";
            }
            // The comparison is exact and case-sensitive, so only the bit's "True" text turns the
            // header lookup on.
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
                // Only the first header row is used. With no row, or when the attribute is off,
                // RPHEAD is an empty string.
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
                // Both dates are converted with style 103, meaning day/month/year, and BETWEEN
                // includes both ends. For example, a range from the 1st to the 3rd of a month
                // covers three days of bills. The bill number range, POS code, session and firm
                // must also match, and Cancelled or Finished bills are dropped.
                string s = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Discount, APOS_BillPrint.VAT, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Cheque,APOS_BillPrint.Transfer_Amt, APOS_BillPrint.Amount, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_BillPrint.Date FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.Bill_No between @frmbillNo and @tobillNo and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                da = new SqlDataAdapter(s, con);
                da.SelectCommand.Parameters.AddWithValue("@frmbillNo", frmbillNo ?? "");
                da.SelectCommand.Parameters.AddWithValue("@tobillNo", tobillNo ?? "");
                da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument stkrp = new ReportDocument();
                stkrp.Load(@"C:\RENTARO\SaleRegisterReportPD.rpt");
                // The data source is set first, then RPHEAD and FIRM. After that the document is
                // handed to the viewer, which renders it.
                stkrp.SetDataSource(dt);
                stkrp.SetParameterValue("RPHEAD", rphead);
                stkrp.SetParameterValue("FIRM", firm);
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
        /// Because KeyPreview is on, Escape reaches this handler even while the viewer has focus.
        /// The form closes only after the user confirms with OK.
        /// </summary>
        private void SaleRegisterPDForm_KeyDown(object sender, KeyEventArgs e)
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
            // The report is taken from the viewer and ReportSource is cleared first, so the viewer
            // no longer points at a document that is being closed. Close and Dispose then release
            // the document.
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
                if (rpt != null)
                {
                    crystalReportViewer1.ReportSource = null;
                    rpt.Close();
                    rpt.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the viewer is docked to fill the maximized form with its close button,
        /// refresh button and logo hidden. Load and KeyDown are wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaleRegisterPDForm));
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
            this.crystalReportViewer1.Size = new Size(337, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            // 
            // SaleRegisterPDForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(337, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SaleRegisterPDForm";
            this.Text = "SALE REGISTER REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.SaleRegisterPDForm_Load);
            this.KeyDown += new KeyEventHandler(this.SaleRegisterPDForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
