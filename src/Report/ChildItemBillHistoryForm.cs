/*
 * Shows the bill history of one child item at one POS code for a date range, as either a detailed
 * or a summary report. A caller copies the filters in through DATA, and the Load handler does the
 * rest. It reads a footer text, checks the BILL HISTORY attribute for the POS code to choose a
 * report header, and runs the billing query. It then binds the rows to one of two report files.
 * Errors are shown in message boxes, and Escape asks before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    public partial class ChildItemBillHistoryForm : Form
    {

        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// This empty connection is replaced in the constructor with one built from the DataLAccess
        /// connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Only sno gets the "" initializer; the other fields stay null until DATA or Load sets
        /// them.
        /// </summary>
        string frmdate, todate, poscode, Header, CMPHeader, itemcode, childitem, reporttype, session, firm, active, rphead, sno = "";

        public ChildItemBillHistoryForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Text is copied from the combo boxes when this is called, and must be called before the
        /// form is shown. The dates stay strings until Load parses them, so they must be readable
        /// in the current culture.
        /// </summary>
        public void DATA(ComboBox cmbPOS, String fdate, String tdate, ComboBox icode, ComboBox citemname, ComboBox type, string ssn, string fm)
        {
            poscode = cmbPOS.Text;
            frmdate = fdate;
            todate = tdate;
            itemcode = icode.Text;
            childitem = citemname.Text;
            reporttype = type.Text;
            session = ssn;
            firm = fm;
        }

        private void ChildItemBillHistoryForm_Load(object sender, EventArgs e)
        {
            try
            {
                string s = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                // A DBNull or empty CPrintText gives an empty sno; the fixed credit line is used
                // only when no admin row exists.
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Soft";
                }

                // The combo box text is used directly as the POS code. A null value goes in as
                // DBNull, which matches no row, so active becomes "False".
                string ssql2 = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='BILL HISTORY' and Firm=@Firm";
                da = new SqlDataAdapter(ssql2, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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

                // Only the exact text True looks up the stored header; otherwise rphead is empty.
                if (active == "True")
                {
                    string s1 = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(s1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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

                // The raw date strings are placed in the title as given, e.g. "X" and "Y" give
                // "Item Bill History From X To Y".
                Header = "Item Bill History From " + frmdate + " To " + todate + "";

                // Equals is exact and case-sensitive, so any other text, even "detailed", picks
                // the summary file. If DATA was never called, reporttype is null and this throws
                // into the general catch.
                if (reporttype.Equals("Detailed"))
                {
                    // Bills are joined to the customer (code and POS), the purchase master (firm
                    // and item code) and the child item table (code, description, firm).
                    // Cancelled, Refund and Finished bills are excluded, and both date bounds are
                    // inclusive.
                    string query = "SELECT  APOS_Billing.NetAmount,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.Rate,APOS_Billing.Bill_No,APOS_Customer.Cust_Name,APOS_PurchaseMaster.Item_Description FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code and APOS_Billing.POS_Code=APOS_Customer.POS_Code INNER JOIN APOS_PurchaseMaster on APOS_Billing.Firm=APOS_PurchaseMaster.Firm and APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code INNER JOIN AUTO_CHILDITEM on APOS_Billing.Item_Code=AUTO_CHILDITEM.Child_ItemCode and APOS_Billing.Item_Description =AUTO_CHILDITEM.Child_Item and APOS_Billing.Firm=AUTO_CHILDITEM.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Item_Code = @ITEMCODE and APOS_Billing.Item_Description = @CHILDITEM and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    // Convert.ToDateTime parses with the current culture; text it cannot read
                    // throws FormatException, which the general catch shows.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@ITEMCODE", itemcode);
                    da.SelectCommand.Parameters.AddWithValue("@CHILDITEM", childitem);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    // There is no row-count check here, so an empty result still loads and shows
                    // the report.
                    ReportDocument crystalreport = new ReportDocument();
                    crystalreport.Load("C:\\RENTARO\\ChildItemBillHistoryDetailedReport.rpt");
                    crystalreport.SetDataSource(dt);
                    crystalreport.SetParameterValue("Header", Header);
                    crystalreport.SetParameterValue("FIRM", firm);
                    crystalreport.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = crystalreport;
                }
                else
                {
                    // The query and parameters match the detailed branch; only the report file
                    // loaded below differs.
                    string query = "SELECT  APOS_Billing.NetAmount,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.Rate,APOS_Billing.Bill_No,APOS_Customer.Cust_Name,APOS_PurchaseMaster.Item_Description FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code and APOS_Billing.POS_Code=APOS_Customer.POS_Code INNER JOIN APOS_PurchaseMaster on APOS_Billing.Firm=APOS_PurchaseMaster.Firm and APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code INNER JOIN AUTO_CHILDITEM on APOS_Billing.Item_Code=AUTO_CHILDITEM.Child_ItemCode and APOS_Billing.Item_Description = AUTO_CHILDITEM.Child_Item and APOS_Billing.Firm=AUTO_CHILDITEM.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Item_Code = @ITEMCODE and APOS_Billing.Item_Description = @CHILDITEM and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@ITEMCODE", itemcode);
                    da.SelectCommand.Parameters.AddWithValue("@CHILDITEM", childitem);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument crystalreport = new ReportDocument();
                    crystalreport.Load("C:\\RENTARO\\ChildItemBillHistorySummaryReport.rpt");
                    crystalreport.SetDataSource(dt);
                    crystalreport.SetParameterValue("Header", Header);
                    crystalreport.SetParameterValue("FIRM", firm);
                    crystalreport.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = crystalreport;
                }
            }
            catch (SqlException ex)
            {
                // Both handlers only show the message, leaving the viewer with whatever source it
                // already had.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the connection after success or failure; each Fill has normally closed it
                // already.
                con.Close();
            }
        }
        /// <summary>
        /// Escape reaches the form through KeyPreview even when the viewer has focus; only OK
        /// closes it.
        /// </summary>
        private void ChildItemBillHistoryForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
