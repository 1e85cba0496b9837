/*
 * Compares stock quantity and purchase cost between purchase records and temporary item-master
 * records for one location and firm. A caller copies the filters in through ITEMDATA before the
 * form loads. The load handler then reads a print text, checks a per-firm attributes flag to
 * choose a report header, and runs one of two join queries, adding an item-code range only when
 * both bounds are filled. The rows and the FIRM and RPHEAD parameters go to a report file shown in
 * the viewer. The constructor arranges for whatever report the viewer holds to be released when
 * the form closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using POS.Properties;

namespace POS.Report
{
    public partial class ItemQtyForm : Form
    {
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter values set only by ITEMDATA; the load handler reads them, so ITEMDATA has to run
        /// before the form is shown.
        /// </summary>
        public string loc, fitem, toitem, session, firm;
        /// <summary>
        /// Gets the admin row's CPrintText, "" when that is null or empty, or a fixed fallback text
        /// when no admin row exists.
        /// </summary>
        public string sno = "";
        /// <summary>
        /// Only the exact text "True" enables the per-firm header lookup.
        /// </summary>
        public string active;
        public string rphead;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        public ItemQtyForm()
        {
           
            // CreateConnection runs before SqlCon's connection string is copied into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // The handler reads the report back from the viewer, so it covers whichever branch of
            // the load handler assigned it.
            this.FormClosed += (s, e) =>
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument rd = crystalReportViewer1.ReportSource as CrystalDecisions.CrystalReports.Engine.ReportDocument;
                // rd is null when no report was assigned, for example after a load failure, and
                // then nothing is released.
                if (rd != null)
                {
                    // The viewer is detached before Close and Dispose so it holds no reference to
                    // a disposed report.
                    crystalReportViewer1.ReportSource = null;
                    rd.Close();
                    rd.Dispose();
                }
            };

        }

        /// <summary>
        /// Copies the combo boxes' Text at call time; later edits in those combos do not change the
        /// report.
        /// </summary>
        public void ITEMDATA(ComboBox cmbLoc, ComboBox cmbFrmItem, ComboBox cmbToItem,string ssn,string fm)
        {
            loc = cmbLoc.Text;
            fitem = cmbFrmItem.Text;
            toitem = cmbToItem.Text;
            session = ssn;
            firm = fm;
        }

        private void ItemQtyForm_Load(object sender, EventArgs e)
        {
            try
            {


                string s13 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s13, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // ToString on DBNull yields "", so a null CPrintText also becomes "".
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-0000000000";
                }

               // The flag is looked up per firm; with no matching row active becomes "False" and
               // the header stays blank.
               string s3 = "select Active from APOS_ARAttributes where Firm=@firm and Attributes='Item Quantity Different Purchase Cost'";
                da = new SqlDataAdapter(s3, con);
                da.SelectCommand.Parameters.AddWithValue("@firm", firm);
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

                    // If the firm has several header rows, the first returned one is used.
                    string s4 = "select Report_Header from APOS_AllHeader where Firm=@firm";
                    da = new SqlDataAdapter(s4, con);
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


                // The range applies only when both bounds are filled: with fitem "A100" and toitem
                // "", every item at the location is listed.
                if (string.IsNullOrEmpty(fitem) || string.IsNullOrEmpty(toitem))
                {
                    // The join needs the same item code at the same location in both tables, so an
                    // item missing from either side is not listed.
                    string str = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, " +
                        "APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.FQOH, APOS_Temp_ItemMaster.Item_Code AS Expr1, " +
                        "APOS_Temp_ItemMaster.Item_Description AS Expr2, APOS_Temp_ItemMaster.Purchase_Cost AS Expr3, " +
                        "APOS_Temp_ItemMaster.FQOH AS Expr4, APOS_PurchaseMaster.Location, APOS_Temp_ItemMaster.Location AS Expr5 FROM APOS_PurchaseMaster" +
                        " INNER JOIN APOS_Temp_ItemMaster on APOS_PurchaseMaster.Item_Code=APOS_Temp_ItemMaster.Item_Code " +
                        " and APOS_PurchaseMaster.Location=APOS_Temp_ItemMaster.Location where " +
                        " APOS_PurchaseMaster.Location=@loc and APOS_PurchaseMaster.Firm=@firm";
                    da = new SqlDataAdapter(str, con);
                    // A null location becomes "", which matches only rows whose Location is an
                    // empty string.
                    da.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // Both branches load the same report file with the same parameters and differ
                    // only in the rows they bind.
                    doc.Load("C:\\RENTARO\\ItemQuantityReport.rpt");
                    doc.SetDataSource(dt);
                    doc.SetParameterValue("FIRM", firm);
                    doc.SetParameterValue("RPHEAD", rphead);

                    crystalReportViewer1.ReportSource = doc;
                }

                else
                {
                    // BETWEEN includes both bounds; if Item_Code is text, the order follows the
                    // collation, so "A10" falls between "A1" and "A2".
                    string str1 = "SELECT APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.Item_Description, " +
                        "APOS_PurchaseMaster.Purchase_Cost, APOS_PurchaseMaster.FQOH, APOS_Temp_ItemMaster.Item_Code AS Expr1, " +
                        "APOS_Temp_ItemMaster.Item_Description AS Expr2, APOS_Temp_ItemMaster.Purchase_Cost AS Expr3, " +
                        "APOS_Temp_ItemMaster.FQOH AS Expr4, APOS_PurchaseMaster.Location, APOS_Temp_ItemMaster.Location AS Expr5 FROM APOS_PurchaseMaster" +
                        " INNER JOIN APOS_Temp_ItemMaster on APOS_PurchaseMaster.Item_Code=APOS_Temp_ItemMaster.Item_Code " +
                        " and APOS_PurchaseMaster.Location=APOS_Temp_ItemMaster.Location where " +
                        " APOS_PurchaseMaster.Item_Code between @fitem and @toitem " +
                        "and APOS_PurchaseMaster.Location=@loc and APOS_PurchaseMaster.Firm=@firm";
                    da = new SqlDataAdapter(str1, con);
                    da.SelectCommand.Parameters.AddWithValue("@fitem", fitem);
                    da.SelectCommand.Parameters.AddWithValue("@toitem", toitem);
                    da.SelectCommand.Parameters.AddWithValue("@loc", loc ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    CrystalDecisions.CrystalReports.Engine.ReportDocument doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    doc.Load("C:\\RENTARO\\ItemQuantityReport.rpt");
                    doc.SetDataSource(dt);
                    doc.SetParameterValue("FIRM", firm);
                    doc.SetParameterValue("RPHEAD", rphead);

                    // The viewer takes this document, and the FormClosed handler later releases
                    // it.
                    crystalReportViewer1.ReportSource = doc;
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
                // Runs on both success and failure, after every adapter has finished.
                con.Close();
            }

        }

        private void ItemQtyForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview in the designer lets the form catch Escape before the viewer does.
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
