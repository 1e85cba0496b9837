/*
 * Shows a Crystal Reports view of purchase entry lines filtered by location, date range, purchase
 * type, session and firm. The caller must call DATA before the form is shown, because the Load
 * handler reads the fields that DATA sets. On load, the handler reads a print text from PCS_INFO
 * and builds a header string. It then runs one of two near-identical joined queries: the "IDW"
 * type filters on the Date column, and any other type filters on PEDATE, each with its own report
 * file. Database and other errors end in a message box instead of propagating.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class PurchaseForm : Form
    {
        /// <summary>
        /// The constructor replaces this empty instance with one built from the DataLAccess
        /// connection string before any use.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Shared by both query steps in Load and reassigned for each one, so the last filled
        /// adapter and table stay referenced by the form.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Set by DATA, except sno and header, which Load computes; all of them stay null until
        /// DATA runs.
        /// </summary>
        String location, fromdt, todt, purchasetype, type, sno, session, firm, header;

        public PurchaseForm()
        {
            // CreateConnection has to run first so that SqlCon exists and its connection string
            // can be copied into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        #region DATA()
        /// <summary>
        /// Only the trimmed text of the combo box is kept, so later edits to the combo box do not
        /// change this report. The fdt and tdt strings stay unparsed until Load, which parses them
        /// with the current culture; an unparseable value raises a FormatException, shown by the
        /// general catch.
        /// </summary>
        public void DATA(string loc, string fdt, string tdt, ComboBox purtype, string etype, string ssn, string fm)
        {
            location = loc;
            fromdt = fdt;
            todt = tdt;
            purchasetype = purtype.Text.Trim();
            type = etype;
            session = ssn;
            firm = fm;
        }
        #endregion

        #region PurchaseForm_Load()
        private void PurchaseForm_Load(object sender, EventArgs e)
        {
            try
            {
                // If several Admin rows exist, only the first one returned supplies the text.
                string sql = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                // Fill opens the closed connection itself and restores its state afterwards, so no
                // explicit Open is needed.
                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull or empty CPrintText gives an empty SNO parameter; the fallback
                    // below applies only when no Admin row exists.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Systems-5550100100";
                }

                // Uses the caller's raw date strings, so the header shows them as typed and not as
                // parsed.
                header = "PURCHASE FROM " + fromdt + " TO " + todt;

                // Exact, case-sensitive match; any other value, including null, takes the
                // entry-date branch.
                if (type == "IDW")
                {
                    // Each row is one item line with its entry's PETotal columns repeated. The
                    // inner joins drop lines that have no matching total row (on Location,
                    // Reference_No, Session and Firm) or no supplier master row.
                    string sqlstr = @"  SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, 
                         APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, 
                         APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.Pur_Cost,APOS_PurchaseEntry.DiscAmt,APOS_PurchaseEntry.DiscPer, 
                         APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt, 
                         APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.ST_Value,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.CessAmt,APOS_PurchaseEntry.PONO, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, 
                         APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name, APOS_PETotal.VAT, APOS_PETotal.Amount AS Expr1,APOS_PETotal.DiscPer as Expr3,
                         APOS_PETotal.DiscAmt as Expr2,APOS_PETotal.Round_Value,APOS_PETotal.SchemeAmt,APOS_PETotal.CDDispAmt,APOS_PETotal.Other_Charge,APOS_Supplier_Master.LST_No,APOS_PETotal.TaxableAmt,
                         APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.CGST3,APOS_PETotal.SGST3,APOS_PETotal.GST3,
                         APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28,APOS_PETotal.DCNNO,APOS_PETotal.DCNAMOUNT,APOS_PETotal.CESS,APOS_PETotal.SETTMODE
                        FROM   APOS_PurchaseEntry INNER JOIN APOS_PETotal ON APOS_PurchaseEntry.Location = APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No 
                        and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm 
                        INNER JOIN APOS_Supplier_Master ON APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and 
                        APOS_PurchaseEntry.Date between @FromDate and @ToDate and 
                        APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and  
                        APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";

                    da = new SqlDataAdapter(sqlstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    // BETWEEN includes both bounds. A date-only string parses to midnight, so a
                    // stored Date later than midnight on the end day falls outside the range.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                    // Excludes cancelled entries. Rows whose PESTATUS is NULL are also excluded,
                    // because a comparison with NULL is not true.
                    da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    // Loaded from a fixed absolute path. A missing or unreadable file throws here,
                    // the catch shows the message, and the viewer stays empty.
                    cryRpt.Load(@"C:\RENTARO\ReportPurchase.rpt");
                    cryRpt.SetDataSource(dt);
                    // FIRM, HEADER and SNO are passed as report parameters and are not columns of
                    // the data table.
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("SNO", sno);

                    // Assigning the source makes the viewer render the report.
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // Same columns, joins and filters as the IDW query, except that the date range
                    // applies to PEDATE instead of Date.
                    string sqlstr = @"  SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, 
                         APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, 
                         APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.Pur_Cost,APOS_PurchaseEntry.DiscAmt,APOS_PurchaseEntry.DiscPer, 
                         APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt, 
                         APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.ST_Value,APOS_PurchaseEntry.VT_Value,APOS_PurchaseEntry.CessAmt,APOS_PurchaseEntry.PONO, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, 
                         APOS_PurchaseEntry.Employee_Code, APOS_PurchaseEntry.Employee_Name, APOS_PETotal.VAT, APOS_PETotal.Amount AS Expr1,APOS_PETotal.DiscPer as Expr3,
                         APOS_PETotal.DiscAmt as Expr2,APOS_PETotal.Round_Value,APOS_PETotal.SchemeAmt,APOS_PETotal.CDDispAmt,APOS_PETotal.Other_Charge,APOS_Supplier_Master.LST_No,APOS_PETotal.TaxableAmt,
                         APOS_PETotal.VT1,APOS_PETotal.VT4,APOS_PETotal.ST1,APOS_PETotal.VT12,APOS_PETotal.ST2,APOS_PETotal.VT5,APOS_PETotal.VT14,APOS_PETotal.ST14,APOS_PETotal.CGST3,APOS_PETotal.SGST3,APOS_PETotal.GST3,
                         APOS_PETotal.IGST5,APOS_PETotal.IGST12,APOS_PETotal.IGST18,APOS_PETotal.IGST28,APOS_PETotal.DCNNO,APOS_PETotal.DCNAMOUNT,APOS_PETotal.CESS,APOS_PETotal.SETTMODE
                        FROM   APOS_PurchaseEntry INNER JOIN APOS_PETotal ON APOS_PurchaseEntry.Location = APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No 
                        and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm 
                        INNER JOIN APOS_Supplier_Master ON APOS_PurchaseEntry.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_PurchaseEntry.Location=@Location and 
                        APOS_PurchaseEntry.PEDATE between @FromDate and @ToDate and 
                        APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and  
                        APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";

                    da = new SqlDataAdapter(sqlstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                    da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument cryRpt = new ReportDocument();
                    // A separate layout, used with the PEDATE-filtered data.
                    cryRpt.Load(@"C:\RENTARO\EntryDateReportPurchase.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("SNO", sno);

                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException sqex)
            {
                // This catch must come before the general one; C# rejects a specific catch placed
                // after a catch of Exception.
                MessageBox.Show(sqex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Catches parse, report-load and parameter errors. The form stays open with
                // whatever the viewer last held.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs even after an error; on a connection that Fill has already closed, Close
                // has no effect.
                con.Close();
            }
        } 
        #endregion
    }
}
