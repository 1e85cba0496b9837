/*
 * Shows one internal stock transfer as a Crystal report. A caller first sets the filter fields
 * through RDATA, then shows the form. The Load handler reads the print text and the firm's header
 * setting, fetches the transfer rows, and binds them to the report with FIRM and RPHEAD
 * parameters. Any failure appears in a message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class TransferInternalForm : Form
    {
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        public string referenceno;
        public string location;
        public string session;
        public string firm;
        public string active;
        public string rphead;
        public string sno = "";
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public TransferInternalForm()
        {
            dlac.CreateConnection();
            // A separate connection is built from the data-access object's connection string.
            // SqlDataAdapter.Fill opens a closed connection and closes it again, so no explicit
            // Open is needed.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the combo box's Text at call time, so later changes to the combo do not affect
        /// the report. Must run before Load, because firm is used unescaped by null-coalescing
        /// below.
        /// </summary>
        public void RDATA(string refno, ComboBox cmbLoc, string ssn, string fm)
        {
            referenceno = refno;
            location = cmbLoc.Text;
            session = ssn;
            firm = fm;
        }

        private void TransferInternalForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first row returned for the 'Admin' level is used.
                string s0 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s0, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A null or DBNull CPrintText gives an empty string.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }

                // Check report header activation
                string attributes = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Transfer Internal'";
                da = new SqlDataAdapter(attributes, con);
                ds = new DataSet();
                // If no attribute row exists for this firm, the header is treated as inactive.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // Fetch report header if active
                if (active == "True")
                {
                    string allheader = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(allheader, con);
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

                // Main report query
                string s1 = "SELECT  From_Location, To_Location, Reference_No, Date, Received_By, Received_Name, Item_Code, Item_Description, UOM, Rate, Quantity, Amount, Tax_Code FROM  APOS_Transfer_Internal where Reference_No='" + (referenceno ?? "").Replace("'", "''") + "' and From_Location='" + (location ?? "").Replace("'", "''") + "' and Session='" + (session ?? "").Replace("'", "''") + "' and Firm='" + firm.Replace("'", "''") + "'";

                da = new SqlDataAdapter(s1, con);
                dt = new DataTable();
                // No matching rows produces an empty report, not an error.
                da.Fill(dt);

                //Pass Parameter
                CrystalDecisions.CrystalReports.Engine.ReportDocument stkrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The template is read from a fixed absolute path. If the file is missing, the
                // general catch reports it.
                stkrpt.Load(@"C:\RENTARO\TransferInternalReport.rpt");

                stkrpt.SetDataSource(dt);
                // These names must match the parameters defined in the .rpt file.
                stkrpt.SetParameterValue("FIRM", firm);
                stkrpt.SetParameterValue("RPHEAD", rphead);

                crystalReportViewer1.ReportSource = stkrpt;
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
                con.Close();
            }
        }

        /// <summary>
        /// This is reached before the viewer handles the key, because KeyPreview is set in
        /// InitializeComponent.
        /// </summary>
        private void TransferInternalForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs only on explicit disposal, not from a finalizer, and only after the designer
            // components are released.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferInternalForm));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(344, 290);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TransferInternalForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(344, 290);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TransferInternalForm";
            this.Text = "TRANSFER INTERNAL REPORT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.TransferInternalForm_Load);
            this.KeyDown += new KeyEventHandler(this.TransferInternalForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
