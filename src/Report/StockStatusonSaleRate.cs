/*
 * Shows a Crystal Reports stock listing for one location, giving each item's sale rate next to its
 * purchase cost, quantity on hand and opening balance. The caller first passes the filter values
 * through FTData and then shows the form. The Load handler reads those fields, looks up a footer
 * text and an optional firm report header, and queries items joined to purchase records. It then
 * binds the rows and four report parameters to the viewer. Escape closes the form after
 * confirmation, and Dispose releases the report document the viewer still holds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;
using CrystalDecisions.CrystalReports.Engine;

namespace POS.Report
{
    public class StockStatusonSaleRate : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Rebuilt in the constructor from the connection string of a DataLAccess instance, so
        /// every query here uses the same database as that helper.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataTable dt;
        private DataSet ds;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// FTData fills the filter values, and Load derives Header, active and rphead.
        /// </summary>
        public string fromcode, tocode, location, poscode, date, Header, session, firm, active, rphead;
        /// <summary>
        /// Footer text sent to the report as SNO. It stays empty when the admin row exists but its
        /// CPrintText is blank.
        /// </summary>
        public string sno = "";
        public StockStatusonSaleRate()
        {
            // CreateConnection has to run before SqlCon is read, because the connection string is
            // copied from it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString.ToString());
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form loads, because Load reads these fields. Only the combo
        /// box's text at the time of the call is kept.
        /// </summary>
        public void FTData(string fromitem, string toitem, string loc, ComboBox pos, string dt, string ssn, string fm)
        {
            fromcode = fromitem;
            tocode = toitem;
            location = loc;
            poscode = pos.Text;
            date = dt;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// Builds and shows the report. A database or report error goes to a message box, and the
        /// viewer is left without a source.
        /// </summary>
        private void StockStatuconSaleRate_Load(object sender, EventArgs e)
        {
            try
            {
                // Uses the CPrintText of the first admin row. The fixed credit line is used only
                // when no admin row exists at all.
                string dealerrm = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(dealerrm, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    sno = String.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Systems-0000000000";
                }
                // A missing attribute row counts as inactive, so no header is printed. Quotes in
                // the firm name are doubled to keep it inside the literal. A null firm makes
                // Replace throw, and the general catch reports it.
                string actc = "select Active from APOS_ARAttributes where Firm='" + firm.Replace("'", "''") + "' and Attributes='Stock Status on Sale Rate on Date'";
                da = new SqlDataAdapter(actc, con);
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
                // This is a text comparison, so only the exact string "True" turns the firm header
                // on.
                if (active == "True")
                {


                    string rpts = "select Report_Header from APOS_AllHeader where Firm='" + firm.Replace("'", "''") + "'";
                    da = new SqlDataAdapter(rpts, con);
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
                // For location A1 and date X this gives "Stock Status For Location 'A1'  as on X",
                // which goes to the report's Location parameter.
                Header = "Stock Status For Location '" + location + "'  as on " + date;
                // If either end of the item range is blank, every item for the location, POS code
                // and firm is listed. Otherwise only codes between the two ends are listed, and
                // both ends are included.
                if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                {

                    // DISTINCT removes identical rows produced when an item joins to several
                    // matching purchase rows. This query also returns Location, which the ranged
                    // query does not.
                    string strCmd1 = " SELECT distinct APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, " +
                   "APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance,APOS_PurchaseMaster.Location FROM  APOS_Item_Master INNER JOIN" +
                   " APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code " +
                   "where APOS_PurchaseMaster.Location=@Location and APOS_Item_Master.POS_Code=@POSCode  and APOS_PurchaseMaster.Firm=@Firm ";

                    da = new SqlDataAdapter(strCmd1, con);
                    // A null location or POS code is sent as an empty string.
                    da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);



                    CrystalDecisions.CrystalReports.Engine.ReportDocument reportDoc;
                    reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The layout is loaded from a fixed path, so the file must exist there at run
                    // time. The four parameter names must match those defined in the layout.
                    reportDoc.Load(@"C:\RENTARO\StockSaleRate.rpt");
                    reportDoc.SetDataSource(dt);
                    reportDoc.SetParameterValue("Location", Header);
                    reportDoc.SetParameterValue("FIRM", firm);
                    reportDoc.SetParameterValue("RPHEAD", rphead);
                    reportDoc.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = reportDoc;
                }
                else
                {

                    // Because BETWEEN includes both ends, a range from C to C lists only code C.
                    string strCmd = " SELECT distinct APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.Rate,APOS_PurchaseMaster.Item_Description, " +
                              "APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Opening_Balance FROM  APOS_Item_Master INNER JOIN" +
                              " APOS_PurchaseMaster ON APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code " +
                              "where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Item_Code between @FromCode and @ToCode and APOS_Item_Master.POS_Code=@POSCode and APOS_PurchaseMaster.Firm=@Firm ";

                    da = new SqlDataAdapter(strCmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@Location", location ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode);
                    da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                    da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);



                    CrystalDecisions.CrystalReports.Engine.ReportDocument reportDoc;
                    reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    reportDoc.Load(@"C:\RENTARO\StockSaleRate.rpt");
                    reportDoc.SetDataSource(dt);
                    reportDoc.SetParameterValue("Location", Header);
                    reportDoc.SetParameterValue("FIRM", firm);
                    reportDoc.SetParameterValue("RPHEAD", rphead);
                    reportDoc.SetParameterValue("SNO", sno);
                    crystalReportViewer1.ReportSource = reportDoc;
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

        /// <summary>
        /// Escape works anywhere on the form because KeyPreview is set. The form closes only when
        /// the user answers OK.
        /// </summary>
        private void StockStatusonSaleRate_KeyDown(object sender, KeyEventArgs e)
        {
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
        /// Detaches the report from the viewer before closing and disposing it, so the viewer keeps
        /// no reference to a released document. This runs only on explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReportDocument shownDoc = crystalReportViewer1 != null ? crystalReportViewer1.ReportSource as ReportDocument : null;
                if (shownDoc != null)
                {
                    crystalReportViewer1.ReportSource = null;
                    shownDoc.Close();
                    shownDoc.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// KeyPreview lets the form see key presses before the focused viewer does, which the
        /// Escape handler depends on. The Load and KeyDown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockStatusonSaleRate));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(338, 284);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // StockStatusonSaleRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(338, 284);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "StockStatusonSaleRate";
            this.Text = "STOCK STATUS ON SALE RATE";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.StockStatuconSaleRate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StockStatusonSaleRate_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
