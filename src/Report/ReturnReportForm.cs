/*
 * Shows a return document for one reference number in a Crystal Reports viewer, either as an A4
 * layout with a subreport or as a thermal layout. The caller creates the form and calls LRData
 * with location, reference number, session, firm and the paper-size combo before showing it,
 * because the Load handler reads those fields. Load reads the print text, checks whether a report
 * header is enabled for the firm and fetches it, then runs the return query and passes its rows
 * plus the FIRM, RPHEAD and SNO parameters to the chosen report. The loaded report is kept in a
 * field so that Dispose can close it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class ReturnReportForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        /// <summary>
        /// A second copy of the same query result, fed only to the A4 layout's first subreport.
        /// </summary>
        private DataSet dsSUBREPORT;

        public string loc;
        public string refno;
        public string session;
        public string firm;
        public string active;
        public string rphead;
        public string header;
        public string sno = "";
        public string papersize;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Kept as a field so that Dispose can close and release the report it holds.
        /// </summary>
        private ReportDocument cryRpt;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public ReturnReportForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores its arguments for Load and runs no query. papersize is the combo's Text at call
        /// time, and later only the exact text A4 selects the A4 layout.
        /// </summary>
        public void LRData(string location, string referenceno, string ssn, string fm, ComboBox psize)
        {
            loc = location;
            refno = referenceno;
            session = ssn;
            firm = fm;
            papersize = psize.Text;
        }

        private void ReturnReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                string sql1 = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql1, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                // Only the first admin row counts. A blank CPrintText gives an empty sno, no row
                // gives the fallback text, and the result is passed to the report as SNO.
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                // A header is used only when the firm's 'Return Report' attribute row has Active
                // text of exactly True; a bit column prints True or False through ToString. A
                // missing row counts as False.
                string sql2 = "select Active from APOS_ARAttributes where FIRM=@firm and Attributes='Return Report'";
                da = new SqlDataAdapter(sql2, con);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm.Replace("'", "'"));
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
                if (active == "True")
                {
                    // Takes Report_Header from the first APOS_AllHeader row for the firm. No row,
                    // or an inactive attribute, leaves rphead empty.
                    string sql3 = "select Report_Header from APOS_AllHeader where FIRM=@firm";
                    da = new SqlDataAdapter(sql3, con);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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
                // Rows come from APOS_Return joined to its total, where the return's POS_Code
                // matches the total's Location, and to the supplier master. The ORDER BY splits
                // S_No at its first digit: the text before it sorts first, then the rest sorts as
                // an integer, so R2 comes before R10. Each S_No must therefore hold a digit with
                // only digits after it, or LEFT or CONVERT raises an error and the query fails.
                string sql = "select APOS_Return.S_No,APOS_Return.POS_Code,APOS_Return.Reference_No,APOS_Return.Date,APOS_Return.Supplier_Code,APOS_Return.Supplier_Name,APOS_Return.Remark,APOS_Return.Item_Code,APOS_Return.Item_Description,APOS_Return.Unit,APOS_Return.Rate,APOS_Return.Quantity,APOS_Return.Amount,APOS_Return.Tax,APOS_Return.Cal_Vat,APOS_Return.Cal_Amt,APOS_Return.Pur_Cost,APOS_Return.Tax_Amt,APOS_Return.DiscPer,APOS_Return.DiscAmt,APOS_Return.NonTax_Amt,APOS_Return.Firm,APOS_Return.Session,APOS_Return.VT,APOS_Return.VT_Value,APOS_Return.ST,APOS_Return.ST_Value,APOS_Return.MRP,APOS_Return.CessPer,APOS_Return.CessAmt,APOS_RTotal.Amount as Expr2,APOS_RTotal.RoundValue,APOS_Supplier_Master.Supplier_Name as Expr1,APOS_Supplier_Master.Designation,APOS_Supplier_Master.Address,APOS_Supplier_Master.CityName,APOS_Supplier_Master.StateName,APOS_Supplier_Master.CountryName,APOS_Supplier_Master.PinCode,APOS_Supplier_Master.PhoneNo,APOS_Supplier_Master.MobileNo,APOS_Supplier_Master.Fax,APOS_Supplier_Master.EmailId,APOS_Supplier_Master.LST_No,APOS_Supplier_Master.LST_Date from APOS_Return INNER JOIN APOS_RTotal on APOS_Return.POS_Code=APOS_RTotal.Location and APOS_Return.Reference_No=APOS_RTotal.Reference_No and APOS_Return.Session=APOS_RTotal.Session and APOS_Return.Firm=APOS_RTotal.Firm INNER JOIN APOS_Supplier_Master ON APOS_Return.Supplier_Code=APOS_Supplier_Master.Supplier_Code where APOS_Return.POS_Code=@loc and APOS_Return.Reference_No=@refno and APOS_Return.Session=@session and APOS_Return.Firm=@firm order by LEFT(APOS_Return.S_No,PATINDEX('%[0-9]%',APOS_Return.S_No)-1), CONVERT(INT,SUBSTRING(APOS_Return.S_No,PATINDEX('%[0-9]%',APOS_Return.S_No),LEN(APOS_Return.S_No)))";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
                da.SelectCommand.Parameters.AddWithValue("@refno", refno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                dt = new DataTable();
                // The same select runs twice, once into dt for the main report and once into
                // dsSUBREPORT, so both sources hold the same rows.
                dsSUBREPORT = new DataSet();
                da.Fill(dt);
                da.Fill(dsSUBREPORT);
                cryRpt = new ReportDocument();
                // The exact text A4 loads the A4 file and feeds its first subreport. Anything
                // else, including an empty combo, loads the thermal file and sets only the main
                // data source.
                if (papersize == "A4")
                {
                    cryRpt.Load(@"C:\RENTARO\ReturnReport.rpt");
                    cryRpt.Subreports[0].SetDataSource(dsSUBREPORT.Tables[0]);
                    cryRpt.SetDataSource(dt);
                }
                else
                {
                    cryRpt.Load(@"C:\RENTARO\ReturnReportThermal.rpt");
                    cryRpt.SetDataSource(dt);
                }
                // The same three parameters are set on whichever layout was loaded.
                cryRpt.SetParameterValue("FIRM", firm);
                cryRpt.SetParameterValue("RPHEAD", rphead);
                cryRpt.SetParameterValue("SNO", sno);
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
                // Leaves the connection closed whether or not a step above threw.
                con.Close();
            }
        }

        private void ReturnReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview sends Escape here even while the viewer has focus. The form closes only
            // on OK.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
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
            // The null check covers a form whose Load never ran or failed before creating the
            // report. Clearing the field stops a second Dispose from closing the report again.
            if (disposing && cryRpt != null)
            {
                cryRpt.Close();
                cryRpt.Dispose();
                cryRpt = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the docked viewer with close, refresh, logo and tool panel hidden, turns on
        /// KeyPreview for the Escape handler and attaches Load so the report is built on first
        /// show.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnReportForm));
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
            // ReturnReportForm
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
            this.Name = "ReturnReportForm";
            this.Text = "RETURN REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReturnReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReturnReportForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
