/*
 * Shows a Crystal Reports list of items with their supplier for one location and firm, optionally
 * limited to a range of supplier codes. SUPPDATA copies the filter values from the caller's
 * controls. The Load handler then fetches a footer text and an optional firm header, runs one of
 * two queries joining items, purchase records and suppliers, and binds the rows and three
 * parameters to the viewer. Escape closes the form after confirmation, and Dispose hands the
 * viewer to Class.ReportCriteria.CloseReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.OleDb;


namespace POS.Report
{
    public class SupplierItemListForm : Form
    {
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Created in the constructor from the DataLAccess connection string, and shared by every
        /// query in Load.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        private DataSet ds, dsRPTPATH;
        private DataTable dt;
        /// <summary>
        /// SUPPDATA sets these fields, and Load reads them.
        /// </summary>
        private string location, frmsupp, tosupp,firm,session;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Folder prefix set in Load. The report file name is appended to it.
        /// </summary>
        string reportpath = "";
        /// <summary>
        /// Both start empty, so they stay empty unless a query row replaces them.
        /// </summary>
        private string sno = "" , rphead="";
        public SupplierItemListForm()
        {
            // CreateConnection has to run before SqlCon is read for its connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString.ToString());
            InitializeComponent();
        }
        /// <summary>
        /// Reads each control's Text at the moment of the call, so later edits do not change the
        /// report. Must be called before the form loads.
        /// </summary>
        public void SUPPDATA(ComboBox loc, TextBox fsupp, TextBox tsupp,string fm, string ssn)
        {
            location = loc.Text;
            frmsupp = fsupp.Text;
            tosupp = tsupp.Text;
            firm = fm;
            session = ssn;
        }

        /// <summary>
        /// Builds and shows the report. Any error goes to a message box, and no report is shown.
        /// </summary>
        private void SupplierItemListForm_Load(object sender, EventArgs e)
        {
            try
            {
                string dealerrm = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(dealerrm, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // Takes the CPrintText of the first admin row. The fixed credit line is used
                    // only when there is no admin row.
                    sno = String.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Systems-0000000000";
                }
                reportpath = @"C:\RENTARO\";
                // rdone first holds the query text and is then overwritten with the Active value.
                // A missing row becomes "False". Quotes in the firm name are doubled before it is
                // concatenated.
                string rdone = "select Active from APOS_ARAttributes where Attributes='Item List' and Firm='" + firm.Replace("'", "''") + "'";
                da = new SqlDataAdapter(rdone, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    rdone = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    rdone = "False";
                }
                // If the report is active but the firm has no header row, rphead keeps its empty
                // starting value.
                if (rdone == "True")
                {
                    string rpts = "select Report_Header from APOS_ALLHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(rpts, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                }
                else
                {
                    rphead = "";
                }
                // If either supplier code is blank, every supplier is included. Otherwise only
                // supplier codes between the two, both ends included, are listed.
                if (string.IsNullOrEmpty(frmsupp) || string.IsNullOrEmpty(tosupp))
                {
                    // Items match purchase rows on code, location and firm together. The inner
                    // join to suppliers drops any purchase row whose supplier code has no supplier
                    // record.
                    string cmd = "select APOS_PurchaseMaster.Item_Code as PMICode,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Item_Group as PMIGroup,APOS_Item_Master.UOM,APOS_Item_Master.BarCode,APOS_Item_Master.Purchase_Cost,APOS_PurchaseMaster.Brand as PMBrand,APOS_Item_Master.Tax_Type,APOS_Item_Master.POS_Code,APOS_Item_Master.Tax,APOS_Item_Master.Rate,APOS_Item_Master.Active,APOS_PurchaseMaster.Supplier_Code,APOS_Supplier_Master.Supplier_Name from APOS_Item_Master INNER JOIN APOS_PurchaseMaster on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Location=APOS_PurchaseMaster.Location and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseMaster.Supplier_Code = APOS_Supplier_Master.Supplier_Code where APOS_Item_Master.Location=@Location and APOS_Item_Master.Firm=@Firm";
                    da = new SqlDataAdapter(cmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument reportDoc;
                    reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The layout file comes from the fixed folder above and must exist there at
                    // run time.
                    reportDoc.Load(reportpath + "SupplierItemInfoReport.rpt");
                    reportDoc.SetDataSource(dt);
                    // The source is assigned before the parameters are set. RPHEAD, FIRM and SNO
                    // must match the parameter names defined in the layout.
                    crystalReportViewer1.ReportSource = reportDoc;
                    reportDoc.SetParameterValue("RPHEAD", rphead);
                    reportDoc.SetParameterValue("FIRM", firm);
                    reportDoc.SetParameterValue("SNO", sno);
                }
                else
                {
                    string cmd = "select APOS_PurchaseMaster.Item_Code as PMICode,APOS_PurchaseMaster.Category,APOS_PurchaseMaster.Item_Description,APOS_PurchaseMaster.Item_Group as PMIGroup,APOS_Item_Master.UOM,APOS_Item_Master.BarCode,APOS_Item_Master.Purchase_Cost,APOS_PurchaseMaster.Brand as PMBrand,APOS_Item_Master.Tax_Type,APOS_Item_Master.POS_Code,APOS_Item_Master.Tax,APOS_Item_Master.Rate,APOS_Item_Master.Active,APOS_PurchaseMaster.Supplier_Code,APOS_Supplier_Master.Supplier_Name from APOS_Item_Master INNER JOIN APOS_PurchaseMaster on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_Item_Master.Location=APOS_PurchaseMaster.Location and APOS_Item_Master.Firm=APOS_PurchaseMaster.Firm INNER JOIN APOS_Supplier_Master on APOS_PurchaseMaster.Supplier_Code = APOS_Supplier_Master.Supplier_Code where APOS_Item_Master.Location=@Location and APOS_PurchaseMaster.Supplier_Code between @FRMSUPP and @TOSUPP and APOS_Item_Master.Firm=@Firm";
                    da = new SqlDataAdapter(cmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location);
                    // Text box values are sent exactly as typed, without trimming.
                    da.SelectCommand.Parameters.AddWithValue("@FRMSUPP", frmsupp);
                    da.SelectCommand.Parameters.AddWithValue("@TOSUPP", tosupp);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument reportDoc;
                    reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    reportDoc.Load(reportpath + "SupplierItemInfoReport.rpt");
                    reportDoc.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = reportDoc;
                    reportDoc.SetParameterValue("RPHEAD", rphead);
                    reportDoc.SetParameterValue("FIRM", firm);
                    reportDoc.SetParameterValue("SNO", sno);
                }


            }
            catch (SqlException SQle)
            {
                MessageBox.Show(SQle.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void SupplierItemListForm_KeyDown(object sender, KeyEventArgs e)
        {

            // KeyPreview, set in InitializeComponent, routes Escape here even while the viewer has
            // focus. The form closes only on OK.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
                  
            }
        }
        #region code generated by designer

        /// <summary>
        /// Disposes components first and then passes the viewer to
        /// Class.ReportCriteria.CloseReport. Both steps run only on explicit disposal, not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }
        /// <summary>
        /// Wires the Load and KeyDown handlers and sets KeyPreview, which the Escape handling
        /// depends on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierItemListForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(378, 318);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // SupplierItemListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(378, 318);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SupplierItemListForm";
            this.Text = "Supplier Wise Item List";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SupplierItemListForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SupplierItemListForm_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
