/*
 * Shows, in a report viewer, the billed quantity and net amount of each item in one item group for
 * one day, POS code, session and firm. The caller sets the filter fields through GroupData and
 * then shows the form, because the Load handler reads those fields. Load runs up to four queries
 * through one shared adapter field, rebuilding it each time and giving it the same six parameters.
 * It then loads the layout, binds the sales rows and sets the heading parameters. Any failure is
 * shown in a message box and leaves the viewer empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace POS.Report
{
    /// <summary>
    /// Sales for one item group on one day. GroupData must be called before the form is
    /// shown.
    /// </summary>
    public class GroupWiseReportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced before each query in Load; AddQueryParameters adds to whichever adapter this
        /// holds at that moment.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Filter fields set by GroupData and read by Load; any left null are sent to the queries
        /// as empty strings.
        /// </summary>
        public string poscode;
        public string fdate;
        public string todate;
        public string groupcode;
        /// <summary>
        /// Header and rphead are computed in Load and go to the report's Header and RPHEAD
        /// parameters.
        /// </summary>
        public string Header;
        public string active;
        public string rphead;
        public string session;
        public string firm;
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        public string sno = "";
             
        public GroupWiseReportForm()
        {
            // The form keeps its own SqlConnection, built from the connection string DataLAccess
            // prepares, so closing con does not close dlac.SqlCon.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only stores the arguments; nothing is queried until Load, which fires once on first
        /// show, so calling this afterwards does not change the report.
        /// </summary>
        public void GroupData(string pcode, string date, string tdate, string gcode,string ssn, string fm)
        {
            poscode = pcode;
            fdate = date;
            todate = tdate;
            groupcode = gcode;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Adds all six values whether or not the current SQL uses them, so it must follow each new
        /// SqlDataAdapter and precede Fill. A parameter whose value is null is not sent with the
        /// command, hence the empty-string fallback.
        /// </summary>
        private void AddQueryParameters()
        {
            da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
            da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
            da.SelectCommand.Parameters.AddWithValue("@groupcode", groupcode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
            da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
        }
        private void GroupWiseReportForm_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Only the first admin row is read; with none, sno falls back to fixed text.
                string sno1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sno1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {               
                    // A null CPrintText gives an empty string from ToString, so sno ends up as the
                    // column text or empty.
                    sno = String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Softworks-0000000000";
                }
                Header = "Group Wise Sale On " + fdate;
                // A missing attribute row for this POS code counts as the heading being off.
                string ss = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Category Wise Sale Report'";
                da = new SqlDataAdapter(ss, con);
                AddQueryParameters();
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
                // string and, like any other text, leaves rphead empty.
                if (active == "True")
                {
                    // When several header rows exist for the POS code, only the first is used.
                    string s2 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(s2, con);
                    AddQueryParameters();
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

                // The group filter is always applied, so an empty groupcode matches only items
                // whose group is an empty string. The purchase join also matches on Firm. The date
                // test is an equality, so only rows whose Date equals the converted day match.
                string query = "SELECT  APOS_PurchaseMaster.Item_Code AS Expr1, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.NetAmount,APOS_Billing.Date FROM APOS_PurchaseMaster INNER JOIN APOS_Billing ON APOS_PurchaseMaster.Item_Code = APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Billing.POS_Code=@poscode and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fdate,103) and APOS_Item_Master.Item_Group=@groupcode and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                // In the query above, style 103 reads @fdate as day/month/year. Each != test on
                // Bill_Status also drops rows whose status is NULL, because a comparison with NULL
                // is never true.
                da = new SqlDataAdapter(query, con);
                AddQueryParameters();
                dt = new DataTable();
                da.Fill(dt);             
                ReportDocument cryRpt = new ReportDocument();
                // A missing layout file makes Load throw; the catch below shows the message.
                cryRpt.Load("C:\\RENTARO\\GroupWiseReport.rpt");
                cryRpt.SetDataSource(dt);
                cryRpt.SetParameterValue("FIRM", firm);
                // These names must match the parameter fields defined in GroupWiseReport.rpt.
                cryRpt.SetParameterValue("Header", Header);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                // Assigned last, so the viewer gets a report only when every step above has
                // succeeded.
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException ex)
            {
                // Both catch blocks only show the message; the form stays open with an empty
                // viewer.
                MessageBox.Show(ex.Message);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes a connection that starts closed, and Close on a closed
                // connection does nothing.
                con.Close();
            }
        }

        private void GroupWiseReportForm_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets Esc reach the form even while the viewer has focus; Cancel keeps the
            // form open.
            if (e.KeyCode == Keys.Escape)
            {
                if ((MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK))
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
            // The viewer is passed to ReportCriteria.CloseReport only on an explicit dispose,
            // before the base class disposes its controls.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load and KeyDown handlers are attached only here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupWiseReportForm));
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
            // GroupWiseReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "GroupWiseReportForm";
            this.Text = "GROUP WISE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GroupWiseReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GroupWiseReportForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
