/*
 * Shows an item margin report in a Crystal Reports viewer. On load it reads a print text and the
 * company name from PCS_INFO, checks an attributes flag to decide whether a report header applies,
 * then joins purchase rows to temporary item-master rows and binds that table to a report file.
 * The company name and header reach the report as the CMPNM and RPHEAD parameters. Every query
 * shares one connection, and the report document is closed and disposed when the form closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using POS.Properties;

namespace POS.Report
{
    public partial class ItemMarginForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string, and every adapter in the load handler runs on it.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// cname receives the company name from the User_Level 'T' row and is passed as CMPNM; it
        /// stays null when no such row exists.
        /// </summary>
        public string cname, address, city, state, country, pin, emailid, website;
        /// <summary>
        /// Gets the admin row's CPrintText, or "" when that value is null or empty, or a fixed
        /// fallback text when there is no admin row.
        /// </summary>
        public string sno = "";
        /// <summary>
        /// Text of the Active column for the margin report attribute; only the exact string "True"
        /// turns on the header lookup.
        /// </summary>
        public string active;
        public string rphead;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;

        public ItemMarginForm()
        {
           
            // CreateConnection is called first because the next line reads SqlCon's connection
            // string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void ItemMarginForm_Load(object sender, EventArgs e)
        {
            try
            {


                // Only CPrintText is read; if several admin rows exist, the first returned row is
                // used.
                string s13 = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s13, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // ToString on a DBNull value gives "", so a null CPrintText also ends as "".
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by TELRONO-0000000000";
                }



                string s2 = "select Company_Name from PCS_INFO where User_Level='T'";
                da = new SqlDataAdapter(s2, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    cname = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                }

                // No matching attribute row sets active to "False", which leaves rphead blank.
                string s3 = "select Active from APOS_ARAttributes where Attributes='Item Wise Margin Report'";
                da = new SqlDataAdapter(s3, con);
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

                // Case-sensitive, so a stored "true" does not enable the header.
                if (active == "True")
                {

                    // With no ORDER BY, which distinct header comes first is not fixed; the first
                    // returned row wins.
                    string s4 = "select distinct Report_Header from APOS_AllHeader";
                    da = new SqlDataAdapter(s4, con);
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

               // The join needs both code and description to match, so an item whose description
               // differs between the two tables drops out of the report.
               string sqlstr = "  SELECT APOS_PurchaseMaster.Item_Code AS Expr1, APOS_PurchaseMaster.Item_Description, " +
                                "  APOS_PurchaseMaster.Purchase_Cost, APOS_Temp_ItemMaster.Purchase_Cost AS Expr2, APOS_Temp_ItemMaster.Rate AS Expr3 FROM APOS_PurchaseMaster " +
                                " INNER JOIN APOS_Temp_ItemMaster on APOS_PurchaseMaster.Item_Code=APOS_Temp_ItemMaster.Item_Code " +
                                "and APOS_PurchaseMaster.Item_Description = APOS_Temp_ItemMaster.Item_Description";
                da = new SqlDataAdapter(sqlstr, con);
                dt = new DataTable();
                da.Fill(dt);

                CrystalDecisions.CrystalReports.Engine.ReportDocument doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Subscribed before Load so the document is closed and disposed on form close even
                // if a later step throws.
                this.FormClosed += (fs, fe) => { doc.Close(); doc.Dispose(); };
                doc.Load("C:\\RENTARO\\MarginReport.rpt");
                doc.SetDataSource(dt);

                doc.SetParameterValue("CMPNM", cname);
                doc.SetParameterValue("RPHEAD", rphead);
                crystalReportViewer1.ReportSource = doc;

            }
            catch (SqlException ex)
            {
                // On any failure the message is shown and the viewer keeps no report if
                // ReportSource was not yet assigned.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing here covers both success and failure paths.
                con.Close();
            }

        }

        private void ItemMarginForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees Escape before the viewer does.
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
