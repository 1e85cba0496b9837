/*
 * Shows one sale-return bill as a Crystal report in a maximised window. The caller passes the bill
 * number, POS code, firm, session and report name through DATA before the form loads. The Load
 * handler then runs three queries in turn: the firm's company name, the print text, and the bill's
 * line items. It fills a DataTable, loads the report file named by btype, binds the table and sets
 * the HEADER and SNO parameters. Escape asks before closing, and Dispose releases the report
 * document after the base form.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
	public class SALERETURNFORM : System.Windows.Forms.Form
	{
		/// <summary>
		/// One adapter and one DataSet are reused by every query in Load, and each step replaces
		/// them with new instances.
		/// </summary>
		private SqlDataAdapter da;
		private DataTable dt;
		private DataSet ds;
		/// <summary>
		/// Passed to the report as SNO: the Admin row's CPrintText, empty when that text is blank,
		/// or fallback text when no Admin row exists.
		/// </summary>
		private string sno;
		string cmpname;
		string billno;
		string getposcode;
		string firm;
        string session;
        string btype;
		private System.ComponentModel.IContainer components = null;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Kept in a field so Dispose can close and release the report document this form created.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportDocument scr;
		
		SqlConnection con=new SqlConnection();
		DataLAccess dlac = new DataLAccess(); 

		public SALERETURNFORM()
		{
			//
			// Required for Windows Form Designer support
			//
			dlac.CreateConnection();
			// Not opened here; SqlDataAdapter.Fill opens a closed connection itself and closes it
			// again when done.
			con=new SqlConnection(dlac.SqlCon.ConnectionString);	
			InitializeComponent();
          }
        /// <summary>
        /// The bill number is read from the text box at this call, so later edits are not seen. bt
        /// names the report file under C:\RENTARO, without its extension.
        /// </summary>
        public void DATA(TextBox txtB, string pcode, string fm, string ssn, string bt)
        {
            billno = txtB.Text;
            getposcode = pcode;
            firm = fm;
            session = ssn;
            btype = bt;
        }
		/// <summary>
		/// DATA must run before this handler, since every query depends on the stored values. A
		/// null bill number, POS code or session is sent as an empty string, which matches no bill.
		/// </summary>
		private void SALERETURNFORM_Load(object sender, System.EventArgs e)
		{
            try
            {
                string poscode = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email from AUTO_Firm where Company_Name=@firm";
                da = new SqlDataAdapter(poscode, con);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // When no firm row matches, cmpname stays null and that null is passed on as the
                // HEADER parameter.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    cmpname = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                }
                string pcs = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(pcs, con);
                // A fresh DataSet lets the same table name be reused without mixing rows from the
                // firm query.
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // Only the first Admin row is read when several exist.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString(); ;
                }
                else
                {
                    sno = "Developed by Vendor-0000000000";
                }

                // Every join is INNER, so a returned item appears only if matching purchase,
                // print, sale-info, item-master and customer rows all exist. The bill is selected
                // through the CreditPrint header by bill number, POS code, firm and session.
                string pro = "SELECT APOS_Credit.Bill_No,APOS_Credit.POS_Code,APOS_Credit.Date,APOS_Credit.Item_Code,APOS_Credit.Item_Rate,APOS_Credit.MRP,APOS_CreditPrint.VAT,APOS_Credit.SubTotal, APOS_Credit.Item_Description, APOS_Credit.Quantity, APOS_Credit.Rate, APOS_Credit.NetAmount, APOS_PurchaseMaster.UOM,APOS_SaleInfo.Background_Image,APOS_SaleInfo.Company_Name,APOS_Credit.Discount_Percentage, APOS_Credit.Discount AS Expr1,APOS_Item_Master.Rate,APOS_Credit.VAT_Percentage, APOS_Credit.VAT ,APOS_Credit.Tax_Code,APOS_CreditPrint.SubTotal,APOS_Credit.Taxable_Amt, APOS_Credit.NonTax_Amt,APOS_Credit.VT,APOS_Credit.VT_Value,APOS_Credit.ST,APOS_Credit.ST_Value,APOS_CreditPrint.Round_Value, APOS_CreditPrint.Taxable_Amt,APOS_CreditPrint.Discount,APOS_CreditPrint.Sale_Person,APOS_CreditPrint.Tender_Amt,APOS_CreditPrint.Bal_Amt,APOS_CreditPrint.Amount,APOS_CreditPrint.Date As Expr3,APOS_CreditPrint.Billing_Time,APOS_CreditPrint.Sett_Mode,APOS_CreditPrint.Sett_BillAmt,APOS_CreditPrint.OInvoice,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_SaleInfo.Other_Info,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_Address,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_TINNO,APOS_CreditPrint.Special_DiscAmt,APOS_CreditPrint.PointAmt_Discount FROM APOS_Credit INNER JOIN APOS_PurchaseMaster ON APOS_Credit.Item_Code = APOS_PurchaseMaster.Item_Code and APOS_Credit.Location=APOS_PurchaseMaster.Location and APOS_Credit.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_CreditPrint ON APOS_Credit.Bill_No = APOS_CreditPrint.Bill_No and APOS_Credit.POS_Code=APOS_CreditPrint.POS_Code and APOS_Credit.Session=APOS_CreditPrint.Session and APOS_Credit.Firm=APOS_CreditPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code=APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm Inner Join APOS_Item_Master on APOS_Credit.Item_Code=APOS_Item_Master.Item_Code and APOS_Credit.POS_Code=APOS_Item_Master.POS_Code Inner Join APOS_Customer on APOS_Credit.Cust_Code=APOS_Customer.Cust_Code where APOS_CreditPrint.Bill_No=@billno and APOS_CreditPrint.POS_Code=@poscode and APOS_CreditPrint.Firm=@firm and APOS_CreditPrint.Session=@session";
                da = new SqlDataAdapter(pro, con);
                da.SelectCommand.Parameters.AddWithValue("@billno", billno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@poscode", getposcode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                dt = new DataTable();
                // An empty result still produces a report, just with no detail rows.
                da.Fill(dt);
                scr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                scr.Load("C:\\RENTARO\\" + btype + ".rpt");
                scr.SetDataSource(dt);
                scr.SetParameterValue("HEADER", cmpname);
                scr.SetParameterValue("SNO", sno);
                // Setting ReportSource makes the viewer render the report.
                crystalReportViewer1.ReportSource = scr;
            }
            catch (SqlException sqle)
            {
                // On any failure the message is shown and the form stays open, with the viewer
                // possibly empty.
                MessageBox.Show(sqle.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
		}

		private void SALERETURNFORM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so Escape reaches the form even while the
			// viewer has focus.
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
			base.Dispose(disposing);
			// scr is set only once Load reaches that step, so the null check covers a form closed
			// before or after a failed load.
			if (disposing && scr != null)
			{
				scr.Close();
				scr.Dispose();
				scr = null;
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SALERETURNFORM));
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
			this.crystalReportViewer1.Size = new System.Drawing.Size(413, 344);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// SALERETURNFORM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.ClientSize = new System.Drawing.Size(413, 344);
			this.Controls.Add(this.crystalReportViewer1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "SALERETURNFORM";
			this.Text = "SALE RETURN REPORT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.SALERETURNFORM_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SALERETURNFORM_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
