/*
 * Shows a category sales report for one POS code, firm and session over a date range, with no
 * report-type choice and no category filter. DPData stores the filters, and the Load handler reads
 * the footer text and the optional header the same way ItemCategoryWiseSaleForm does. It then
 * fills a single query into one report file. Escape asks for confirmation before the form closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class ItemCategoryWiseSalePDForm : Form
    {
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da; DataTable dt; DataSet ds;
        /// <summary>
        /// fdate and todate are sent to SQL as dd/mm/yyyy text. Null filter values become empty
        /// strings in the query parameters.
        /// </summary>
        DataLAccess dlac; public string fdate, poscode, todate, rphead, active, para, session, firm, header; public string sno = "";
        public ItemCategoryWiseSalePDForm()
        {
            dlac = new DataLAccess(); dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// The argument order differs from ItemCategoryWiseSaleForm.DPData: start date, POS code,
        /// end date, session, firm. Call this before the form is shown, since Load reads these
        /// fields.
        /// </summary>
        public void DPData(string date, string pcode, string tdate, string ssn, string fm)
        {
            fdate = date; poscode = pcode; todate = tdate; session = ssn; firm = fm;
        }

        private void ItemCategoryWiseSalePDForm_Load(object sender, EventArgs e)
        {
            try
            {
                string strg = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(strg, con);
                ds = new DataSet();
                // The result table is named PCS_INFO and read by name, not by index. The footer
                // rule is unchanged: the footer is blank when CPrintText is empty, and the fixed
                // text is used only when no Admin row exists.
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Softworks-5550100002";
                }

                string qrg = "select Active from APOS_ARAttributes where POS_Code=@POSCODE and Attributes='Category Wise Sale Report'";
                da = new SqlDataAdapter(qrg, con); da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode ?? ""); ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // The header is fetched only when the attribute reads exactly "True". Otherwise
                // rphead is empty.
                if (active == "True")
                {
                    string srg = "select Report_Header from APOS_AllHeader where POS_Code=@POSCODE";
                    da = new SqlDataAdapter(srg, con);
                    da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode ?? "");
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
                header = "Category Wise Sale From " + fdate + " To " + todate;

                // Besides the usual category and billing columns, this query returns Free_Qty and
                // the company name and code from APOS_SaleInfo, which is matched on POS_Code only.
                // Billing rows match items on code and POS code. Firm, session, the inclusive
                // dd/mm/yyyy date range and the three excluded bill statuses are applied in the
                // WHERE clause.
                string qry = "SELECT APOS_Item_Category_Master.Item_Code, " +
                             "APOS_Item_Category_Master.Item_Description, " +
                             "APOS_Item_Master.Item_Category,APOS_Item_Master.Free_Qty, APOS_Billing.Quantity," +
                             "APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code, APOS_Billing.SubTotal, " +
                             "APOS_Billing.Date " +
                             "FROM APOS_Item_Master INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category = APOS_Item_Category_Master.Item_Description " +
                             "INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code AND " +
                             "APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code " +
                             "where APOS_Billing.POS_Code=@POSCODE " +
                             "and APOS_Billing.Date between Convert(DateTime,@FDATE,103) and Convert(DateTime,@TDATE,103) " +
                             "and APOS_Billing.Firm=@FIRM and APOS_Billing.Session=@SESSION " +
                             "and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished'";

                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode ?? ""); da.SelectCommand.Parameters.AddWithValue("@FDATE", fdate ?? ""); da.SelectCommand.Parameters.AddWithValue("@TDATE", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@FIRM", firm ?? ""); da.SelectCommand.Parameters.AddWithValue("@SESSION", session ?? "");
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument cryrpt = new ReportDocument();
                // A single fixed layout file is used, and FIRM, RPHEAD and Header are the report
                // parameters set for it.
                cryrpt.Load(@"C:\RENTARO\ItemCategoryWiseSaleReportPD.rpt");
                cryrpt.SetDataSource(dt);
                cryrpt.SetParameterValue("FIRM", firm);
                cryrpt.SetParameterValue("RPHEAD", rphead);
                cryrpt.SetParameterValue("Header", header);
                crystalReportViewer1.ReportSource = cryrpt;
            }
            catch (SqlException se)
            {
                // Errors are shown in a message box and leave the viewer empty. The form stays
                // open.
                MessageBox.Show(se.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                // Fill leaves the connection closed on its own, so this Close is a harmless extra
                // step.
                con.Close();
            }
        }

        private void ItemCategoryWiseSalePDForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // OK closes the form, and Cancel keeps the report on screen.
                    if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        this.Close();
                    }
                    break;
            }
        }
    }
}
