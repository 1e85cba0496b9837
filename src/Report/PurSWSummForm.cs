/*
 * Shows a supplier-wise purchase report in a Crystal Reports viewer that fills the form. The
 * caller stores the filters through PSW_DATA before the form is shown. The Load handler then reads
 * a print text and checks whether report headers are switched on for the firm. It builds a title
 * from the two dates and picks one of four SQL queries, depending on whether a location and both
 * supplier codes were given. Every path fills a DataTable, binds it to the same report file with
 * four parameters and hands it to the viewer, and any error appears in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace POS.Report
{
    public class PurSWSummForm : Form
    {
        /// <summary>
        /// The constructor replaces this with a connection built from dlac's connection string, and
        /// every adapter in the Load handler runs on that connection.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The Load handler reuses these for each query, assigning a new adapter and a new DataSet
        /// or DataTable every time, so rows from an earlier lookup never carry over into a later
        /// one.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        public string location, SFCode, STCode, FDate, TDate, purchasetype = "", session, firm, sno, header, rphead, active;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private IContainer components;

        /// <summary>
        /// CreateConnection runs first so that dlac.SqlCon exists before its connection string is
        /// copied. InitializeComponent then builds the viewer and attaches the Load handler.
        /// </summary>
        public PurSWSummForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form loads, because the Load handler reads these fields once
        /// at that point. The dates stay strings until Convert.ToDateTime parses them at query
        /// time, so an unparsable date shows up as an exception in the Load handler's message box.
        /// Only the trimmed text of purtype is kept, not the ComboBox itself.
        /// </summary>
        public void PSW_DATA(string loc, string SuppFCode, string SuppTCode, string FromDate, string ToDate, ComboBox purtype, string ssn, string fm)
        {
            this.location = loc;
            this.SFCode = SuppFCode;
            this.STCode = SuppTCode;
            this.FDate = FromDate;
            this.TDate = ToDate;
            this.purchasetype = purtype.Text.Trim();
            this.session = ssn;
            this.firm = fm;
        }

        private void PurSWSummForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads the print text from the first Admin row of PCS_INFO, which becomes the SNO
                // report parameter.
                string PCSInfo = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(PCSInfo, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");

                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // An empty or DBNull CPrintText gives an empty string, because DBNull's
                    // ToString is empty, so the footer is left blank. The default text below is
                    // used only when no Admin row exists at all.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Northwind Systems-5550100";
                }

                // Checks whether headers are enabled for this firm's supplier-wise purchase
                // report. The first row's Active value is compared as text, so only the exact
                // string True turns the header on; any other value, or no row at all, leaves
                // rphead empty.
                string active = "select Active from APOS_ARAttributes where Attributes='Purchase Supplier Wise' and Firm=@Firm";
                da = new SqlDataAdapter(active, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    this.active = "False";
                }

                if (this.active == "True")
                {
                    // Takes Report_Header from the first row found for the firm. With no row, the
                    // header parameter is an empty string rather than null.
                    string ssh = "select Report_Header from APOS_AllHeader where Firm=@Firm";
                    da = new SqlDataAdapter(ssh, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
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

                // FDate and TDate are inserted exactly as the caller passed them, without
                // reformatting. For example, the values A and B give the title SUPPLIER WISE
                // PURCHASE FROM A TO B.
                header = "SUPPLIER WISE PURCHASE FROM " + FDate + " TO " + TDate;

                // There are four query shapes: location empty or not, crossed with whether both
                // supplier codes are present. All four share the same columns and joins, as well
                // as the date, status, type, session and firm filters. A location adds Location =
                // @Location, and a full supplier pair adds a Supplier_Code BETWEEN range.
                if (string.IsNullOrEmpty(location))
                {
                    // If either supplier code is missing, the whole supplier range is dropped, so
                    // a single code on its own does not filter anything.
                    if (string.IsNullOrEmpty(SFCode) || string.IsNullOrEmpty(STCode))
                    {
                        // Each purchase line is joined to its entry total on reference, location,
                        // session and firm, and to the item master on item code, location and firm
                        // to get BarCode. Because these are inner joins, a line with no matching
                        // total or master row is left out of the report. The total's Amount is
                        // aliased Expr1 so it stays separate from the line Amount, and since the
                        // DataTable is bound straight to the report, these column names matter.
                        string query = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.PEDATE between @FROMDATE and @TODATE and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType" + " and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.TDate));
                        // Lines marked Cancelled are excluded, and so is any row whose PESTATUS is
                        // NULL, because NULL fails the <> test. The PEDATE range includes both end
                        // dates.
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        // The report file is loaded from a fixed path. The four parameter names
                        // must match those defined in the report, otherwise SetParameterValue
                        // throws and the general catch shows the message.
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\PurSWiseSummRpt.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", this.firm);
                        cryRpt.SetParameterValue("RPHEAD", this.rphead);
                        cryRpt.SetParameterValue("HEADER", this.header);
                        cryRpt.SetParameterValue("SNO", this.sno);

                        // Assigning ReportSource is what displays the report in the viewer.
                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Adds an inclusive Supplier_Code range to the filters above; if the
                        // from-code is greater than the to-code, BETWEEN matches no rows.
                        string query = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Supplier_Code between @FromSuppCode and @ToSuppCode" + " and APOS_PurchaseEntry.PEDATE between @FROMDATE and @TODATE and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromSuppCode", SFCode);
                        da.SelectCommand.Parameters.AddWithValue("@ToSuppCode", STCode);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.TDate));
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\PurSWiseSummRpt.rpt");
                      
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", this.firm);
                        cryRpt.SetParameterValue("RPHEAD", this.rphead);
                        cryRpt.SetParameterValue("HEADER", this.header);
                        cryRpt.SetParameterValue("SNO", this.sno);

                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
                else
                {
                    // Same query as the no-location, no-supplier branch, with
                    // APOS_PurchaseEntry.Location = @Location added.
                    if (string.IsNullOrEmpty(SFCode) || string.IsNullOrEmpty(STCode))
                    {
                        string query = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Location = @Location and APOS_PurchaseEntry.PEDATE between @FROMDATE and @TODATE and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType" + " and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", this.location);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.TDate));
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\PurSWiseSummRpt.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", this.firm);
                        cryRpt.SetParameterValue("RPHEAD", this.rphead);
                        cryRpt.SetParameterValue("HEADER", this.header);
                        cryRpt.SetParameterValue("SNO", this.sno);

                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                    else
                    {
                        // Applies all filters together: the supplier range, the date range, the
                        // location, the status, type, session and firm.
                        string query = "SELECT APOS_PurchaseEntry.Reference_No, APOS_PurchaseEntry.Date,APOS_PurchaseEntry.PEDATE, APOS_PurchaseEntry.Item_Code, APOS_PurchaseEntry.Item_Description, APOS_PurchaseEntry.UOM, APOS_PurchaseEntry.Rate,APOS_PurchaseEntry.MRP, APOS_PurchaseEntry.Quantity,APOS_PurchaseEntry.Tax,APOS_PurchaseEntry.Cal_Vat,APOS_PurchaseEntry.Cal_Amt,APOS_PurchaseEntry.CessAmt, APOS_PurchaseEntry.Amount, APOS_PurchaseEntry.Supplier_Code,APOS_PurchaseEntry.Supplier_Name, APOS_PurchaseEntry.Pur_EntryNo,APOS_PETotal.Amount AS Expr1,APOS_PETotal.Remark,APOS_PurchaseMaster.BarCode FROM  APOS_PurchaseEntry INNER JOIN APOS_PETotal on APOS_PurchaseEntry.Reference_No=APOS_PETotal.Reference_No and APOS_PurchaseEntry.Location=APOS_PETotal.Location and APOS_PurchaseEntry.Session=APOS_PETotal.Session and APOS_PurchaseEntry.Firm=APOS_PETotal.Firm INNER JOIN APOS_PurchaseMaster on APOS_PurchaseEntry.Item_Code=APOS_PurchaseMaster.Item_Code and APOS_PurchaseEntry.Location=APOS_PurchaseMaster.Location and APOS_PurchaseEntry.Firm=APOS_PurchaseMaster.Firm where APOS_PurchaseEntry.Supplier_Code between @FromSuppCode and @ToSuppCode and APOS_PurchaseEntry.PEDATE between @FROMDATE and @TODATE and APOS_PurchaseEntry.Location=@Location" + " and APOS_PurchaseEntry.PESTATUS<>@PESTATUS and APOS_PurchaseEntry.PEType=@PEType and APOS_PurchaseEntry.Session=@Session and APOS_PurchaseEntry.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromSuppCode", SFCode);
                        da.SelectCommand.Parameters.AddWithValue("@ToSuppCode", STCode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", this.location);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(FDate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.TDate));
                        da.SelectCommand.Parameters.AddWithValue("@PESTATUS", "Cancelled");
                        da.SelectCommand.Parameters.AddWithValue("@PEType", purchasetype);
                        da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load("C:\\RENTARO\\PurSWiseSummRpt.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", this.firm);
                        cryRpt.SetParameterValue("RPHEAD", this.rphead);
                        cryRpt.SetParameterValue("HEADER", this.header);
                        cryRpt.SetParameterValue("SNO", this.sno);

                        crystalReportViewer1.ReportSource = cryRpt;
                    }
                }
            }
            catch (SqlException excp)
            {
                MessageBox.Show(excp.Message);
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
            }
            finally
            {
                // Fill opens a closed connection and closes it again when it finishes, so this
                // Close covers a connection that was left open.
                con.Close();
            }
        }

        /// <summary>
        /// When disposing is true, this releases the designer components and passes the viewer to
        /// ReportCriteria.CloseReport before the base Form is disposed.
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
        /// The viewer fills the whole form and hides its close button, refresh button, logo and
        /// tool panel. The form opens maximized and runs PurSWSummForm_Load when it is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurSWSummForm));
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
            // PurSWSummForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PurSWSummForm";
            this.Text = "PURCHASE SUPPLIER WISE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PurSWSummForm_Load);
            this.ResumeLayout(false);

        }

    }
}
