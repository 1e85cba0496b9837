/*
 * Shows the paid bills of one POS, firm and session for a single date in a Crystal Reports viewer.
 * The caller hands over the criteria through DPData before the form is shown. The Load handler
 * then reads a print text, decides whether a per-POS report header applies, queries the bills, and
 * binds them to one of two report files chosen by the type field. All queries share one connection
 * and reuse the adapter and data set fields. Escape closes the form after a confirmation.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class CashSaleForm : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// Replaced in the constructor by a connection that copies the data access object's
        /// connection string, so every query in this form runs on it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        DataSet ds;
        /// <summary>
        /// Criteria fields are filled by DPData and read once by the Load handler. A null value
        /// reaches the queries as an empty string through the ?? fallbacks.
        /// </summary>
        public string billdate;
        public string poscode;
        public string Header;
        public string sno = "";
        public string active;
        public string rphead;
        public string session;
        public string firm;
        public string type;
        public CashSaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form is shown, because Load reads these fields only once and no
        /// refresh is offered. The date is expected as dd/mm/yyyy text, since the queries convert
        /// it with SQL Server style 103.
        /// </summary>
        public void DPData(string date, string pcode,string ssn,string fm,string tp)
        {
            billdate = date;
            poscode = pcode;
            session = ssn;
            firm = fm;
            type = tp;
        }

        /// <summary>
        /// SqlDataAdapter.Fill opens the closed connection itself and closes it again, so no
        /// explicit Open is needed. The finally Close also covers exits through an exception. Any
        /// error is shown in a message box, and the form stays open with no report bound if the
        /// error came before binding.
        /// </summary>
        private void CashSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                String s1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // Only the first Admin row is read. An empty CPrintText gives an empty string, and
                // a missing Admin row gives the fixed fallback text. Office_PhoneNo is selected
                // but not read.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                this.Header = "CASH SALE ON " + billdate;
                String qry2 = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Cash/Credit Sale Report' and Firm=@firm";
                da = new SqlDataAdapter(qry2, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", poscode ?? "");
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
                // This is an exact, case-sensitive text match, so a missing attribute row or a
                // DBNull Active value (which becomes an empty string) both leave RPHEAD empty.
                if (active == "True")
                {
                    String qry3 = "select Report_Header from APOS_AllHeader where POS_Code=@pos and Firm=@firm";
                    da = new SqlDataAdapter(qry3, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", poscode ?? "");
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
                // Only the exact value Bill picks CashSaleReport.rpt. Any other type, including
                // null, falls to the date report file, which gets the same columns and parameters.
                if (type == "Bill")
                {
                    // Only Paid bills are selected. The inner join repeats a bill once per
                    // APOS_SaleInfo row sharing its POS_Code, and drops bills that have no such
                    // row. The ORDER BY splits Bill_No at its first digit. For B10, PATINDEX gives
                    // 2, so the prefix is B and the number is 10. For B2 the number is 2, so B2
                    // sorts before B10, not after it as plain text would. Every Bill_No must
                    // contain a digit and be all digits from there on.
                    string s = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet, APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.Date=Convert(DateTime,@date,103) and APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@date", billdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@pos", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load(@"C:\RENTARO\CashSaleReport.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("Header", this.Header);
                    rd.SetParameterValue("RPHEAD", this.rphead);
                    rd.SetParameterValue("FIRM", this.firm);
                    crystalReportViewer1.ReportSource = rd;
                }
                else
                {
                    // The BETWEEN has the same start and end, so it matches the same rows as the
                    // equality in the Bill branch.
                    string s = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet, APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date,103) and APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@date", billdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@pos", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load(@"C:\RENTARO\CASHSALEDATEREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("Header", this.Header);
                    rd.SetParameterValue("FIRM", this.firm);
                    rd.SetParameterValue("RPHEAD", this.rphead);
                    crystalReportViewer1.ReportSource = rd;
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
        /// KeyPreview is set in the designer, so Escape reaches this handler even while the viewer
        /// has focus. Cancel keeps the form open.
        /// </summary>
        private void CashSaleForm_KeyDown(object sender, KeyEventArgs e)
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
