/*
 * Shows an item bill history as a Crystal report inside a viewer docked over the whole form. A
 * caller passes the selection through DATA, which copies combo-box text and strings into fields.
 * The Load handler then uses those fields in order: it checks whether a custom report header is
 * enabled for the POS code and firm, queries billing rows joined to customer and purchase-master
 * data, and binds them to a detailed or summary report file. DATA must run before the form loads,
 * because Load calls a method on reporttype and converts the date strings; without it the
 * resulting exception is caught and shown in a message box. Pressing Escape asks for confirmation
 * before closing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;



using System.Net.Mail;

namespace POS.Report
{
    public partial class BillHistoryForm : Form
    {

        /// <summary>
        /// Replaced in the constructor with a connection built from DataLAccess's connection
        /// string. Every adapter in Load shares it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Each query in Load replaces these, so they only hold the most recent query's adapter and
        /// results.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Filled in Load from the first admin row of PCS_INFO, or a fixed text when there is no
        /// admin row.
        /// </summary>
        string sno = "";

        /// <summary>
        /// Kept as text. Load converts both with Convert.ToDateTime under the current culture, so
        /// they must be in a format that culture parses. The report header also embeds them exactly
        /// as passed.
        /// </summary>
        string frmdate;
        string todate;
        string poscode;

        string Header;
        string CMPHeader;

        /// <summary>
        /// Item code bounds. The range filter is applied only when both are non-empty.
        /// </summary>
        string frmcode;
        string tocode;

        /// <summary>
        /// Only the exact text "Detailed" selects the detailed layout. Any other text, including
        /// the same word in different casing, selects the summary layout.
        /// </summary>
        string reporttype;

        string session;

        string firm;

        /// <summary>
        /// Holds the text "True" or "False" taken from APOS_ARAttributes.Active for the BILL
        /// HISTORY attribute, and decides whether rphead is looked up.
        /// </summary>
        string active;

        /// <summary>
        /// Passed to the report as RPHEAD. It is empty when the header attribute is inactive or no
        /// header row exists.
        /// </summary>
        string rphead;

        public BillHistoryForm()
        {
            // CreateConnection has to run before SqlCon is read. Only its connection string is
            // reused, so this form gets its own connection object.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }


        /// <summary>
        /// Reads the combo boxes' Text at call time, so later edits in the caller's controls do not
        /// change the report. A null combo box throws here.
        /// </summary>
        public void DATA(ComboBox cmbPOS,string fdate,string tdate,ComboBox fcode,ComboBox tcode,ComboBox type,string ssn,string fm)
        {
            poscode = cmbPOS.Text;
            frmdate = fdate;
            todate = tdate;

            frmcode = fcode.Text;
            tocode = tcode.Text;

            reporttype = type.Text;

            session = ssn;

            firm = fm;
        }

        private void BillHistoryForm_Load(object sender, EventArgs e)
        {
            try
            {
                //FIND SMS NO
                string smscheck = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                // When the connection is closed, Fill opens and closes it itself, so no explicit
                // Open is needed.
                da = new SqlDataAdapter(smscheck, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                     // Only the first admin row is used. A NULL CPrintText also ends up as "",
                     // because DBNull.ToString() returns an empty string.
                     sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Vendor-0000000000";
                }

                //Check Header 
                string countchk = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='BILL HISTORY' and Firm=@Firm";
                da = new SqlDataAdapter(countchk, con);
                // A null field is sent as SQL NULL. Because "= NULL" never matches, such a call
                // finds no row, and active becomes "False".
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A bit column converts to "True" or "False", and the comparison that follows
                    // is case-sensitive.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();

                    
                }
                else
                {
                    active = "False";
                }

                //Check Header 
                if (active == "True")
                {
                    // Only the first header row for this POS code and firm is used.
                    string headerno = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(headerno, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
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

                //Header Selection
                Header = "Item Bill History From " + frmdate + " To " + todate;


                // There are four branches, detailed or summary crossed with a code range or none.
                // They run the same two queries and differ only in the .rpt file loaded.
                if (reporttype.Equals("Detailed"))
                {
                    // If either bound is empty, no item-code filter is applied at all, even when
                    // the other bound is filled.
                    if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                    {
                        // Excludes the Cancelled, Refund and Finished statuses. The inner joins
                        // drop billing rows whose customer or item has no match. BETWEEN includes
                        // both end dates.
                        string select = "SELECT  APOS_Billing.NetAmount,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.Rate,APOS_Billing.Bill_No,APOS_Customer.Cust_Name,APOS_PurchaseMaster.Item_Description FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code and APOS_Billing.POS_Code=APOS_Customer.POS_Code INNER JOIN APOS_PurchaseMaster on APOS_Billing.Firm=APOS_PurchaseMaster.Firm and APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(select, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        // An unparsable date throws FormatException, which the general catch below
                        // shows as a message.
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument report = new ReportDocument();
                        // Loaded from a fixed path. The filled table is bound first, then the
                        // three parameters are set, before the report is handed to the viewer.
                        report.Load("C:\\RENTARO\\BillHistoryDetailedReport.rpt");
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", Header);
                        report.SetParameterValue("FIRM", firm);
                        report.SetParameterValue("RPHEAD", rphead);
                        crystalReportViewer1.ReportSource = report;
                    }
                    else
                    {
                        // Adds Item_Code BETWEEN, which compares strings rather than numbers. For
                        // example, the bounds "A10" and "A20" also include "A100", since "A100"
                        // sorts after "A10" and before "A20".
                        string select = "SELECT  APOS_Billing.NetAmount,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.Rate,APOS_Billing.Bill_No,APOS_Customer.Cust_Name,APOS_PurchaseMaster.Item_Description FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code and APOS_Billing.POS_Code=APOS_Customer.POS_Code INNER JOIN APOS_PurchaseMaster on APOS_Billing.Firm=APOS_PurchaseMaster.Firm and APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Item_Code between @FROMCODE and @TOCODE and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(select, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@FROMCODE", frmcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument report = new ReportDocument();
                        report.Load("C:\\RENTARO\\BillHistoryDetailedReport.rpt");
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", Header);
                        report.SetParameterValue("FIRM", firm);
                        report.SetParameterValue("RPHEAD", rphead);
                        crystalReportViewer1.ReportSource = report;
                    }
                }
                else
                {
                    // The summary branch repeats the detailed queries. Only the report file
                    // differs.
                    if (string.IsNullOrEmpty(frmcode) || string.IsNullOrEmpty(tocode))
                    {
                        string select = "SELECT  APOS_Billing.NetAmount,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.Rate,APOS_Billing.Bill_No,APOS_Customer.Cust_Name,APOS_PurchaseMaster.Item_Description FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code and APOS_Billing.POS_Code=APOS_Customer.POS_Code INNER JOIN APOS_PurchaseMaster on APOS_Billing.Firm=APOS_PurchaseMaster.Firm and APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(select, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument report = new ReportDocument();
                        report.Load("C:\\RENTARO\\BillHistorySummaryReport.rpt");
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", Header);
                        report.SetParameterValue("FIRM", firm);
                        report.SetParameterValue("RPHEAD", rphead);
                        crystalReportViewer1.ReportSource = report;
                    }
                    else
                    {
                        string select = "SELECT  APOS_Billing.NetAmount,APOS_Billing.Date,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.Rate,APOS_Billing.Bill_No,APOS_Customer.Cust_Name,APOS_PurchaseMaster.Item_Description FROM APOS_Billing INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code and APOS_Billing.POS_Code=APOS_Customer.POS_Code INNER JOIN APOS_PurchaseMaster on APOS_Billing.Firm=APOS_PurchaseMaster.Firm and APOS_Billing.Item_Code=APOS_PurchaseMaster.Item_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FROMDATE and @TODATE and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Item_Code between @FROMCODE and @TOCODE and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(select, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@FROMCODE", frmcode);
                        da.SelectCommand.Parameters.AddWithValue("@TOCODE", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument report = new ReportDocument();
                        report.Load("C:\\RENTARO\\BillHistorySummaryReport.rpt");
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", Header);
                        report.SetParameterValue("FIRM", firm);
                        report.SetParameterValue("RPHEAD", rphead);
                        crystalReportViewer1.ReportSource = report;
                    }
                }
            }
            catch (SqlException sqe)
            {
                // Any failure ends Load before ReportSource is set, so the viewer stays empty
                // after the message.
                MessageBox.Show(sqe.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on failure. Closing an already closed connection does
                // nothing.
                con.Close();
            }
        }

        private void BillHistoryForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even while the viewer
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {

                DialogResult result = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (result == DialogResult.OK)
                {
                    this.Close();
                }
                // Choosing Cancel leaves the form open. Keys other than Escape are not handled
                // here.
                return;
            }
        }
    }
}
