/*
 * Shows the wastage rows entered under one reference number at one POS code, for one session and
 * firm, in a report viewer whose layout depends on paper size. LRData stores the filter and size,
 * and the Load handler reads them when the form is first shown. Load gets the print text and an
 * optional heading keyed by firm, fetches the matching rows, loads the layout and sets FIRM,
 * RPHEAD and SNO. Errors are shown in a message box and leave the viewer empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    /// <summary>
    /// Prints the wastage entered under one reference number at one location. Call LRData before the form is shown, because the Load handler reads the fields it sets.
    /// </summary>
    public class WastageReportForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Replaced before each query in Load, each time with its own parameters added.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;

        public string loc;
        public string refno;
        public string session;
        public string firm;
        /// <summary>
        /// active, rphead and sno are filled in Load; rphead and sno go to the report's RPHEAD and
        /// SNO parameters.
        /// </summary>
        public string active;
        public string rphead;
        public string sno = "";
        public string papersize;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public WastageReportForm()
        {
            dlac.CreateConnection();
            // The form's connection is a separate object built from the connection string that
            // DataLAccess prepares.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// psize.Text is read once here and picks the layout: A4 or THERMAL, the sizes WastageReport offers.
        /// </summary>
        public void LRData(string location, string referenceno, string ssn, string fm, ComboBox psize)
        {
            // Nothing is queried here; Load reads these fields when the form is first shown.
            loc = location;
            refno = referenceno;
            session = ssn;
            firm = fm;
            papersize = psize.Text;
        }

        private void WastageReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first admin row is read; with none, or with a null CPrintText, sno
                // stays empty.
                string sql1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "";
                }
                // Both the heading switch and the heading text are looked up by firm; a missing
                // attribute row counts as off.
                string sql2 = "select Active from APOS_ARAttributes where Firm=@firm and Attributes='Wastage Report'";
                da = new SqlDataAdapter(sql2, con);
                // A null parameter value is not sent with the command, so a null firm is passed as
                // an empty string.
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // Only the exact text True turns the heading on; a null Active reads as an empty
                // string and leaves rphead empty.
                if (active == "True")
                {
                    string sql3 = "select Report_Header from APOS_AllHeader where Firm=@firm";
                    da = new SqlDataAdapter(sql3, con);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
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
                // loc is matched against POS_Code. The WSTATUS<>'Canceled' test also drops rows
                // whose WSTATUS is NULL, because a comparison with NULL is never true.
                string sql = "select * from APOS_Wastage where POS_Code=@loc and Reference_No=@refno and WSTATUS<>'Canceled' and Session=@session and Firm=@firm";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@refno", refno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                // select * hands every column to the report; an unmatched reference number gives
                // an empty table and a report with no rows.
                da.Fill(dt);
                // One layout per paper size named in the criteria screen's list.
                ReportDocument cryRpt = new ReportDocument();
                // For example, THERMAL names WastageReport-THERMAL.rpt. Text that matches no
                // layout file makes Load throw, and the catch shows the message.
                cryRpt.Load(@"C:\RENTARO\WastageReport-" + papersize + ".rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException err)
            {
                // Both handlers only show the message; the form stays open with an empty viewer.
                MessageBox.Show(err.Message);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection itself; this Close covers any exit
                // from the try block.
                con.Close();
            }
        }

        private void WastageReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // OK closes the form; Cancel leaves it open.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The viewer goes to ReportCriteria.CloseReport only when disposing explicitly.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview set here lets the form see Esc before the viewer does; the Load and KeyDown
        /// handlers are attached only here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WastageReportForm));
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
            // WastageReportForm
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
            this.Name = "WastageReportForm";
            this.Text = "WASTAGE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.WastageReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WastageReportForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
