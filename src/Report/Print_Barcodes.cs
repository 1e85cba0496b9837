/*
 * Shows a Crystal Reports barcode sheet for one item. A caller first sets the item code, quantity,
 * POS code and company name through CQData. The POS code is taken from a combo box's text. The
 * Load handler then reads that item's row from APOS_Item_Master, adds it to one DataTable once per
 * requested label, and binds the table and the company name to BarCodeReport.rpt in the docked
 * viewer. Escape asks before closing the form, and Dispose passes the viewer to
 * Class.ReportCriteria.CloseReport.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class Print_Barcodes : Form
    {
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Used only in the constructor to get a connection string, from which con gets its own
        /// SqlConnection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        public string icode;
        public string cmpnm;
        public string pos;
        public int iqty;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Stores its arguments in the public fields that the Load handler reads, so it must run
        /// before the form loads. Only the combo box's current text is kept, not the box.
        /// </summary>
        public void CQData(ComboBox cmbP, string code, int qty, string fm)
        {
            icode = code;
            iqty = qty;
            pos = cmbP.Text;
            cmpnm = fm;
        }

        public Print_Barcodes()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {
            try
            {
                string sql1 = "SELECT Item_Code, Description,BarCode_Print, BarCode, Rate FROM APOS_Item_Master where Item_Code=@icode and POS_Code=@pos";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@icode", icode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                dt = new DataTable();
                CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                cr.Load(@"C:\RENTARO\BarCodeReport.rpt");

                int j = iqty;
                int k;
                int i = 0;
                for (k = 0; k < j; k++)
                {
                    if (i <= k)
                    {
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                    }
                }
                cr.SetDataSource(dt);
                cr.SetParameterValue("CMPNAME", cmpnm);
                crystalReportViewer1.ReportSource = cr;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception et)
            {
                MessageBox.Show(et.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void Print_Barcodes_Load(object sender, EventArgs e)
        {
            try
            {
                string sql1 = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@icode and POS_Code=@pos";
                da = new SqlDataAdapter(sql1, con);
                // Item code and POS code go in as parameters, and a null field is sent as an empty
                // string.
                da.SelectCommand.Parameters.AddWithValue("@icode", icode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                dt = new DataTable();
                CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                cr.Load(@"C:\RENTARO\BarCodeReport.rpt");

                int j = iqty;
                int k;
                int i = 0;
                // Each pass appends the same query result again, because the table has no primary
                // key. For iqty 3 and one matching item, the report gets 3 identical rows, one per
                // label. An iqty of 0 or less leaves the table empty. i stays 0, so the test holds
                // on every pass.
                for (k = 0; k < j; k++)
                {
                    if (i <= k)
                    {
                        // The connection is opened and closed around each Fill so it is not left
                        // open between passes. The finally block closes it again if a Fill throws.
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                    }
                }
                // The report is bound only after all copies are added. CMPNAME must match a
                // parameter defined in the report file.
                cr.SetDataSource(dt);
                cr.SetParameterValue("CMPNAME", cmpnm);
                crystalReportViewer1.ReportSource = cr;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception et)
            {
                MessageBox.Show(et.Message);
            }
            finally
            {
                con.Close();
            }
        }
        private void Print_Barcodes_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches the form even while the
            // viewer has focus. Cancel keeps the form open.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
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
            // Hands the viewer to Class.ReportCriteria.CloseReport only on explicit disposal, not
            // from a finalizer.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Print_Barcodes));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(359, 326);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // Print_Barcodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(359, 326);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Print_Barcodes";
            this.Text = "BARCODE";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Print_Barcodes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Print_Barcodes_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
