/*
 * Shows a settlement ledger, for one customer or for all customers, in a Crystal Reports viewer.
 * The caller must pass dates, customer code, session and firm through Data before the form is
 * shown, because the Load handler reads those fields. Load first reads the print text from the
 * admin row of PCS_INFO. It then checks whether the Customer Ledger attribute is active for the
 * firm and, if so, takes that firm's report header. Finally it queries APOS_AR_CustSettlement
 * joined to APOS_Customer and binds the rows and three parameters to the report template shown in
 * the viewer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;


namespace POS.Report
{
    public partial class CustomerLedgerForm : Form
    {
        /// <summary>
        /// Starts with an empty connection string and is replaced in the constructor once the
        /// data-access helper has created its connection.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The adapter, DataTable and DataSet are reassigned fresh by each query in Load, so no
        /// rows or parameters carry over from one query to the next.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Date strings exactly as passed to Data. SQL Server converts them with style 103, so they
        /// must read day, month, year in that order (dd/mm/yyyy).
        /// </summary>
        public string fromdate;
        public string todate;
        public string custcode;
        public string Header;
        public string Header1;
        public string session;
        public string firm;
        /// <summary>
        /// Holds the Active column's text for the firm's Customer Ledger attribute, or "False" when
        /// no row exists. Only the exact text "True" enables the report header.
        /// </summary>
        public string active;
        /// <summary>
        /// Passed to the report as RPHEAD. It stays empty unless the attribute is active and the
        /// firm has an APOS_AllHeader row.
        /// </summary>
        public string rphead;
        /// <summary>
        /// Holds the print text from PCS_INFO, or a fixed fallback text when that table has no
        /// admin row.
        /// </summary>
        public string sno = "";

        /// <summary>
        /// Has the helper create its connection, then copies only the connection string, so this
        /// form works on its own SqlConnection.
        /// </summary>
        public CustomerLedgerForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the report criteria. This must run before the form loads, since Load reads these
        /// fields and receives the values no other way.
        /// </summary>
        public void Data(string fdate, string tdate, string ccode, string ssn, string fm)
        {
            fromdate = fdate;
            todate = tdate;
            custcode = ccode;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Runs on first show. Fill opens the shared connection when it is closed and closes it
        /// again, so each query stands alone. Any exception, SQL or otherwise, stops the remaining
        /// steps and shows its message, and the viewer then gets no report.
        /// </summary>
        private void CustomerLedgerForm_Load(object sender, EventArgs e)
        {
            try
            {
                string ss = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(ss, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // DBNull.ToString returns an empty string, so a null or an empty CPrintText
                    // both leave sno empty.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                                
                // The firm is spliced into the SQL text. Doubling each single quote keeps a name
                // with an apostrophe inside one string literal. A null firm throws here and lands
                // in the general catch.
                string s1 = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Customer Ledger'";
                da = new SqlDataAdapter(s1, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A bit column comes back as a bool whose ToString gives "True" or "False",
                    // which the comparison below expects. A DBNull value gives an empty string and
                    // counts as inactive.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                if (active == "True")
                {
                    string s = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(s, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // If several header rows match the firm, the first row returned is used.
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

                // With a null or empty customer code, this branch covers every customer's
                // settlements in the date range except mode CashHand.
                if (string.IsNullOrEmpty(custcode))
                {
                    // Built from the raw date strings, so the report shows them exactly as the
                    // caller passed them.
                    Header = "Customer Ledger from " + fromdate + " to " + todate;

                    // The INNER JOIN drops settlements whose Cust_Code has no APOS_Customer row.
                    // BETWEEN includes both ends, but each converted bound falls at midnight, so a
                    // Received_Date with a later time on the to-date lies outside the range.
                    string query = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date,APOS_AR_CustSettlement.ACR,APOS_AR_CustSettlement.Member_Credit,APOS_AR_CustSettlement.MemParty_Credit,APOS_AR_CustSettlement.Staff_Credit,APOS_AR_CustSettlement.Paid_Coupon,APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Transfer_Amt,APOS_AR_CustSettlement.Location,APOS_Customer.Cust_Identifier FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer on APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code where APOS_AR_CustSettlement.Received_Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_AR_CustSettlement.Settlement_Mode!='CashHand'";
                    da = new SqlDataAdapter(query, con);
                    // A null date becomes an empty string so the parameter always carries a value.
                    // The string is converted to a date on the server, not here.
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", (object)fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", (object)todate ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    // Loaded from a fixed path on the local drive. If the file is missing, the
                    // load throws and the general catch shows the message.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument repdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    repdoc.Load("C:\\RENTARO\\CustomerLedgerReport.rpt");
                    repdoc.SetDataSource(dt);
                    // The names Header, FIRM and RPHEAD must match the parameter names defined in
                    // the template.
                    repdoc.SetParameterValue("Header", Header);
                    repdoc.SetParameterValue("FIRM", firm);
                    repdoc.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = repdoc;
                }
                else
                {
                    // Same text as the all-customer header; the selected customer code does not
                    // appear in it.
                    Header = "Customer Ledger from " + fromdate + " to " + todate;

                    // Identical to the all-customer query plus Cust_Code=@custcode, so only that
                    // customer's settlements in the range remain, still excluding CashHand.
                    string query = "SELECT APOS_AR_CustSettlement.AR_ReceiptNo, APOS_AR_CustSettlement.Cust_Code, APOS_AR_CustSettlement.Cust_Name, APOS_AR_CustSettlement.Settlement_Mode, APOS_AR_CustSettlement.Received_Date,APOS_AR_CustSettlement.ACR,APOS_AR_CustSettlement.Member_Credit,APOS_AR_CustSettlement.MemParty_Credit,APOS_AR_CustSettlement.Staff_Credit,APOS_AR_CustSettlement.Paid_Coupon,APOS_AR_CustSettlement.Loyality_Card, APOS_AR_CustSettlement.Cash_Amt, APOS_AR_CustSettlement.CrCard_Amt, APOS_AR_CustSettlement.Cheque_Amt, APOS_AR_CustSettlement.Credit_Amt, APOS_AR_CustSettlement.Status, APOS_AR_CustSettlement.Transfer_Amt,APOS_AR_CustSettlement.Location,APOS_Customer.Cust_Identifier FROM APOS_AR_CustSettlement INNER JOIN APOS_Customer on APOS_AR_CustSettlement.Cust_Code=APOS_Customer.Cust_Code where APOS_AR_CustSettlement.Cust_Code=@custcode and APOS_AR_CustSettlement.Received_Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_AR_CustSettlement.Settlement_Mode!='CashHand'";
                    da = new SqlDataAdapter(query, con);
                    // custcode is non-empty in this branch, so it goes in without a null guard.
                    da.SelectCommand.Parameters.AddWithValue("@custcode", custcode);
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", (object)fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", (object)todate ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument repdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    repdoc.Load("C:\\RENTARO\\CustomerLedgerReport.rpt");
                    repdoc.SetDataSource(dt);
                    repdoc.SetParameterValue("Header", Header);
                    repdoc.SetParameterValue("FIRM", firm);
                    repdoc.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = repdoc;
                }
            }
            catch (SqlException se)
            {
                // SQL failures, such as a date string that style 103 cannot convert, end up here
                // and show only the server's message.
                System.Windows.Forms.MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close on a connection that is already closed has no effect, so the connection
                // ends closed whichever step failed.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler even while the viewer
        /// has focus. Choosing Cancel keeps the form open.
        /// </summary>
        private void CustomerLedgerForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (System.Windows.Forms.MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
