/*
 * Shows set-item sales in a Crystal Reports viewer. A caller passes a POS code, an optional item
 * code range, a date range, a session and a firm through DATA. The Load handler then queries child
 * items joined to billing rows and binds the rows to a report. DATA must run before the form is
 * shown, because Load reads only the fields DATA fills. The footer text comes from the admin row
 * of PCS_INFO, and Dispose releases the loaded report document along with the viewer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using Microsoft.Win32.SafeHandles;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
namespace POS.Report

{
    public class CHILDITEMSET : System.Windows.Forms.Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private System.ComponentModel.IContainer components;
        CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// Footer text sent as the SNO report parameter. Load sets it from the admin row of
        /// PCS_INFO, or to a fixed fallback when no such row exists.
        /// </summary>
        private string sno = "";
        private string rphead = "";
        private string poscode, frmitem, toitem, frmdate, todate, session, firm;
        private string header;
        public CHILDITEMSET()
        {
            // CreateConnection has to run before SqlCon is read; only its connection string is
            // copied into the form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the combo box texts at call time, so later edits to those boxes do not change the
        /// report. A blank from or to item code makes Load skip the item code filter.
        /// </summary>
        public void DATA(System.Windows.Forms.ComboBox cmbp, System.Windows.Forms.ComboBox cmbF, System.Windows.Forms.ComboBox cmbT, string dtf, string dtt, string ssn, string fm)
        {
            poscode = cmbp.Text;
            frmitem = cmbF.Text;
            toitem = cmbT.Text;
            frmdate = dtf;
            todate = dtt;
            session = ssn;
            firm = fm;
        }

        private void CHILDITEMSET_Load(object sender, System.EventArgs e)
        {
            try
            {
                var sc = @"select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sc, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // An Admin row whose CPrintText is null or empty gives an empty footer, not the
                // fallback text. Only the first matching row is read.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = (String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());
                }
                else
                {
                    sno = "Developed by Contoso Systems-5550100000";
                }

                header = "SET ITEM SALE FROM " + frmdate + " TO " + todate;
                // With either end of the item range blank, every child item sold at the POS code
                // in the date range is listed. Otherwise the CD range filter is added.
                if (String.IsNullOrEmpty(frmitem) || String.IsNullOrEmpty(toitem))
                {
                    // The join matches child items to billing lines by item description, firm and
                    // POS code, so a renamed billing description drops that line from the report.
                    var strs = "Select AUTO_CHILDITEM.Type,AUTO_CHILDITEM.Child_ItemCode,AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.CD,AUTO_CHILDITEM.POS_Code,APOS_Billing.Quantity,APOS_Billing.NetAmount," +
                              "APOS_Billing.POS_Code as Expr1,APOS_Billing.Group_Name from AUTO_CHILDITEM INNER JOIN APOS_Billing ON AUTO_CHILDITEM.Child_Item=APOS_Billing.Item_Description and AUTO_CHILDITEM.Firm=APOS_Billing.Firm and " +
                              "AUTO_CHILDITEM.POS_Code=APOS_Billing.POS_Code where APOS_Billing.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and " +
                              "APOS_Billing.Firm=@firm and APOS_Billing.Session=@session and APOS_Billing.POS_Code=@poscode";
                    da = new SqlDataAdapter(strs, con);
                    // Style 103 in the query parses the date strings as dd/mm/yyyy. Month-first
                    // text is read the wrong way round or fails to convert, and that error is
                    // shown by the catch below.
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cry = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    cry.Load("C:\\RENTARO\\CHILDSALEGROUP.rpt");
                    cry.SetDataSource(dt);
                    this.crystalReportViewer1.ReportSource = cry;
                    // The parameter names must match those defined in the report file, or
                    // SetParameterValue throws and the message box shows the error.
                    cry.SetParameterValue("Header", header);
                    cry.SetParameterValue("RPHEAD", rphead);
                    cry.SetParameterValue("FIRM", firm);
                    cry.SetParameterValue("SNO", sno);
                }
                else
                {
                    // CD BETWEEN is inclusive at both ends and compares as text. For example, from
                    // A01 to A05 keeps A01, A03 and A05, but also keeps A010, because text
                    // ordering puts it between them.
                    var strs = "Select AUTO_CHILDITEM.Type,AUTO_CHILDITEM.Child_ItemCode,AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.CD,AUTO_CHILDITEM.POS_Code,APOS_Billing.Quantity,APOS_Billing.NetAmount," +
                       "APOS_Billing.POS_Code as Expr1,APOS_Billing.Group_Name from AUTO_CHILDITEM INNER JOIN APOS_Billing ON AUTO_CHILDITEM.Child_Item=APOS_Billing.Item_Description and AUTO_CHILDITEM.Firm=APOS_Billing.Firm and " +
                       "AUTO_CHILDITEM.POS_Code=APOS_Billing.POS_Code where AUTO_CHILDITEM.CD between @frmitem and @toitem and APOS_Billing.Date between Convert(DateTime,@frmdate,103) and Convert(DateTime,@todate,103) and " +
                              "APOS_Billing.Firm=@firm and APOS_Billing.Session=@session and APOS_Billing.POS_Code=@poscode";
                    da = new SqlDataAdapter(strs, con);
                    da.SelectCommand.Parameters.AddWithValue("@frmitem", frmitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@toitem", toitem ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@frmdate", frmdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cry = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // Both branches load the same report file and set the same four parameters;
                    // only the row set differs.
                    cry.Load("C:\\RENTARO\\CHILDSALEGROUP.rpt");
                    cry.SetDataSource(dt);
                    this.crystalReportViewer1.ReportSource = cry;
                    cry.SetParameterValue("Header", header);
                    cry.SetParameterValue("RPHEAD", rphead);
                    cry.SetParameterValue("FIRM", firm);
                    cry.SetParameterValue("SNO", sno);
                }

            }
            catch (SqlException ex)
            {
                // Errors are only shown to the user, so the form stays open with an empty viewer.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection by itself. This call just makes sure
                // the connection is closed after any path through the try.
                con.Close();
            }
        }


        private void CHILDITEMSET_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The KeyPreview setting in InitializeComponent lets the form see Escape even when the
            // viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                if (System.Windows.Forms.MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
        
    
        

        protected override void Dispose(bool disposing)
        {
            // The viewer's report source is closed and disposed here because the form owns the
            // ReportDocument that Load created. Only the document currently assigned to the viewer
            // is released.
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument;
                if (rd != null)
                {
                    rd.Close();
                    rd.Dispose();
                }
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the viewer to fill the maximized form, and hides the viewer's close and refresh
        /// buttons. Refresh would bypass the filtered query. The Load and KeyDown handlers are
        /// wired at the end of this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHILDITEMSET));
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
            // CHILDITEMSET
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CHILDITEMSET";
            this.Text = "CHILD ITEM SET";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CHILDITEMSET_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CHILDITEMSET_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
