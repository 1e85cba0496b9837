/*
 * Shows one day's sales for one POS code, session and firm in a Crystal Reports viewer. A caller
 * creates the form, stores the filters with BOTTOMData and then shows it. The Load handler reads
 * those fields, looks up optional header text, queries the billing rows and binds them to a report
 * loaded from a fixed file path. Escape asks for confirmation before closing, and Dispose passes
 * the viewer to Class.ReportCriteria.CloseReport.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class BottomSaleForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// The constructor replaces this with a connection built from dlac. Every query in Load
        /// uses it. SqlDataAdapter.Fill opens a closed connection and closes it again, and the
        /// finally block also closes it.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// BOTTOMData sets the filter fields and the Load handler sets active and rphead. Load
        /// reads the filters, so BOTTOMData must run before the form is shown. Otherwise each
        /// filter reaches SQL as an empty string through the ?? "" guards.
        /// </summary>
        public string poscode, fdate, todate, active, rphead,session,firm;

        /// <summary>
        /// Holds the CPrintText of the first admin row in PCS_INFO, or a fixed fallback text when
        /// no admin row exists.
        /// </summary>
        public string sno = "";

        public BottomSaleForm()
        {
            // CreateConnection must run before SqlCon is read. The form then builds its own
            // SqlConnection from that connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            
            InitializeComponent();
        }

        /// <summary>
        /// Only stores values, and no query runs until Load. The date has to be day/month/year text
        /// because the SQL converts it with style 103.
        /// </summary>
        public void BOTTOMData(string pcode,string date,string tdate,string ssn,string fm)
        {
         poscode=pcode;
         fdate=date;
         session=ssn;
         firm=fm;
        }

        private void BottomSaleForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                string q1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(q1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // A DBNull cell becomes "" through ToString, so an admin row with no
                    // CPrintText leaves sno empty and does not use the fallback text.
                    sno = (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());
                }
                else
                {
                    sno = "Developed by ExampleSoft-0000000000";
                }

                // Header text is used only when this POS code has an attribute row whose Active
                // reads exactly "True". A missing row counts as "False".
                string q2 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Top/Bottom Item Sale Report'";
                da = new SqlDataAdapter(q2, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False"; ;
                }

                // The comparison is case-sensitive, so "true", an empty cell or any other value
                // leaves rphead empty.
                if (active == "True")
                {
                    string q21 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(q21, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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

                // Keeps billing rows whose date equals the given day and skips Cancelled and
                // Refund bills. Style 103 reads the text as dd/mm/yyyy, so 05/03/yyyy means the
                // fifth of March.
                string sql = "SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Billing.Quantity, APOS_Billing.Date, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code,APOS_Billing.NetAmount FROM APOS_Item_Master INNER JOIN APOS_Billing ON APOS_Item_Master.Item_Code = APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code INNER JOIN APOS_SaleInfo ON APOS_Item_Master.POS_Code = APOS_SaleInfo.POS_Code where APOS_Billing.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@fdate", fdate ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                dt = new DataTable();
                da.Fill(dt);

                // The report's data source is replaced by the query result, and its FIRM and
                // RPHEAD parameters get the firm and header text. A missing report file or
                // parameter throws, and the catch blocks below handle it.
                CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                string p = "C:\\RENTARO\\BottomSaleReport.rpt";
                cr.Load(p);
                cr.SetDataSource(dt);
                cr.SetParameterValue("FIRM", firm);
                cr.SetParameterValue("RPHEAD", rphead);
                crystalReportViewer1.ReportSource = cr;

            }
             catch (SqlException ex)
            {
                // Each error only shows its message. The viewer is left without a report and the
                // form stays open.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success or failure. Closing a connection that is already closed does
                // nothing.
                con.Close();
            }
        }

        private void BottomSaleForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // InitializeComponent sets KeyPreview, so the form sees Escape even while the viewer
            // has focus. Choosing Cancel leaves the form open.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    Close();
                }
            }

            return;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs only when disposing is true, after the designer components and before the base
            // class disposes.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BottomSaleForm));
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
            // BottomSaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BottomSaleForm";
            this.Text = "BOTTOM SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BottomSaleForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BottomSaleForm_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
