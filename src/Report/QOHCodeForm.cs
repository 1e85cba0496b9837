/*
 * Shows a stock-on-hand report for one location and firm in an embedded Crystal Reports viewer. A
 * caller creates the form, passes the report settings through FIDATA, then shows it. On Load, the
 * handler looks up a footer text, maps the location to a POS code, and checks whether that POS has
 * the 'Quantity On Hand' attribute active, which decides whether a report header is fetched. It
 * then fills a DataTable from APOS_PurchaseMaster with active items, optionally limited to a range
 * of code, group or category. That table and three parameters are bound to one of three report
 * files.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    /// <summary>
    /// Every query in the Load handler reuses the fields below, so each step overwrites the adapter
    /// and data set from the previous step.
    /// </summary>
    public class QOHCodeForm : Form
    {
        /// <summary>
        /// This placeholder connection is replaced in the constructor by one built from the
        /// connection string that dlac exposes.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// da and ds are rebuilt for each lookup query. dt receives the final item rows handed to
        /// the report.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// reporttype, fromcode, tocode, pcode, firm and date must be set through FIDATA before the
        /// form loads. The Load handler reads all of them.
        /// </summary>
        public string reporttype;
        /// <summary>
        /// fromcode and tocode bound a code, group or category range, depending on reporttype.
        /// </summary>
        public string fromcode;
        public string tocode;
        public string pcode;
        /// <summary>
        /// getpos stays null when the location has no row in APOS_LocationAssign.
        /// </summary>
        public string getpos;
        public string session;
        public string firm;
        public string active;
        public string rphead;
        public string date;
        public string header;
        public string sno = "";
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// The connection string is taken from dlac after CreateConnection runs. The form therefore
        /// opens its own SqlConnection rather than sharing dlac's object.
        /// </summary>
        public QOHCodeForm()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        /// <summary>
        /// Only stores values, so it must be called before the form is shown. Otherwise reporttype
        /// is null when Load runs, Equals throws, and the catch block just shows the message. The
        /// dt parameter is the date text and is kept in the date field, not the DataTable field of
        /// the same name.
        /// </summary>
        public void FIDATA(string poscode, ComboBox reporton, string frmcode, string tcode, string ssn, string fm, string dt)
        {
            this.pcode = poscode;
            // Trimming lets the combo text match "Item Code" or "Item Group" exactly even with
            // trailing spaces.
            this.reporttype = reporton.Text.Trim();
            this.fromcode = frmcode;
            this.tocode = tcode;
            this.session = ssn;
            this.firm = fm;
            this.date = dt;
        }

        private void QOHCodeForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads the first Admin row's print text into sno. When no Admin row exists, a
                // fixed text is used instead.
                string stg1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(stg1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull CPrintText converts to an empty string here, so sno becomes empty
                    // in that case.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Systems-0000000000";
                }

                // Maps the location and firm to a POS code. If several rows match, the first one
                // returned is used.
                string stg7 = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(stg7, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                { getpos = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString(); }

                string stg16 = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Quantity On Hand'";
                da = new SqlDataAdapter(stg16, con);
                // With no mapped POS code, DBNull is sent. Comparing POS_Code with NULL matches no
                // rows, so active falls to "False".
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getpos ?? DBNull.Value);
                ds = new DataSet();
                da.Fill(ds, "APOS_ARAttributes");
                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                { active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString(); }
                else { active = "False"; }

                // The comparison is exact and case-sensitive, so only the text "True" enables the
                // header lookup. In every other case rphead is an empty string, never null, before
                // it is passed to the report.
                if (active == "True")
                {
                    string stg15 = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(stg15, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getpos);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_AllHeader");
                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    { rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString(); }
                    else { rphead = ""; }
                }
                else { rphead = ""; }

                // "Item Code" selects the code report and "Item Group" the group report. Any other
                // text, including an empty one, falls through to the category report.
                if (reporttype.Equals("Item Code"))
                {
                    // The date text is appended unchanged. For example, a date of D gives
                    // "QUANTITY ON HAND(ITEM CODE) AS ON D".
                    header = "QUANTITY ON HAND(ITEM CODE) AS ON " + date;

                    // The range filter is used only when both bounds are non-empty. For example,
                    // fromcode "A100" with an empty tocode lists every active item for the
                    // location and firm.
                    if ((string.IsNullOrEmpty(fromcode)) || (string.IsNullOrEmpty(tocode)))
                    {
                        string stg2 = "select APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, " +
                        "APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, " +
                        "APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, " +
                        "APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, " +
                        "APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM FROM " +
                        "APOS_PurchaseMaster where " +
                        "APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Active='Y' and Firm=@Firm";

                        da = new SqlDataAdapter(stg2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        // The data source is set before the parameter values. The three names
                        // FIRM, RPHEAD and Header must match parameters defined in the report
                        // file.
                        ReportDocument rport = new ReportDocument();
                        rport.Load(@"C:\RENTARO\QOHCodeReport.rpt");
                        rport.SetDataSource(dt);
                        rport.SetParameterValue("FIRM", firm);
                        rport.SetParameterValue("RPHEAD", rphead);
                        rport.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = rport;
                    }
                    else
                    {
                        // BETWEEN includes both bounds and compares by the column's type and
                        // collation. If fromcode sorts after tocode, no rows come back and the
                        // report is empty.
                        string stg3 = "select APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, " +
                        "APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH," +
                        "APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, " +
                        "APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, " +
                        "APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM FROM " +
                        "APOS_PurchaseMaster where " +
                        "APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Item_Code " +
                        "between @FromCode and @ToCode and APOS_PurchaseMaster.Active='Y' and Firm=@Firm";

                        da = new SqlDataAdapter(stg3, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rport = new ReportDocument();
                        rport.Load(@"C:\RENTARO\QOHCodeReport.rpt");
                        rport.SetDataSource(dt);
                        rport.SetParameterValue("FIRM", firm);
                        rport.SetParameterValue("RPHEAD", rphead);
                        rport.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = rport;
                    }
                }
                else if (reporttype.Equals("Item Group"))
                {
                    // Same query shapes as the code branch. Only the range column, the header text
                    // and the report file differ.
                    header = "QUANTITY ON HAND(ITEM GROUP) AS ON " + date;

                    if ((string.IsNullOrEmpty(fromcode)) || (string.IsNullOrEmpty(tocode)))
                    {
                        string stg2 = "select APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, " +
                        "APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, " +
                        "APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, " +
                        "APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, " +
                        "APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM FROM " +
                        "APOS_PurchaseMaster where " +
                        "APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Active='Y' and Firm=@Firm";

                        da = new SqlDataAdapter(stg2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rport = new ReportDocument();
                        rport.Load(@"C:\RENTARO\QOHGrpReport.rpt");
                        rport.SetDataSource(dt);
                        rport.SetParameterValue("FIRM", firm);
                        rport.SetParameterValue("RPHEAD", rphead);
                        rport.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = rport;
                    }
                    else
                    {
                        // The range applies to Item_Group, so fromcode and tocode here carry group
                        // values rather than item codes.
                        string stg3 = "select APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, " +
                        "APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH," +
                        "APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, " +
                        "APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, " +
                        "APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM FROM " +
                        "APOS_PurchaseMaster where " +
                        "APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Item_Group " +
                        "between @FromGroup and @ToGroup and APOS_PurchaseMaster.Active='Y' and Firm=@Firm";

                        da = new SqlDataAdapter(stg3, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FromGroup", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@ToGroup", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rport = new ReportDocument();
                        rport.Load(@"C:\RENTARO\QOHGrpReport.rpt");
                        rport.SetDataSource(dt);
                        rport.SetParameterValue("FIRM", firm);
                        rport.SetParameterValue("RPHEAD", rphead);
                        rport.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = rport;
                    }
                }
                else
                {
                    // Reached for any report type other than the two named ones, so its category
                    // range also applies to unexpected combo text.
                    header = "QUANTITY ON HAND(ITEM CATEGORY) AS ON " + date;

                    if ((string.IsNullOrEmpty(fromcode)) || (string.IsNullOrEmpty(tocode)))
                    {
                        string stg2 = "select APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, " +
                        "APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH, " +
                        "APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, " +
                        "APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, " +
                        "APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM FROM " +
                        "APOS_PurchaseMaster where " +
                        "APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Active='Y' and Firm=@Firm";

                        da = new SqlDataAdapter(stg2, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rport = new ReportDocument();
                        rport.Load(@"C:\RENTARO\QOHCatReport.rpt");
                        rport.SetDataSource(dt);
                        rport.SetParameterValue("FIRM", firm);
                        rport.SetParameterValue("RPHEAD", rphead);
                        rport.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = rport;
                    }
                    else
                    {
                        // The range applies to Category, inclusive of both bounds, with the same
                        // empty-bound fallback as the other branches.
                        string stg3 = "select APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Free_Qty, " +
                        "APOS_PurchaseMaster.FQOH, APOS_PurchaseMaster.QOH," +
                        "APOS_PurchaseMaster.Opening_Balance, APOS_PurchaseMaster.Location, " +
                        "APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.Category, " +
                        "APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM FROM " +
                        "APOS_PurchaseMaster where " +
                        "APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Category " +
                        "between @FromCategory and @ToCategory and APOS_PurchaseMaster.Active='Y' and Firm=@Firm";

                        da = new SqlDataAdapter(stg3, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FromCategory", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@ToCategory", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rport = new ReportDocument();
                        rport.Load(@"C:\RENTARO\QOHCatReport.rpt");
                        rport.SetDataSource(dt);
                        rport.SetParameterValue("FIRM", firm);
                        rport.SetParameterValue("RPHEAD", rphead);
                        rport.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = rport;
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself when it starts closed. Calling Close
                // on an already closed SqlConnection does nothing, so this line is harmless either
                // way.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches this handler even while the
        /// viewer has focus. The form closes only after the user confirms with OK.
        /// </summary>
        private void QOHCodeForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists. The viewer belongs to Controls, so
        /// base.Dispose releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill a maximized fixed dialog and hides its close, refresh and logo
        /// elements. It also wires the Load and KeyDown handlers that drive the report and the
        /// Escape prompt.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QOHCodeForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "QOHCodeForm";
            this.Text = "QOH(CODE) REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.QOHCodeForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QOHCodeForm_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
