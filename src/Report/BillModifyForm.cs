/*
 * Builds and shows a report of modified bills for one POS code, firm and session over a date
 * range. The caller passes these filters through DPData, and the Load handler reads them
 * afterwards. It checks whether a report header is enabled and reads the header and footer text.
 * It then runs one query for the bills with their original lines and one for the modified lines,
 * and binds both results plus four text parameters to a Crystal Reports document in the viewer.
 * All queries share the form's own connection.
 */
using System;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class BillModifyForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data-access helper's
        /// connection string. Every adapter in the Load handler runs on it, and the finally block
        /// closes it.
        /// </summary>
        private System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private System.Data.SqlClient.SqlDataAdapter da;
        /// <summary>
        /// Main report query. It yields one row per original bill line, joined with that bill's
        /// printed totals.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter daBILLING;
        /// <summary>
        /// Subreport query. It yields the modified line items with the modified bill totals.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter daBILLMODIFY;
        private System.Data.DataTable dt;
        private System.Data.DataSet ds;
        private System.Data.DataSet dsBILLMODIFY;
        /// <summary>
        /// Filled by DPData and by the Load handler. Header, rphead, firm and sno are passed to the
        /// report as parameters, and the rest are used as query filters.
        /// </summary>
        public string fdate, poscode, todate, Header, type, active, rphead, session, firm, sno;

        public BillModifyForm()
        {
            // The helper has to create its connection first, because only its connection string is
            // copied into a separate SqlConnection for this form.
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Load reads these fields, so this method must run before the form is shown. The two date
        /// strings are passed to SQL Server's style 103 conversion, which expects day/month/year
        /// text.
        /// </summary>
        public void DPData(string date, string tdate, string pcode, string ssn, string fm)
        {
            fdate = date;
            todate = tdate;
            poscode = pcode;
            session = ssn;
            firm = fm;
        }

        private void BillModifyForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads the on/off flag for the "Bill Modified Report" attribute of this POS code
                // and firm. It decides whether the stored report header is printed.
                string selectcmd = "Select Active from APOS_ARAttributes where POS_Code=@POS_Code" +
                               " and Attributes=@Attributes and Firm=@Firm";

                da = new System.Data.SqlClient.SqlDataAdapter(selectcmd, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Bill Modified Report");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new System.Data.DataSet();
                // Fill opens the connection when it is closed and closes it again afterwards, so
                // no explicit Open is needed before each query.
                da.Fill(ds, "APOS_ARAttributes");

                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    // Only the first matching row counts. The flag is compared as text, so it must
                    // read exactly "True" for the header to be fetched.
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    // A missing attribute row is treated as disabled.
                    active = "False";
                }

                // With the attribute disabled or missing, rphead stays empty and the header table
                // is never queried.
                if (active == "True")
                {
                    string selectcmd1 = "Select Report_Header from APOS_AllHeader where POS_Code=@POS_Code" +
                                   " and Firm=@Firm";

                    da = new System.Data.SqlClient.SqlDataAdapter(selectcmd1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "APOS_AllHeader");

                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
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

                // The footer text comes from the first Admin row of PCS_INFO.
                string selectcmd2 = "Select Office_PhoneNo,CPrintText from PCS_INFO " +
                                    "where User_Level='Admin'";
                da = new System.Data.SqlClient.SqlDataAdapter(selectcmd2, con);
                ds = new System.Data.DataSet();
                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A NULL column gives DBNull, and its ToString is empty. So NULL and blank
                    // text both give an empty footer, and the fixed fallback below is used only
                    // when no Admin row exists.
                    if (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()))
                        sno = "";
                    else
                        sno = ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Soft-0000000000";
                }

                // Built from the raw input strings, so the title shows the dates exactly as the
                // caller passed them.
                Header = "Bill Modified Report from " + fdate + " to " + todate;

                // The first inner join pairs each printed bill with its line items on bill number,
                // POS code, session and firm. The second join keeps only bills that have at least
                // one modification record, and the status filters drop cancelled, finished and
                // refunded bills. A bill with several modification records would repeat its lines
                // once per record. Grouping by every selected column folds those repeats back to
                // one row per distinct line.
                string selectcmd3 = "SELECT  APOS_Billing.Bill_No, APOS_Billing.Item_Code," +
                                    " APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, " +
                                    "APOS_Billing.Discount_Percentage, APOS_Billing.Rate, APOS_Billing.VAT_Percentage, " +
                                    "APOS_Billing.Discount, APOS_Billing.Item_Rate, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, " +
                                    "APOS_Billing.NonTax_Amt, APOS_Billing.NetAmount, APOS_Billing.POS_Code, APOS_Billing.Tax_Code, " +
                                    "APOS_Billing.Cust_Code, APOS_Billing.VT, APOS_Billing.VT_Value, APOS_Billing.ST, APOS_Billing.ST_Value, " +
                                    "APOS_Billing.MRP, APOS_Billing.ITYPE, APOS_Billing.CessPer, APOS_Billing.CessAmt, APOS_Billing.TRDDISCPER," +
                                    "APOS_Billing.TRDDISCAMT, APOS_BillPrint.Bill_No AS BPBILLNO, APOS_BillPrint.SubTotal AS BPSUBTOT, APOS_BillPrint.Amount, " +
                                    "APOS_BillPrint.VAT AS BPVAT, APOS_BillPrint.Discount AS BPDISCOUNT," +
                                    "APOS_BillPrint.Special_DiscAmt, APOS_BillPrint.POS_Code AS BPPOSCODE , APOS_BillPrint.Date, " +
                                    "APOS_BillPrint.Taxable_Amt AS BPTAXAMT, APOS_BillPrint.NonTax_Amt AS BPNONTAX, APOS_BillPrint.RoundOff, " +
                                    "APOS_BillPrint.Bill_Status, APOS_BillPrint.Sett_Mode, APOS_BillPrint.Sale_Person, APOS_BillPrint.BillModify_Person, " +
                                    "APOS_BillPrint.Billing_Time, APOS_BillPrint.BillModify_Time, APOS_BillPrint.BillModify_Date, APOS_BillPrint.BillCancel_Date, " +
                                    "APOS_BillPrint.Cust_Code AS BPCCODE, APOS_BillPrint.VT_Value AS BPVTVAL, APOS_BillPrint.ST_Value AS BPSTVAL, APOS_BillPrint.Round_Value " +
                                    "FROM APOS_BillPrint INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No=APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and" +
                                    " APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN" +
                                    " APOS_BillModifyPrint ON APOS_BillPrint.Bill_No = APOS_BillModifyPrint.Bill_No and APOS_BillPrint.POS_Code = APOS_BillModifyPrint.POS_Code and" +
                                    " APOS_BillPrint.Session = APOS_BillModifyPrint.Session and APOS_BillPrint.Firm = APOS_BillModifyPrint.Firm where " +
                                    " APOS_BillPrint.POS_Code=@POS_Code" +
                                    " and APOS_BillPrint.BillModify_Date between Convert(DateTime,@FromDate" +
                                    ",103) and Convert(DateTime,@ToDate" +
                                    ",103) and APOS_BillPrint.Bill_Status<>'Cancelled' " +
                                    " and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Bill_Status<>'Refund' and " +
                                    " APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm group by APOS_Billing.Bill_No, APOS_Billing.Item_Code," +
                                    " APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, " +
                                    " APOS_Billing.Discount_Percentage, APOS_Billing.Rate, APOS_Billing.VAT_Percentage," +
                                    " APOS_Billing.Discount, APOS_Billing.Item_Rate, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, " +
                                    " APOS_Billing.NonTax_Amt, APOS_Billing.NetAmount, APOS_Billing.POS_Code, APOS_Billing.Tax_Code, " +
                                    " APOS_Billing.Cust_Code, APOS_Billing.VT, APOS_Billing.VT_Value, APOS_Billing.ST, APOS_Billing.ST_Value, " +
                                    " APOS_Billing.MRP, APOS_Billing.ITYPE, APOS_Billing.CessPer, APOS_Billing.CessAmt, APOS_Billing.TRDDISCPER," +
                                    " APOS_Billing.TRDDISCAMT, APOS_BillPrint.Bill_No, APOS_BillPrint.SubTotal, APOS_BillPrint.Amount, " +
                                    " APOS_BillPrint.VAT, APOS_BillPrint.Discount," +
                                    " APOS_BillPrint.Special_DiscAmt, APOS_BillPrint.POS_Code, APOS_BillPrint.Date, " +
                                    " APOS_BillPrint.Taxable_Amt, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.RoundOff, " +
                                    " APOS_BillPrint.Bill_Status, APOS_BillPrint.Sett_Mode, APOS_BillPrint.Sale_Person, APOS_BillPrint.BillModify_Person, " +
                                    " APOS_BillPrint.Billing_Time, APOS_BillPrint.BillModify_Time, APOS_BillPrint.BillModify_Date, APOS_BillPrint.BillCancel_Date, " +
                                    " APOS_BillPrint.Cust_Code, APOS_BillPrint.VT_Value, APOS_BillPrint.ST_Value, APOS_BillPrint.Round_Value";

                // The same five filter values are bound to this query and to the subreport query,
                // so both cover the same set of bills.
                daBILLING = new System.Data.SqlClient.SqlDataAdapter(selectcmd3, con);
                daBILLING.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                daBILLING.SelectCommand.Parameters.AddWithValue("@FromDate", fdate);
                daBILLING.SelectCommand.Parameters.AddWithValue("@ToDate", todate);
                daBILLING.SelectCommand.Parameters.AddWithValue("@Session", session);
                daBILLING.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new System.Data.DataTable();
                daBILLING.Fill(dt);

                // The modified lines are matched to their modification header on bill number and
                // voucher as well as POS code, session and firm. Each voucher therefore keeps its
                // own lines. The aliases keep these columns apart from the main query's columns in
                // the subreport. There is no grouping here, so a bill modified twice contributes
                // both vouchers' lines.
                string selectcmd4 = "select APOS_BillModify.Item_Code AS BMICODE, APOS_BillModify.Item_Description AS BMIDESC," +
                                    "APOS_BillModify.Quantity AS BMQTY, APOS_BillModify.SubTotal AS BMSTOTAL, APOS_BillModify.Discount_Percentage AS BPDISCPERC," +
                                    "APOS_BillModify.Rate AS BMRATE, APOS_BillModify.VAT_Percentage AS BMVATPERC, APOS_BillModify.Discount AS BMDISC," +
                                    "APOS_BillModify.VAT AS BMVAT , APOS_BillModify.Taxable_Amt AS BMTAXAMT, APOS_BillModify.NonTax_Amt AS BMNONTAXAMT," +
                                    "APOS_BillModify.NetAmount AS BMNETAMT, APOS_BillModify.POS_Code AS BMPOSCODE, APOS_BillModify.Tax_Code AS BMTAXCODE, APOS_BillModify.MRP AS BMMRP," +
                                    "APOS_BillModify.Item_Rate AS BMIRATE, APOS_BillModify.VT AS BMVT, APOS_BillModify.VT_Value AS BMVTVAL, APOS_BillModify.ST AS BMST," +
                                    "APOS_BillModify.ST_Value AS BMSTVAL, APOS_BillModify.CessPer AS BMCESSPER, APOS_BillModify.CessAmt AS BMCESSAMT, APOS_BillModify.BMVoucher, " +
                                    "APOS_BillModifyPrint.Bill_No AS BMPBILLNO, APOS_BillModifyPrint.SubTotal AS BMPSTOTAL, APOS_BillModifyPrint.Amount AS BMPAMOUNT, APOS_BillModifyPrint.Discount AS BMPDISC," +
                                    "APOS_BillModifyPrint.Special_DiscAmt AS BMPSPDISCAMT, APOS_BillModifyPrint.VAT AS BMPVAT , APOS_BillModifyPrint.POS_Code AS BMPPOSCODE, APOS_BillModifyPrint.Date AS BMPDATE," +
                                    "APOS_BillModifyPrint.BPModifyDate, APOS_BillModifyPrint.Taxable_Amt AS BMPTAXAMT, APOS_BillModifyPrint.NonTax_Amt AS BMPNONTAXAMT, " +
                                    "APOS_BillModifyPrint.Bill_Status AS BMPBILLSTATUS, APOS_BillModifyPrint.Sett_Mode AS BMPSETTMODE, APOS_BillModifyPrint.Sale_Person AS BMPSALEPERSON, APOS_BillModifyPrint.BillModify_Person AS BMPBMPEROSN, " +
                                    "APOS_BillModifyPrint.Billing_Time AS BMPBILLTIME, APOS_BillModifyPrint.BillModify_Time AS BMPBMTIME, APOS_BillModifyPrint.BillModify_Date AS BMPBMDATE, " +
                                    "APOS_BillModifyPrint.Cust_Code AS BMPCCODE, APOS_BillModifyPrint.VT_Value AS BMPVTVAL, APOS_BillModifyPrint.ST_Value AS BMPSTVAL, APOS_BillModifyPrint.Round_Value AS BMPRNDVAL," +
                                    "APOS_BillModifyPrint.BPMVoucher " +
                                    "FROM APOS_BillPrint INNER JOIN " +
                                    "APOS_BillModifyPrint ON APOS_BillPrint.Bill_No = APOS_BillModifyPrint.Bill_No and " +
                                    "APOS_BillPrint.POS_Code = APOS_BillModifyPrint.POS_Code and " +
                                    "APOS_BillPrint.Session = APOS_BillModifyPrint.Session and " +
                                    "APOS_BillPrint.Firm = APOS_BillModifyPrint.Firm INNER JOIN " +
                                    "APOS_BillModify ON APOS_BillModifyPrint.Bill_No = APOS_BillModify.Bill_No and APOS_BillModifyPrint.BPMVoucher = APOS_BillModify.BMVoucher and " +
                                    "APOS_BillModifyPrint.POS_Code = APOS_BillModify.POS_Code and " +
                                    "APOS_BillModifyPrint.Session = APOS_BillModify.Session and " +
                                    "APOS_BillModifyPrint.Firm = APOS_BillModify.Firm " +
                                    "where APOS_BillPrint.POS_Code=@POS_Code" +
                                    " and APOS_BillPrint.BillModify_Date between Convert(DateTime,@FromDate" +
                                    ",103) and Convert(DateTime,@ToDate" +
                                    ",103) and APOS_BillPrint.Bill_Status<>'Cancelled' " +
                                    " and APOS_BillPrint.Bill_Status<>'Finished' and APOS_BillPrint.Bill_Status<>'Refund' and " +
                                    " APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm";
                daBILLMODIFY = new System.Data.SqlClient.SqlDataAdapter(selectcmd4, con);
                daBILLMODIFY.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                daBILLMODIFY.SelectCommand.Parameters.AddWithValue("@FromDate", fdate);
                daBILLMODIFY.SelectCommand.Parameters.AddWithValue("@ToDate", todate);
                daBILLMODIFY.SelectCommand.Parameters.AddWithValue("@Session", session);
                daBILLMODIFY.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsBILLMODIFY = new System.Data.DataSet();
                // Fill with no table name creates a single table in the DataSet, which the
                // subreport reads as Tables[0].
                daBILLMODIFY.Fill(dsBILLMODIFY);

                // The report is loaded only when the main query returns rows. Otherwise the viewer
                // stays empty and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The report layout is read from a fixed absolute path, and the file must be
                    // there at run time.
                    cryRpt.Load("C:\\RENTARO\\BillModifyReport.rpt");
                    // The first subreport, found by index, receives the modified lines. The main
                    // report receives the original lines.
                    cryRpt.Subreports[0].SetDataSource(dsBILLMODIFY.Tables[0]);
                    cryRpt.SetDataSource(dt);
                    // The parameter names must match the parameter fields defined in the report
                    // file. All four are plain strings computed earlier in this handler.
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = cryRpt;

                }
            }
            catch (System.Data.SqlClient.SqlException sqlerr)
            {
                // SqlException is caught before the general handler, so database errors are shown
                // first. Both handlers show the full exception text, including its stack trace,
                // and then return with nothing bound to the viewer.
                MessageBox.Show(sqlerr.ToString());
            }
            catch (Exception errors)
            {
                MessageBox.Show(errors.ToString());
            }
            finally
            {
                // Runs on success and on failure alike, so the shared connection ends closed even
                // if an exception stopped a Fill partway.
                con.Close();
            }
        }
    }
}
