/*
 * Builds and shows an item sales report for one POS code, date range, session and firm, optionally
 * narrowed to a range of item codes. A caller first stores the filters with SummaryData; showing
 * the form then runs the Load handler. That handler reads the print text, checks whether the
 * report attribute is active to pick a header, queries billing rows and binds them with three
 * parameters to a report document in the viewer. The form's fields carry the filters and looked-up
 * values from SummaryData to the Load handler, and Escape asks for confirmation before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class ItemSalePDForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string. Each
        /// Fill opens and closes it when it starts closed, and the Load handler also closes it in
        /// finally.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The adapter, table and data set are shared by every query in the Load handler, which
        /// assigns a fresh instance before each fill.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// SummaryData sets the filter fields, while the Load handler fills rphead, active and
        /// header.
        /// </summary>
        public string poscode, sdate, todate, fromcode, tocode, rphead, active, session, firm, header, typecheck;
        /// <summary>
        /// Holds CPrintText from the first Admin row of PCS_INFO, or a fixed credit string when no
        /// such row exists.
        /// </summary>
        public string sno = "";
        public ItemSalePDForm()
        {
            // CreateConnection must run before SqlCon is read, because the form's connection
            // copies its connection string.
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form loads, because the Load handler reads these fields. The
        /// dates stay strings and are parsed in SQL with style 103, which is dd/mm/yyyy.
        /// </summary>
        public void SummaryData(string pcode, string date, string tdate, string ficode, string ticode, string ssn, string fm,string tc)
        {
            poscode = pcode;
            sdate = date;
            todate = tdate;
            fromcode = ficode;
            tocode = ticode;
            session = ssn;
            firm = fm;
            typecheck = tc;
        }

        private void ItemSummaryPDForm_Load(object sender, EventArgs e)
        {
            try
            {
                string abc = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(abc, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = (String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) == true) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Northwind Softworks-5550100";
                }

                // When no attribute row exists, active defaults to "False". The check below is an
                // exact string match, so only "True" enables the custom header.
                string aq = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Item Sales Report'";
                da = new SqlDataAdapter(aq, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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

                if (active == "True")
                {
                    // rphead stays empty unless the attribute is active and a header row exists,
                    // and then it takes the first row's value.
                    string aqq = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(aqq, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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

                header = "Item Sale From " + sdate + " To " + todate;


                // If either item code bound is null or empty, the item filter is dropped, so one
                // bound on its own is ignored. Apart from that filter, both branches run the same
                // query, load the same report and set the same parameters.
                if (String.IsNullOrEmpty(fromcode) || String.IsNullOrEmpty(tocode))
                {
                    // Cancelled and Refund bills are left out. The join matches on POS_Code and
                    // Firm only, so a billing row appears once for every matching APOS_SaleInfo
                    // row.
                    string qry = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@sdate", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);


                    ReportDocument cryRpt = new ReportDocument();
                    // FIRM, RPHEAD and Header must match parameter names defined in this report
                    // file, or SetParameterValue throws.
                    cryRpt.Load(@"C:\RENTARO\ItemSummaryReportPD.rpt");

                    cryRpt.SetDataSource(dt);

                    cryRpt.SetParameterValue("FIRM", this.firm);
                    cryRpt.SetParameterValue("RPHEAD", this.rphead);
                    cryRpt.SetParameterValue("Header", this.header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // Both BETWEEN ranges include their end values.
                    string qry = " SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description,APOS_Billing.Item_Rate, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_SaleInfo.POS_Code,APOS_Billing.Date FROM APOS_Billing INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm where APOS_Billing.POS_Code=@poscode and APOS_Billing.Item_Code between @fromcode and @tocode and APOS_Billing.Date between Convert(DateTime,@sdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    // No null fallback is needed here, because the check above guarantees that
                    // both codes are non-empty.
                    da.SelectCommand.Parameters.AddWithValue("@fromcode", fromcode);
                    da.SelectCommand.Parameters.AddWithValue("@tocode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@sdate", sdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);



                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\ItemSummaryReportPD.rpt");

                    cryRpt.SetDataSource(dt);

                    cryRpt.SetParameterValue("FIRM", this.firm);
                    cryRpt.SetParameterValue("RPHEAD", this.rphead);
                    cryRpt.SetParameterValue("Header", this.header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex)
            {
                // On a failure the message is shown and the form stays open, with the viewer left
                // without a report.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed either way.
                con.Close();
            }
        }

        private void ItemSummaryPDForm_KeyDown(object sender, KeyEventArgs e)
        {
            // This fires even while the viewer has focus, because KeyPreview is set in the
            // designer.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
