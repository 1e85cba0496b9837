/*
 * Shows a brand-wise sale report in a maximized Crystal Reports viewer. A caller first passes its
 * selections to GETDATA, which copies the text of three combo boxes and the date, type, session
 * and firm strings into public fields. The Load handler then reads those fields, so GETDATA has to
 * run before the form is shown. Load reads a print text, checks whether a report header is
 * switched on for the POS code, and runs one of two billing queries chosen by the type string. It
 * then binds the resulting table and three parameters to the report file. Escape asks before
 * closing, and Dispose passes the viewer to Class.ReportCriteria.CloseReport.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public class BrandSaleForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reused for every query in Load. Each step builds a new adapter and replaces the previous
        /// one.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        DataTable dt;
        DataSet ds;

        /// <summary>
        /// GETDATA fills the selection fields. Load fills para, active and rphead, and overwrites
        /// any values set from outside.
        /// </summary>
        public string brand, rate, date, date1,type,para,pos,session,firm,active,rphead;

        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Set by Load from CPrintText, or to a fixed fallback text when no Admin row exists.
        /// </summary>
        public string sno = "";
        public BrandSaleForm()
        {
            // CreateConnection has to run before SqlCon.ConnectionString is read. Only the string
            // is copied into this form's own SqlConnection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// cmb gives pos, cmb1 gives brand and cmb2 gives rate, and only their Text is copied. dt
        /// and dt1 are expected as dd/mm/yyyy strings because the queries convert them with style
        /// 103. tp selects the query and is compared exactly against "Daily" or "Periodically".
        /// </summary>
        public void GETDATA(System.Windows.Forms.ComboBox cmb, System.Windows.Forms.ComboBox cmb1, System.Windows.Forms.ComboBox cmb2,
         string dt, string dt1, string tp,string ssn ,string fm)
        {
            pos = cmb.Text;
            brand = cmb1.Text;
            rate = cmb2.Text;
            date = dt;
            date1 = dt1;
            type = tp;            
            session = ssn;
            firm = fm;
        }

        private void BrandSaleForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Only the CPrintText column is read afterwards. If several rows match, the first
                // row returned wins.
                string query = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";

                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open is needed before each query.
                da.Fill(ds, "IXRORIO_INFO");

                //COMAPANY DETAILS
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    // A DBNull value converts to an empty string through ToString, so sno becomes
                    // "" when CPrintText is null or empty.
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Soft-0000000000";
                }

                // The Active flag is looked up by POS code and this report's attribute name only,
                // with no firm filter.
                var cquery = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Brand/Sale Report'";

                da = new SqlDataAdapter(cquery, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The value is kept as text. Only a value whose text is exactly "True" turns
                    // the header on.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }
                // When no attribute row exists, active is "False", so the report gets an empty
                // header.
                if (active == "True")
                {
                    var hquery = "select Report_Header from APOS_AllHeader where POS_Code=@pos";

                    da = new SqlDataAdapter(hquery, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Takes the first matching header row. A DBNull value becomes "", so
                        // rphead is never null when it is passed to the report.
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
                // Only the exact strings "Daily" and "Periodically" produce a report. Any other
                // type leaves the viewer without a source and shows no message.
                if (type == "Daily")
                {
                    para = "Brand/Sale Report on " + date;

                    // Joins billing rows to both item tables on Item_Code, so a billing row with
                    // no match in either table is dropped. An item with several purchase-master
                    // rows repeats the billing row once per match. Rows with status Cancelled,
                    // Refund or Finished are excluded. Style 103 makes SQL Server read @date as
                    // dd/mm/yyyy.
                    string query1 = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Brand=@brand and APOS_Billing.POS_Code=@pos and APOS_Billing.Rate=@rate and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";

                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@brand", brand ?? "");
                    // The rate is sent as the combo box text, so the match depends on SQL Server
                    // converting it to the type of APOS_Billing.Rate.
                    da.SelectCommand.Parameters.AddWithValue("@rate", rate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument crystal = new ReportDocument();

                    // A new document is loaded from the fixed path on every Load. The parameter
                    // names set below have to exist in this .rpt file.
                    crystal.Load(@"c:\rentaro\BrandSaleReport.rpt");
                    crystal.SetDataSource(dt);
                    crystal.SetParameterValue("Date", para);
                    crystal.SetParameterValue("FIRM", firm);
                    crystal.SetParameterValue("RPHEAD", rphead);
                    // Assigning the source makes the viewer render the report with the bound table
                    // and parameters.
                    crystalReportViewer1.ReportSource = crystal;
                   
                }

                // This is a separate if rather than else-if, but the two type values exclude each
                // other, so at most one branch runs.
                if (type == "Periodically")
                {
                    para = "Brand/Sale Report from " + date + " to " + date1;                  
                    
                    // Same joins and status filters as the daily query. BETWEEN includes both
                    // converted dates, and @date1 must also be dd/mm/yyyy.
                    string query1 = " SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount, APOS_Item_Master.Brand FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Brand=@brand and APOS_Billing.POS_Code=@pos and APOS_Billing.Rate=@rate and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";

                    da = new SqlDataAdapter(query1, con);
                    da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@brand", brand ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@rate", rate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument crystal = new ReportDocument();

                    crystal.Load(@"c:\rentaro\BrandSaleReport.rpt");
                    crystal.SetDataSource(dt);
                    crystal.SetParameterValue("Date", para);
                    crystal.SetParameterValue("FIRM", firm);
                    crystal.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = crystal;

                    
                }
            }
            catch (System.Data.SqlClient.SqlException sqlErr)
            {
                // Any failure is shown only as a message box. The viewer is left without a report,
                // and the form stays open.
                MessageBox.Show(sqlErr.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill already closes the connection it opened. Calling Close on a closed
                // connection does nothing, so this is a final guarantee.
                con.Close();
            }
        }
        /// <summary>
        /// The form sees this key before the viewer does because KeyPreview is set to true in
        /// InitializeComponent.
        /// </summary>
        private void BrandSaleForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    this.Close();
                }
                // Escape is handled here whether the user confirms or cancels. Other keys fall
                // through.
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The viewer is handed to the shared helper only on an explicit dispose, not from the
            // finalizer path.
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the viewer fills the form, its close and refresh buttons are hidden,
        /// and the Load and KeyDown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrandSaleForm));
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
            // BrandSaleForm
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
            this.Name = "BrandSaleForm";
            this.Text = "BRAND WISE SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BrandSaleForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BrandSaleForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
