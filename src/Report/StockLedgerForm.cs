/*
 * Shows an item stock ledger for a date range, optionally narrowed to an item range, in an
 * embedded Crystal Reports viewer. GETDATA stores the item range, the start and end date text and
 * the company name. The Load handler reads the Admin print text, queries master rows joined to
 * billing and purchase entry lines, and filters them by billing date. It then binds the rows to a
 * report file and hands the report to the viewer. Errors appear in a message box with the viewer
 * left empty, and Dispose passes the viewer to Class.ReportCriteria.CloseReport.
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
    using CrystalDecisions.Windows.Forms;
    using POS;

    public class StockLedgerForm : Form
    {
        private SqlDataAdapter da;
        private DataLAccess dlac = new DataLAccess();
        private DataSet ds;
        private DataTable dt;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// These fields are set by GETDATA and read in Load, so GETDATA must run before the form is
        /// shown; otherwise both dates reach the query as empty strings.
        /// </summary>
        public string frmitem;
        public string toitem;
        public string frmdate;
        public string todate;
        public string cmpnm;
        public string Header;
        private SqlConnection con = new SqlConnection();
        public string sno = "";

        public StockLedgerForm()
        {
            this.dlac.CreateConnection();
            // The connection stays closed here; each Fill opens it for its query and closes it
            // afterwards.
            con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        /// <summary>
        /// Keeps only each combo box's current Text; the dates stay as text and are parsed by the
        /// query, not here.
        /// </summary>
        public void GETDATA(ComboBox cmbFrmItem, ComboBox cmbToItem, string fdt, string tdt, string cmp)
        {
            this.frmitem = cmbFrmItem.Text;
            this.toitem = cmbToItem.Text;
            this.frmdate = fdt;
            this.todate = tdt;
            this.cmpnm = cmp;
        }

        private void StockLedgerForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form only after the user confirms with OK; KeyPreview routes the
            // key here even while the viewer has focus.
            if ((e.KeyCode == Keys.Escape) && 
                (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == 
                DialogResult.OK))
            {
                this.Close();
            }
        }

        private void StockLedgerForm_Load(object sender, EventArgs e)
        {
            try
            {
                string selectCommandText = "select Office_PhoneNo,CPrintText from " + "IXRORIO_INFO" + " where User_Level='Admin'";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "IXRORIO_INFO");
                // Only the first Admin row is read; an empty or DBNull CPrintText becomes an empty
                // string, and no Admin row at all gives the fallback line.
                if (this.ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    this.sno = string.IsNullOrEmpty(this.ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : this.ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    this.sno = "Developed by Example Systems-0000000000";
                }
                // The header repeats the date text exactly as the caller passed it.
                this.Header = "Item Stock Ledger Report from " + this.frmdate + " To " + this.todate;
                // If either end of the item range is blank, every item is listed and only the date
                // filter applies.
                if (string.IsNullOrEmpty(this.frmitem) || string.IsNullOrEmpty(this.toitem))
                {
                    object[] args = new object[] { "APOS_PurchaseMaster", "APOS_Billing", "APOS_PurchaseEntry" };
                    // Each billing line is joined to every purchase entry line for the same item,
                    // so an item with 3 billing and 2 purchase lines yields 6 rows; only the
                    // billing date is filtered, and rows are sorted by billing date.
                    string str1 = string.Format("SELECT {0}.Item_Code, {0}.Item_Description, {0}.UOM, {0}.Opening_Balance, {1}.Bill_No, {0}.FQOH, {1}.Quantity, {1}.NetAmount, {2}.Reference_No, {2}.Quantity AS Expr1, {2}.Amount, {1}.Date, {2}.Date AS Expr2 FROM {0} INNER JOIN {1} on {0}.Item_Code={1}.Item_Code INNER JOIN {2} on {0}.Item_Code={2}.Item_Code where {1}.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) order by {1}.Date", args);
                    this.da = new SqlDataAdapter(str1, this.con);
                    // Style 103 reads the text as day/month/year; null dates become empty strings
                    // so that both parameters always carry a value.
                    this.da.SelectCommand.Parameters.AddWithValue("@frmdate", this.frmdate ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@todate", this.todate ?? "");
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument document = new ReportDocument();
                    document.Load(@"C:\RENTARO\StockLedgerReport.rpt");
                    document.SetDataSource(this.dt);
                    // Parameter names must match those defined in the report file, or the call
                    // throws into the generic catch.
                    document.SetParameterValue("Header", this.Header);
                    document.SetParameterValue("CMPHeader", this.cmpnm);
                    this.crystalReportViewer1.ReportSource = document;
                }
                else
                {
                    object[] objArray2 = new object[] { "APOS_PurchaseMaster", "APOS_Billing", "APOS_PurchaseEntry" };
                    // Adds an inclusive master item code range to the same date filter and join.
                    string str2 = string.Format("SELECT {0}.Item_Code, {0}.Item_Description, {0}.UOM, {0}.Opening_Balance, {1}.Bill_No, {0}.FQOH, {1}.Quantity, {1}.NetAmount, {2}.Reference_No, {2}.Quantity AS Expr1, {2}.Amount, {1}.Date, {2}.Date AS Expr2 FROM {0} INNER JOIN {1} on {0}.Item_Code={1}.Item_Code INNER JOIN {2} on {0}.Item_Code={2}.Item_Code where {0}.Item_Code between @frmitem and @toitem and {1}.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) order by {1}.Date", objArray2);
                    this.da = new SqlDataAdapter(str2, this.con);
                    // Both item values are non-empty on this branch, so they are passed without a
                    // fallback.
                    this.da.SelectCommand.Parameters.AddWithValue("@frmitem", this.frmitem);
                    this.da.SelectCommand.Parameters.AddWithValue("@toitem", this.toitem);
                    this.da.SelectCommand.Parameters.AddWithValue("@frmdate", this.frmdate ?? "");
                    this.da.SelectCommand.Parameters.AddWithValue("@todate", this.todate ?? "");
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument document2 = new ReportDocument();
                    document2.Load(@"C:\RENTARO\StockLedgerReport.rpt");
                    document2.SetDataSource(this.dt);
                    document2.SetParameterValue("Header", this.Header);
                    document2.SetParameterValue("CMPHeader", this.cmpnm);
                    this.crystalReportViewer1.ReportSource = document2;
                }
            }
            catch (SqlException exception)
            {
                MessageBox.Show(exception.Message);
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message);
            }
            finally
            {
                // Closes the connection whether or not a query or the report load threw, even if
                // Fill already closed it.
                this.con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components first, then, only when disposing, hands the viewer to
            // the report helper before the base form is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill a maximized window, hides its close button, refresh button and
        /// logo, and wires up the Load and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StockLedgerForm));
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(341, 284);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(341, 284);
            base.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Name = "StockLedgerForm";
            this.Text = "STOCK LEDGER REPORT";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.StockLedgerForm_Load);
            base.KeyDown += new KeyEventHandler(this.StockLedgerForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
