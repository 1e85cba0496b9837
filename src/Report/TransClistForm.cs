/*
 * Shows a checklist of purchase-entry rows in a Crystal Reports viewer, filtered by location,
 * supplier-code range, item-code range and date range. The caller hands the filters to TCData
 * before the form loads. The Load handler then reads a print-text line into sno and picks one of
 * eight queries by which filters are empty. It fills a DataTable, binds it to a report file loaded
 * from a fixed path and shows it in the viewer. The form owns its own SqlConnection, built in the
 * constructor and closed after Load, and the Escape key asks before closing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace POS.Report
{
    public partial class TransClistForm : Form
    {
        /// <summary>
        /// Adapter, set and table are reassigned on each query, so after Load they hold only the
        /// last query's objects.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Set in Load: CPrintText from the first Admin row of PCS_INFO, or a fixed fallback text
        /// when there is no Admin row.
        /// </summary>
        public string sno = "";
        /// <summary>
        /// These stay null until TCData runs; AddFilterParameters turns null into an empty string.
        /// </summary>
        public string fromscode, tscode, loc, fromicode, ticode, fromdate, tdate;
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// CreateConnection must run before SqlCon is read, since only its connection string is
        /// copied into this form's own connection object.
        /// </summary>
        public TransClistForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields. The dates are
        /// strings parsed by SQL Server with style 103, so they must be day/month/year text.
        /// </summary>
        public void TCData(string location, string frmscode, string toscode, string frmicode, string toicode, string frmdate, string todate)
        {
            fromscode = frmscode;
            tscode = toscode;
            loc = location;
            fromicode = frmicode;
            ticode = toicode;
            fromdate = frmdate;
            tdate = todate;
        }
        /// <summary>
        /// Adds all seven parameters to every query, even ones a query does not use. The
        /// null-to-empty substitution gives each parameter a value, so a form shown without TCData
        /// still runs a query.
        /// </summary>
        private void AddFilterParameters(SqlDataAdapter adapter)
        {
            adapter.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fromscode", fromscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@tscode", tscode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fromicode", fromicode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@ticode", ticode ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
            adapter.SelectCommand.Parameters.AddWithValue("@tdate", tdate ?? "");
        }
        /// <summary>
        /// The branch is chosen by the empty/non-empty pattern of five filters; the dates are never
        /// tested here and are always part of the WHERE clause.
        /// </summary>
        private void TransClistForm_Load(object sender, EventArgs e)
        {
            try
            {
                string query7 = @"select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(query7, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // An empty result falls to the fixed text. A DBNull CPrintText gives an empty
                // string through ToString, so the conditional on the next branch yields the same
                // value either way.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Contoso Software";
                }
                // No location, supplier or item filter, so only the date range applies. BETWEEN is
                // inclusive at both ends, but the converted dates are at midnight, so if Date
                // values carry a time of day, rows later on the end day fall outside.
                if ((string.IsNullOrEmpty(loc)) && (string.IsNullOrEmpty(fromscode)) && (string.IsNullOrEmpty(tscode)) && (string.IsNullOrEmpty(fromicode)) && (string.IsNullOrEmpty(ticode)))
                {
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where  Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    // Fill opens the closed connection itself and closes it again afterwards, so
                    // no explicit Open is needed.
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);


                    // The report is loaded from a fixed file path; a missing file raises an
                    // exception that the general catch below shows in a message box.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\TransClistReport.rpt");
                    // SetDataSource binds the filled table, so the report's fields must match the
                    // nine selected column names.
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    crystalReportViewer1.RefreshReport();

                }
                else if ((string.IsNullOrEmpty(loc)) && (string.IsNullOrEmpty(fromscode)) && (string.IsNullOrEmpty(tscode)) && (!string.IsNullOrEmpty(fromicode)) && (!string.IsNullOrEmpty(ticode)))
                {
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Item_Code between @fromicode and @ticode and  Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);


                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\TransClistReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    crystalReportViewer1.RefreshReport();

                }
                else if ((string.IsNullOrEmpty(loc)) && (!string.IsNullOrEmpty(fromscode)) && (!string.IsNullOrEmpty(tscode)) && (!string.IsNullOrEmpty(fromicode)) && (!string.IsNullOrEmpty(ticode)))
                {
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Item_Code between @fromicode and @ticode and Supplier_Code between @fromscode and @tscode and  Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);


                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\TransClistReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    crystalReportViewer1.RefreshReport();

                }
                else if ((string.IsNullOrEmpty(loc)) && (!string.IsNullOrEmpty(fromscode)) && (!string.IsNullOrEmpty(tscode)) && (string.IsNullOrEmpty(fromicode)) && (string.IsNullOrEmpty(ticode)))
                {
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Supplier_Code between @fromscode and @tscode and  Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);


                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\TransClistReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    crystalReportViewer1.RefreshReport();

                }
                else if ((!string.IsNullOrEmpty(loc)) && (!string.IsNullOrEmpty(fromscode)) && (!string.IsNullOrEmpty(tscode)) && (!string.IsNullOrEmpty(fromicode)) && (!string.IsNullOrEmpty(ticode)))
                {
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Location=@loc and Item_Code between @fromicode and @ticode and Supplier_Code between @fromscode and @tscode and  Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);


                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\TransClistReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    crystalReportViewer1.RefreshReport();

                }
                else if ((!string.IsNullOrEmpty(loc)) && (string.IsNullOrEmpty(fromscode)) && (string.IsNullOrEmpty(tscode)) && (!string.IsNullOrEmpty(fromicode)) && (!string.IsNullOrEmpty(ticode)))
                {
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Location=@loc and Item_Code between @fromicode and @ticode and Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);


                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\TransClistReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    crystalReportViewer1.RefreshReport();

                }
                else if ((!string.IsNullOrEmpty(loc)) && (!string.IsNullOrEmpty(fromscode)) && (!string.IsNullOrEmpty(tscode)) && (string.IsNullOrEmpty(fromicode)) && (string.IsNullOrEmpty(ticode)))
                {
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Location=@loc and Supplier_Code between @fromscode and @tscode and Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);


                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\TransClistReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    crystalReportViewer1.RefreshReport();

                }
                else
                {
                    string query = "SELECT Location, Item_Code, Item_Description, Free_Qty, UOM, Quantity, Supplier_Code,Pur_EntryNo,Rate FROM APOS_PurchaseEntry where Location=@loc and Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@tdate,103)";
                    da = new SqlDataAdapter(query, con);
                    AddFilterParameters(da);
                    dt = new DataTable();
                    da.Fill(dt);


                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\TransClistReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    crystalReportViewer1.RefreshReport();

                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill has already closed the connection it opened, so this Close matters only if
                // something left the connection open; closing an already closed connection does
                // nothing.
                con.Close();
            }
        }


        /// <summary>
        /// KeyPreview is set on the form, so this handler sees key presses before the viewer
        /// control does.
        /// </summary>
        private void TransClistForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Compares the key's enum name as text; this matches Keys.Escape only.
            if (e.KeyCode.ToString() == "Escape")
            {
                // OK closes the form, which runs Dispose and releases the report; Cancel leaves
                // the form open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }



    }
}
