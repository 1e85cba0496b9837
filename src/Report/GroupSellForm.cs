/*
 * Shows a group-wise sales report in a maximized Crystal Reports viewer. A caller passes the
 * filters through GRPDATA before the form is shown. The Load handler first looks up the optional
 * report header. It then picks one of eight SQL queries by three choices: the setting mode, Daily
 * versus period, and whether a group was given. It fills a DataTable and binds it to a report file
 * along with header, firm and report-header parameters. Every query reuses one adapter field and
 * gets the same named parameters from AddQueryParameters, and Escape asks before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;


namespace POS.Report
{
    public class GroupSellForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reused by every lookup in Load: each step assigns a new adapter first and only then adds
        /// parameters, so commands never share a parameter collection.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// Filter values stored by GRPDATA. An empty or null igrp means no group filter. date and
        /// date1 are text that SQL converts with style 103, which reads dd/mm/yyyy.
        /// </summary>
        public string igrp;      
        public string date;
        public string date1;
        /// <summary>
        /// Expected to be Daily or Periodically; Load shows how other values fall through in each
        /// mode.
        /// </summary>
        public string type;
        public string Header;
        public string pos;
        public string session;
        public string firm;
        /// <summary>
        /// Text form of the Active flag, compared with "True" to decide whether rphead is read from
        /// the header table.
        /// </summary>
        public string active;
        public string rphead;
        /// <summary>
        /// "WOSET" selects the item-group report; any other value, including null, selects the
        /// child-item report.
        /// </summary>
        public string typeset;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string; every adapter in Load uses this one object.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Set in Load from the first admin row's print text, or to a fixed credit line when no
        /// admin row exists.
        /// </summary>
        public string sno = "";

        /// <summary>
        /// Builds a separate SqlConnection from the connection string that dlac produces, before
        /// the designer controls are created.
        /// </summary>
        public GroupSellForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because Load reads these fields only once. Only
        /// cmb.Text is taken from the combo box. The other arguments are stored as given, including
        /// null, which AddQueryParameters later turns into an empty string.
        /// </summary>
        public void GRPDATA(ComboBox cmb, string grp, string dt, string dt1, string tp,string ssn, string fm, string types)
        {           
            pos = cmb.Text;      
            igrp = grp;                 
            date = dt;       
            date1 = dt1;
            type = tp;
            session = ssn;
            firm = fm;
            typeset = types;
        }
        /// <summary>
        /// Adds all six named parameters to the current adapter's select command, whether or not
        /// its SQL uses them. It must run right after da is replaced, since a second call on the
        /// same command would add duplicate names. Null fields become empty strings because a
        /// parameter whose value is null counts as not supplied.
        /// </summary>
        private void AddQueryParameters()
        {
            da.SelectCommand.Parameters.AddWithValue("@pos", pos ?? "");
            da.SelectCommand.Parameters.AddWithValue("@firm", firm ?? "");
            da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
            da.SelectCommand.Parameters.AddWithValue("@igrp", igrp ?? "");
            da.SelectCommand.Parameters.AddWithValue("@date", date ?? "");
            da.SelectCommand.Parameters.AddWithValue("@date1", date1 ?? "");
        }
        /// <summary>
        /// Does all database work once, when the form first loads. Any exception is shown in a
        /// message box. ReportSource is assigned last, so a failure at any earlier step leaves the
        /// viewer without a report.
        /// </summary>
        private void GroupSellForm_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Only the first admin row is used, and an empty CPrintText yields an empty sno
                // rather than the fixed text.
                string sno1 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sno1, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {                  
                    sno = String.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Softworks-0000000000";
                }
                // Checks whether the Group Report attribute is enabled for this POS code and firm;
                // no matching row is treated as inactive.
                string ss = "select Active from APOS_ARAttributes where POS_Code=@pos and Attributes='Group Report'" + " and Firm=@firm";
                da = new SqlDataAdapter(ss, con);
                AddQueryParameters();
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row counts. A bit column becomes "True" or "False" through
                    // ToString, which is what the test below compares against.
                    active = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // The stored header is read only when the attribute is active. Every other path,
                // including an active flag with no header row, passes an empty RPHEAD to the
                // report.
                if (active == "True")
                {
                    string s2 = "select Report_Header from APOS_AllHeader where POS_Code=@pos" + " and Firm=@firm";
                    da = new SqlDataAdapter(s2, con);
                    AddQueryParameters();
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
                // WOSET reports purchased items joined with their item group and amounts. Other
                // values report child items with quantities only, using a different .rpt file.
                if (typeset == "WOSET")
                {
                    // There is no else after Periodically in this branch, so a type that matches
                    // neither leaves the viewer without a report source.
                    if (type == "Daily")
                    {
                        // The header embeds the date string exactly as the caller passed it.
                        Header = "GROUP WISE SALE REPORT ON " + date;
                        // Null or empty igrp means all groups, so this query leaves out the
                        // Item_Group condition.
                        if (String.IsNullOrEmpty(igrp))
                        {
                            // Billing rows must fall on exactly the given date and match the
                            // session and firm. Rows with status Cancelled, Refund or Finished are
                            // excluded. Item master rows are limited to the same POS code, and
                            // output is ordered by Item_Code.
                            string query = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Billing.POS_Code=@pos and  APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm order by Item_Code";
                            da = new SqlDataAdapter(query, con);
                            AddQueryParameters();
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            // The report is loaded from a fixed absolute path. The names Header,
                            // FIRM and RPHEAD must match the parameters defined in that .rpt, or
                            // SetParameterValue throws and the catch below shows the message.
                            cryRpt.Load("C:\\RENTARO\\GroupSellReport.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("FIRM", firm);
                            cryRpt.SetParameterValue("RPHEAD", rphead);
                            crystalReportViewer1.ReportSource = cryRpt;
                        }
                        else
                        {
                            // Same as the all-groups query with Item_Group=@igrp added, so only an
                            // exact group match is returned.
                            string qty1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Group=@igrp and APOS_Billing.POS_Code=@pos and APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm order by Item_Code";
                            da = new SqlDataAdapter(qty1, con);
                            AddQueryParameters();
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt1 = new ReportDocument();
                            cryRpt1.Load("C:\\RENTARO\\GroupSellReport.rpt");
                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("Header", Header);
                            cryRpt1.SetParameterValue("FIRM", firm);
                            cryRpt1.SetParameterValue("RPHEAD", rphead);
                            crystalReportViewer1.ReportSource = cryRpt1;
                        }
                    }
                    // A separate if rather than else if; once the Daily block has run, this test
                    // simply fails because type cannot equal both.
                    if (type == "Periodically")
                    {
                        // between includes both converted dates, so a range with equal date and
                        // date1 covers a single day.
                        Header = "GROUP WISE SALE REPORT FORM " + date + " TO " + date1;
                        if (String.IsNullOrEmpty(igrp))
                        {
                            string query = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Billing.POS_Code=@pos and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm order by Item_Code";
                            da = new SqlDataAdapter(query, con);
                            AddQueryParameters();
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load("C:\\RENTARO\\GroupSellReport.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("Header", Header);
                            cryRpt.SetParameterValue("FIRM", firm);
                            cryRpt.SetParameterValue("RPHEAD", rphead);
                            crystalReportViewer1.ReportSource = cryRpt;
                        }
                        else
                        {
                            string qty1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description,APOS_Item_Master.Item_Group, APOS_Billing.Quantity, APOS_Billing.SubTotal, APOS_Billing.Rate AS Expr1, APOS_Billing.NetAmount FROM APOS_PurchaseMaster INNER JOIN APOS_Billing on APOS_PurchaseMaster.Item_Code=APOS_Billing.Item_Code INNER JOIN APOS_Item_Master on APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code where APOS_Item_Master.POS_Code=@pos and APOS_Item_Master.Item_Group=@igrp and APOS_Billing.POS_Code=@pos and APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm order by Item_Code";
                            da = new SqlDataAdapter(qty1, con);
                            AddQueryParameters();
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument cryRpt1 = new ReportDocument();
                            cryRpt1.Load("C:\\RENTARO\\GroupSellReport.rpt");
                            cryRpt1.SetDataSource(dt);
                            cryRpt1.SetParameterValue("Header", Header);
                            cryRpt1.SetParameterValue("FIRM", firm);
                            cryRpt1.SetParameterValue("RPHEAD", rphead);
                            crystalReportViewer1.ReportSource = cryRpt1;
                        }
                    }
                }
                else
                {   
                     // In this mode any type other than Daily, not only Periodically, takes the
                     // period branch below.
                     if (type == "Daily")
                        {
                            Header = "GROUP WISE SALE REPORT ON " + date;
                            if (String.IsNullOrEmpty(igrp))
                            {

                                // Child items are matched to billing lines on code, description
                                // and POS code together. A billing line whose description differs
                                // from the child item's name is not counted. No ORDER BY is given.
                                string query = "SELECT AUTO_CHILDITEM.Child_ItemCode, AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.Type, APOS_Billing.Quantity FROM AUTO_CHILDITEM INNER JOIN APOS_Billing on AUTO_CHILDITEM.Child_ItemCode=APOS_Billing.Item_Code and AUTO_CHILDITEM.Child_Item=APOS_Billing.Item_Description and AUTO_CHILDITEM.POS_Code=APOS_Billing.POS_Code  where AUTO_CHILDITEM.POS_Code=@pos  and  APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                                da = new SqlDataAdapter(query, con);
                                AddQueryParameters();
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument cryRpt = new ReportDocument();
                                // Child-item results use their own report file, which receives the
                                // same three parameter names.
                                cryRpt.Load("C:\\RENTARO\\CHILDSALEGROUP.rpt");
                                cryRpt.SetDataSource(dt);
                                cryRpt.SetParameterValue("Header", Header);
                                cryRpt.SetParameterValue("FIRM", firm);
                                cryRpt.SetParameterValue("RPHEAD", rphead);
                                crystalReportViewer1.ReportSource = cryRpt;
                            }
                            else
                            {
                                // Here @igrp filters AUTO_CHILDITEM.Type instead of an item group.
                                string qty1 = "SELECT AUTO_CHILDITEM.Child_ItemCode, AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.Type, APOS_Billing.Quantity FROM AUTO_CHILDITEM INNER JOIN APOS_Billing on AUTO_CHILDITEM.Child_ItemCode=APOS_Billing.Item_Code and AUTO_CHILDITEM.Child_Item=APOS_Billing.Item_Description and AUTO_CHILDITEM.POS_Code=APOS_Billing.POS_Code  where AUTO_CHILDITEM.POS_Code=@pos and AUTO_CHILDITEM.Type=@igrp  and  APOS_Billing.Date=Convert(DateTime,@date,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                                da = new SqlDataAdapter(qty1, con);
                                AddQueryParameters();
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument cryRpt1 = new ReportDocument();
                                cryRpt1.Load("C:\\RENTARO\\CHILDSALEGROUP.rpt");
                                cryRpt1.SetDataSource(dt);
                                cryRpt1.SetParameterValue("Header", Header);
                                cryRpt1.SetParameterValue("FIRM", firm);
                                cryRpt1.SetParameterValue("RPHEAD", rphead);
                                crystalReportViewer1.ReportSource = cryRpt1;
                            }
                        }
                        else
                        {
                            // Reached for every non-Daily type in this mode, so date1 must be set
                            // even if the caller meant a single day.
                            Header = "GROUP WISE SALE REPORT FORM " + date + " TO " + date1;
                            if (String.IsNullOrEmpty(igrp))
                            {
                                string query = "SELECT AUTO_CHILDITEM.Child_ItemCode, AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.Type, APOS_Billing.Quantity FROM AUTO_CHILDITEM INNER JOIN APOS_Billing on AUTO_CHILDITEM.Child_ItemCode=APOS_Billing.Item_Code and AUTO_CHILDITEM.Child_Item=APOS_Billing.Item_Description and AUTO_CHILDITEM.POS_Code=APOS_Billing.POS_Code  where AUTO_CHILDITEM.POS_Code=@pos  and  APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103)  and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                                da = new SqlDataAdapter(query, con);
                                AddQueryParameters();
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument cryRpt = new ReportDocument();
                                cryRpt.Load("C:\\RENTARO\\CHILDSALEGROUP.rpt");
                                cryRpt.SetDataSource(dt);
                                cryRpt.SetParameterValue("Header", Header);
                                cryRpt.SetParameterValue("FIRM", firm);
                                cryRpt.SetParameterValue("RPHEAD", rphead);
                                crystalReportViewer1.ReportSource = cryRpt;
                            }
                            else
                            {
                                // Same as the all-types period query with Type=@igrp added.
                                string qty1 = "SELECT AUTO_CHILDITEM.Child_ItemCode, AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.Type, APOS_Billing.Quantity FROM AUTO_CHILDITEM INNER JOIN APOS_Billing on AUTO_CHILDITEM.Child_ItemCode=APOS_Billing.Item_Code and AUTO_CHILDITEM.Child_Item=APOS_Billing.Item_Description and AUTO_CHILDITEM.POS_Code=APOS_Billing.POS_Code  where AUTO_CHILDITEM.POS_Code=@pos and AUTO_CHILDITEM.Type=@igrp  and  APOS_Billing.Date between Convert(DateTime,@date,103) and Convert(DateTime,@date1,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund' and APOS_Billing.Bill_Status!='Finished' and APOS_Billing.Session=@session and APOS_Billing.Firm=@firm";
                                da = new SqlDataAdapter(qty1, con);
                                AddQueryParameters();
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument cryRpt1 = new ReportDocument();
                                cryRpt1.Load("C:\\RENTARO\\CHILDSALEGROUP.rpt");
                                cryRpt1.SetDataSource(dt);
                                cryRpt1.SetParameterValue("Header", Header);
                                cryRpt1.SetParameterValue("FIRM", firm);
                                cryRpt1.SetParameterValue("RPHEAD", rphead);
                                crystalReportViewer1.ReportSource = cryRpt1;
                            }
                        }
                    
                
                }
            }
            catch (SqlException ex)
            {
                // Database errors are reported the same way as any other error, and the form stays
                // open with whatever the viewer already shows.
                MessageBox.Show(ex.Message);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally 
            { 
                // Fill opens and closes the connection itself when it finds it closed, so this
                // Close only takes effect if the connection was left open.
                con.Close(); 
            }
        }
        /// <summary>
        /// KeyPreview is enabled in InitializeComponent, so Escape reaches this handler even while
        /// the viewer has focus. Choosing Cancel keeps the form open.
        /// </summary>
        private void GroupSellForm_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if ((MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK))
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// ReportCriteria.CloseReport receives the viewer only on the disposing path, after the
        /// component container and before the base class releases the controls.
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
        /// Designer layout: the viewer fills a maximized fixed-dialog window with its close,
        /// refresh and logo hidden. Load and KeyDown are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupSellForm));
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
            // GroupSellForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(331, 282);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "GroupSellForm";
            this.Text = "GROUP/SALE REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GroupSellForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GroupSellForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
