/*
 * Shows a Crystal Reports view of item sales by item group for one POS code, session and firm,
 * either for a single day or across a date range. GETDATA copies the caller's combo box texts and
 * filter strings into fields, and the Load handler reads them. Load first fetches a footer text
 * and an optional report header. It then picks one of four item-sale queries by report type and by
 * whether both group bounds are set. Every branch feeds its rows to the same report file with the
 * same parameters, and Dispose closes whatever report the viewer still holds.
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
    public class GroupSaleForm : System.Windows.Forms.Form
    {
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter values copied in by GETDATA and texts built in Load; the dates stay as text until
        /// Load converts them.
        /// </summary>
        public string fgrp, tgrp, pos, rate, fromdate, todate, type, Header, rphead, active, cname, sno = "", session, firm;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public GroupSaleForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Reads each combo box's Text at call time, so later changes to the boxes have no effect.
        /// It has to run before the form is shown, since Load reads these fields. cmb gives the POS
        /// code, and cmb1 and cmb2 give the lower and upper group bounds.
        /// </summary>
        public void GETDATA(ComboBox cmb, ComboBox cmb1, ComboBox cmb2, string dt, string dt1, string tp, string ssn, string fm)
        {
            pos = cmb.Text;
            fgrp = cmb1.Text;
            tgrp = cmb2.Text;
            fromdate = dt;
            todate = dt1;
            type = tp;
            session = ssn;
            firm = fm;
        }

        private void GroupSaleForm_Load(object sender, EventArgs e)
        {
            try
            {
                #region Footer
                String sqll = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sqll, con);
                ds = new DataSet();
                // The table is named PCS_INFO so the lookup below finds it by name; a blank
                // CPrintText gives an empty footer, and the fallback text is used only when no
                // Admin row exists.
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString())) { sno = ""; } else { sno = ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString(); }
                }
                else
                {
                    sno = "Developed by ExampleSoft-5550100002";
                }
                #endregion

                #region Report Header

                // Unlike the row queries, this flag and the header below are looked up by POS code
                // alone; only the first matching row is read, and a missing row counts as "False".
                string sql1 = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Group/Sale Report'";
                da = new SqlDataAdapter(sql1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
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
                    string sql = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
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

                #region Daily

                // type chooses the date filter; "Daily" and "Periodically" are the only values
                // handled, and any other value leaves the viewer without a report and shows no
                // message.
                if (type == "Daily")
                {
                    Header = "GROUP WISE SALE  REPORT ON " + fromdate;
                    // If either group bound is empty, the group filter is dropped entirely, so one
                    // blank combo box lists every group.
                    if (string.IsNullOrEmpty(fgrp) || string.IsNullOrEmpty(tgrp))
                    {

                        // Rows with status Cancelled, Refund or Finished are left out, and so are
                        // rows with a NULL Bill_Status, because <> against NULL is never true in
                        // SQL. Each APOS_Billing line joins to its item in APOS_PurchaseMaster and
                        // APOS_Item_Master on item code and firm, so an item listed twice in
                        // either table repeats the sale line.
                        String sql = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date=@Date and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        // Convert.ToDateTime parses the text with the current culture, and a
                        // FormatException lands in the general catch below; the query then matches
                        // only rows whose Date equals that value exactly.
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // The report is loaded fresh in each branch from a fixed path; the names
                        // Header, RPHEAD and FIRM must match parameters defined in that file.
                        CrystalDecisions.CrystalReports.Engine.ReportDocument GSR = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        GSR.Load(@"C:\RENTARO\GroupSaleReport.rpt");
                        GSR.SetDataSource(dt);
                        GSR.SetParameterValue("Header", Header);
                        GSR.SetParameterValue("RPHEAD", rphead);
                        GSR.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = GSR;
                    }
                    else
                    {
                        // The group bounds apply to APOS_PurchaseMaster.Item_Group, compare as
                        // text and include both ends: with bounds A and C, groups A, B and C
                        // match, but CA sorts after C and is left out.
                        String sql = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code  and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Item_Group between @FromGroup and @ToGroup and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date=@Date and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@FromGroup", fgrp);
                        da.SelectCommand.Parameters.AddWithValue("@ToGroup", tgrp);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument GSR = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        GSR.Load(@"C:\RENTARO\GroupSaleReport.rpt");
                        GSR.SetDataSource(dt);
                        GSR.SetParameterValue("Header", Header);
                        GSR.SetParameterValue("RPHEAD", rphead);
                        GSR.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = GSR;
                    }
                }
                #endregion

                #region Periodically

                // This check is separate from the Daily one, but type can equal only one of the
                // two strings, so at most one branch runs.
                if (type == "Periodically")
                {
                    Header = "GROUP WISE SALE FROM " + fromdate + " TO " + todate;
                    if (string.IsNullOrEmpty(fgrp) || string.IsNullOrEmpty(tgrp))
                    {
                        // Same query as the daily one without group bounds, but BETWEEN on the
                        // dates includes rows dated exactly at either bound.
                        String sql = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        // Both dates are parsed before the query runs, so an unparsable end date
                        // stops the report in the same way as an unparsable start date.
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument GSR = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        GSR.Load(@"C:\RENTARO\GroupSaleReport.rpt");
                        GSR.SetDataSource(dt);
                        GSR.SetParameterValue("Header", Header);
                        GSR.SetParameterValue("RPHEAD", rphead);
                        GSR.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = GSR;
                    }
                    else
                    {
                        // Both group and date filters apply here; the group bounds follow the same
                        // text ordering as in the daily branch.
                        String sql = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Item_Group, APOS_Item_Master.Rate, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code and APOS_PurchaseMaster.Firm=APOS_Billing.Firm INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_Billing.POS_Code=@POS_Code and APOS_PurchaseMaster.Item_Group between @FromGroup and @ToGroup and APOS_Billing.Date between @FromDate and @ToDate and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm";
                        da = new SqlDataAdapter(sql, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos);
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(fromdate));
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@FromGroup", fgrp);
                        da.SelectCommand.Parameters.AddWithValue("@ToGroup", tgrp);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument GSR = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        GSR.Load(@"C:\RENTARO\GroupSaleReport.rpt");
                        GSR.SetDataSource(dt);
                        GSR.SetParameterValue("Header", Header);
                        GSR.SetParameterValue("RPHEAD", rphead);
                        GSR.SetParameterValue("FIRM", firm);
                        crystalReportViewer1.ReportSource = GSR;
                    }
                }
                #endregion
            }
            catch (SqlException ex)
            {
                // Any failure, from the queries, date parsing or report loading, is shown as a
                // message and leaves the viewer without a new report.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself when it starts closed; this Close
                // keeps it closed after any path.
                con.Close();
            }
        }

        private void GroupSaleForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape reaches the form through KeyPreview even when the viewer has focus, and the
            // form closes only after OK.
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
            // The as cast skips the release step when the viewer holds no ReportDocument, such as
            // after a failed Load; otherwise the report is detached before being closed and
            // disposed.
            if (disposing && crystalReportViewer1 != null)
            {
                ReportDocument rpt = crystalReportViewer1.ReportSource as ReportDocument;
                if (rpt != null)
                {
                    crystalReportViewer1.ReportSource = null;
                    rpt.Close();
                    rpt.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Load and KeyDown, so the report is built when the form first loads; the viewer
        /// fills the maximized form and hides its refresh and close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupSaleForm));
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
            // GroupSaleForm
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
            this.Name = "GroupSaleForm";
            this.Text = "GROUP SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GroupSaleForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GroupSaleForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
