/*
 * Shows a margin report for one point-of-sale code in a Crystal Reports viewer. The caller stores
 * the criteria with MarginData before the form is shown, and the Load handler reads them. Load
 * fetches a print text and an optional report header for the code. It then queries billing lines
 * joined to item and sale data for either one day or a date range, and binds them to the report
 * file with FIRM and RPHEAD parameters. Errors go to a message box, and Escape asks before
 * closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
	public class MarginAnalysisForm : System.Windows.Forms.Form
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Replaced in the constructor. SqlDataAdapter.Fill opens a closed connection itself and
		/// closes it again, so no explicit Open is needed.
		/// </summary>
		SqlConnection con=new SqlConnection();
		DataLAccess dlac=new DataLAccess();
		SqlDataAdapter da;
		DataTable dt;
		DataSet ds;
		DataRow dr;
		/// <summary>
		/// These are filled by MarginData and read on Load. Any left null are sent to SQL as empty
		/// strings, and a null type binds no report.
		/// </summary>
		public string poscode;
		public string fdate;
		public string todate;
		public string type;
		public string Company;
        public string Header;
        public string session;
        public string firm;
        public string sno = "";
        public string active;
        public string rphead;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The connection string is copied from dlac after CreateConnection runs, which gives this
		/// form its own SqlConnection instance.
		/// </summary>
		public MarginAnalysisForm()
		{
			dlac.CreateConnection();
			con = new SqlConnection(dlac.SqlCon.ConnectionString);
			InitializeComponent();
		}
		/// <summary>
		/// Call this before the form loads. Load reads these fields only once, so setting them
		/// later has no effect on the shown report.
		/// </summary>
		public void MarginData(string pcode,string date,string tdate,string tp,string ssn,string fm)
		{
			poscode=pcode;
			fdate=date;
			todate=tdate;
			type=tp;
            session = ssn;
            firm = fm;
		}
		private void MarginAnalysisForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				// With a row, sno takes CPrintText, or "" when the value is empty or DBNull, since
				// DBNull converts to "". With no row, it takes a fixed default text.
				string strsql = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
				da = new SqlDataAdapter(strsql,con);
				ds=new DataSet();
				da.Fill(ds,"PCS_INFO");
				if (ds.Tables["PCS_INFO"].Rows.Count > 0)
				{
					if(string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString())) { sno = ""; }else{ sno = ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();}
				}
				else
				{
					sno = "Developed by Example Systems-5550100";
				}

                // Only the exact string "True" enables the header. A bit column converts to "True"
                // or "False", and a missing row counts as "False".
                string strsql1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Margin Analysis Report'";
                da = new SqlDataAdapter(strsql1, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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

                // rphead stays empty unless the attribute is active and a header row exists for
                // the code. It is passed to the report either way.
                if (active == "True")
                {
                    string strsql11 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(strsql11, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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

				// type must equal "Daily" or "Periodically" exactly. Any other value leaves the
				// viewer empty and shows no message.
				if(type == "Daily")
				{
					Header="Margin Analysis Report on "+fdate;
                    // Style 103 reads fdate day first, as dd/mm/yyyy. Bills whose status is
                    // Cancelled or Refund are left out, and rows must also match the session and
                    // firm.
                    string strsql2 = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate, APOS_SaleInfo.POS_Code,APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_Billing.NetAmount,APOS_Billing.Date FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
					da = new SqlDataAdapter(strsql2,con);
					da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
					da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
					da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
					da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
					dt=new DataTable();
					da.Fill(dt);
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt=new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					rpt.Load("C:\\RENTARO\\MarginAnalysisReport.rpt");
					rpt.SetDataSource(dt);
                    // These names must match parameter fields defined in the .rpt file, or
                    // SetParameterValue throws and the catch below shows the error.
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource=rpt;
				}
				if(type == "Periodically")
				{
					Header="Margin Analysis Report from "+fdate+" to "+todate;
                    // BETWEEN includes both ends, so bills dated on fdate and on todate are both
                    // counted. The other filters match the daily query.
                    string strsql3 = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate, APOS_SaleInfo.POS_Code,APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_Billing.NetAmount,APOS_Billing.Date FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
					da = new SqlDataAdapter(strsql3,con);
					da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
					da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
					da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
					da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
					da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
					dt=new DataTable();
					da.Fill(dt);
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt=new CrystalDecisions.CrystalReports.Engine.ReportDocument();
					rpt.Load("C:\\RENTARO\\MarginAnalysisReport.rpt");
					rpt.SetDataSource(dt);
                    rpt.SetParameterValue("FIRM", firm);
                    rpt.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource=rpt;
				}
			}
			catch(SqlException se)
			{
				MessageBox.Show(se.Message);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// Runs whether or not any query fails, so the connection is left closed after
				// Load.
				con.Close();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Passes the viewer to CloseReport only on an explicit dispose, not from a finalizer.
			if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarginAnalysisForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(340, 289);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // MarginAnalysisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(340, 289);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MarginAnalysisForm";
            this.Text = "MARGIN ANALYSIS REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MarginAnalysisForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MarginAnalysisForm_KeyDown);
            this.ResumeLayout(false);

		}
		#endregion

		private void MarginAnalysisForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so Escape reaches the form even while the
			// viewer has focus.
			if(e.KeyCode==Keys.Escape)
			{
				if(MessageBox.Show("Do You want to Close ?","Warning",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk)==DialogResult.OK)
				{
					this.Close();
				}
			}	
		}
	}
}
