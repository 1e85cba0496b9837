/*
 * Shows a Crystal Reports view of the cancelled bills for one POS code, session and firm over a
 * date range. The caller sets the filter values through DPData. The Load handler then runs three
 * queries in turn on the shared connection: a footer text from PCS_INFO, an optional report header
 * gated by an APOS_ARAttributes flag, and the cancelled-bill rows. The rows and the texts go to a
 * report file loaded from disk and shown in the docked viewer, and Dispose releases that report
 * with the form.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS.Report
{
    public class DCancelledBillFormPD : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts as an empty connection and is replaced in the constructor by one built from the
        /// DataLAccess connection string; every adapter in Load shares it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter values written by DPData and report texts computed in Load; until DPData runs,
        /// the filter fields are null.
        /// </summary>
        public string cdate, poscode, todate, Header, rphead, def, active, cname, sno = "", session, firm;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public DCancelledBillFormPD()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        
        /// <summary>
        /// Stores the filters that Load reads, so it has to run before the form is shown; the dates
        /// stay as text and are parsed only by SQL Server inside the report query.
        /// </summary>
        public void DPData(string date, string pcode, string tdate, string ssn, string fm)
        {
            cdate = date;
            poscode = pcode;
            todate = tdate;
            session = ssn;
            firm = fm;
        }
        private void DCancelledBillFormPD_Load(object sender, EventArgs e)
        {
            try
            {
                #region Footer
                String sqll = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqll, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first Admin row counts: a blank or null CPrintText gives an empty
                    // footer, and the built-in fallback text is used only when no Admin row exists
                    // at all.
                    if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["CPrintText"].ToString())) {sno = "";} else { sno = ds.Tables[0].Rows[0]["CPrintText"].ToString();}
                }
                else
                {
                    sno = "Developed by ExampleSoft-5550100001";
                }
                #endregion

                #region Report Header

                string sql1 = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Cancelled Bill Report' and Firm=@Firm";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                // The Active bit arrives as the string "True" or "False", and a missing attribute
                // row counts as "False", so the header lookup runs only for a stored true flag;
                // otherwise the report header stays empty.
                if (active == "True")
                {
                    string sql = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                #endregion

                Header = "Bill Cancelled Report from " + cdate + " to " +todate;
                // Because of the inner joins, a cancelled bill appears once per APOS_Billing row
                // sharing its bill number, POS code, session and firm, and drops out if its
                // customer code has no APOS_Customer row. The ORDER BY splits Bill_No at its first
                // digit, sorts by the prefix, then by the numeric rest, so B9 comes before B10
                // rather than after it as plain text order would put it.
                string sql2 = "SELECT   APOS_Billing.SubTotal, APOS_BillPrint.Bill_No,APOS_BillPrint.Discount,APOS_BillPrint.VAT,APOS_BillPrint.Freight, APOS_Billing.Discount as Expr1, APOS_Billing.VAT_Percentage,APOS_Billing.CessPer,APOS_Billing.CessAmt,APOS_Billing.Sett_Type, APOS_BillPrint.Amount, APOS_Billing.Other_Tax, APOS_Billing.Sales_Tax,APOS_Billing.Item_Code,APOS_BillPrint.Date,APOS_Billing.Tax_Code,APOS_BillPrint.Taxable_Amt,APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Bill_Status,APOS_BillPrint.Round_Value,APOS_BillPrint.Special_DiscAmt, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Company_Code,APOS_Customer.Title,APOS_Customer.Cust_Name,APOS_Customer.Cust_TINNO FROM APOS_BillPrint INNER JOIN APOS_SaleInfo ON APOS_BillPrint.POS_Code = APOS_SaleInfo.POS_Code and APOS_BillPrint.Firm=APOS_SaleInfo.Firm  INNER JOIN APOS_Billing ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No and APOS_BillPrint.POS_Code=APOS_Billing.POS_Code and APOS_BillPrint.Session=APOS_Billing.Session and APOS_BillPrint.Firm=APOS_Billing.Firm INNER JOIN APOS_Customer ON APOS_BillPrint.Cust_Code=APOS_Customer.Cust_Code where APOS_BillPrint.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103)   and APOS_BillPrint.Sett_Type='Bill' and APOS_BillPrint.Bill_Status='Cancelled' and APOS_BillPrint.POS_Code=@POS_Code and APOS_BillPrint.Session=@Session and APOS_BillPrint.Firm=@Firm order by LEFT(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No)-1), CONVERT(INT,SUBSTRING(APOS_BillPrint.Bill_No,PATINDEX('%[0-9]%',APOS_BillPrint.Bill_No),LEN(APOS_BillPrint.Bill_No)))";
                da = new SqlDataAdapter(sql2, con);
                // Style 103 in the query reads these strings in day/month/year order, and BETWEEN
                // includes rows dated exactly at either bound.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", cdate);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", todate);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);

                CrystalDecisions.CrystalReports.Engine.ReportDocument Cancel_Record1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The parameter names set below must match those defined in this report file.
                Cancel_Record1.Load(@"C:\RENTARO\BillCancelReport.rpt");
                Cancel_Record1.SetDataSource(dt);
                Cancel_Record1.SetParameterValue("FIRM", firm);
                Cancel_Record1.SetParameterValue("RPHeader", rphead);
                Cancel_Record1.SetParameterValue("Header", Header);
                Cancel_Record1.SetParameterValue("SNO", sno);
                crystalReportViewer1.ReportSource = Cancel_Record1;

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Fill opens and closes a closed connection by itself, so this only makes sure the
                // connection ends up closed on every path, including after an error shown above.
                con.Close();
            }
        }

        private void DCancelledBillFormPD_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets Escape reach the form even while the
            // viewer has focus; the form closes only after the user clicks OK.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The report is detached from the viewer before it is closed and disposed, so the
            // viewer never holds a disposed document.
            if (disposing && crystalReportViewer1 != null && crystalReportViewer1.ReportSource is ReportDocument)
            {
                ReportDocument loadedReport = (ReportDocument)crystalReportViewer1.ReportSource;
                crystalReportViewer1.ReportSource = null;
                loadedReport.Close();
                loadedReport.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks Load and KeyDown, so the queries run when the form first loads; the viewer fills
        /// the maximized form and hides its refresh and close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DCancelledBillFormPD));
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
            // DCancelledBillFormPD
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
            this.Name = "DCancelledBillFormPD";
            this.Text = "CANCELLED BILL REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DCancelledBillFormPD_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DCancelledBillFormPD_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
