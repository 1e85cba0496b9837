/*
 * Shows a quantity-on-hand report for child items, grouped by set, in a Crystal Reports viewer.
 * The caller passes the location, firm, code range and date through FIDATA before the form is
 * shown. On load, a chain of lookups goes from location to POS code to the Quantity On Hand
 * attribute, and then to an optional report header. The form then fills a DataTable from
 * AUTO_CHILDITEM, either for the whole location or for a code range, and binds it to the report
 * with the firm, header and title parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.Report
{
    public partial class QOHSET : Form
    {
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Fields filled by FIDATA or by the Load lookups; getpos and rphead carry results from one
        /// query to the next.
        /// </summary>
        public string reporttype, fromcode, tocode, pcode, getpos, session, firm, active, rphead, date, header;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public QOHSET()
        {
            // The connection string comes from DataLAccess. The connection is not opened here,
            // because SqlDataAdapter.Fill opens a closed connection and closes it again.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public string sno = "";

        /// <summary>
        /// Must run before Load, which reads these fields. The string parameter dt is the report
        /// date, not the DataTable field of the same name.
        /// </summary>
        public void FIDATA(string poscode, ComboBox reporton, string frmcode, string tcode, string ssn, string fm, string dt)
        {
            pcode = poscode; reporttype = reporton.Text.Trim(); fromcode = frmcode; tocode = tcode; session = ssn; firm = fm; date = dt;
        }
        private void QOHSET_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads only the first Admin row. An empty CPrintText gives an empty sno, and a
                // fallback text is used only when no row exists.
                string X = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(X, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else { sno = "Developed by Contoso-0000000000"; }
                // If no assignment row matches, getpos stays null and the next query passes an
                // empty string instead.
                string Q = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(Q, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", pcode); da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    getpos = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                }
                string A = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Quantity On Hand'";
                da = new SqlDataAdapter(A, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getpos ?? "");
                ds = new DataSet();
                da.Fill(ds, "APOS_ARAttributes");
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text "True" enables the custom header. A missing attribute row or
                // any other value leaves rphead empty.
                if (active == "True")
                {
                    string E = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(E, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getpos ?? "");
                    ds = new DataSet();
                    da.Fill(ds, "APOS_AllHeader");
                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
                    }
                    else { rphead = ""; }
                }
                else { rphead = ""; }
                header = "QUANTITY ON HAND(SET WISE) AS ON " + date;
                // If either bound is empty, the report lists every item for the location and firm,
                // so a single bound alone never narrows it.
                if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                {
                    string B = "Select AUTO_CHILDITEM.Type,AUTO_CHILDITEM.Child_ItemCode,AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.ChildUOM,AUTO_CHILDITEM.Opening_Balance,AUTO_CHILDITEM.QOH from AUTO_CHILDITEM where AUTO_ChildItem.Location=@Location and AUTO_ChildItem.Firm=@Firm";
                    da = new SqlDataAdapter(B, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)pcode ?? ""); da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Both branches load the same report file and set the same three parameters,
                    // so only the row set differs.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument crp = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    crp.Load(@"C:\RENTARO\QOHCODESET.rpt");
                    crp.SetDataSource(dt);
                    crp.SetParameterValue("FIRM", firm);
                    crp.SetParameterValue("RPHEAD", rphead);
                    crp.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = crp;
                }
                else
                {
                    // BETWEEN is inclusive and compares codes as strings. For example, the range
                    // "A100" to "A200" includes "A150" and both ends.
                    string C = "Select AUTO_CHILDITEM.Type,AUTO_CHILDITEM.Child_ItemCode,AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.ChildUOM,AUTO_CHILDITEM.Opening_Balance,AUTO_CHILDITEM.QOH from AUTO_CHILDITEM where AUTO_ChildItem.Child_ItemCode between @FromCode and @ToCode and  AUTO_ChildItem.Location=@Location and AUTO_ChildItem.Firm=@Firm";
                    da = new SqlDataAdapter(C, con);
                    da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode); da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@Location", (object)pcode ?? ""); da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument crp = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    crp.Load(@"C:\RENTARO\QOHCODESET.rpt");
                    crp.SetDataSource(dt);
                    crp.SetParameterValue("FIRM", firm);
                    crp.SetParameterValue("RPHEAD", rphead);
                    crp.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = crp;
                }
            }
            catch (SqlException ex)
            {
                // Database and other errors only show their message, and the viewer is left
                // without a report source.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not a query failed, and leaves the shared connection closed for
                // the next Fill.
                con.Close();
            }
        }
        #region Form Key Events
        private void QOHSET_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The designer sets KeyPreview, so Escape reaches this handler even while the
                // viewer has focus. Cancel keeps the form open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK) { Close(); }
            }
        }
        #endregion
    }
}
