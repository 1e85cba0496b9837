/*
 * Shows a stock check list for one location in an embedded Crystal Reports viewer. The caller
 * passes the item range, date text, company name and location through GETDATA before the form
 * loads. The Load handler then reads a print-text line from the Admin settings row and queries
 * billing lines joined to the purchase master. It binds those rows to a report file and hands the
 * report to the viewer. Any failure is shown in a message box and leaves the viewer empty, and
 * Dispose closes the report document that Load created.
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

    public class StockItemCheckListForm : Form
    {
        private SqlDataAdapter da;
        /// <summary>
        /// Built before the constructor body runs; the constructor only uses it to obtain a
        /// connection string, which it copies into con.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        private DataSet ds;
        private DataTable dt;
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// These public fields are set by GETDATA and read by the Load handler, so GETDATA must run
        /// before the form is shown; if they are left null, the unfiltered query runs and the
        /// header ends with empty date text.
        /// </summary>
        public string frmitem;
        public string toitem;
        public string date;
        public string cmpnm;
        public string Header;
        public string location;
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Footer text passed to the report as SNO; Load overwrites it with the stored print text
        /// or a fallback line.
        /// </summary>
        public string sno = "";

        public StockItemCheckListForm()
        {
            this.dlac.CreateConnection();
            // A separate connection is built from the same string and left closed;
            // SqlDataAdapter.Fill opens and closes it around each query.
            con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        /// <summary>
        /// The dt parameter is date text for the header and is unrelated to the dt table field;
        /// only each combo box's current Text is kept, not the box itself.
        /// </summary>
        public void GETDATA(ComboBox cmbfrmItem, ComboBox cmbtoItem, string dt, string cmp, ComboBox cmbloc)
        {
            this.frmitem = cmbfrmItem.Text;
            this.toitem = cmbtoItem.Text;
            this.date = dt;
            this.cmpnm = cmp;
            this.location = cmbloc.Text;
        }

        private void StockItemCheckListForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape asks for confirmation and Cancel keeps the form open; KeyPreview, set in
            // InitializeComponent, lets this run even while the viewer has focus.
            if ((e.KeyCode == Keys.Escape) && 
                (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK))
            {
                this.Close();
            }
        }

        private void StockItemCheckListForm_Load(object sender, EventArgs e)
        {
            try
            {
                string selectCommandText = "select Office_PhoneNo,CPrintText from " + "IXRORIO_INFO" + " where User_Level='Admin'";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "IXRORIO_INFO");
                // Only the first Admin row counts; a DBNull or empty CPrintText gives an empty
                // string, while no Admin row at all gives the fallback line.
                if (this.ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    this.sno = string.IsNullOrEmpty(this.ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : this.ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    this.sno = "Developed by Example Systems-0000000000";
                }
                this.Header = "Stock Check List as on " + this.date;
                // A blank at either end of the item range drops item filtering entirely: with From
                // set to A1 and To left empty, every billed item at the location is listed.
                if (string.IsNullOrEmpty(this.frmitem) || string.IsNullOrEmpty(this.toitem))
                {
                    object[] args = new object[] { "APOS_PurchaseMaster", "APOS_Billing", "APOS_PurchaseEntry" };
                    // Each billing line is paired with the master row that shares its item code
                    // and location, so items with no billing lines at that location do not appear.
                    string str1 = string.Format("SELECT {0}.Item_Code, {0}.Item_Description, {0}.UOM, {0}.Opening_Balance, {1}.Bill_No, {0}.FQOH, {1}.Quantity, {1}.NetAmount, {1}.Date, {0}.Location, {1}.Rate, {1}.Item_Code AS Expr3, {1}.Item_Description AS Expr4 FROM {1} INNER JOIN {0} on {1}.Item_Code={0}.Item_Code and {1}.Location={0}.Location where {1}.Location=@location", args);
                    this.da = new SqlDataAdapter(str1, this.con);
                    // A null value would leave the parameter unsupplied and make the command fail,
                    // so location is sent as an empty string, which matches only rows whose
                    // Location is empty.
                    this.da.SelectCommand.Parameters.AddWithValue("@location", this.location ?? "");
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument document = new ReportDocument();
                    document.Load(@"C:\RENTARO\StockItemCheckListReport.rpt");
                    document.SetDataSource(this.dt);
                    // These three names must match parameters defined in the report file; a
                    // missing name throws and lands in the generic catch below.
                    document.SetParameterValue("Header", this.Header);
                    document.SetParameterValue("CMPHeader", this.cmpnm);
                    document.SetParameterValue("SNO", this.sno);
                    this.crystalReportViewer1.ReportSource = document;
                }
                else
                {
                    object[] objArray2 = new object[] { "APOS_PurchaseMaster", "APOS_Billing", "APOS_PurchaseEntry" };
                    // Same query as above, narrowed to billing item codes from frmitem to toitem,
                    // both ends inclusive.
                    string str2 = string.Format("SELECT {0}.Item_Code, {0}.Item_Description, {0}.UOM, {0}.Opening_Balance, {1}.Bill_No, {0}.FQOH, {1}.Quantity, {1}.NetAmount, {1}.Date, {0}.Location, {1}.Rate, {1}.Item_Code AS Expr3, {1}.Item_Description AS Expr4 FROM {1} INNER JOIN {0} on {1}.Item_Code={0}.Item_Code and {1}.Location={0}.Location where {1}.Item_Code between @frmitem and @toitem and {1}.Location=@location", objArray2);
                    this.da = new SqlDataAdapter(str2, this.con);
                    // Both item values are known to be non-empty on this branch, so unlike
                    // location they need no null fallback.
                    this.da.SelectCommand.Parameters.AddWithValue("@frmitem", this.frmitem);
                    this.da.SelectCommand.Parameters.AddWithValue("@toitem", this.toitem);
                    this.da.SelectCommand.Parameters.AddWithValue("@location", this.location ?? "");
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    ReportDocument document2 = new ReportDocument();
                    document2.Load(@"C:\RENTARO\StockItemCheckListReport.rpt");
                    document2.SetDataSource(this.dt);
                    document2.SetParameterValue("Header", this.Header);
                    document2.SetParameterValue("CMPHeader", this.cmpnm);
                    document2.SetParameterValue("SNO", this.sno);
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
                // Closing again is harmless if Fill already closed the connection, and it
                // guarantees the connection is shut whichever branch or exception ran.
                this.con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.crystalReportViewer1 != null))
            {
                // The viewer is detached before the document is closed and disposed, so it never
                // points at a released report; if Load failed there is no document and this step
                // is skipped.
                ReportDocument report = this.crystalReportViewer1.ReportSource as ReportDocument;
                if (report != null)
                {
                    this.crystalReportViewer1.ReportSource = null;
                    report.Close();
                    report.Dispose();
                }
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill a maximized window, hides its close button, refresh button and
        /// logo, and wires up the Load and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StockItemCheckListForm));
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
            this.crystalReportViewer1.Size = new Size(340, 285);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(340, 285);
            base.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Name = "StockItemCheckListForm";
            this.Text = "STOCK ITEM CHECK LIST REPORT";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.StockItemCheckListForm_Load);
            base.KeyDown += new KeyEventHandler(this.StockItemCheckListForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
