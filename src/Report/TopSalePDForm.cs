/*
 * Shows the items sold at one POS over a date range, for one session and firm, in a Crystal
 * Reports viewer. TOPData stores the filters, and the Load handler runs a fixed chain of queries.
 * They fetch the admin print text, the active flag for the top/bottom item sale report, the POS
 * header when active, and finally billing lines joined with item and company data, bounded by a
 * from and to date. The loaded report is kept in a field so Dispose can detach it from the viewer
 * and release it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Data.SqlClient;

namespace POS.Report
{
    public class TopSalePDForm : System.Windows.Forms.Form
    {
        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Owned by this form from Load until Dispose. It stays null until Load reaches its
        /// creation and is set back to null after disposal.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt;

        DataLAccess dlac = new DataLAccess();

        public string poscode, fdate, todate, rphead, active, session, firm;
        public string sno = "";

        public TopSalePDForm()
        {
            dlac.CreateConnection();
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores all five filters, including tdate as the inclusive upper date. It must run before
        /// the form is shown because the Load handler reads these fields.
        /// </summary>
        public void TOPData(string pcode, string date, string tdate, string ssn, string fm)
        {
            poscode = pcode;
            fdate = date;
            todate = tdate;
            session = ssn;
            firm = fm;
        }
        private void TopSalePDForm_Load(object sender, EventArgs e)
        {
            try
            {
                string sql002 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql002, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // With no admin row in PCS_INFO, sno falls back to the fixed text below. Otherwise
                // it takes CPrintText from the first row, with DBNull becoming an empty string.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Vendor-0000000000";
                }
                string sql1 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Top/Bottom Item Sale Report'";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                ds = new DataSet();
                da.Fill(ds);
                // Without an attribute row for this POS, the report is treated as inactive and
                // gets no header.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // An exact, case-sensitive match on "True" is needed, which is what a bit column's
                // ToString produces when set. DBNull or any other text leaves rphead empty.
                if (active == "True")
                {
                    string sql2 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(sql2, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first header row for the POS is used.
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }
                // BETWEEN with style 103 includes both the from and to dates, each read
                // day/month/year. Cancelled and Refund bills are left out, and rows with a NULL
                // status also fail the != tests and are dropped.
                string sql = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Billing.Quantity, APOS_Billing.Date, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code,APOS_Billing.NetAmount " +
                             "FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code " +
                             "INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                da = new SqlDataAdapter(sql, con);
                // SqlClient binds parameters by name, so their order here does not matter. Each
                // null field is sent as an empty string.
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                da.Fill(dt);
                // Assigned only after every query has succeeded. A failure in any query leaves
                // cryRpt null, and Dispose then skips the report cleanup.
                cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                cryRpt.Load("C:\\RENTARO\\TopSaleReportPD.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException sqlex)
            {
                // SqlException is caught before Exception because it derives from it. Either way
                // the message is shown and the viewer has no report.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception fx)
            {
                MessageBox.Show(fx.Message);
            }
            finally
            {
                // Fill manages the connection's open state itself when it starts closed, so this
                // only acts if the connection was left open.
                con.Close();
            }
        }

        private void TopSalePDForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Escape reach the form even while the viewer has focus. Cancel in the
            // prompt keeps the form open.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (dr == DialogResult.OK)
                {
                    Close();
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Cleanup keys on the field rather than on the viewer's ReportSource. The viewer is
            // detached first so it never keeps the closed document. The field is then nulled, so a
            // second Dispose call skips this block.
            if (disposing && cryRpt != null)
            {
                if (crystalReportViewer1 != null)
                {
                    crystalReportViewer1.ReportSource = null;
                }
                cryRpt.Close();
                cryRpt.Dispose();
                cryRpt = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopSalePDForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(339, 286);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            //
            // TopSalePDForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(339, 286);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TopSalePDForm";
            this.Text = "TOP SALE REPORT(PERIODICALLY)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TopSalePDForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TopSalePDForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
