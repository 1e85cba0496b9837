/*
 * Shows one saved sale bill again in a Crystal Reports viewer. The caller creates the form and
 * must call BILLNO before showing it, because the Load handler reads the bill number, POS code,
 * date, firm and session that BILLNO stores. On Load it reads the print text from IXRORIO_INFO,
 * runs one joined query for the bill's lines, binds the rows to BillReprint1.rpt with a FIRM
 * parameter and puts the report in the viewer. Any error is shown in a message box and leaves the
 * viewer empty, and Escape asks before closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class ReprintBillReport1 : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string; every
        /// query in Load runs on this one object.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// Print text read in Load; starts empty and stays empty when the admin row's CPrintText is
        /// blank.
        /// </summary>
        public string sno = "";
        public string Billno;
        public string billdate;
        public string ccode;
        public string cname;
        public string pos;
        public string billtype;
        public string OPHNO;
        public string defloc;
        public string assignloc;
        public string session;
        public string firm;
        public string typeb;
        public string typeset;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// CreateConnection is called on dlac before dlac.SqlCon's connection string is copied, so
        /// these two lines keep this order; InitializeComponent then attaches the Load and KeyDown
        /// handlers.
        /// </summary>
        public ReprintBillReport1()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies its arguments into fields and runs no query, so it has to run before the form is
        /// shown. Bill number and POS code are the combo boxes' Text at the moment of the call, not
        /// any later selection.
        /// </summary>
        public void BILLNO(ComboBox comboText1,ComboBox comboText, string date, string comcode, string comname,string addr,string addr1,string phno,string tn,string btype,string ssn,string fm,string tb,string types)
        {
            Billno = comboText.Text;
            billdate = date;
            ccode = comcode;
            cname = comname; 
            pos = comboText1.Text;
            billtype = btype;
            OPHNO = phno;
            session = ssn;
            firm = fm;
            typeb = tb;
            typeset = types;
        }

        /// <summary>
        /// Runs once, when the form is first shown. Both queries go through SqlDataAdapter.Fill,
        /// which opens and closes the connection itself when it starts closed.
        /// </summary>
        private void ReprintBillReport1_Load(object sender, EventArgs e)
        {
            try
            {
                string sql1 = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql1, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                // Only the first admin row counts. A blank CPrintText, or a DBNull one (which
                // prints as an empty string), gives an empty sno, and no admin row at all gives
                // the fixed fallback text.
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                // Returns one row per bill line. APOS_Billing is inner-joined to purchase, print,
                // sale-info, item-master and customer-bill rows on item, POS, session and firm
                // keys, so a line with no match in any of those tables is left out. The date is
                // parsed with SQL Server style 103 (day/month/year), so billdate must be
                // dd/mm/yyyy text.
                string sql = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.ActQty,APOS_Billing.Item_Code,APOS_Billing.Item_Rate,APOS_BillPrint.VAT,APOS_Billing.SubTotal, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Billing.Discount_Percentage, APOS_Billing.Discount AS Expr1,APOS_Item_Master.Rate AS Expr5,APOS_Billing.VAT_Percentage, APOS_Billing.VAT AS Expr2,APOS_Billing.Tax_Code,APOS_BillPrint.SubTotal As Expr4,APOS_Billing.Taxable_Amt AS Expr6, APOS_Billing.NonTax_Amt, APOS_BillPrint.Taxable_Amt,APOS_BillPrint.Discount,APOS_BillPrint.BarCodeBill,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.Sale_Person,APOS_BillPrint.Tender_Amt,APOS_BillPrint.Bal_Amt,APOS_BillPrint.Amount,APOS_BillPrint.Date As Expr3,APOS_BillPrint.Billing_Time,APOS_BillPrint.Sett_Mode,APOS_BillPrint.Sett_BillAmt,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_CustBill.Cust_Name,APOS_CustBill.Address,APOS_CustBill.Mobile_No,APOS_BillPrint.Special_DiscAmt,APOS_BillPrint.PointAmt_Discount,APOS_Billing.Group_Name,APOS_BillPrint.Class_Name,APOS_BillPrint.CD " +
                 "FROM APOS_Billing INNER JOIN APOS_PurchaseMaster ON APOS_Billing.Item_Code = APOS_PurchaseMaster.Item_Code  and APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Firm=APOS_PurchaseMaster.Firm " +
                 "INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm " +
                 "INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code " +
                 "Inner Join APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session " +
                 "where APOS_BillPrint.Bill_No=@billno and APOS_BillPrint.Date=Convert(DateTime,@billdate,103) and APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Firm=@firm and APOS_BillPrint.Session=@session";
                da = new SqlDataAdapter(sql, con);
                // Null fields become empty strings so that AddWithValue always gets a value. firm
                // has no such fallback, so a null firm throws at the Replace call and ends in the
                // general catch below.
                da.SelectCommand.Parameters.AddWithValue("@billno", Billno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm.Replace("'", "'"));
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                dt = new DataTable();
                da.Fill(dt);
                // The .rpt file is loaded from a fixed path on drive C. Its fields bind by name to
                // the columns selected above, and its FIRM parameter receives the raw firm value.
                ReportDocument cryRpt = new ReportDocument();
                cryRpt.Load(@"C:\RENTARO\BillReprint1.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("FIRM", firm);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException err)
            {
                MessageBox.Show(err.Message);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally
            {
                // Leaves the connection closed even when a step above threw.
                con.Close();
            }
        }

        private void ReprintBillReport1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, routes Escape here even while the viewer has
            // focus. The form closes only on OK.
            if(e.KeyCode==Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Disposes the designer components, then passes the viewer to
        /// Class.ReportCriteria.CloseReport, because the report document made in Load is referenced
        /// only through the viewer's ReportSource.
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
        /// Docks the viewer to fill the form, with the close button, refresh button, logo and tool
        /// panel hidden. KeyPreview lets the form's KeyDown see keys first, and hooking Load here
        /// means the query runs on first show.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReprintBillReport1));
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
            // ReprintBillReport1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ReprintBillReport1";
            this.Text = "REPRINT BILL";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReprintBillReport1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReprintBillReport1_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
