/*
 * Shows a Crystal Reports sale-person-wise sales report in a maximized viewer. The caller passes
 * filter values through SETDATA before the form loads, and the Load handler reads them. It first
 * checks whether the "Sale Person Wise Sales" attribute is active for the POS and firm, which
 * decides whether a report header is fetched. It then queries billing lines joined to their bill
 * headers for the date range, session and firm, and binds the rows and parameters to the report.
 * When both sale-person boxes hold text, the query is also limited to that sale-person range.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;



using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
namespace POS.Report
{
    public class SALEPERSONFORM : Form
    {
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter values copied in by SETDATA and read only by the Load handler.
        /// </summary>
        string pos, sperson, tperson, frmdate, todate, session,firm,active,rphead;
        String sno = "";
        private System.ComponentModel.IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        public SALEPERSONFORM()
        {
            // CreateConnection must run before SqlCon is read. The form then builds its own
            // SqlConnection from the same connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields. Only the combo
        /// boxes' current Text is copied, so later changes to the boxes do not affect the report.
        /// </summary>
        public void SETDATA(ComboBox p,ComboBox sper,ComboBox tper,string fdt,string tdt,string ssn,string fm)
        {
            pos = p.Text;
            sperson = sper.Text;
            tperson = tper.Text;
            frmdate = fdt;
            todate = tdt;
            session = ssn;
            firm = fm;
        }
        private void SALEPERSONFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first Admin row is read. If no row exists, sno gets a fixed fallback
                // text.
                String Str = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(Str, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                { sno = String.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString(); }
                else
                { sno = "Developed by Sample Soft-5550100"; }

                // A missing attribute row counts as inactive. If SETDATA was never called, firm is
                // null here and the exception is shown by the general catch below.
                String Str3 = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Sale Person Wise Sales' and Firm=@firm";
                da = new SqlDataAdapter(Str3, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm.Replace("'", "'"));
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                { active = ds.Tables[0].Rows[0]["Active"].ToString(); }
                else
                { active = "False"; }
                // The Active value is compared as text, so only the exact string "True" fetches a
                // header. Any other value leaves rphead empty.
                if (active == "True")
                {
                    String Str2 = "select Report_Header from APOS_AllHeader where POS_Code=@pos and Firm=@firm";
                    da = new SqlDataAdapter(Str2, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    { rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString(); }
                    else
                    { rphead = ""; }
                }
                else
                { rphead = ""; }
                // If either sale-person box is empty, the whole sale-person filter is dropped and
                // every sale person is reported.
                if ((string.IsNullOrEmpty(sperson)) || (string.IsNullOrEmpty(tperson)))
                {
                    
                // Convert style 103 reads the date strings as day/month/year, so callers must pass
                // them in that order. BETWEEN includes both end dates.
                String Str4 = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103)  and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                da = new SqlDataAdapter(Str4, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument cr = new ReportDocument();
                // The report file comes from a fixed disk path and must declare the FIRM and
                // RPHEAD parameters set below.
                cr.Load("C:\\RENTARO\\SALEPERSONREPORT.rpt");
                cr.SetParameterValue("FIRM", firm);
                cr.SetParameterValue("RPHEAD", rphead);
                cr.SetDataSource(dt);
                crystalReportViewer1.ReportSource = cr;
                }
                else
                {
                    // The sale-person range is a string comparison that includes both ends. For
                    // example, a range from "A" to "M" includes "Ali" but excludes "Mona", because
                    // "Mona" sorts after "M".
                    String Str4 = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Date, APOS_Billing.POS_Code, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_BillPrint.Sale_Person from APOS_BillPrint INNER JOIN APOS_Billing on APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Bill_No=APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Sale_Person between @sperson and @tperson and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(Str4, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@sperson", sperson);
                    da.SelectCommand.Parameters.AddWithValue("@tperson", tperson);
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cr = new ReportDocument();
                    // Same report file and parameters as the unfiltered branch. Only the row set
                    // differs.
                    cr.Load("C:\\RENTARO\\SALEPERSONREPORT.rpt");
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = cr;
                }
            }
            catch (SqlException t)
            {
                // Both catches only show the message, so a failed query leaves the viewer empty
                // rather than closing the form.
                MessageBox.Show(t.Message);
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself when it starts closed. Closing here
                // also covers an exception thrown partway through.
                con.Close();
            }
        }

        private void SALEPERSONFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form receives Escape even while the
            // viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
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
            // The viewer is passed to the shared close routine only on explicit disposal, not on
            // finalization.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the viewer fills the form, its close, refresh and tool panels are
        /// hidden, and the Load and KeyDown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SALEPERSONFORM));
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
            this.crystalReportViewer1.Size = new Size(360, 291);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            // 
            // SALEPERSONFORM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 291);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SALEPERSONFORM";
            this.Text = "SALE PERSON WISE SALE REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.SALEPERSONFORM_Load);
            this.KeyDown += new KeyEventHandler(this.SALEPERSONFORM_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
