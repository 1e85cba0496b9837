/*
 * Builds and shows a Crystal report of the cancelled bills for one date, POS code, session and
 * firm. DPData must be called before the form loads, because the load handler reads the date, POS
 * code, session and firm that it stores. On load, three lookups set the footer text, decide
 * whether a report header is turned on and fetch that header. The main query then fills a table
 * that becomes the report's data source, and four report parameters are set. Any error is shown in
 * a message box and the connection is closed at the end, while Escape asks before closing the
 * form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using Microsoft.Win32;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    public partial class DCancelledBillForm : Form
    {
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string sno = "";
        public string cdate;
        public string poscode;
        public string Header;
        public string active;
        public string rphead;
        public string cname;
        public string session;
        public string firm;
        public string def;
        public void DPData(string date, string pcode, string tdate, string ssn, string fm)
        {
            cdate = date;
            poscode = pcode;
            session = ssn;
            firm = fm;
        }
        public DCancelledBillForm()
        {
            // The connection string is copied from dlac.SqlCon after CreateConnection runs, so
            // this form uses its own SqlConnection built from those settings.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void DCancelledBillForm_Load(object sender, EventArgs e)
        {
            try
            {
                //---get footer------
                string count = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(count, con);
                ds = new DataSet();
                da.Fill(ds);
                // The footer comes from the first Admin row's CPrintText, and a null or empty
                // value becomes "". The fixed default text is used only when there is no Admin row
                // at all.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables[0].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Examplesoft-5550100000";
                }

                //----get report header active----
                string count1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Cancelled Bill Report' and Firm=@firm";
                da = new SqlDataAdapter(count1, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                // The Active value is kept as text. If there is no attribute row for this POS code
                // and firm, the header is treated as turned off.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                //----Get report header------
                if (active == "True")
                {
                    string count2 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm=@firm";
                    da = new SqlDataAdapter(count2, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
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

                //----Report Heading------
                Header = "Bill Cancelled Report on " + cdate;

                // Cancelled bills are matched on the date, parsed with style 103 (dd/mm/yyyy), and
                // on POS code, session and firm. Sorting splits Bill_No at its first digit and
                // orders first by the text prefix, then by the rest as an integer. For example,
                // CB2 and CB10 both give prefix CB, and then 2 sorts before 10, where plain text
                // order would put CB10 first.
                string query = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt ,APOS_Billing.Sett_Type, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date=Convert(DateTime,@cdate,103)  and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status='Cancelled' and APOS_BillPrint.POS_Code=@poscode and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@cdate", cdate);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode);
                da.SelectCommand.Parameters.AddWithValue("@session", session);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new DataTable();
                // Fill opens the closed connection for the query and closes it again afterwards.
                da.Fill(dt);

                CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The viewer keeps using the report document while the form is open, so it is
                // closed and disposed only when the form closes.
                this.FormClosed += (s, ev) => { rd.Close(); rd.Dispose(); };
                // The layout is loaded from a fixed disk path. The parameter names FIRM, Header,
                // RPHeader and SNO must match the ones defined in that report file.
                rd.Load(@"C:\RENTARO\BillCancelReport.rpt");
                rd.SetDataSource(dt);
                rd.SetParameterValue("FIRM", firm);
                rd.SetParameterValue("Header", Header);
                rd.SetParameterValue("RPHeader", rphead);
                rd.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = rd;
            }
            catch (SqlException te)
            {
                MessageBox.Show(te.Message.ToString());
            }
            catch (Exception te)
            {
                MessageBox.Show(te.Message.ToString());
            }
            finally
            {
                // This runs whether or not loading failed. Closing a connection that is already
                // closed is harmless.
                con.Close();
            }
        }

        private void DCancelledBillForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even while the viewer
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // Only OK closes the form; Cancel leaves the report open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
