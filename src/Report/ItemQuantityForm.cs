/*
 * Shows item sales quantities filtered by item group, size and POS code, and in category mode also
 * by category, for one day or a date range. A caller copies the filters and modes in through
 * IQDATA before the form loads. The load handler reads a print text, checks a per-POS attributes
 * flag to decide on a report header, then picks one of four queries from the type ("Daily" or
 * "Periodically") and rpttype ("Group" or "Category") pair. Each query joins item-master rows to
 * billing rows and leaves out cancelled and refunded bills. The rows go to a group or category
 * report file along with FIRM, RPHEAD and a built Header text, and the designer's Dispose passes
 * the viewer to ReportCriteria.CloseReport.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using POS.Properties;

namespace POS.Report
{
    public partial class ItemQuantityForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string, and every query in the load handler uses it.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Gets the admin row's CPrintText, "" when that is null or empty, or a fixed fallback text
        /// when there is no admin row.
        /// </summary>
        public string sno = "";
        /// <summary>
        /// Filters and modes copied by IQDATA. type selects Daily or Periodically, rpttype selects
        /// Group or Category, and fromdate and todate are strings that the queries convert with
        /// style 103 (dd/mm/yyyy). Header is built during load.
        /// </summary>
        public string poscode, grp, cat, size, type, rpttype, fromdate, todate, Header;
        /// <summary>
        /// Only the exact string "True" turns on the per-POS header lookup.
        /// </summary>
        public string active;
        public string rphead;
        /// <summary>
        /// firm is only passed to the report as FIRM; none of the queries filters rows by it.
        /// </summary>
        public string session, firm;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        public ItemQuantityForm()
        {
           
            // CreateConnection is called before SqlCon's connection string is read on the next
            // line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the combo boxes' Text at call time. It must run before the form is shown, because
        /// the load handler reads these fields and has no other source for them.
        /// </summary>
        public void IQDATA(ComboBox cmbPOS,ComboBox cmbGrp,ComboBox cmbCat,ComboBox cmbSize,string tp,string rttype,string frmdate,
                        string tdate,string ssn,string fm)
        {
            poscode=cmbPOS.Text;
            grp=cmbGrp.Text;
            cat=cmbCat.Text;
            size=cmbSize.Text;
            type=tp;
            rpttype=rttype;
            fromdate=frmdate;
            todate=tdate;
            session=ssn;
            firm = fm;
        }
        
        private void ItemQuantityForm_Load(object sender, EventArgs e)
        {
            try
            {


                string s13 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s13, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // ToString on DBNull gives "", so a null CPrintText also ends as "".
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-0000000000";
                }

                // The flag is keyed by POS code; a null poscode is sent as "", and no matching row
                // makes active "False".
                string s3 = "select Active from APOS_ARAttributes where POS_Code=@poscode and Attributes='Item/Size Stock Report'";
                da = new SqlDataAdapter(s3, con);
                da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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

                // Case-sensitive check, so "true" leaves the header blank.
                if (active == "True")
                {

                    // If the POS code has several header rows, the first returned one is used.
                    string s4 = "select Report_Header from APOS_AllHeader where POS_Code=@poscode";
                    da = new SqlDataAdapter(s4, con);
                    da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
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


                // type and rpttype are compared exactly, and each is tested by independent ifs. A
                // value outside the four known pairs runs no report query, so the viewer stays
                // empty even though the flag lookups have already run.
                if (type == "Daily")
                {
                    if (rpttype == "Group")
                    {
                        // The header is the fixed phrase followed by the raw fromdate string,
                        // exactly as the caller passed it.
                        Header = "Item Size Wise Sale Report on " + fromdate + "";
                        // Joins on item code and POS code. Converting a dd/mm/yyyy string gives
                        // midnight of that day, so the equality keeps only billing rows whose Date
                        // is exactly that value.
                        string str = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Item_Code,APOS_Item_Master.Rate, APOS_Item_Master.Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Size, APOS_Item_Master.POS_Code, APOS_Billing.Bill_No, APOS_Billing.Item_Code AS Expr1, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.POS_Code AS Expr2, APOS_Billing.Date, APOS_Item_Master.UOM FROM APOS_Item_Master INNER JOIN APOS_Billing on APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code where APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Size=@size and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fromdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(str, con);
                        // Null filters are sent as "", which matches only rows whose column holds
                        // an empty string.
                        da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@size", size ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // Group mode uses the group report file; category mode loads a different
                        // one.
                        doc.Load("C:\\RENTARO\\ItemGroupQuantity.rpt");
                        doc.SetDataSource(dt);

                        doc.SetParameterValue("FIRM", firm);
                        doc.SetParameterValue("RPHEAD", rphead);
                        doc.SetParameterValue("Header", Header);
                        crystalReportViewer1.ReportSource = doc;

                    }

                    // Category mode adds an Item_Category filter on top of group, size and POS
                    // code, so it narrows what the Group query would return.
                    if (rpttype == "Category")
                    {
                        Header = "Item Size Wise Sale Report on " + fromdate + "";

                        // Same join and date rule as the daily group query, with the extra
                        // category condition.
                        string s2 = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Item_Code,APOS_Item_Master.Rate, APOS_Item_Master.Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Size, APOS_Item_Master.POS_Code, APOS_Billing.Bill_No, APOS_Billing.Item_Code AS Expr1, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.POS_Code AS Expr2, APOS_Billing.Date, APOS_Item_Master.UOM FROM APOS_Item_Master INNER JOIN APOS_Billing on APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code where APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Item_Category=@cat and APOS_Item_Master.Size=@size and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date=Convert(DateTime,@fromdate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(s2, con);
                        da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@cat", cat ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@size", size ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The category report file; its parameters are set by name, so their order
                        // here does not matter.
                        doc.Load("C:\\RENTARO\\ItemCategoryQuantity.rpt");
                        doc.SetDataSource(dt);

                        doc.SetParameterValue("FIRM", firm);
                        doc.SetParameterValue("Header", Header);
                        doc.SetParameterValue("RPHEAD", rphead);
                        crystalReportViewer1.ReportSource = doc;

                    }

                }

                // Daily and Periodically are separate ifs, so exactly one runs only when type
                // matches one of them.
                if (type == "Periodically")
                {
                    if (rpttype == "Group")
                    {
                        // Both raw date strings are placed into the header text unchanged.
                        Header = "Item Size Wise Sale Report from " + fromdate + " to " + todate + "";
                        // BETWEEN includes both ends. Because both bounds convert to midnight,
                        // billing rows on the todate day are included only if their Date is
                        // exactly midnight.
                        string str = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Item_Code,APOS_Item_Master.Rate, APOS_Item_Master.Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Size, APOS_Item_Master.POS_Code, APOS_Billing.Bill_No, APOS_Billing.Item_Code AS Expr1, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.POS_Code AS Expr2, APOS_Billing.Date, APOS_Item_Master.UOM FROM APOS_Item_Master INNER JOIN APOS_Billing on APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code where APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Size=@size and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(str, con);
                        da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@size", size ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                        // todate is needed only in the periodic queries; a null value is sent as
                        // "".
                        da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        doc.Load("C:\\RENTARO\\ItemGroupQuantity.rpt");
                        doc.SetDataSource(dt);

                        doc.SetParameterValue("FIRM", firm);
                        doc.SetParameterValue("RPHEAD", rphead);
                        doc.SetParameterValue("Header", Header);
                        crystalReportViewer1.ReportSource = doc;

                    }

                    // Adds the category condition to the periodic range query, like the daily
                    // Category branch does.
                    if (rpttype == "Category")
                    {
                        // Uses the fromdate and todate strings unchanged in the header.
                        Header = "Item Size Wise Sale Report on " + fromdate + " to " + todate + "";

                        string s2 = "SELECT APOS_Item_Master.Item_Group, APOS_Item_Master.Item_Code,APOS_Item_Master.Rate, APOS_Item_Master.Description, APOS_Item_Master.Item_Category, APOS_Item_Master.Size, APOS_Item_Master.POS_Code, APOS_Billing.Bill_No, APOS_Billing.Item_Code AS Expr1, APOS_Billing.Item_Description, APOS_Billing.Quantity, APOS_Billing.NetAmount, APOS_Billing.POS_Code AS Expr2, APOS_Billing.Date, APOS_Item_Master.UOM FROM APOS_Item_Master INNER JOIN APOS_Billing on APOS_Item_Master.Item_Code=APOS_Billing.Item_Code and APOS_Item_Master.POS_Code=APOS_Billing.POS_Code where APOS_Item_Master.Item_Group=@grp and APOS_Item_Master.Item_Category=@cat and APOS_Item_Master.Size=@size and APOS_Item_Master.POS_Code=@poscode and APOS_Billing.Date between Convert(DateTime,@fromdate,103) and Convert(DateTime,@todate,103) and APOS_Billing.Bill_Status!='Cancelled' and APOS_Billing.Bill_Status!='Refund'";
                        da = new SqlDataAdapter(s2, con);
                        da.SelectCommand.Parameters.AddWithValue("@grp", grp ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@cat", cat ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@size", size ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@poscode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@fromdate", fromdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@todate", todate ?? "");
                        dt = new DataTable();
                        da.Fill(dt);

                        CrystalDecisions.CrystalReports.Engine.ReportDocument doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // Same category report file as the daily branch; only the row set differs.
                        doc.Load("C:\\RENTARO\\ItemCategoryQuantity.rpt");
                        doc.SetDataSource(dt);

                        doc.SetParameterValue("FIRM", firm);
                        doc.SetParameterValue("RPHEAD", rphead);
                        doc.SetParameterValue("Header", Header);
                        crystalReportViewer1.ReportSource = doc;

                    }
                
                }


            }
            catch (SqlException ex)
            {
                // On failure the message is shown, and the viewer stays empty if the error came
                // before ReportSource was set.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not a query failed, after all adapters have finished with the
                // connection.
                con.Close();
            }

        }

        private void ItemQuantityForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the designer, sends Escape to the form before the viewer; closing
            // needs OK in the prompt.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult MsgBox1 = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (MsgBox1 == DialogResult.OK)
                {
                    this.Close();

                }

            }
        }






    }
}
