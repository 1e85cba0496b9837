/*
 * Builds a supplier-wise purchase report. The caller passes location, supplier range, item range,
 * date range, session and firm through DATA, and the Load handler reads them. Load fetches a
 * footer text from PCS_INFO, then picks one of four purchase-line queries depending on which
 * ranges were supplied. It fills a DataTable and binds it to a Crystal report file with three
 * parameters. Escape asks for confirmation and then closes the form.
 */
using System;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class SuplierWiseItemReportForm : Form
    {

        /// <summary>
        /// Only its SqlCon connection string is used: the constructor copies it into the form's own
        /// SqlConnection, which every adapter in Load shares.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        System.Data.SqlClient.SqlConnection con;
        System.Data.SqlClient.SqlDataAdapter da;
        System.Data.DataTable dt;
        System.Data.DataSet ds;
        /// <summary>
        /// Filter values stored by DATA and read by Load, plus the computed report header and
        /// footer text. They stay null unless DATA runs before the form loads.
        /// </summary>
        string loc1, Fsupp1, Tsupp1, Fitem1, Titem1, frmdt, todt, session, firm, header1, sno;
        /// <summary>
        /// CreateConnection is called before the connection string is read, so SqlCon must be ready
        /// by the next line.
        /// </summary>
        public SuplierWiseItemReportForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called between construction and Show, because Load fires on first display and
        /// reads these fields. fdt and tdt must be text that Convert.ToDateTime can parse in the
        /// current culture.
        /// </summary>
        public void DATA(string loc, string Fsupp, string Tsupp, string Fitem, string Titem, string fdt, string tdt, string ssn, string fm)
        {
            loc1 = loc;
            Fsupp1 = Fsupp;
            Tsupp1 = Tsupp;
            Fitem1 = Fitem;
            Titem1 = Titem;
            frmdt = fdt;
            todt = tdt;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Every branch rebuilds da, dt and the report document from scratch. Any exception ends in
        /// a message box, which leaves the viewer without a report source.
        /// </summary>
        private void SuplierWiseItemReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                string query = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new System.Data.SqlClient.SqlDataAdapter(query, con);
                ds = new System.Data.DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // Only the first Admin row is read. A NULL CPrintText becomes DBNull, whose
                    // ToString is empty, so sno is "" in that case as well as when the text is
                    // blank.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    // Fixed footer text is used only when no Admin row exists at all.
                    sno = "Developed by Example Soft-0000000000";
                }
                // No space follows "To", so frmdt "X" and todt "Y" give "SUPPLIER WISE PURCHASE X
                // ToY".
                header1 = "SUPPLIER WISE PURCHASE " + frmdt + " To" + todt;
                // A supplier range applies only when both bounds are non-empty. If either bound is
                // blank, supplier filtering is dropped entirely rather than left open at one end.
                if (!string.IsNullOrEmpty(Fsupp1) && !string.IsNullOrEmpty(Tsupp1))
                {
                    // Items follow the same rule as suppliers, so the two tests select one of four
                    // queries. These differ only in the BETWEEN clauses and their parameters.
                    if (!string.IsNullOrEmpty(Fitem1) && !string.IsNullOrEmpty(Titem1))
                    {
                        // Each purchase line is joined to its total row on Location, Reference_No,
                        // Firm and Session, so PEAmt and Round_Value repeat on every line of a
                        // purchase. BETWEEN includes both ends, and the codes are compared as
                        // strings.
                        String squery = "Select APOS_PurchaseEntry.Location,APOS_PurchaseEntry.Pur_EntryNo,APOS_PurchaseEntry.Reference_No,APOS_PurchaseEntry.Date,APOS_PurchaseEntry.Free_Qty,APOS_PurchaseEntry.Item_Code,APOS_PurchaseEntry.Item_Description,APOS_PurchaseEntry.UOM,APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name,APOS_PETotal.Amount as PEAmt,APOS_PETotal.Round_Value from APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm and APOS_PurchaseEntry.Session=APOS_PETotal.Session where APOS_PurchaseEntry.Item_Code between @FRMITEM and @TOITEM and APOS_PurchaseEntry.Supplier_Code between @FRMSUPP and @TOSUPP and APOS_PurchaseEntry.Date between @FRMDATE and @TODATE and APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new System.Data.SqlClient.SqlDataAdapter(squery, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMITEM", Fitem1);
                        da.SelectCommand.Parameters.AddWithValue("@TOITEM", Titem1);
                        da.SelectCommand.Parameters.AddWithValue("@FRMSUPP", Fsupp1);
                        da.SelectCommand.Parameters.AddWithValue("@TOSUPP", Tsupp1);
                        // An unparseable date string throws here. The general catch then reports
                        // it and no report is shown.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@Location", loc1);
                        // Rows whose PESTATUS is NULL also fail the <> test under SQL comparison
                        // rules, so they are left out along with cancelled ones.
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new System.Data.DataTable();
                        // Fill opens the connection when it is closed and closes it again
                        // afterwards.
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument crp = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The report layout comes from a fixed file path. If the file is missing,
                        // Load throws and the general catch shows the message.
                        crp.Load(@"C:\RENTARO\SupplierWiseItemReport.rpt");
                        crp.SetDataSource(dt);
                        // The data source is bound first, then the parameters. The names must
                        // match the parameter fields defined in the .rpt file, or
                        // SetParameterValue throws.
                        crp.SetParameterValue("header1", header1);
                        crp.SetParameterValue("SNO", sno);
                        crp.SetParameterValue("FIRM", firm);
                        // The viewer keeps this document. The form's Dispose releases it through
                        // ReportCriteria.CloseReport.
                        crystalReportViewer1.ReportSource = crp;
                    }
                    else
                    {
                        // Supplier range only: the item clause and its two parameters are omitted,
                        // while the date, location, status, session and firm filters stay.
                        String squery = "Select APOS_PurchaseEntry.Location,APOS_PurchaseEntry.Pur_EntryNo,APOS_PurchaseEntry.Reference_No,APOS_PurchaseEntry.Date,APOS_PurchaseEntry.Free_Qty,APOS_PurchaseEntry.Item_Code,APOS_PurchaseEntry.Item_Description,APOS_PurchaseEntry.UOM,APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name,APOS_PETotal.Amount as PEAmt,APOS_PETotal.Round_Value from APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm and APOS_PurchaseEntry.Session=APOS_PETotal.Session where APOS_PurchaseEntry.Supplier_Code between @FRMSUPP and @TOSUPP and APOS_PurchaseEntry.Date between @FRMDATE and @TODATE and APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new System.Data.SqlClient.SqlDataAdapter(squery, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMSUPP", Fsupp1);
                        da.SelectCommand.Parameters.AddWithValue("@TOSUPP", Tsupp1);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@Location", loc1);
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument crp = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        crp.Load(@"C:\RENTARO\SupplierWiseItemReport.rpt");
                        crp.SetDataSource(dt);
                        crp.SetParameterValue("header1", header1);
                        crp.SetParameterValue("SNO", sno);
                        crp.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = crp;
                    }
                }
                else
                {
                    // Item range only, because the supplier bounds were incomplete.
                    if (!string.IsNullOrEmpty(Fitem1) && !string.IsNullOrEmpty(Titem1))
                    {
                        String squery = "Select APOS_PurchaseEntry.Location,APOS_PurchaseEntry.Pur_EntryNo,APOS_PurchaseEntry.Reference_No,APOS_PurchaseEntry.Date,APOS_PurchaseEntry.Free_Qty,APOS_PurchaseEntry.Item_Code,APOS_PurchaseEntry.Item_Description,APOS_PurchaseEntry.UOM,APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name,APOS_PETotal.Amount as PEAmt,APOS_PETotal.Round_Value from APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm and APOS_PurchaseEntry.Session=APOS_PETotal.Session where APOS_PurchaseEntry.Item_Code between @FRMITEM and @TOITEM and APOS_PurchaseEntry.Date between @FRMDATE and @TODATE and APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new System.Data.SqlClient.SqlDataAdapter(squery, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMITEM", Fitem1);
                        da.SelectCommand.Parameters.AddWithValue("@TOITEM", Titem1);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@Location", loc1);
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument crp = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        crp.Load(@"C:\RENTARO\SupplierWiseItemReport.rpt");
                        crp.SetDataSource(dt);
                        crp.SetParameterValue("header1", header1);
                        crp.SetParameterValue("SNO", sno);
                        crp.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = crp;
                    }
                    else
                    {
                        // Neither range is complete, so only the date range, location,
                        // non-cancelled status, session and firm limit the rows.
                        String squery = "Select APOS_PurchaseEntry.Location,APOS_PurchaseEntry.Pur_EntryNo,APOS_PurchaseEntry.Reference_No,APOS_PurchaseEntry.Date,APOS_PurchaseEntry.Free_Qty,APOS_PurchaseEntry.Item_Code,APOS_PurchaseEntry.Item_Description,APOS_PurchaseEntry.UOM,APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Amount,APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name,APOS_PETotal.Amount as PEAmt,APOS_PETotal.Round_Value from APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm and APOS_PurchaseEntry.Session=APOS_PETotal.Session where APOS_PurchaseEntry.Date between @FRMDATE and @TODATE and APOS_PurchaseEntry.Location=@Location and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new System.Data.SqlClient.SqlDataAdapter(squery, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@Location", loc1);
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument crp = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        crp.Load(@"C:\RENTARO\SupplierWiseItemReport.rpt");
                        crp.SetDataSource(dt);
                        crp.SetParameterValue("header1", header1);
                        crp.SetParameterValue("SNO", sno);
                        crp.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = crp;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException se)
            {
                // SQL errors come from either the PCS_INFO lookup or the purchase query.
                MessageBox.Show(se.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Catches date parse failures, report file load errors and parameter name
                // mismatches.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether Load succeeded or failed. Because Fill already closes a connection
                // it opened, this matters only if the connection was left open.
                con.Close();
            }
        }

        /// <summary>
        /// The form receives keys before the viewer because KeyPreview is set in the designer, so
        /// Escape works even while the viewer has focus.
        /// </summary>
        private void SuplierWiseItemReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Cancel or closing the box keeps the form open, and only OK closes it.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
