/*
 * Lists billed items for one point of sale, firm, session and date range in a Crystal Reports
 * viewer, optionally narrowed to a range of customer codes. Data must run before the form is
 * shown, because the Load handler reads the criteria from the fields it sets. Load reads the admin
 * print text, then uses the Customer Wise Sale Report attribute for this point of sale and firm to
 * decide whether to fetch a report header. The sale query joins APOS_Billing to APOS_Customer and
 * skips cancelled and refunded bills. Its rows and three parameters feed the report template shown
 * in the viewer.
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
    public partial class CustomerWiseSaleForm : Form
    {
        /// <summary>
        /// Starts with an empty connection string and is replaced in the constructor with one built
        /// from the helper's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();       
        /// <summary>
        /// The adapter, DataTable and DataSet are reassigned fresh for each query in Load.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Filters the attribute lookup, the header lookup and the sale query; a null value is sent
        /// as an empty string.
        /// </summary>
        public string poscode;
        /// <summary>
        /// Customer code bounds. If either bound is null or empty, the sale query covers every
        /// customer; otherwise both bounds apply, inclusively.
        /// </summary>
        public string fromcust;
        public string tocust;
        public string Header;
        /// <summary>
        /// Date strings converted on the server with style 103, so they must read dd/mm/yyyy.
        /// </summary>
        public string fromdate;
        public string todate;
        public string session;
        public string firm;
        /// <summary>
        /// Holds the attribute's Active text; only the exact text "True" turns on the header
        /// lookup.
        /// </summary>
        public string active;
        public string rphead;
        public string sno = "";

        public CustomerWiseSaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the seven criteria in the order given. Load relies on them being set before the
        /// form appears.
        /// </summary>
        public void Data(string pcode, string fcust, string tcust, string fdate, string tdate, string ssn, string fm)
        {
            poscode = pcode;
            fromcust = fcust;
            tocust = tcust;
            fromdate = fdate;
            todate = tdate;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Runs on first show. Fill opens and closes the shared connection itself for each query.
        /// Any exception stops the remaining steps and shows its message, so the viewer then gets
        /// no report.
        /// </summary>
        private void CustomerWiseSaleForm_Load(object sender, EventArgs e)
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
                                
                // The attribute row must match both point of sale and firm. poscode goes in as a
                // parameter, while firm is spliced in with its single quotes doubled; a null firm
                // throws here.
                string s1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Customer Wise Sale Report' and Firm='" + firm.Replace("'", "''") + "'";
                da = new SqlDataAdapter(s1, con);
                // Each new adapter needs its own @poscode, because parameters belong to a command
                // and do not carry over from the previous one.
                da.SelectCommand.Parameters.AddWithValue("@poscode", (object)poscode ?? "");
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
                // A missing row, a DBNull value or any text other than "True" leaves the header
                // empty.
                if (active == "True")
                {
                    string s = "select Report_Header from APOS_AllHeader where POS_Code=@poscode and Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(s, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", (object)poscode ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // If several header rows match, the first row returned is used.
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

                // This branch runs when either bound is missing, so giving only a from-code still
                // lists every customer.
                if (string.IsNullOrEmpty(fromcust) || string.IsNullOrEmpty(tocust))
                {
                    Header = "Customer Wise Sale Report from " + fromdate + " to " + todate;

                    // Rows with a NULL Bill_Status fail both != tests under SQL's three-valued
                    // logic and are dropped too. The INNER JOIN keeps only bills whose Cust_Code
                    // matches a customer row. BETWEEN on the converted dates includes both ends,
                    // each at midnight.
                    string query = "SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Billing.POS_Code, APOS_Billing.Date,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Firm='" + firm.Replace("'", "''") + "' and APOS_Billing.Session=@session";

                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", (object)poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", (object)fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", (object)todate ?? "");
                    // A null session is sent as an empty string, which then matches only bills
                    // whose Session is empty.
                    da.SelectCommand.Parameters.AddWithValue("@session", (object)session ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument repdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // Loaded from a fixed path; a missing file throws and the general catch shows
                    // the message.
                    repdoc.Load("C:\\RENTARO\\CustomerWiseSaleReport.rpt");
                    // Registered so the document is closed and disposed when the form closes. One
                    // handler is added for each document loaded here.
                    this.FormClosed += (o, ev) => { repdoc.Close(); repdoc.Dispose(); };
                    repdoc.SetDataSource(dt);
                    repdoc.SetParameterValue("Header", Header);
                    repdoc.SetParameterValue("FIRM", firm);
                    repdoc.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = repdoc;
                }
                else
                {
                    Header = "Customer Wise Sale Report from " + fromdate + " to " + todate;

                    // If Cust_Code is a text column, BETWEEN compares by collation order. With
                    // bounds C1 and C5, C10 sorts between them and is included, while C6 is not. A
                    // from-code that sorts after the to-code matches nothing.
                    string query = "SELECT APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Billing.POS_Code, APOS_Billing.Date,APOS_Customer.Cust_Code,APOS_Customer.Cust_Name,APOS_Customer.Title,APOS_Customer.Cust_Identifier FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Customer.Cust_Code between @fromcust and @tocust and APOS_Billing.Firm='" + firm.Replace("'", "''") + "' and APOS_Billing.Session=@session";

                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", (object)poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@fromdate", (object)fromdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", (object)todate ?? "");
                    // Both bounds are non-empty in this branch, so they go in without a null
                    // guard.
                    da.SelectCommand.Parameters.AddWithValue("@fromcust", fromcust);
                    da.SelectCommand.Parameters.AddWithValue("@tocust", tocust);
                    da.SelectCommand.Parameters.AddWithValue("@session", (object)session ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument repdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    repdoc.Load("C:\\RENTARO\\CustomerWiseSaleReport.rpt");
                    this.FormClosed += (o, ev) => { repdoc.Close(); repdoc.Dispose(); };
                    repdoc.SetDataSource(dt);
                    repdoc.SetParameterValue("Header", Header);
                    repdoc.SetParameterValue("FIRM", firm);
                    repdoc.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = repdoc;
                }
            }
            catch (SqlException se)
            {
                // Conversion errors from a badly formed date string arrive here as SqlException,
                // and only the server message is shown.
                System.Windows.Forms.MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close has no effect on a connection Fill has already closed, so the connection
                // ends closed on every path.
                con.Close();
            }
        }
        
        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler even while the viewer
        /// has focus. Choosing Cancel keeps the form open.
        /// </summary>
        private void CustomerWiseSaleForm_KeyDown(object sender, KeyEventArgs e)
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
