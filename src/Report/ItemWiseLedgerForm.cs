/*
 * Shows one item's sales and purchase totals in a Crystal Reports viewer inside a fixed dialog.
 * The constructor builds a SqlConnection from the connection string that DataLAccess prepares. The
 * Load handler reads a settings row into sno, runs a grouped join of billing and purchase rows,
 * binds the result table to a report layout and gives it to the viewer. Escape asks before
 * closing, and disposal passes the viewer to a shared report-closing helper.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS.Report
{
    public class ItemWiseLedgerForm : Form
    {
        /// <summary>
        /// Holds the settings query result, while dt holds the summed rows bound to the report.
        /// </summary>
        private DataSet ds;

        private DataTable dt;

        private IContainer components = null;

        private CrystalReportViewer crystalReportViewer1;

        private SqlConnection con = new SqlConnection();

        private SqlDataAdapter da = new SqlDataAdapter();

        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Set in Load from CPrintText of the first admin row, or to a fixed text when there is no
        /// admin row. A null CPrintText gives "" because DBNull converts to an empty string.
        /// </summary>
        private string sno = "";

        public ItemWiseLedgerForm()
        {
            // CreateConnection must run first, since the next line copies SqlCon's connection
            // string.
            this.dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        private void ItemWiseLedgerForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The prompt appears only for Escape, and Cancel leaves the form open. KeyPreview lets
            // the form get keys before the viewer does.
            if (e.KeyCode == Keys.Escape && MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                base.Close();
            }
        }

        private void ItemWiseLedgerForm_Load(object sender, EventArgs e)
        {
            string selectCommandText;
            try
            {
                selectCommandText = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                // Fill opens and closes a closed connection by itself, so no explicit Open is
                // needed.
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "PCS_INFO");
                if (this.ds.Tables["PCS_INFO"].Rows.Count <= 0)
                {
                    this.sno = "Developed by Example Software-5550100";
                }
                else
                {
                    this.sno = (string.IsNullOrEmpty(this.ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : this.ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());
                }
                // Each value is cast to float before SUM, so numbers stored as text can be added.
                // The query returns only rows for the one fixed item code, with unnamed sum
                // columns that the report reads by position.
                selectCommandText = "SELECT APOS_Billing.Item_Code, APOS_Billing.Item_Description, SUM(cast(APOS_Billing.Quantity as float)), SUM(cast(APOS_Billing.NetAmount as float)),SUM( cast(APOS_PurchaseEntry.Quantity as float)) AS Expr1, SUM( cast(APOS_PurchaseEntry.Amount as float))FROM APOS_Billing INNER JOIN  APOS_PurchaseEntry ON APOS_Billing.Item_Code=APOS_PurchaseEntry.Item_Code  where  APOS_Billing.Item_Code='995' group by APOS_Billing.Item_Code, APOS_Billing.Item_Description";
                this.da = new SqlDataAdapter(selectCommandText, this.con);
                this.dt = new DataTable();
                this.da.Fill(this.dt);
                ReportDocument reportDocument = new ReportDocument();
                reportDocument.Load("C:\\RENTARO\\ItemWiseLedgerRpt.rpt");
                reportDocument.SetDataSource(this.dt);
                this.crystalReportViewer1.ReportSource = reportDocument;
                this.crystalReportViewer1.RefreshReport();
            }
            catch (SqlException exception1)
            {
                SqlException sqlException = exception1;
                MessageBox.Show(sqlException.Message);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                // Closing an already closed connection does nothing, so this is harmless after
                // Fill.
                this.con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Load and KeyDown, and turns on KeyPreview so Escape reaches the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ItemWiseLedgerForm));
            this.crystalReportViewer1 = new CrystalReportViewer();
            base.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(342, 288);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            this.crystalReportViewer1.ToolPanelWidth = 233;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(342, 288);
            base.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Name = "ItemWiseLedgerForm";
            this.Text = "ITEM WISE LEDGER REPORT";
            base.Load += new EventHandler(this.ItemWiseLedgerForm_Load);
            base.KeyDown += new KeyEventHandler(this.ItemWiseLedgerForm_KeyDown);
            base.ResumeLayout(false);
        }
    }
}
