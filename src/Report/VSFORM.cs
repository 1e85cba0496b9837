/*
 * Shows a bill-level tax summary for a date range in a Crystal Reports viewer. A caller first
 * passes the filters through DATA, which stores them in fields. When the form loads, it reads
 * settings rows and a joined billing query using those filters as SQL parameters, then binds the
 * rows and three report parameters to the viewer. The state row read from the database decides
 * which report file is loaded. If that state matches neither of the two checked values, the viewer
 * is left with no report.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Data.SqlClient;

namespace POS.Report
{
    /// <summary>
    /// Form that holds the filter values from DATA and the settings read in VSFORM_Load as fields,
    /// so that every query and report parameter in Load works from the same values.
    /// </summary>
    public class VSFORM : Form
    {
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private string sno = "";
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        private string frmdt;
        private string todt;
        private string session;
        private string firm;
        string active;
        string taxreport;
        string rphead, pcode;
        string header, state;

        private IContainer components;
        private CrystalReportViewer crystalReportViewer1;

        public VSFORM()
        {
            // CreateConnection runs before its connection string is read, so con is built from the
            // connection dlac has just set up.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the filters into fields and returns; no query runs until the form loads, so this
        /// must be called before the form is shown. pcode takes the combo box's visible text, so an
        /// empty selection means "all POS codes" later in Load.
        /// </summary>
        public void DATA(ComboBox pos, string fdt, string tdt, string ssn, string fm)
        {
            frmdt = fdt;
            todt = tdt;
            session = ssn;
            firm = fm;
            pcode = pos.Text;
           
        }

        private void AddFilterParameters(SqlCommand cmd)
        {
            // Each call adds all five named parameters, even when the SQL uses only some of them.
            // A null value is sent as an empty string, except firm, which has no null fallback and
            // so must be set by DATA first.
            cmd.Parameters.AddWithValue("@pcode", pcode ?? "");
            cmd.Parameters.AddWithValue("@frmdt", frmdt ?? "");
            cmd.Parameters.AddWithValue("@todt", todt ?? "");
            cmd.Parameters.AddWithValue("@session", session ?? "");
            cmd.Parameters.AddWithValue("@firm", firm.Replace("'", "''").Replace("''", "'"));
        }

        /// <summary>
        /// Runs a fixed series of reads on con (admin print text, the POS attribute flag, tax name,
        /// report header, state) and then the billing query. Any SQL or other exception is shown in
        /// a message box, which stops the remaining steps, and the connection is closed in every
        /// case.
        /// </summary>
        private void VSFORM_Load(object sender, EventArgs e)
        {

            try
            {
                string serial = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(serial, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // With no admin row, a built-in default text is used instead of the stored
                // CPrintText.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // Only the first matching row is read; a blank CPrintText becomes an empty
                    // string.
                    sno = (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString());
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }

                // Reads whether the header attribute is switched on for this POS code and firm;
                // this decides later whether a report header is fetched.
                string actv = "select Active from APOS_ARAttributes where POS_Code=@pcode and Attributes='VAT & SAT Report' and Firm=@firm";
                da = new SqlDataAdapter(actv, con);
                AddFilterParameters(da.SelectCommand);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    // With no attribute row, the flag counts as off, so rphead ends up empty.
                    active = "False";
                }

                string actv2 = "select Tax from AUTO_Tax";
                da = new SqlDataAdapter(actv2, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Tax");
                if (ds.Tables["AUTO_Tax"].Rows.Count > 0)
                {
                    taxreport = ds.Tables["AUTO_Tax"].Rows[0]["Tax"].ToString();
                }
                else
                {
                    // With no AUTO_Tax row, the name falls back to this default.
                    taxreport = "NVS SUMMARY";
                }


                // The comparison is exact and case-sensitive, so only a stored value whose text is
                // exactly "True" (as a bit column prints) enables the header lookup.
                if (active == "True")
                {
                    string header = "select Report_Header from APOS_AllHeader where POS_Code=@pcode and Firm=@firm";
                    da = new SqlDataAdapter(header, con);
                    AddFilterParameters(da.SelectCommand);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        rphead = ds.Tables[0].Rows[0]["Report_Header"].ToString();
                    }
                    else
                    {
                        // With the flag on but no header row for this POS and firm, the header is
                        // still an empty string, so RPHEAD always receives a non-null value.
                        rphead = "";
                    }
                }
                else
                {
                    rphead = "";
                }

                string state2 = "select State from APOS_ChooseState";
                da = new SqlDataAdapter(state2, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_ChooseState");
                // With no state row, state stays null, so neither report branch below runs and the
                // viewer stays empty.
                if (ds.Tables["APOS_ChooseState"].Rows.Count > 0)
                {
                    state = ds.Tables["APOS_ChooseState"].Rows[0]["State"].ToString();
                }

                // The date strings are placed in the caption exactly as the caller passed them.
                // The queries parse the same strings with SQL Server style 103, which is
                // day/month/year, so both must use that order.
                header = "FROM DATE : " + frmdt + "" + " TO DATE : " + todt + "";

                // The UP and UK branches run the same two queries and differ only in the .rpt file
                // loaded.
                if (state == "UP-UTTAR PRADESH")
                {
                    // With no POS code, the query leaves out the POS_Code condition and covers
                    // every POS for the session and firm.
                    if (string.IsNullOrEmpty(pcode))
                    {
                        // An inner join, so only bills that have rows in both tables appear.
                        // Cancelled, Refund and Finished bills are excluded, and BETWEEN includes
                        // both end dates.
                        string usr = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(usr, con);
                        AddFilterParameters(da.SelectCommand);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // The report file is loaded from a fixed absolute path, so it must exist
                        // on each machine that opens this form.
                        cryRpt.Load(@"C:\RENTARO\VSREPORTR.rpt");

                        // The data source is set before the parameter values, and the report is
                        // assigned to the viewer last, so the viewer shows it fully bound.
                        cryRpt.SetDataSource(dt);
                        // The parameter names FIRM, Header and RPHEAD must match the parameters
                        // defined inside the .rpt file.
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Same as the query above, with one extra condition that limits it to the
                        // chosen POS code.
                        string usr = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(usr, con);
                        AddFilterParameters(da.SelectCommand);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\VSREPORTR.rpt");

                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }

                // This is a separate if, not else-if; the state holds a single value, so at most
                // one branch runs.
                if (state == "UK-UTTARAKHAND")
                {
                    if (string.IsNullOrEmpty(pcode))
                    {
                        string usr = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(usr, con);
                        AddFilterParameters(da.SelectCommand);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // This state uses the other report file, while its queries and parameters
                        // are the same as the UP branch.
                        cryRpt.Load(@"C:\RENTARO\VSREPORT.rpt");

                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        string usr = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@frmdt,103) and Convert(DateTime,@todt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                        da = new SqlDataAdapter(usr, con);
                        AddFilterParameters(da.SelectCommand);

                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\RENTARO\VSREPORT.rpt");

                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("Header", header);
                        cryRpt.SetParameterValue("RPHEAD", rphead);
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                

            }
            catch (SqlException pr)
            {
                MessageBox.Show(pr.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            finally
            {
                // Runs on success and on failure, so the connection is closed whichever query was
                // the last to run.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Esc reaches the form even while the viewer
        /// has focus. The form closes only when OK is chosen in the confirmation box.
        /// </summary>
        private void VSFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
                return;
            }
        }

        /// <summary>
        /// The designer components are disposed first, then the viewer is passed to
        /// ReportCriteria.CloseReport, and the base class is disposed last. The report step runs
        /// only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing) Class.ReportCriteria.CloseReport(crystalReportViewer1);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: a viewer docked to fill the form with its close and refresh buttons
        /// hidden, a maximized fixed dialog, and the Load and KeyDown handlers that drive the code
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VSFORM));
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(331, 282);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
            // 
            // VSFORM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "VSFORM";
            this.Text = "GST SUMMARY";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.VSFORM_Load);
            this.KeyDown += new KeyEventHandler(this.VSFORM_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
