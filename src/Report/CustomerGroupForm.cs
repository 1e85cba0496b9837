/*
 * Builds and shows a customer sales report as a Crystal Reports document inside a full-window
 * viewer. The caller fills the public criteria fields through GCData before the form loads. The
 * Load handler then reads a print text, checks whether a report header is switched on for the POS
 * and firm, runs one of two billing queries picked by the type string, and hands the rows and
 * parameters to the matching .rpt file. Dispose later detaches and closes whichever report
 * document the viewer is still holding.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Text.RegularExpressions;

namespace POS.Report
{
    public class CustomerGroupForm : Form
    {
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// Criteria and report values shared between GCData and the Load handler; Header and rphead
        /// are computed during Load, the rest come from the caller.
        /// </summary>
        public string poscode, gc, custcode, tocustcode, fdate, tdate, type, Header, session, firm, active, rphead;        
        /// <summary>
        /// Copies the current text of the four combo boxes and the passed strings into the fields;
        /// it must run before the form is shown, because the Load handler reads only these fields
        /// and takes no arguments.
        /// </summary>
        public void GCData(ComboBox cmbPOS, ComboBox cmbGC, ComboBox cmbCust, ComboBox cmbToCust, string fromdate, string todate, string tp, string ssn, string fm)
        {                                 
            poscode = cmbPOS.Text;
            gc = cmbGC.Text;
            custcode = cmbCust.Text;
            tocustcode = cmbToCust.Text;
            fdate = fromdate;
            tdate = todate;
            type = tp;
            session = ssn;
            firm = fm;            
        }
        /// <summary>
        /// Runs each query in turn on the shared connection, reusing da and ds, and ends by giving
        /// the viewer a report; any exception is caught and shown in a message box, and nothing is
        /// shown in the viewer if it fires before that step.
        /// </summary>
        private void CustomerGroupForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads CPrintText from the first Admin row of PCS_INFO into sno: an empty value
                // stays empty, and if there is no row at all a fixed text is used.
                string s = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds,"PCS_INFO");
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
                // Looks up whether the report-header attribute for this report is active for the
                // given POS and firm; a missing row counts as "False".
                string BS = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Customer Group/Category Report' and Firm=@Firm";
                da = new SqlDataAdapter(BS, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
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
                // The Active value is compared as text, so only the exact string "True" (as a bit
                // column converts) turns on the header lookup; otherwise rphead is empty.
                if (active == "True")
                {
                    string cmt = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(cmt, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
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
                // The two branches differ only in the header wording, the item column filtered by
                // @GC (Item_Group here, Item_Category below) and the .rpt file; a type that is
                // neither leaves the viewer without a report.
                if (type == "Group")
                {
                    this.Header = "Customer Group Wise Sale from " + fdate + " to " + tdate + "";                    
                    // Joins billing lines with item, bill print and customer rows on matching
                    // codes, and keeps lines for one POS, firm and session whose customer code
                    // lies in the inclusive range and whose status is not Cancelled, Refund or
                    // Finished.
                    string str1 = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Description, APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate,APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Group=@GC and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Cust_Code between @Cust_Code and @To_Cust_Code and APOS_Billing.Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Firm=@Firm and APOS_Billing.Session=@Session";
                    da = new SqlDataAdapter(str1, con);
                    da.SelectCommand.Parameters.AddWithValue("@GC", (object)gc ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
                    // The BETWEEN on customer codes compares strings, so "C001" to "C010" takes
                    // both ends, but "C2" would fall outside it because "C2" sorts after "C010".
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", (object)custcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@To_Cust_Code", (object)tocustcode ?? DBNull.Value);
                    // The dates are passed as text and converted by SQL Server style 103, which
                    // reads them in day/month/year order; text in another order fails or picks the
                    // wrong day.
                    da.SelectCommand.Parameters.AddWithValue("@FDate", (object)fdate ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@TDate", (object)tdate ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                    dt = new DataTable();
                    da.Fill(dt);                    
                    // The parameter names Header, GC, FIRM and RPHEAD must match parameters
                    // defined in the .rpt file, or SetParameterValue throws and the catch shows
                    // the message.
                    ReportDocument report1 = new ReportDocument();
                    report1.Load(@"C:\RENTARO\CustomerGroupReport.rpt");
                    report1.SetDataSource(dt);
                    report1.SetParameterValue("Header", this.Header);
                    report1.SetParameterValue("GC", this.gc);
                    report1.SetParameterValue("FIRM", this.firm);
                    report1.SetParameterValue("RPHEAD", this.rphead);
                    this.crystalReportViewer1.ReportSource = report1;
                }
                if (type == "Category")
                {
                    // Same query as the Group branch except that @GC is matched against
                    // Item_Category.
                    this.Header = "Customer Category Wise Sale  from " + fdate + " to " + tdate + "";                    
                    string str1 = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Description, APOS_Billing.Bill_No, APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate,APOS_Billing.NetAmount, APOS_Billing.Cust_Code, APOS_BillPrint.Amount, APOS_Customer.Cust_Name, APOS_Customer.Title, APOS_Customer.Cust_Code AS Expr1,APOS_Customer.Cust_Identifier, APOS_Item_Master.Item_Category FROM APOS_Billing INNER JOIN APOS_Item_Master on APOS_Billing.Item_Code=APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Cust_Code=APOS_BillPrint.Cust_Code INNER JOIN APOS_Customer on APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Item_Master.Item_Category=@GC and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Cust_Code between @Cust_Code and @To_Cust_Code and APOS_Billing.Date between Convert(DateTime,@FDate,103) and Convert(DateTime,@TDate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm ";
                    da = new SqlDataAdapter(str1, con);
                    da.SelectCommand.Parameters.AddWithValue("@GC", (object)gc ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)poscode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Cust_Code", (object)custcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@To_Cust_Code", (object)tocustcode ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@FDate", (object)fdate ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@TDate", (object)tdate ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Session", (object)session ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", (object)firm ?? DBNull.Value);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument report2 = new ReportDocument();
                    report2.Load(@"C:\RENTARO\CustomerCategoryReport.rpt");
                    report2.SetDataSource(dt);
                    report2.SetParameterValue("Header", this.Header);
                    report2.SetParameterValue("GC", this.gc);
                    report2.SetParameterValue("FIRM", this.firm);
                    report2.SetParameterValue("RPHEAD", this.rphead);
                    this.crystalReportViewer1.ReportSource = report2;                  
                }
               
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
                // Runs on both success and error; the adapters open and close the connection
                // themselves during Fill, so this only makes sure it ends closed.
                con.Close();
            }            
        }       
         
        //Global
        private System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        /// <summary>
        /// Supplies the connection string; CreateConnection is called on it in the constructor
        /// before SqlCon is read.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Set during Load from PCS_INFO.
        /// </summary>
        public string sno = "";
        /// <summary>
        /// Builds the connection from dlac before InitializeComponent, which hooks up Load, so the
        /// connection exists by the time Load runs.
        /// </summary>
        public CustomerGroupForm()
        {
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even while the viewer has focus; the form
        /// closes only if the user confirms with OK.
        /// </summary>
        private void CustomerGroupForm_KeyDown(object sender, KeyEventArgs e)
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

        /// <summary>
        /// Releases the report document the Load handler created, then the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument shown = crystalReportViewer1.ReportSource as ReportDocument;
                // The viewer is cleared first so it no longer points at the document that is
                // closed and disposed on the next lines.
                crystalReportViewer1.ReportSource = null;
                if (shown != null)
                {
                    shown.Close();
                    shown.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerGroupForm));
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
            // CustomerGroupForm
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
            this.Name = "CustomerGroupForm";
            this.Text = "CUSTOMER GROUP REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerGroupForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerGroupForm_KeyDown);
            this.ResumeLayout(false);
        }
         #endregion
    }
}
