/*
 * Shows a run of saved bills, from one bill number to another on a single date, in a Crystal
 * Reports viewer. The caller creates the form and must call BILLRANGE with the start and end combo
 * boxes and the date text before showing it, since the Load handler reads those fields. Load reads
 * the print text, runs one joined query over the range and binds the rows to
 * ReprintReportRange.rpt. Errors appear in a message box, and Escape asks before closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class ReprintBillReportRange : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataSet ds;
        private DataTable dt;
        public string sno = "";
        public string Billno;
        public string tBillno;
        public string billdate;
        public string ccode;
        public string cname;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public ReprintBillReportRange()
        {
            dlac.CreateConnection();
            // Copies the connection string only after CreateConnection has run on dlac; the
            // queries in Load use this connection.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// The start number comes from comboText and the end number from comboText1, taken as their
        /// Text at call time. No query runs here, so the values must be in place before Show.
        /// </summary>
        public void BILLRANGE(ComboBox comboText, ComboBox comboText1, string date, string comcode, string comname)
        {
            Billno = comboText.Text;
            tBillno = comboText1.Text;
            billdate = date;
            ccode = comcode;
            cname = comname;
        }

        private void ReprintBillReportRange_Load(object sender, EventArgs e)
        {
            try
            {
                string sql1 = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql1, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                // Only the first admin row is read. A blank or DBNull CPrintText yields an empty
                // sno, and no row yields the fixed fallback text.
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                // BETWEEN is inclusive at both ends, so bounds 5 and 7 return the lines of bills
                // 5, 6 and 7. Only the bill number and the date (style 103, dd/mm/yyyy) filter the
                // rows, so matching bills for that date are returned whatever their POS, firm or
                // session. Here UOM comes from APOS_Item_Master, and the customer-bill join also
                // matches on firm.
                string sql = "SELECT APOS_Billing.Bill_No,APOS_Billing.POS_Code,APOS_Billing.Date,APOS_Billing.Item_Code, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.Rate, APOS_Billing.NetAmount, APOS_Item_Master.UOM,APOS_SaleInfo.Company_Name,APOS_BillPrint.Discount,APOS_BillPrint.Sale_Person,APOS_SaleInfo.Company_Code,APOS_SaleInfo.Bill_Header,APOS_SaleInfo.Bill_Footer,APOS_CustBill.Cust_Name,"+
                    "APOS_CustBill.Address,APOS_CustBill.Mobile_No FROM APOS_Billing INNER JOIN APOS_Item_Master ON APOS_Billing.Item_Code = APOS_Item_Master.Item_Code and APOS_Billing.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No and APOS_Billing.POS_Code=APOS_BillPrint.POS_Code and APOS_Billing.Session=APOS_BillPrint.Session and APOS_Billing.Firm=APOS_BillPrint.Firm INNER JOIN APOS_SaleInfo ON APOS_Billing.POS_Code=APOS_SaleInfo.POS_Code and APOS_Billing.Firm=APOS_SaleInfo.Firm "+
                    "Inner Join APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code and APOS_Billing.Session=APOS_CustBill.Session and APOS_Billing.Firm=APOS_CustBill.Firm where APOS_BillPrint.Bill_No between @billno and @tbillno and APOS_BillPrint.Date=Convert(DateTime,@billdate,103)";
                da = new SqlDataAdapter(sql, con);
                // Null bounds and a null date become empty strings rather than being left unset.
                da.SelectCommand.Parameters.AddWithValue("@billno", Billno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@tbillno", tBillno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@billdate", billdate ?? "");
                dt = new DataTable();
                da.Fill(dt);
                // The fixed-path report takes the selected columns by name. No parameters are set
                // on it.
                ReportDocument cryRpt = new ReportDocument();
                cryRpt.Load(@"C:\RENTARO\ReprintReportRange.rpt");
                cryRpt.SetDataSource(dt);
                crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException err)
            {
                MessageBox.Show(err.Message);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            finally
            {
                // Leaves the connection closed even after an exception.
                con.Close();
            }
        }

        private void ReprintBillReportRange_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is on, Escape reaches the form while the viewer has focus. OK
            // closes the form and Cancel keeps it open.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Disposes the designer components, then hands the viewer to
        /// Class.ReportCriteria.CloseReport, since the report built in Load is referenced only by
        /// the viewer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses the same viewer setup as the single-bill form. This window has a white background
        /// and sets no maximized start state.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReprintBillReportRange));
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
            // ReprintBillReportRange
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
            this.Name = "ReprintBillReportRange";
            this.Text = "Bill Reprint(Range)";
            this.Load += new System.EventHandler(this.ReprintBillReportRange_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReprintBillReportRange_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
