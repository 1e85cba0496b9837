/*
 * Shows sales of one item group and brand for a POS code, session and firm in a Crystal Reports
 * viewer, either for a single day or for a date range. A caller passes three combo boxes and the
 * other filters to GETDATA, which copies their current text into fields. The Load handler then
 * looks up optional header text and uses the type string to choose one of two queries. It binds
 * the result to a report loaded from a fixed path, with Header, FIRM and RPHEAD parameters. Escape
 * asks before closing, and Dispose passes the viewer to Class.ReportCriteria.CloseReport.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class BrandGroupForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// The constructor replaces this with a connection built from dlac. All queries in Load
        /// share it, and the finally block closes it.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// GETDATA fills pos, grp, brand, date, date1, type, session and firm. Load computes
        /// Header, active and rphead. Load depends on GETDATA having run first, and unset filters
        /// go to SQL as empty strings.
        /// </summary>
        public string grp, brand, date, date1, type,Header,pos,session,firm,active,rphead;

        /// <summary>
        /// Holds the first admin row's CPrintText from PCS_INFO, or fixed fallback text when there
        /// is no admin row.
        /// </summary>
        public string sno = "";

        public BrandGroupForm()
        {
            // CreateConnection runs before dlac.SqlCon is read, and the form makes its own
            // SqlConnection from that connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            
            InitializeComponent();
        }

        /// <summary>
        /// Reads the Text of cmb, cmb1 and cmb2 at call time into pos, grp and brand. Later edits
        /// to the boxes do not reach the report unless GETDATA runs again before Load. Dates must
        /// be dd/mm/yyyy text, and tp must be exactly "Daily" or "Periodically".
        /// </summary>
        public void GETDATA(ComboBox cmb, ComboBox cmb1, ComboBox cmb2, string dt, string dt1, string tp,string ssn,string fm)
        {
            pos = cmb.Text;
            grp = cmb1.Text;
            brand = cmb2.Text;
            date = dt;
            date1 = dt1;
            type = tp;
            session = ssn;
            firm = fm;
        }

        private void BrandGroupForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                string q1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(q1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // ToString turns a DBNull cell into "", so an admin row without CPrintText
                    // leaves sno empty instead of using the fallback.
                    sno = (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());
                }
                else
                {
                    sno = "Developed by ExampleSoft-0000000000";
                }

                // Looks up this POS code's row for the Brand/Group attribute. If there is no row,
                // active is "False" and no header is used.
                string q2 = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Brand/Group Report'";
                da = new SqlDataAdapter(q2, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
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

                // The comparison is case-sensitive, so only "True" fetches the header. Otherwise
                // rphead is "".
                if (active == "True")
                {
                    string q3 = "select Report_Header from APOS_AllHeader where POS_Code=@pos";
                    da = new SqlDataAdapter(q3, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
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
                
                // The type must match exactly. Any other value runs neither branch, so the viewer
                // stays empty and no message appears.
                if (type == "Daily")
                {
                    // For example, date "d1" gives "Brand/Group Report on d1".
                    Header = "Brand/Group Report on " + date;
                    
                    // Filters items by POS code, group and brand, and filters billing by POS code,
                    // day, session and firm. The single @pos parameter feeds both POS comparisons.
                    // Bills marked Cancelled, Refund or Finished are excluded.
                    string sql = "  SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Brand=@brand and APOS_Billing.POS_Code=@pos and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                  
                    da=new SqlDataAdapter(sql,con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@brand", brand ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    // A fresh table for each run, so the report never mixes rows from an earlier
                    // load.
                    dt=new DataTable();
                    da.Fill(dt);

                    // The report file gets the query result as its data source plus three
                    // parameters: the computed Header, the firm and the header text. A missing
                    // file or parameter throws and is caught below.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    string p="C:\\RENTARO\\BrandGroupReport.rpt";
                    cr.Load(p);
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("Header",Header);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = cr;
                }
                if (type == "Periodically")
                {
                    // For example, date "d1" and date1 "d2" give "Brand/Group Report from d1 to
                    // d2".
                    Header = "Brand/Group Report from " + date + " to " + date1;

                    // Same columns and filters as the daily query, except the billing date must
                    // fall between the two dates, both ends included. A from-date later than the
                    // to-date returns no rows.
                    string sql = "  SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Brand=@brand and APOS_Billing.POS_Code=@pos and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                    
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@brand", brand ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    // Only this branch adds @date1. It is converted with style 103 like @date.
                    da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The same report file as the daily branch. Only the data rows and the Header
                    // text differ.
                    string p = "C:\\RENTARO\\BrandGroupReport.rpt";
                    cr.Load(p);
                    cr.SetDataSource(dt);
                    cr.SetParameterValue("Header", Header);
                    cr.SetParameterValue("FIRM", firm);
                    cr.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = cr;
                }
            }
             catch (SqlException ex)
            {
                // Each error only displays its message. The viewer keeps no report and the form
                // remains open.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after either branch or after an error. Closing an already closed connection
                // has no effect.
                con.Close();
            }
        }

        private void BrandGroupForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even while the viewer has focus. Choosing Cancel
            // keeps the form open.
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
            // Only when disposing is true, after the components container and before the base Form
            // disposes, the viewer is passed to Class.ReportCriteria.CloseReport.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrandGroupForm));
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
            // BrandGroupForm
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
            this.Name = "BrandGroupForm";
            this.Text = "BRAND/GROUP SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BrandGroupForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BrandGroupForm_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
