/*
 * Shows the purchase entry report for one reference number. A caller fills location, reference,
 * session and firm through LRData. On Load, the form reads a footer text from the admin row of
 * PCS_INFO. It then checks whether the firm's 'Purchase Entry' attribute is active, which decides
 * whether to fetch the firm's report header. Finally it loads every purchase line joined with its
 * totals row, and these rows plus the three text values feed PEReport.rpt. The ReportDocument is
 * closed and disposed together with the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public class PurchaseEntryForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// sno holds the footer text passed to the report as SNO, and it is overwritten on every
        /// Load.
        /// </summary>
        public string loc,sno="";
        public string refno;
        public string session, firm, active, rphead;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public PurchaseEntryForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must run before the form loads. firm is used unchecked in the queries, so a null firm
        /// makes Replace throw and the Load handler shows that message instead of a report.
        /// </summary>
        public void LRData(string location, string referenceno, string ssn, string fm)
        {
            loc = location;
            refno = referenceno;
            session = ssn;
            firm = fm;
        }

        private void PurchaseEntryForm_Load(object sender, EventArgs e)
        {
            try
            {
                string sql3 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql3, con);
                ds = new DataSet();
                // Fill opens and closes the connection by itself when it is closed, so no explicit
                // Open is needed here.
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // Only the first admin row counts. A DBNull or empty CPrintText gives an empty
                    // footer, while a missing admin row gives the fixed default text.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Sample Soft-0000000000";
                }

                // The firm is embedded as a literal with single quotes doubled, so a firm written
                // A'B becomes 'A''B' in the query.
                string sql2 = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Purchase Entry'";
                da = new SqlDataAdapter(sql2, con);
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

                // The header is fetched only when the Active text is exactly "True". Any other
                // value, a DBNull, or no attribute row leaves rphead empty.
                if (active == "True")
                {
                    string sql4 = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(sql4, con);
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


                // Each purchase line is joined to the totals row with the same location and
                // reference number, so the total columns repeat on every line. Expr1, Expr2 and
                // Expr3 alias the totals' Amount, DiscAmt and DiscPer so they do not clash with
                // the line columns of those names.
                string sql1 = "  SELECT APOS_PurchaseEntry.S_No, APOS_PurchaseEntry.Location, APOS_PurchaseEntry.Pur_EntryNo, APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,  APOS_PurchaseEntry.Expiry_Date, APOS_PurchaseEntry.Free_Qty, APOS_PurchaseEntry.Batch_No, APOS_PurchaseEntry.Item_Code, "
                + " APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate, APOS_PurchaseEntry.Quantity, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Tax, APOS_PurchaseEntry.Supplier_Code, APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Employee_Code, "
                + " APOS_PurchaseEntry.Employee_Name, APOS_PETotal.VAT, APOS_PETotal.Amount AS Expr1, APOS_PurchaseEntry.DiscAmt, APOS_PurchaseEntry.DiscPer, APOS_PETotal.DiscAmt AS Expr2, APOS_PETotal.DiscPer AS Expr3, APOS_PETotal.Round_Value,  "
                + " APOS_PETotal.SchemeAmt, APOS_PETotal.CDDispAmt, APOS_PETotal.Other_Charge, APOS_PurchaseEntry.Tax_Amt, APOS_PurchaseEntry.Pur_Cost, APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.Cal_Vat,APOS_PETotal.VT1, APOS_PETotal.VT4, APOS_PETotal.ST1, APOS_PETotal.VT12, "
                + " APOS_PETotal.ST2, APOS_PETotal.VT5, APOS_PETotal.VT14,  APOS_PETotal.TaxableAmt, APOS_PETotal.ST14, APOS_PETotal.IGST28, APOS_PETotal.IGST18, APOS_PETotal.IGST12, APOS_PETotal.IGST5, APOS_PETotal.GST28, "
                + " APOS_PETotal.GST18, APOS_PETotal.GST12, APOS_PETotal.GST5, APOS_PETotal.Transporter, APOS_PETotal.VehicleNo, APOS_PETotal.LRNO, APOS_PETotal.POSupply, APOS_PETotal.OrderNo, "
                + " APOS_PETotal.OrderDate, APOS_PETotal.Remark, APOS_PETotal.TaxPayable "
                + " FROM APOS_PurchaseEntry INNER JOIN APOS_PETotal ON APOS_PurchaseEntry.Location = APOS_PETotal.Location "
                + " and APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No where APOS_PurchaseEntry.Location=@loc"
                + " and APOS_PurchaseEntry.Reference_No=@refno and APOS_PurchaseEntry.Session=@session "
                + " and APOS_PurchaseEntry.Firm='" + firm.Replace("'", "''") + "'";

                da = new SqlDataAdapter(sql1, con);
                // Location, reference and session are sent as parameters, with null sent as an
                // empty string. The firm is concatenated the same way as in the queries above.
                da.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@refno", refno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument cr = new ReportDocument();
                // The handler is attached before the report file is loaded, so the document is
                // still closed and disposed with the form if loading the file or setting values
                // throws.
                this.Disposed += (s, ev) => { cr.Close(); cr.Dispose(); };
                cr.Load(@"C:\RENTARO\PEReport.rpt");

                cr.SetDataSource(dt);
                // FIRM, RPHEAD and SNO must match parameters defined in the report file.
                cr.SetParameterValue("FIRM", firm);
                cr.SetParameterValue("RPHEAD", rphead);
                cr.SetParameterValue("SNO", sno);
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

        /// <summary>
        /// KeyPreview lets Escape reach the form while the viewer has focus, and only OK closes it.
        /// </summary>
        private void PurchaseEntryForm_KeyDown(object sender, KeyEventArgs e)
        {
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
            // The ReportDocument is released by the Disposed handler added in the Load handler,
            // which fires during base disposal.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseEntryForm));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(331, 302);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // PurchaseEntryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 302);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PurchaseEntryForm";
            this.Text = "PURCHASE ENTRY REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurchaseEntryForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PurchaseEntryForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
