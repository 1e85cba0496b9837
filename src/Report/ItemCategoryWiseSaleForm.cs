/*
 * Shows an item category sales report in a Crystal Reports viewer for one POS code, firm and
 * session over a date range. A caller stores the filters through DPData before the form is shown.
 * The Load handler then reads a footer text and an optional report header, fetches the billing
 * rows from SQL Server, and binds them to one of two report files. The report type picks the
 * detailed or summary layout, and an optional category range narrows the rows. Escape asks for
 * confirmation before the form closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public partial class ItemCategoryWiseSaleForm : Form
    {
        /// <summary>
        /// Built in the constructor from the connection string of a DataLAccess instance. The
        /// adapters open and close it themselves as they fill, so the handlers never open it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da; DataTable dt; DataSet ds;
        /// <summary>
        /// Filter values are public strings used exactly as passed: dates go to SQL as text, and
        /// rpttype and active are compared with exact, case-sensitive literals. sno holds the
        /// footer text sent as the SNO report parameter.
        /// </summary>
        DataLAccess dlac; public string fromdate, todate, fromcat, tocat, rpttype, poscode, active, rphead, session, firm, header; public string sno = "";
        public ItemCategoryWiseSaleForm()
        {
            // CreateConnection is called before SqlCon is read, and only its connection string is
            // copied into a separate SqlConnection for this form's queries.
            dlac = new DataLAccess(); dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the arguments, and nothing is queried until Load, so call this before the
        /// form is shown or every filter is still null. The argument order is POS code, category
        /// range, date range, report type, session, firm.
        /// </summary>
        public void DPData(string pcode, string fcat, string tcat, string frmdate, string tdate, string type, string ssn, string fm)
        {
            fromdate = frmdate; todate = tdate; fromcat = fcat; tocat = tcat; poscode = pcode; rpttype = type; session = ssn; firm = fm;
        }

        /// <summary>
        /// The steps run in order because later ones use earlier results: footer text first, then
        /// the Active flag that decides whether a header is fetched, then the data query chosen by
        /// rpttype and the category range. Any error is shown in a message box and leaves the
        /// viewer without a report.
        /// </summary>
        private void ItemCategoryWiseSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first row returned for the Admin level supplies the footer text.
                string strg = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(strg, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A null CPrintText reads as DBNull, whose ToString is empty, so the footer is
                    // blank instead of failing. The fixed text in the else branch applies only
                    // when no Admin row exists at all.
                    sno = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables[0].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Softworks-5550100001";
                }
                // Decides whether this POS code shows its custom header on this report. A missing
                // attribute row counts as inactive.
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
                // A bit column reads back as "True" or "False" through ToString. Only the exact
                // text "True" enables the header lookup, and any other value leaves rphead empty.
                if (active == "True")
                {
                    string srg = "select Report_Header from APOS_AllHeader where POS_Code=@POSCODE"; da = new SqlDataAdapter(srg, con); da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode ?? ""); ds = new DataSet();
                    da.Fill(ds); if (ds.Tables[0].Rows.Count > 0)
                    {
                        // If several header rows exist for the POS code, the first one returned is
                        // used.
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
                // Built from the date strings exactly as the caller passed them, before any SQL
                // conversion.
                header = "Category Wise Sale From " + fromdate + " To " + todate;
                // Only the exact, case-sensitive value "Detailed" selects the detailed layout. Any
                // other value, including null, falls through to the summary layout. Both layouts
                // receive the same columns.
                if (rpttype == "Detailed")
                {
                    // A category range applies only when both ends are given. If either end is
                    // null or empty, the query covers every category.
                    if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                    {
                        // Categories are matched by text, because Item_Category joins to the
                        // category master's Item_Description, not its code. Billing rows must
                        // match the item on code, POS code and firm. Convert style 103 reads the
                        // date parameters as dd/mm/yyyy, and BETWEEN includes both end days, so
                        // text in another order is misread or raises a conversion error.
                        // Cancelled, Refund and Finished bills are left out, and so are rows with
                        // no Bill_Status, since <> against NULL is unknown.
                        string qry = "SELECT APOS_Item_Category_Master.Item_Code, " +
                                     "APOS_Item_Category_Master.Item_Description, " +
                                     "APOS_Item_Master.Item_Category, " +
                                     "APOS_Item_Master.Item_Code as IMCode, " +
                                     "APOS_Item_Master.Description, " +
                                     "APOS_Billing.Bill_No, " +
                                     "APOS_Billing.Quantity, APOS_Billing.SubTotal, " +
                                     "APOS_Billing.Date, APOS_Billing.NetAmount " +
                                     "FROM APOS_Item_Master " +
                                     "INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category = APOS_Item_Category_Master.Item_Description " +
                                     "INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and " +
                                     "APOS_Item_Master.POS_Code=APOS_Billing.POS_Code and APOS_Item_Master.Firm=APOS_Billing.Firm " +
                                     "where APOS_Billing.POS_Code=@POSCODE " +
                                     "and APOS_Billing.Date between Convert(DateTime,@FDATE,103) and Convert(DateTime,@TDATE,103)  " +
                                     "and APOS_Billing.Firm=@FIRM and APOS_Billing.Session=@SESSION " +
                                     "and  APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' ";
                        da = new SqlDataAdapter(qry, con);
                        // Each parameter is sent as a string through AddWithValue. Nulls become
                        // empty text because a parameter whose value is null is not sent, and the
                        // query would then fail.
                        da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode ?? ""); da.SelectCommand.Parameters.AddWithValue("@FDATE", fromdate ?? ""); da.SelectCommand.Parameters.AddWithValue("@TDATE", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", firm ?? ""); da.SelectCommand.Parameters.AddWithValue("@SESSION", session ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        // The layout is loaded from a fixed absolute path. If the file is missing,
                        // Load throws and the catch block reports it.
                        cryrpt.Load(@"C:\RENTARO\ItemCategoryWiseDetailedSaleReport.rpt");
                        cryrpt.SetDataSource(dt);
                        // Parameter values are set after SetDataSource. The names must match the
                        // parameter fields defined in the .rpt file, or the call throws.
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                    else
                    {
                        // This is the query above plus an inclusive category filter, compared as
                        // text under the database collation. For example, with fcat "A" and tcat
                        // "C", "Bread" and "C" are included but "Cake" is not, because it sorts
                        // after "C".
                        string qry = "SELECT APOS_Item_Category_Master.Item_Code, " +
                                     "APOS_Item_Category_Master.Item_Description, " +
                                     "APOS_Item_Master.Item_Category, " +
                                     "APOS_Item_Master.Item_Code as IMCode, " +
                                     "APOS_Item_Master.Description, " +
                                     "APOS_Billing.Bill_No, " +
                                     "APOS_Billing.Quantity, APOS_Billing.SubTotal, " +
                                     "APOS_Billing.Date, APOS_Billing.NetAmount FROM APOS_Item_Master " +
                                     "INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category = APOS_Item_Category_Master.Item_Description " +
                                     "INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and " +
                                     "APOS_Item_Master.POS_Code=APOS_Billing.POS_Code and APOS_Item_Master.Firm=APOS_Billing.Firm " +
                                     "where APOS_Billing.POS_Code=@POSCODE " +
                                     "and APOS_Item_Master.Item_Category between @FRMCAT and @TOCAT " +
                                     "and APOS_Billing.Date between Convert(DateTime,@FDATE,103) and Convert(DateTime,@TDATE,103)  " +
                                     "and APOS_Billing.Firm=@FIRM and APOS_Billing.Session=@SESSION " +
                                     "and  APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' ";
                        da = new SqlDataAdapter(qry, con);
                        // fromcat and tocat need no null guard here, because this branch is
                        // reached only when both are non-empty.
                        da.SelectCommand.Parameters.AddWithValue("@FRMCAT", fromcat); da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                        da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode ?? ""); da.SelectCommand.Parameters.AddWithValue("@FDATE", fromdate ?? ""); da.SelectCommand.Parameters.AddWithValue("@TDATE", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", firm ?? ""); da.SelectCommand.Parameters.AddWithValue("@SESSION", session ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        cryrpt.Load(@"C:\RENTARO\ItemCategoryWiseDetailedSaleReport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                }
                else
                {
                    // Summary layout, with the same rule for the optional category range.
                    if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                    {
                        // Returns the same rows and columns as the detailed query. Only the report
                        // file it is bound to differs, so any difference in output comes from the
                        // summary layout.
                        string qry =
                             "SELECT APOS_Item_Category_Master.Item_Code, " +
                             "APOS_Item_Category_Master.Item_Description, " +
                             "APOS_Item_Master.Item_Category, " +
                             "APOS_Item_Master.Item_Code as IMCode, " +
                             "APOS_Item_Master.Description, " +
                             "APOS_Billing.Bill_No, " +
                             "APOS_Billing.Quantity, APOS_Billing.SubTotal, " +
                             "APOS_Billing.Date, APOS_Billing.NetAmount " +
                             "FROM APOS_Item_Master " +
                             "INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category = APOS_Item_Category_Master.Item_Description " +
                             "INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code and APOS_Item_Master.Firm=APOS_Billing.Firm " +
                             "where APOS_Billing.POS_Code=@POSCODE and APOS_Billing.Date between Convert(DateTime,@FDATE,103) and Convert(DateTime,@TDATE,103)  and APOS_Billing.Firm=@FIRM and APOS_Billing.Session=@SESSION and  APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' ";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode ?? ""); da.SelectCommand.Parameters.AddWithValue("@FDATE", fromdate ?? ""); da.SelectCommand.Parameters.AddWithValue("@TDATE", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", firm ?? ""); da.SelectCommand.Parameters.AddWithValue("@SESSION", session ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        cryrpt.Load(@"C:\RENTARO\ItemCategoryWiseSummarySaleReport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                    else
                    {
                        // Category-filtered summary query, using the same inclusive text range as
                        // the detailed branch.
                        string qry =
                             "SELECT APOS_Item_Category_Master.Item_Code, " +
                             "APOS_Item_Category_Master.Item_Description, " +
                             "APOS_Item_Master.Item_Category, " +
                             "APOS_Item_Master.Item_Code as IMCode, " +
                             "APOS_Item_Master.Description, " +
                             "APOS_Billing.Bill_No, " +
                             "APOS_Billing.Quantity, APOS_Billing.SubTotal, " +
                             "APOS_Billing.Date, APOS_Billing.NetAmount " +
                             "FROM APOS_Item_Master " +
                             "INNER JOIN APOS_Item_Category_Master ON APOS_Item_Master.Item_Category = APOS_Item_Category_Master.Item_Description " +
                             "INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code and APOS_Item_Master.Firm=APOS_Billing.Firm " +
                             "where APOS_Billing.POS_Code=@POSCODE and APOS_Item_Master.Item_Category  between @FRMCAT and @TOCAT and APOS_Billing.Date between Convert(DateTime,@FDATE,103) and Convert(DateTime,@TDATE,103)  and APOS_Billing.Firm=@FIRM and APOS_Billing.Session=@SESSION and  APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished'";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCAT", fromcat); da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                        da.SelectCommand.Parameters.AddWithValue("@POSCODE", poscode ?? ""); da.SelectCommand.Parameters.AddWithValue("@FDATE", fromdate ?? ""); da.SelectCommand.Parameters.AddWithValue("@TDATE", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FIRM", firm ?? ""); da.SelectCommand.Parameters.AddWithValue("@SESSION", session ?? "");
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryrpt = new ReportDocument();
                        cryrpt.Load(@"C:\RENTARO\ItemCategoryWiseSummarySaleReport.rpt");
                        cryrpt.SetDataSource(dt);
                        cryrpt.SetParameterValue("FIRM", firm);
                        cryrpt.SetParameterValue("RPHEAD", rphead);
                        cryrpt.SetParameterValue("Header", header);
                        cryrpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryrpt;
                    }
                }
            }
            catch (SqlException se)
            {
                // Database errors, including bad date text, land here. Other failures such as a
                // missing report file are caught below. In both cases the form still opens with an
                // empty viewer.
                MessageBox.Show(se.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                // Fill already returns the connection to its closed state, so closing it again
                // here is harmless.
                con.Close();
            }
        }

        /// <summary>
        /// Receives keys before the viewer because KeyPreview is set on the form. Only Escape is
        /// handled.
        /// </summary>
        private void ItemCategoryWiseSaleForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // The form closes only on OK. Cancel, or dismissing the box, keeps the report
                    // open.
                    if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        this.Close();
                    }
                    break;
            }
        }
    }
}
