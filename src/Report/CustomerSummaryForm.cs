/*
 * A Windows Forms window that shows a customer sales summary in a Crystal Reports viewer. The
 * caller first passes its filter choices through GCData, which stores them in public fields. When
 * the form loads, it reads a print text and an optional report header, then picks one of eight
 * billing queries from the report type and from which filters are filled in. Each query gets the
 * same parameter set from AddFilterParameters, and its rows are bound to a report file together
 * with header, filter and firm values. Pressing Escape asks before closing, and Dispose releases
 * the loaded report before the viewer goes away.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Data.SqlClient;

namespace POS.Report
{
	public class CustomerSummaryForm : Form
	{
		/// <summary>
		/// Replaced in the constructor by a connection built from the data-access helper's
		/// connection string, so this initial instance is never used for queries.
		/// </summary>
		SqlConnection con = new SqlConnection();
		DataLAccess dlac = new DataLAccess();
		/// <summary>
		/// Shared by every query in the load handler; each step assigns a new adapter here before
		/// filling.
		/// </summary>
		SqlDataAdapter da;
		/// <summary>
		/// Holds the billing rows of whichever report branch ran, and is bound to the report as its
		/// data source.
		/// </summary>
		DataTable dt;
		/// <summary>
		/// Reused for the print-text, attribute and header lookups; each lookup starts from a new
		/// empty DataSet.
		/// </summary>
		DataSet ds;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		/// <summary>
		/// Filter values filled by GCData and read in the load handler; Header and active are
		/// worked out during load, and type must equal Group or Category exactly for any report to
		/// be shown.
		/// </summary>
		public string poscode, gc, custcode, tocustcode, fdate, tdate, type, Header, session, firm, active;
		/// <summary>
		/// sno starts empty and is set during load from the first PCS_INFO row, or to fixed text
		/// when that table has no Admin row.
		/// </summary>
		public string rphead,sno="";
		private System.ComponentModel.IContainer components;	 
		

		/// <summary>
		/// The data-access helper must create its connection before its connection string is
		/// copied, so CreateConnection runs first; the controls are built afterwards.
		/// </summary>
		public CustomerSummaryForm()
		{
			dlac.CreateConnection();
			con = new SqlConnection(dlac.SqlCon.ConnectionString);
			InitializeComponent();
		}

		/// <summary>
		/// Must be called before the form is shown, because the load handler reads these fields and
		/// nothing else supplies them. Only the visible Text of each combo box is kept, so an empty
		/// box gives an empty filter, which turns that filter off at load time.
		/// </summary>
		public void GCData(ComboBox cmbPOS, ComboBox cmbGC, ComboBox cmbCust, ComboBox cmbToCust, string fromdate, string todate, string tp, string ssn, string fm)
		{
			poscode = cmbPOS.Text;
			gc = cmbGC.Text;
			custcode = cmbCust.Text;
			tocustcode = cmbToCust.Text;
			fdate = fromdate;
			tdate = todate;
			type = tp;
			session = ssn;
			firm = fm;
		}

		/// <summary>
		/// Every query in the load handler calls this, so each command carries all eight parameters
		/// even when its SQL names only some of them, such as the two used by the attribute lookup.
		/// A null field becomes an empty string so that each parameter still has a value when the
		/// command runs.
		/// </summary>
		private void AddFilterParameters(SqlDataAdapter adapter)
		{
			adapter.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
			adapter.SelectCommand.Parameters.AddWithValue("@gc", gc ?? "");
			adapter.SelectCommand.Parameters.AddWithValue("@custcode", custcode ?? "");
			adapter.SelectCommand.Parameters.AddWithValue("@tocustcode", tocustcode ?? "");
			adapter.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
			adapter.SelectCommand.Parameters.AddWithValue("@tdate", tdate ?? "");
			adapter.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
			adapter.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
		}

		/// <summary>
		/// Runs when the form loads. It sets the print text, decides on the report header, then
		/// builds the report for the chosen type. Any SQL or other exception is shown in a message
		/// box rather than thrown, which leaves the viewer empty.
		/// </summary>
		private void CustomerSummaryReport_Load(object sender, System.EventArgs e)
		{
			try
			{
               
                string asd = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(asd, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // When there is an Admin row, sno takes the CPrintText of the first row, and empty
                // text stays empty.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-5550100000";
                }

				// Looks up whether the report-header option is switched on for this POS code and
				// firm; the result decides whether a header is fetched.
				string str7 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Customer Group/Category Report' and Firm=@firm";
				da = new SqlDataAdapter(str7, con);
				AddFilterParameters(da);
				ds = new DataSet();
				da.Fill(ds);
				// With no matching row the option counts as off.
				if (ds.Tables[0].Rows.Count > 0)
				{
					active = ds.Tables[0].Rows[0]["Active"].ToString();
				}
				else
				{
					active = "False";
				}
				// Only the exact text True turns on the header lookup; any other value, including
				// an empty one, leaves rphead empty.
				if (active == "True")
				{
					string xx = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
					da = new SqlDataAdapter(xx, con);
					AddFilterParameters(da);
					ds = new DataSet();
					da.Fill(ds);
					// The first header row for this POS code and firm is used; with no row the
					// header stays empty.
					if (ds.Tables[0].Rows.Count > 0)
					{
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
						
					}
					else
						rphead = "";
				}
				else
					rphead = "";

				// Group reports filter gc against Item_Group and load the group summary layout.
				// The two nested checks give four query forms: with or without the gc filter, and
				// with or without the customer range.
				if (type == "Group")
				{

					// An empty gc means all item groups, so the query has no Item_Group condition.
					if (string.IsNullOrEmpty(gc))
					{
						// The customer range is used only when both ends are filled; if either one
						// is empty, all customers are included.
						if (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode))
						{
							Header = "Customer Group Wise Sale from " + fdate + " to " + tdate + "";
							// Joins billing lines to item master, bill print and customer on bill
							// number, POS code and customer code. Style 103 reads the date text as
							// dd/mm/yyyy, and BETWEEN includes both end dates. Bills with status
							// Cancelled, Refund or Finished are left out, and rows are limited to
							// the given session and firm.
							string str = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where  APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
							da = new SqlDataAdapter(str, con);
							AddFilterParameters(da);
							dt = new DataTable();
							da.Fill(dt);
							// The report file is loaded from a fixed path on disk, so a missing
							// file raises an exception that the general catch shows.
							CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
							cryRpt.Load("C:\\RENTARO\\CustomerGroupSummary.rpt");
							cryRpt.SetDataSource(dt);
							// The report receives four parameters: the built header, the gc filter
							// (empty when not used), the firm and the optional report header.
							cryRpt.SetParameterValue("Header", Header);
							cryRpt.SetParameterValue("GC", gc);
							cryRpt.SetParameterValue("FIRM", firm);
							cryRpt.SetParameterValue("RPHEAD", rphead);
							crystalReportViewer1.ReportSource = cryRpt;
						}
						else
						{
							Header = "Customer Group Wise Sale from " + fdate + " to " + tdate + "";
							// Same as the unfiltered group query, plus Cust_Code BETWEEN the two
							// entered codes, which includes both ends.
							string strGrp = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where  APOS_Billing.POS_Code=@poscode and APOS_Billing.Cust_Code between @custcode and @tocustcode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
							da = new SqlDataAdapter(strGrp, con);
							AddFilterParameters(da);
							dt = new DataTable();
							da.Fill(dt);
							CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
							cryRpt.Load("C:\\RENTARO\\CustomerGroupSummary.rpt");
							cryRpt.SetDataSource(dt);
							cryRpt.SetParameterValue("Header", Header);
							cryRpt.SetParameterValue("GC", gc);
							cryRpt.SetParameterValue("FIRM", firm);
							cryRpt.SetParameterValue("RPHEAD", rphead);
							crystalReportViewer1.ReportSource = cryRpt;
						}
					}
					else
					{
						// In this branch gc is set, so every query adds Item_Group=@gc.
						if (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode))
						{
							Header = "Customer Group Wise Sale from " + fdate + " to " + tdate + "";
							// Restricts rows to the selected item group and includes every
							// customer.
							string strGroup = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Group=@gc and APOS_Billing.POS_Code=@poscode  and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
							da = new SqlDataAdapter(strGroup, con);
							AddFilterParameters(da);
							dt = new DataTable();
							da.Fill(dt);
							CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
							cryRpt.Load("C:\\RENTARO\\CustomerGroupSummary.rpt");
							cryRpt.SetDataSource(dt);
							cryRpt.SetParameterValue("Header", Header);
							cryRpt.SetParameterValue("GC", gc);
							cryRpt.SetParameterValue("FIRM", firm);
							cryRpt.SetParameterValue("RPHEAD", rphead);
							crystalReportViewer1.ReportSource = cryRpt;
						}
						else
						{
							Header = "Customer Group Wise Sale from " + fdate + " to " + tdate + "";
							// Combines the item-group filter with the inclusive customer-code
							// range.
							string strgg = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Group=@gc and APOS_Billing.POS_Code=@poscode and APOS_Billing.Cust_Code between @custcode and @tocustcode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
							da = new SqlDataAdapter(strgg, con);
							AddFilterParameters(da);
							dt = new DataTable();
							da.Fill(dt);
							CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
							cryRpt.Load("C:\\RENTARO\\CustomerGroupSummary.rpt");
							cryRpt.SetDataSource(dt);
							cryRpt.SetParameterValue("Header", Header);
							cryRpt.SetParameterValue("GC", gc);
							cryRpt.SetParameterValue("FIRM", firm);
							cryRpt.SetParameterValue("RPHEAD", rphead);
							crystalReportViewer1.ReportSource = cryRpt;
						}
					}
				}

				// Checked separately from the Group branch; because type holds a single value, at
				// most one of the two report branches runs. Here gc filters Item_Category and the
				// category summary layout is used.
				if (type == "Category")
				{
					// An empty gc means all categories; these SQL texts then match the group ones,
					// and only the report layout and header text change.
					if (string.IsNullOrEmpty(gc))
					{
						if (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode))
						{
							Header = "Customer Category Wise Sale from " + fdate + " to " + tdate + "";
							// Same billing query as the unfiltered group case; the category layout
							// does its own grouping of these rows.
							string str = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where  APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
							da = new SqlDataAdapter(str, con);
							AddFilterParameters(da);
							dt = new DataTable();
							da.Fill(dt);
							CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
							cryRpt.Load("C:\\RENTARO\\CustomerCategorySummary.rpt");
							cryRpt.SetDataSource(dt);
							cryRpt.SetParameterValue("Header", Header);
							cryRpt.SetParameterValue("GC", gc);
							cryRpt.SetParameterValue("FIRM", firm);
							cryRpt.SetParameterValue("RPHEAD", rphead);
							crystalReportViewer1.ReportSource = cryRpt;
						}
						else
						{
							Header = "Customer Category Wise Sale from " + fdate + " to " + tdate + "";
							// Adds the inclusive customer-code range to the unfiltered category
							// query.
							string stsrGrp = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Cust_Code between @custcode and @tocustcode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
							da = new SqlDataAdapter(stsrGrp, con);
							AddFilterParameters(da);
							dt = new DataTable();
							da.Fill(dt);
							CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
							cryRpt.Load("C:\\RENTARO\\CustomerCategorySummary.rpt");
							cryRpt.SetDataSource(dt);
							cryRpt.SetParameterValue("Header", Header);
							cryRpt.SetParameterValue("GC", gc);
							cryRpt.SetParameterValue("FIRM", firm);
							cryRpt.SetParameterValue("RPHEAD", rphead);
							crystalReportViewer1.ReportSource = cryRpt;
						}
					}
					else
					{
						// In this branch gc is set, so every query adds Item_Category=@gc instead
						// of an Item_Group condition.
						if (string.IsNullOrEmpty(custcode) || string.IsNullOrEmpty(tocustcode))
						{
							Header = "Customer Category Wise Sale from " + fdate + " to " + tdate + "";
							// Restricts rows to the selected item category and includes every
							// customer.
							string strGroup = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Category=@gc and APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
							da = new SqlDataAdapter(strGroup, con);
							AddFilterParameters(da);
							dt = new DataTable();
							da.Fill(dt);
							CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
							cryRpt.Load("C:\\RENTARO\\CustomerCategorySummary.rpt");
							cryRpt.SetDataSource(dt);
							cryRpt.SetParameterValue("Header", Header);
							cryRpt.SetParameterValue("GC", gc);
							cryRpt.SetParameterValue("FIRM", firm);
							cryRpt.SetParameterValue("RPHEAD", rphead);
							crystalReportViewer1.ReportSource = cryRpt;
						}
						else
						{
							Header = "Customer Category Wise Sale from " + fdate + " to " + tdate + "";
							// Combines the category filter with the inclusive customer-code range.
							string strgg = "SELECT APOS_Item_Master.Item_Group, APOS_Billing.Bill_No, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Category=@gc and APOS_Billing.POS_Code=@poscode and APOS_Billing.Cust_Code between @custcode and @tocustcode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@tdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
							da = new SqlDataAdapter(strgg, con);
							AddFilterParameters(da);
							dt = new DataTable();
							da.Fill(dt);
							CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
							cryRpt.Load("C:\\RENTARO\\CustomerCategorySummary.rpt");
							cryRpt.SetDataSource(dt);
							cryRpt.SetParameterValue("Header", Header);
							cryRpt.SetParameterValue("GC", gc);
							cryRpt.SetParameterValue("FIRM", firm);
							cryRpt.SetParameterValue("RPHEAD", rphead);
							crystalReportViewer1.ReportSource = cryRpt;
						}
					}
				}
				
				
			}//end of try block
			catch(SqlException se)
			{
				// SQL errors, such as a date text that style 103 cannot convert, are shown to the
				// user and the form stays open with no report.
				MessageBox.Show(se.Message);
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message);
			}
			finally
			{
				// Runs on success and on failure, so the shared connection is left closed after
				// loading.
				con.Close();
			}
		}

		/// <summary>
		/// Because the form's KeyPreview is set, Escape reaches this handler even while the report
		/// viewer has focus. The form closes only after the user confirms with OK; Cancel keeps it
		/// open.
		/// </summary>
		private void CustomerSummaryForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape)
			{
				if(MessageBox.Show("Do You want to Close ?" , "Warning", MessageBoxButtons.OKCancel , MessageBoxIcon.Asterisk) == DialogResult.OK)
				{
					this.Close();
				}
			}
		}

		 /// <summary>
		 /// Clears the viewer's report source before closing and disposing the report document, so
		 /// the viewer no longer refers to a disposed report. Designer components are disposed
		 /// afterwards, and base disposal runs in every case.
		 /// </summary>
		 protected override void Dispose( bool disposing )
		 {
			if( disposing )
			{
				if(crystalReportViewer1 != null)
				{
					CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = crystalReportViewer1.ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument;
					if(rpt != null)
					{
						crystalReportViewer1.ReportSource = null;
						rpt.Close();
						rpt.Dispose();
					}
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		 }

        #region Windows Form Designer generated code
		 /// <summary>
		 /// Designer-built layout: the viewer fills a maximized, fixed-dialog window, its close and
		 /// refresh buttons are hidden, KeyPreview is turned on for the Escape handler, and the
		 /// Load and KeyDown handlers are attached here.
		 /// </summary>
		 private void InitializeComponent()
		 {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerSummaryForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(349, 290);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CustomerSummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(349, 290);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CustomerSummaryForm";
            this.Text = "CUSTOMER SUMMARY REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerSummaryReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerSummaryForm_KeyDown);
            this.ResumeLayout(false);

		 }
		#endregion
	}
}
