/*
 * Shows a stock summary in a Crystal Reports viewer, with one row for each APOS_Item_Master row.
 * Load reads the admin print text, then runs one fixed query that joins each item's opening
 * balance to its total issued, received and wasted quantities. It binds the resulting table to the
 * report template and refreshes the viewer. The report document is closed and disposed when the
 * form closes, and Escape closes the form after a confirmation.
 */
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
        /// <summary>
        /// Replaced in the constructor with a connection built from the helper's connection string.
        /// </summary>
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
        /// Copies the four arguments into the public fields in the order given. The string
        /// parameter named dt hides the DataTable field inside this method.
        /// </summary>
        public void FTDData(string frmitem, string toitem, string dt,string cdate)
        {
            fromcode = frmitem;
            tocode = toitem;
            date = dt;
            currdate = cdate;        
        }

        /// <summary>
        /// Runs on first show. Any exception stops the remaining steps and shows its message, so
        /// the viewer then gets no report.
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
                    // DBNull.ToString returns an empty string, so a null or an empty CPrintText
                    // both leave sno empty.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                
                // Issue, receipt and wastage quantities are summed per item before the left joins,
                // so each item appears once and items without a given row kind show 0.
                string query = " SELECT APOS_Item_Master.Item_Code, APOS_Item_Master.Description, APOS_Item_Master.UOM, APOS_Item_Master.Item_Category,APOS_Item_Master.Opening_Balance, ISNULL(I.Quantity, 0) AS Quantity, ISNULL(R.Quantity, 0) AS Expr1, ISNULL(W.Quantity, 0) AS Expr2 FROM APOS_Item_Master LEFT JOIN (SELECT Item_Code, SUM(Quantity) AS Quantity FROM APOS_Transfer_Issue GROUP BY Item_Code) I ON APOS_Item_Master.Item_Code = I.Item_Code LEFT JOIN (SELECT Item_Code, SUM(Quantity) AS Quantity FROM APOS_Transfer_Receipt GROUP BY Item_Code) R ON APOS_Item_Master.Item_Code = R.Item_Code LEFT JOIN (SELECT Item_Code, SUM(Quantity) AS Quantity FROM APOS_Wastage GROUP BY Item_Code) W ON APOS_Item_Master.Item_Code = W.Item_Code";
                
                // Expr1 holds the summed receipt quantity and Expr2 the summed wastage. For
                // example, an item with issue rows of 3 and 4 and no wastage rows gets Quantity 7
                // and Expr2 0. Each sum spans every row of its table, with no date filter.
                da = new SqlDataAdapter(query, con);
                dt = new DataTable();
                
                da.Fill(dt);

                ReportDocument repdoc = new ReportDocument();
                // Loaded from a fixed path; a missing file throws and the general catch shows the
                // message.
                repdoc.Load("C:\\RENTARO\\DayStockReport.rpt");
                repdoc.SetDataSource(dt);
                crystalReportViewer1.ReportSource = repdoc;
                // Registered only after the load and bind succeed, so if an earlier step throws,
                // no handler is added.
                this.FormClosed += (s, args) => { repdoc.Close(); repdoc.Dispose(); };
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
                // Fill has already closed the connection it opened, and Close on a closed
                // connection has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler even while the viewer
        /// has focus. Choosing Cancel keeps the form open.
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
