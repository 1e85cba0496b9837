/*
 * Lists cancelled sale-return bills for a single date or a date range as a Crystal report. The
 * caller sets the POS code, dates, report type, session and firm through STAXData before the form
 * is shown. The Load handler first reads the print text. It then checks whether the 'Sale
 * Register(Tax)' attribute is active for the POS and firm, and only in that case fetches a report
 * header line. Finally it runs the daily or the periodic query, depending on type, and binds the
 * rows to ReturnCancelReport.rpt. Escape asks before closing, and Dispose passes the viewer to
 * ReportCriteria.CloseReport.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
	public class SaleReturnCancelFrom : System.Windows.Forms.Form
	{		
		SqlDataAdapter da;
		DataTable dt;
		DataSet ds;
		SqlConnection con=new SqlConnection();
		DataLAccess dlac = new DataLAccess();
		/// <summary>
		/// Filled during Load and passed as SNO; it stays empty if Load fails before the PCS_INFO
		/// query finishes.
		/// </summary>
		public string sno="";
		private System.ComponentModel.IContainer components = null;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Header and rphead are worked out in Load. The remaining fields hold caller input and are
        /// read when the form loads.
        /// </summary>
        public string poscode, fdate, todate, cname, Company, Header, type, rphead, active, session, firm;
        /// <summary>
        /// Dates are stored as strings and converted in SQL with style 103, so they must be in
        /// day/month/year order. tp must be exactly "Daily" or "Periodically" for a report to
        /// appear.
        /// </summary>
        public void STAXData(string pcode, string date, string tdate, string tp, string ssn, string fm)
        {
            poscode = pcode;
            fdate = date;
            todate = tdate;
            type = tp;
            session = ssn;
            firm = fm;
        }

		public SaleReturnCancelFrom()
		{
			//
			// Required for Windows Form Designer support
			//
         	dlac.CreateConnection();
			con=new SqlConnection(dlac.SqlCon.ConnectionString);	
			InitializeComponent();
		}

		/// <summary>
		/// Wired to Load in InitializeComponent. All of its queries use the values set by STAXData.
		/// </summary>
		private void SaleRegisterTaxFrom_Load(object sender, System.EventArgs e)
		{
		    try
		    {
                string pcs = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(pcs, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString(); ;
                }
                else
                {
                    sno = "Developed by Vendor-0000000000";
                }

                // The POS code is used only here and in the header lookup. The bill queries below
                // filter by date, status, session and firm alone.
                string proc2 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Sale Register(Tax)' and Firm=@firm";
                da = new SqlDataAdapter(proc2, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the exact text "True" enables the header lookup, which is what a bit
                    // column converts to when true. A missing row counts as "False".
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // rphead ends up empty unless the attribute is active and an APOS_AllHeader row
                // exists, in which case the first row's header is used.
                if (active == "True")
                {
                    string proc6 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(proc6, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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
                // The two type checks are separate and case-sensitive. Any other value, for
                // example "daily", sets no report source and leaves the viewer blank.
                if (type == "Daily")
                {
                    Header = "SALE RETURN CANCELLED ON " + fdate;
                    // Only rows whose Bill_Status is 'Cancelled' are returned. Because the joins
                    // are INNER, a bill without matching sale-info, item or customer rows is left
                    // out.
                    string proc = "SELECT  APOS_Credit.SubTotal, APOS_CreditPrint.Bill_No,APOS_CreditPrint.Discount as Expr2,APOS_CreditPrint.Freight,APOS_Credit.Discount,APOS_Credit.VAT_Percentage,APOS_Credit.CessPer,APOS_Credit.CessAmt,APOS_CreditPrint.VAT, APOS_CreditPrint.Amount, APOS_Credit.Other_Tax, APOS_Credit.Sales_Tax,APOS_Credit.Item_Code,APOS_CreditPrint.Date,APOS_Credit.Tax_Code,APOS_CreditPrint.Taxable_Amt,APOS_CreditPrint.NonTax_Amt, APOS_CreditPrint.Bill_Status,APOS_CreditPrint.Round_Value,APOS_CreditPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_CreditPrint INNER JOIN APOS_SaleInfo ON APOS_CreditPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_CreditPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Credit ON APOS_CreditPrint.Bill_No = APOS_Credit.Bill_No and APOS_CreditPrint.POS_Code=APOS_Credit.POS_Code and APOS_CreditPrint.Session=APOS_Credit.Session and APOS_CreditPrint.Firm=APOS_Credit.Firm INNER JOIN APOS_Customer ON APOS_CreditPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_CreditPrint.Date= Convert(DateTime,@fdate,103) and APOS_CreditPrint.Bill_Status='Cancelled'  and APOS_CreditPrint.Session=@session and APOS_CreditPrint.Firm=@firm";
                    da = new SqlDataAdapter(proc, con);
                    da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The document is a local variable, so the viewer's ReportSource is the only
                    // reference left to it; Dispose reaches it through the viewer.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument scr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    scr.Load("C:\\RENTARO\\ReturnCancelReport.rpt");
                    scr.SetDataSource(dt);
                    scr.SetParameterValue("FIRM", firm);
                    scr.SetParameterValue("Header", Header);
                    scr.SetParameterValue("RPHeader", rphead);
                    scr.SetParameterValue("SNO",sno);
                    crystalReportViewer1.ReportSource = scr;
                }
                if (type == "Periodically")
                {
                    Header = "SALE RETURN CANCELLED FROM " + fdate + " TO " + todate;
                    // BETWEEN includes both end dates, so a range whose start and end are the same
                    // day behaves like the daily query.
                    string proc1 = "SELECT  APOS_Credit.SubTotal, APOS_CreditPrint.Bill_No,APOS_CreditPrint.Discount as Expr2,APOS_CreditPrint.Freight,APOS_Credit.Discount,APOS_Credit.VAT_Percentage,APOS_Credit.CessPer,APOS_Credit.CessAmt,APOS_CreditPrint.VAT, APOS_CreditPrint.Amount, APOS_Credit.Other_Tax, APOS_Credit.Sales_Tax,APOS_Credit.Item_Code,APOS_CreditPrint.Date,APOS_Credit.Tax_Code,APOS_CreditPrint.Taxable_Amt,APOS_CreditPrint.NonTax_Amt, APOS_CreditPrint.Bill_Status,APOS_CreditPrint.Round_Value,APOS_CreditPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_CreditPrint INNER JOIN APOS_SaleInfo ON APOS_CreditPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_CreditPrint.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_Credit ON APOS_CreditPrint.Bill_No = APOS_Credit.Bill_No and APOS_CreditPrint.POS_Code=APOS_Credit.POS_Code and APOS_CreditPrint.Session=APOS_Credit.Session and APOS_CreditPrint.Firm=APOS_Credit.Firm INNER JOIN APOS_Customer ON APOS_CreditPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_CreditPrint.Date between  Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_CreditPrint.Bill_Status='Cancelled' and APOS_CreditPrint.Session=@session and APOS_CreditPrint.Firm=@firm";
                    da = new SqlDataAdapter(proc1, con);
                    // A null date or session becomes an empty string, which makes the date
                    // conversion or the session filter match nothing.
                    da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument scr1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    scr1.Load("C:\\RENTARO\\ReturnCancelReport.rpt");
                    scr1.SetDataSource(dt);
                    scr1.SetParameterValue("FIRM", firm);
                    scr1.SetParameterValue("Header", Header);
                    scr1.SetParameterValue("RPHeader", rphead);
                    scr1.SetParameterValue("SNO",sno);
                    crystalReportViewer1.ReportSource = scr1;
                }
			}
			catch(SqlException sqle)
			{
				// Errors are shown in a message box and the form stays open with whatever report
				// was already set, if any.
				MessageBox.Show(sqle.Message.ToString());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
			finally 
			{
				// Closing here leaves the connection shut whether the queries succeeded or threw.
				con.Close();
			}
		}

		private void SaleReturnCancelFrom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview lets the form handle Escape before the viewer does. Cancel leaves the
			// form open.
			if(e.KeyCode==Keys.Escape)
			{
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                else
                {
                    return;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// CloseReport runs before base.Dispose, while the viewer and its report source still
			// exist.
			if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleReturnCancelFrom));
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
			// SaleReturnCancelFrom
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.ClientSize = new System.Drawing.Size(331, 282);
			this.Controls.Add(this.crystalReportViewer1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "SaleReturnCancelFrom";
			this.Text = "RETURN CANCELLED REPORT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.SaleRegisterTaxFrom_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SaleReturnCancelFrom_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
