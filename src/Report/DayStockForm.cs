using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;


namespace POS.Report
{
    public partial class DayStockForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        public string fromcode;
        public string tocode;
        public string date;
        public string currdate;
        public string sno = "";
        
        public DayStockForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Inside this method, dt names the date string parameter, not the DataTable field.
        /// </summary>
        public void FTDData(string frmitem, string toitem, string dt,string cdate)
        {
            fromcode = frmitem;
            tocode = toitem;
            date = dt;
            currdate = cdate;        
        }

        /// <summary>
        /// The footer text is read first, then the stock rows are loaded into the template.
        /// </summary>
        private void DayStockForm_Load(object sender, EventArgs e)  
        {
            try
            {
                string ss = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(ss, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                
                // Inner joins keep only items that have at least one issue, one receipt and one
                // wastage row. An item with 2 issues, 3 receipts and 1 wastage row appears 2 × 3 ×
                // 1 = 6 times.
                string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Item_Category,APOS_Item_Master.Opening_Balance, APOS_Transfer_Issue.Quantity, APOS_Transfer_Receipt.Quantity AS Expr1, APOS_Wastage.Quantity AS Expr2 FROM APOS_Item_Master INNER JOIN APOS_Transfer_Issue ON APOS_Item_Master.Item_Code = APOS_Transfer_Issue.Item_Code INNER JOIN APOS_Transfer_Receipt ON APOS_Item_Master.Item_Code = APOS_Transfer_Receipt.Item_Code INNER JOIN APOS_Wastage ON APOS_Item_Master.Item_Code = APOS_Wastage.Item_Code";
                
                da = new SqlDataAdapter(query, con);
                dt = new DataTable();
                
                da.Fill(dt);

                ReportDocument repdoc = new ReportDocument();
                // The template path is fixed. A missing file throws and is reported by the catch
                // blocks.
                repdoc.Load("C:\\RENTARO\\DayStockReport.rpt");
                repdoc.SetDataSource(dt);
                crystalReportViewer1.ReportSource = repdoc;
                crystalReportViewer1.RefreshReport();
                
            }
            catch (SqlException se)
            {
                System.Windows.Forms.MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill manages the connection itself. This Close covers an exit midway.
                con.Close();
            }
        }

        /// <summary>
        /// Escape asks for confirmation, and only OK closes the form.
        /// </summary>
        private void DayStockForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (System.Windows.Forms.MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
