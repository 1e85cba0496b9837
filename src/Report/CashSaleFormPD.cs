/*
 * Shows the paid bills of one POS, firm and session over an inclusive date range in a Crystal
 * Reports viewer. DPData stores the criteria, and the Load handler reads them once. Load fetches a
 * print text, decides from an attribute flag whether a per-POS report header is shown, runs the
 * bill query and binds the result. The type field only chooses which report file lays out the same
 * data. All queries share one connection and overwrite the same adapter and data set fields in
 * turn.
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
    public partial class CashSaleFormPD : Form
    {
        /// <summary>
        /// Reassigned for each query in the Load handler, so after loading these hold the objects
        /// of the last query.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        DataSet ds;
        /// <summary>
        /// Filled by DPData. A null value is sent to SQL as an empty string through the ??
        /// fallbacks.
        /// </summary>
        public string fromdate;
        public string poscode;
        public string todate;
        public string Header;
        public string sno = "";
        public string rphead;
        public string active;
        public string session;
        public string firm;
        public string type;
        public CashSaleFormPD()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// The parameter order is from-date, POS code, to-date, session, firm, type, so the to-date
        /// comes third, not second. Both dates must be dd/mm/yyyy text to suit the style 103
        /// conversions, and the call must come before the form loads.
        /// </summary>
        public void DPData(string date, string pcode, string tdate,string ssn,string fm,string tp)
        {
            fromdate = date;
            poscode = pcode;
            todate = tdate;
            session = ssn;
            firm = fm;
            type = tp;
        }

        /// <summary>
        /// Fill opens and closes the connection around each query by itself. The finally block
        /// closes it on every exit, including after an exception. A failure at any step is only
        /// reported in a message box, and the viewer then keeps no report if binding was not
        /// reached.
        /// </summary>
        private void CashSaleFormPD_Load(object sender, EventArgs e)
        {
            try
            {
                String s1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // The first Admin row's CPrintText is kept, with empty text left as empty. The
                // fixed fallback text is used only when no Admin row exists.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                // Built from the raw date strings. An unset date adds nothing, so the header would
                // end in FROM  TO with empty gaps.
                this.Header = "CASH SALE FROM " + fromdate + " TO " + todate + "";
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
                // Exact match on the text True. No attribute row or a null Active value leaves
                // RPHEAD empty, and the header table is not queried.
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
                // Both branches run the same query and set the same three parameters. Only the
                // exact type Bill selects CashSaleReportPD.rpt, and every other value uses the
                // date report file.
                if (type == "Bill")
                {
                    // BETWEEN includes both ends, so setting from and to to the same day selects
                    // that day. A from-date later than the to-date returns no rows. The ORDER BY
                    // sorts by the text before the first digit of Bill_No, then by the remaining
                    // digits as an integer. For INV9 and INV12 the prefix is INV for both and the
                    // numbers are 9 and 12, so INV9 comes first. This needs each Bill_No to hold a
                    // digit and end in digits only.
                    string s = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load(@"C:\RENTARO\CashSaleReportPD.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("Header", this.Header);
                    rd.SetParameterValue("RPHEAD", this.rphead);
                    rd.SetParameterValue("FIRM", this.firm);
                    crystalReportViewer1.ReportSource = rd;
                }
                else
                {
                    // Identical to the query in the Bill branch, so the two report files receive
                    // rows with the same columns and order.
                    string s = "SELECT APOS_BillPrint.Bill_No, APOS_BillPrint.Amount, APOS_BillPrint.Discount,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.VAT, APOS_BillPrint.POS_Code, APOS_BillPrint.Date,APOS_BillPrint.Cash,APOS_BillPrint.Credit_Card,APOS_BillPrint.Loyality_Card,APOS_BillPrint.Wallet,APOS_BillPrint.Cust_Credit,APOS_BillPrint.Round_Value, APOS_SaleInfo.Company_Code, APOS_SaleInfo.Company_Name FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code where APOS_BillPrint.POS_Code=@pos and APOS_BillPrint.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_BillPrint.Bill_Status='Paid' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rd = new ReportDocument();
                    rd.Load(@"C:\RENTARO\CASHSALEDATEREPORT.rpt");
                    rd.SetDataSource(dt);
                    rd.SetParameterValue("Header", this.Header);
                    rd.SetParameterValue("RPHEAD", this.rphead);
                    rd.SetParameterValue("FIRM", this.firm);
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
        /// With KeyPreview set, the form sees Escape before the viewer does. Closing happens only
        /// after the user confirms with OK.
        /// </summary>
        private void CashSaleFormPD_KeyDown(object sender, KeyEventArgs e)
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
