/*
 * Shows sold items of one category at one rate for a POS, firm and session, either for one day or
 * over an inclusive date range, in a Crystal Reports viewer. GETDATA snapshots the selections from
 * three combo boxes and the other criteria before the form loads. The Load handler reads a print
 * text, looks up whether a per-POS report header applies, builds the header text from the type,
 * and binds the item rows to the category report file. Only the types Daily and Periodically
 * produce a report.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class CategorySaleForm : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        DataSet ds;
        /// <summary>
        /// Criteria fields copied in by GETDATA. pos, cat and rate hold combo box text, and a null
        /// field is sent to SQL as an empty string.
        /// </summary>
        public string cat;
        public string rate;
        public string date;
        public string date1;
        public string type;
        public string Header;
        public string pos;
        public string sno = "";
        public string session;
        public string firm;
        public string rphead;
        public string active;
        public CategorySaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Reads each combo box's Text once at call time, so later changes in those boxes do not
        /// reach this form. The dates are expected as dd/mm/yyyy text, since the queries convert
        /// them with SQL Server style 103. The type should be Daily or Periodically.
        /// </summary>
        public void GETDATA(ComboBox cmb, ComboBox cmb1, ComboBox cmb2, string dt, string dt1, string tp,string ssn,string fm)
        {
            pos = cmb.Text;
            cat = cmb1.Text;
            rate = cmb2.Text;
            date = dt;
            date1 = dt1;
            type = tp;
            session = ssn;
            firm = fm;

        }

        /// <summary>
        /// Fill opens and closes the connection itself for each query, and finally closes it on
        /// every exit. Any exception is shown in a message box and leaves the viewer without a
        /// report if it came before binding.
        /// </summary>
        private void CategorySaleForm_Load(object sender, EventArgs e)
        {
            try
            {

                String s1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // Only the first Admin row is read. Its CPrintText is kept, and the fixed fallback
                // text applies only when no Admin row exists.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                // The attribute name here differs from the cash sale reports, so this report's
                // header can be switched on or off separately for each POS and firm.
                String qry2 = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Category/Sale Report' and Firm=@firm";
                da = new SqlDataAdapter(qry2, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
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
                // Only the exact text True fetches the header. A missing row or a null Active
                // value leaves RPHEAD empty.
                if (active == "True")
                {
                    String qry3 = "select Report_Header from APOS_AllHeader where POS_Code=@pos and Firm=@firm";
                    da = new SqlDataAdapter(qry3, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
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
                // The two types are checked separately. Any other value, including null, runs no
                // query, leaves Header unset and shows an empty viewer without an error.
                if (type == "Daily")
                {
                    this.Header = "Category/Sale Report on " + date + "";
                    // The @pos value filters both the item master and the billing rows, so only
                    // items set up for that POS are matched. The rate is compared as text passed
                    // to SQL. The != tests also drop billing rows whose Bill_Status is NULL,
                    // because a comparison with NULL is not true. Each billing line appears once
                    // for every matching PurchaseMaster and Item_Master row with the same
                    // Item_Code.
                    string s = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Category=@cat and APOS_Billing.POS_Code=@pos and APOS_Billing.Rate=@rate and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@cat", cat ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@rate", rate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load(@"C:\RENTARO\CategorySaleReport.rpt");
                    rd.SetDataSource(dt);
                    // The viewer gets the document before its Header, FIRM and RPHEAD parameters
                    // are filled.
                    crystalReportViewer1.ReportSource = rd;
                    rd.SetParameterValue("Header", this.Header);
                    rd.SetParameterValue("FIRM", this.firm);
                    rd.SetParameterValue("RPHEAD", this.rphead);
                }
                if (type == "Periodically")
                {
                    this.Header = "Category/Sale Report from " + date + " to " + date1 + "";
                    // BETWEEN includes both dates, so the same date twice gives the same rows as
                    // the Daily query. A start date after the end date returns nothing.
                    string s = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Category=@cat and APOS_Billing.POS_Code=@pos and APOS_Billing.Rate=@rate and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@cat", cat ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@rate", rate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    // The Daily and Periodically branches use the same report file and differ only
                    // in the header text and the date filter.
                    rd.Load(@"C:\RENTARO\CategorySaleReport.rpt");
                    rd.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = rd;
                    rd.SetParameterValue("Header", this.Header);
                    rd.SetParameterValue("FIRM", this.firm);
                    rd.SetParameterValue("RPHEAD", this.rphead);
                }
            }
            catch (SqlException s1)
            {
                MessageBox.Show(s1.Message);
            }
            catch (Exception s2)
            {
                MessageBox.Show(s2.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview lets the form catch Escape while the viewer has focus. The form closes only
        /// on OK.
        /// </summary>
        private void CategorySaleForm_KeyDown(object sender, KeyEventArgs e)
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
