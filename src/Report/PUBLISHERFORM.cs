/*
 * Shows a Crystal Reports brand/publisher-wise sale listing for one POS, firm and session over a
 * date range. The caller sets the filters through DATA and then shows the form. The Load handler
 * uses the type text to choose between two data sources: "MI" draws on billing lines matched to
 * purchase-master items and their Brand, and any other type draws on child-item billing lines that
 * have no purchase-master match, using Child_BP. Within each source, an optional from/to range
 * filters the brand field. The type text also selects the report file. When the form is disposed,
 * the report document it displays is detached from the viewer and released.
 */
namespace POS.Report
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.Windows.Forms;
    /// <summary>
    /// Maximised dialog holding one docked report viewer. Every field the Load handler reads is set
    /// only by DATA.
    /// </summary>
    public class PUBLISHERFORM : Form
    {
        /// <summary>
        /// A single adapter, data set and table are reused for each query, and each query replaces
        /// the previous one.
        /// </summary>
        private SqlDataAdapter da;

        private DataSet ds;

        private DataTable dt;

        private string poscode;

        private string frmpublish;

        private string topublish;

        private string fromdate;

        private string todate;

        private string type;

        private string firm;

        private string session;

        private string header;

        private IContainer components;

        private CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Used by every adapter here. The constructor swaps this empty instance for one built from
        /// the data layer's connection string.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        private DataLAccess dlac = new DataLAccess();

        private string sno = "";

        /// <summary>
        /// CreateConnection runs before SqlCon is read, so the copied connection string is already
        /// in place before InitializeComponent wires up the handlers.
        /// </summary>
        public PUBLISHERFORM()
        {
            dlac.CreateConnection();

            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            
            InitializeComponent();
           
        }

        /// <summary>
        /// Must run before the form is shown. The combo box texts are trimmed, so whitespace-only
        /// brand bounds count as empty, and the type text decides both the query and the report
        /// file name.
        /// </summary>
        public void DATA(ComboBox cmbPOS, ComboBox cmbfbp, ComboBox cmbtbp, string dateFrm, string dateTo, ComboBox cmbType, string fm, string ssn)
        {
            poscode = cmbPOS.Text.Trim();
            frmpublish = cmbfbp.Text.Trim();
            topublish = cmbtbp.Text.Trim();
            fromdate = dateFrm;
            todate = dateTo;
            type = cmbType.Text.Trim();
            firm = fm;
            session = ssn;
        }

        private void PUBLISHERFORM_Load(object sender, EventArgs e)
        {
            // Fill opens and closes the connection on its own. The finally block still closes it
            // if an exception breaks off part of the way through.
            try
            {
                string sel7 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(sel7, con);

                ds = new DataSet();

                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A null CPrintText becomes "" through ToString. Unlike the product group
                    // form, this value is passed to the report as SNO.
                    sno = (String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString())) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by ExampleSoft-5550100000";
                }

                // The type and the raw date strings go straight into the title, for example
                // "PUBLISHER(MI) WISE SALE FROM <from> TO <to>".
                header = "PUBLISHER(" + type + ") WISE SALE FROM " + fromdate + " TO " + todate;

                // The match is exact and case-sensitive: only "MI" uses the purchase-master query,
                // and every other value, including an empty type, uses the child-item query.
                if (type.Equals("MI"))
                {
                    // The brand range applies only when both bounds are given. If either one is
                    // empty, all brands are listed.
                    if (String.IsNullOrEmpty(frmpublish) || String.IsNullOrEmpty(topublish))
                    {
                        // Billing rows are joined to the purchase master by description, location
                        // and firm, not by item code. Cancelled and Finished bills are left out,
                        // and the date range includes both ends. There is no ORDER BY, so any row
                        // order is left to the report.
                        string result = "select APOS_PurchaseMaster.Brand,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.MRP,APOS_Billing.Item_Rate,APOS_Billing.Rate,APOS_Billing.NetAmount from APOS_Billing INNER JOIN APOS_PurchaseMaster on APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Firm = APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";

                        da = new SqlDataAdapter(result, con);

                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument report = new ReportDocument();

                        // The file name starts with the type text, so "MI" loads
                        // MIPUBLISHERWISEREPORT.rpt. A type without a matching file makes Load
                        // throw, and the general catch shows the error.
                        report.Load(@"C:\RENTARO\" + type + "PUBLISHERWISEREPORT.rpt");

                        report.SetDataSource(dt);

                        // These names have to match the report file's parameter definitions. All
                        // four branches pass the same three values.
                        report.SetParameterValue("FIRM", firm);
                        report.SetParameterValue("HEADER", header);
                        report.SetParameterValue("SNO", sno);

                        crystalReportViewer1.ReportSource = report;
                    }
                    else
                    {
                        // Adds an inclusive string comparison of APOS_PurchaseMaster.Brand between
                        // the two bounds. The rest is the same as the unfiltered MI query.
                        string result = "select APOS_PurchaseMaster.Brand,APOS_Billing.Item_Code,APOS_Billing.Item_Description,APOS_Billing.Quantity,APOS_Billing.MRP,APOS_Billing.Item_Rate,APOS_Billing.Rate,APOS_Billing.NetAmount from APOS_Billing INNER JOIN APOS_PurchaseMaster on APOS_Billing.Location=APOS_PurchaseMaster.Location and APOS_Billing.Item_Description=APOS_PurchaseMaster.Item_Description and APOS_Billing.Firm = APOS_PurchaseMaster.Firm where APOS_Billing.POS_Code=@POS_Code  and APOS_PurchaseMaster.Brand between @FromBrand and @ToBrand and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";

                        da = new SqlDataAdapter(result, con);

                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromBrand", frmpublish);
                        da.SelectCommand.Parameters.AddWithValue("@ToBrand", topublish);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument report = new ReportDocument();

                        report.Load(@"C:\RENTARO\" + type + "PUBLISHERWISEREPORT.rpt");

                        report.SetDataSource(dt);

                        report.SetParameterValue("FIRM", firm);
                        report.SetParameterValue("HEADER", header);
                        report.SetParameterValue("SNO", sno);

                        crystalReportViewer1.ReportSource = report;
                    }
                }
                else
                {
                    // Non-MI types follow the same rule: the Child_BP range is used only when both
                    // bounds are present.
                    if (String.IsNullOrEmpty(frmpublish) || String.IsNullOrEmpty(topublish))
                    {
                        // Billing rows are joined to AUTO_CHILDITEM by code, description, location
                        // and firm. NOT EXISTS then drops any line whose description also appears
                        // in the purchase master for the same location and firm, so none of these
                        // lines shares a description with an item in the MI query. Child_BP takes
                        // the place of Brand as the first column.
                        string result = "select AUTO_ChildItem.Child_BP,D1.Item_Code,D1.Item_Description,D1.Quantity,D1.MRP,D1.Item_Rate,D1.Rate,D1.NetAmount from APOS_Billing D1 INNER JOIN AUTO_CHILDITEM ON D1.Item_Code = AUTO_CHILDITEM.Child_ItemCode and D1.Item_Description = AUTO_CHILDITEM.Child_Item and D1.Location=AUTO_CHILDITEM.Location and D1.Firm=AUTO_CHILDITEM.Firm where NOT EXISTS (SELECT Item_Description FROM APOS_PurchaseMaster D2 WHERE D2.Item_Description = D1.Item_Description and D2.Location = D1.Location and D2.Firm = D1.Firm) and D1.POS_Code=@POS_Code and D1.Date between @FromDate and @ToDate and D1.Bill_Status<>'Cancelled' and D1.Bill_Status<>'Finished' and D1.Session=@Session and D1.Firm=@Firm";

                        da = new SqlDataAdapter(result, con);

                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument report = new ReportDocument();

                        report.Load(@"C:\RENTARO\" + type + "PUBLISHERWISEREPORT.rpt");

                        report.SetDataSource(dt);

                        report.SetParameterValue("FIRM", firm);
                        report.SetParameterValue("HEADER", header);
                        report.SetParameterValue("SNO", sno);

                        crystalReportViewer1.ReportSource = report;
                    }
                    else
                    {
                        // Same as the unfiltered child-item query, with an inclusive Child_BP
                        // BETWEEN filter added.
                        string result = "select AUTO_ChildItem.Child_BP,D1.Item_Code,D1.Item_Description,D1.Quantity,D1.MRP,D1.Item_Rate,D1.Rate,D1.NetAmount from APOS_Billing D1 INNER JOIN AUTO_CHILDITEM ON D1.Item_Code = AUTO_CHILDITEM.Child_ItemCode and D1.Item_Description = AUTO_CHILDITEM.Child_Item and D1.Location=AUTO_CHILDITEM.Location and D1.Firm=AUTO_CHILDITEM.Firm where NOT EXISTS (SELECT Item_Description FROM APOS_PurchaseMaster D2 WHERE D2.Item_Description = D1.Item_Description and D2.Location = D1.Location and D2.Firm = D1.Firm) and D1.POS_Code=@POS_Code and AUTO_CHILDITEM.Child_BP between @FromBrand and @ToBrand and D1.Date between @FromDate and @ToDate and D1.Bill_Status<>'Cancelled' and D1.Bill_Status<>'Finished' and D1.Session=@Session and D1.Firm=@Firm";

                        da = new SqlDataAdapter(result, con);

                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                        da.SelectCommand.Parameters.AddWithValue("@FromBrand", frmpublish);
                        da.SelectCommand.Parameters.AddWithValue("@ToBrand", topublish);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();

                        da.Fill(dt);

                        ReportDocument report = new ReportDocument();

                        report.Load(@"C:\RENTARO\" + type + "PUBLISHERWISEREPORT.rpt");

                        report.SetDataSource(dt);

                        report.SetParameterValue("FIRM", firm);
                        report.SetParameterValue("HEADER", header);
                        report.SetParameterValue("SNO", sno);

                        crystalReportViewer1.ReportSource = report;
                    }
                }
            }
            catch (SqlException SE)
            {
                // SqlException has to be listed before Exception. Either one only shows its
                // message, so the form stays open without a report.
                MessageBox.Show(SE.Message);
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void PUBLISHERFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, sends Escape to the form even while the
            // viewer has focus. Only OK closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs only on explicit disposal while the viewer exists. A viewer with no report, for
            // example after a failed load, has nothing to release.
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument shown = crystalReportViewer1.ReportSource as ReportDocument;
                if (shown != null)
                {
                    // Clearing ReportSource first means the viewer no longer points at the
                    // document when it is closed and disposed.
                    crystalReportViewer1.ReportSource = null;
                    shown.Close();
                    shown.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single full-size viewer with its close and refresh buttons and tool panel
        /// hidden, then subscribes the Load and KeyDown handlers after layout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PUBLISHERFORM));
            crystalReportViewer1 = new CrystalReportViewer();
            SuspendLayout();

            crystalReportViewer1.ActiveViewIndex = -1;
            crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            crystalReportViewer1.Cursor = Cursors.Default;
            crystalReportViewer1.Dock = DockStyle.Fill;
            crystalReportViewer1.Location = new Point(0, 0);
            crystalReportViewer1.Name = "crystalReportViewer1";
            crystalReportViewer1.ShowCloseButton = false;
            crystalReportViewer1.ShowLogo = false;
            crystalReportViewer1.ShowRefreshButton = false;
            crystalReportViewer1.Size = new Size(552, 416);
            crystalReportViewer1.TabIndex = 0;
            crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;

            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(552, 416);
            Controls.Add(crystalReportViewer1);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "PUBLISHERFORM";
            Text = "BRAND/PUBLISHER WISE SALE REPORT";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(PUBLISHERFORM_Load);
            KeyDown += new KeyEventHandler(PUBLISHERFORM_KeyDown);
            ResumeLayout(false);
        }
    }
}
