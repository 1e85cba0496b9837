/*
 * Shows a quantity-on-hand report by category in a Crystal Reports viewer that fills the form. The
 * caller sets the filters with FIDATA before the form is shown. On load, the form reads a print
 * text, then picks one of four item-master queries depending on whether a location code and both
 * category bounds were given. It binds the rows to the same report file and refreshes the viewer.
 * Pressing Escape asks for confirmation before the form closes.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace POS.Report
{
    public class QOHCatForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        /// <summary>
        /// Set by FIDATA. pcode is matched against Location, and fromcat and tocat form an
        /// inclusive Category range.
        /// </summary>
        public string fromcat, tocat, pcode, session, firm, date, sno = "";
        IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;


        public QOHCatForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form loads. An empty poscode means every location is included, and
        /// if either category bound is empty, no category filter is applied.
        /// </summary>
        public void FIDATA(string poscode, string frmcat, string tcat, string ssn, string fm, string dt)
        {
            this.pcode = poscode;
            this.fromcat = frmcat;
            this.tocat = tcat;
            this.session = ssn;
            this.firm = fm;
            this.date = dt;
        }

        private void QOHCatForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Same print-text lookup as the supplier report: an empty CPrintText gives an
                // empty sno, and the fixed default is used only when there is no Admin row.
                string PCSInfo = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(PCSInfo, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Northwind Systems-5550100";
                }

                if (string.IsNullOrEmpty(pcode))
                {
                    if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                    {
                        // With no location and no complete category range, every row of the item
                        // master is listed, across all locations.
                        string query = "SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster";
                        da = new SqlDataAdapter(query, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\QOHCateReport.rpt");
                        cryRpt.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = cryRpt;
                        // RefreshReport redraws the viewer with the newly bound table.
                        crystalReportViewer1.RefreshReport();
                    }
                    else
                    {
                        // BETWEEN includes both bounds, and a reversed pair, where fromcat is
                        // greater than tocat, matches no rows.
                        string query = "SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Category between @FromCat and @ToCat";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromCat", fromcat);
                        da.SelectCommand.Parameters.AddWithValue("@ToCat", tocat);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\QOHCateReport.rpt");
                        cryRpt.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = cryRpt;
                        crystalReportViewer1.RefreshReport();
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                    {
                        // Filters by location only, and a single category bound on its own is
                        // ignored.
                        string query = "SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\QOHCateReport.rpt");
                        cryRpt.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = cryRpt;
                        crystalReportViewer1.RefreshReport();
                    }
                    else
                    {
                        // Applies both the location and the inclusive category range.
                        string query = "SELECT Item_Description, QOH, Free_Qty, Location, Category, Item_Group, UOM, Item_Code, FQOH FROM APOS_PurchaseMaster where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Category between @FromCat and @ToCat";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@FromCat", fromcat);
                        da.SelectCommand.Parameters.AddWithValue("@ToCat", tocat);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\QOHCateReport.rpt");
                        cryRpt.SetDataSource(dt);
                        crystalReportViewer1.ReportSource = cryRpt;
                        crystalReportViewer1.RefreshReport();
                    }
                }
            }
            catch (SqlException exp)
            {
                MessageBox.Show(exp.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// This works because KeyPreview is set in InitializeComponent, so the form receives Escape
        /// before the viewer does. Choosing Cancel at the prompt leaves the form open.
        /// </summary>
        private void QOHCatForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// When disposing is true, this releases the components and passes the viewer to
        /// ReportCriteria.CloseReport before the base Form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses the same viewer layout as the supplier report, and also sets KeyPreview and wires
        /// up the Escape handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QOHCatForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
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
            // 
            // QOHCatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "QOHCatForm";
            this.Text = "QOH(CATEGORY) REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.QOHCatForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QOHCatForm_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
