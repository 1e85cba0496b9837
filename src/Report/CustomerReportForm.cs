/*
 * Shows a Crystal Reports list of customers whose status is not InActive, in a full-window viewer.
 * The constructor builds the connection, the Load handler reads a print text and the customer rows
 * and gives them to the report, and Escape asks before closing the form. No criteria are needed
 * from the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public class CustomerReportForm : Form
    {
        //Global      
        private System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.Data.DataTable dt;
        private System.Data.DataSet ds;
        /// <summary>
        /// Filled in Load from PCS_INFO, in the same way as in the customer group form.
        /// </summary>
        private string sno = "";
        public CustomerReportForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Queries the data, loads the report file, binds the rows and refreshes the viewer; any
        /// error is shown in a message box and the connection is closed in finally.
        /// </summary>
        private void CustomerReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty CPrintText gives an empty sno, and a missing Admin row gives a fixed
                // fallback text.
                string s = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()))
                    {
                        sno = "";
                    }
                    else
                    {
                        sno = ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                    }
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                // Rows with a NULL Cust_Status are left out as well, since a comparison with NULL
                // is never true.
                string str = "select Cust_Code,Cust_Name,Cust_FName,Cust_School,Cust_Class,Cust_Section,Cust_Address,Cust_MobileNo,Cust_Identifier from APOS_Customer where Cust_Status<>@Cust_Status";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@Cust_Status", "InActive");
                dt = new System.Data.DataTable();
                da.Fill(dt);
                ReportDocument report = new ReportDocument();
                // The field names in the report file must match the selected columns for
                // SetDataSource to bind them.
                report.Load(@"C:\RENTARO\GuestReport.rpt");
                report.SetDataSource(dt);
                this.crystalReportViewer1.ReportSource = report;
                this.crystalReportViewer1.RefreshReport();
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
                con.Close();
            }
        }

        /// <summary>
        /// Escape shows an OK/Cancel prompt and closes the form only on OK.
        /// </summary>
        private void CustomerReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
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
            // The viewer is handed to ReportCriteria.CloseReport only when disposing is true,
            // after the designer components are released.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerReportForm));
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
            // CustomerReportForm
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
            this.Name = "CustomerReportForm";
            this.Text = "CUSTOMER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerReportForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
