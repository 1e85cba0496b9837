using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    public partial class ItemSaleReturnForm : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        #region """"""""""""""" CLASS LEVEL DECLARATION """"""""""
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        public string poscode, sdate, todate, fromcode, tocode, active, rphead, session, firm, header, typecheck;
        public string sno = "";
        #endregion
        #region ============== CONSTRUCTOR ==============
        public ItemSaleReturnForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void SummaryData(string pcode, string date, string tdate, string ficode, string ticode, string ssn, string fm, string tc)
        {
            poscode = pcode;
            sdate = date;
            todate = tdate;
            fromcode = ficode;
            tocode = ticode;
            session = ssn;
            firm = fm;
            typecheck = tc;
        }
        #endregion
        #region ====================== FORM LOAD =============
        private void ItemSaleReturnForm_Load(object sender, EventArgs e)
        {
            try
            {
                //Print No.
                string sp = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sp, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Vendor-0000000000";
                }

                string s3 = "select Active from APOS_ARAttributes where POS_Code=@POSCode and Attributes='Item Sales Return Report'";
                da = new SqlDataAdapter(s3, con);
                da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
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
                    string ds2 = "select Report_Header from APOS_AllHeader where POS_Code=@POSCode";
                    da = new SqlDataAdapter(ds2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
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

                if (typecheck == "ITEM")
                {
                    header = "Item Sale Return From " + sdate + " To " + todate;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        string sq1 = " SELECT APOS_Credit.Item_Code, APOS_Credit.Item_Description,APOS_Credit.Item_Rate, " +
                            " APOS_Credit.Quantity,APOS_Credit.VAT_Percentage,APOS_Credit.VAT,APOS_Credit.Taxable_Amt, APOS_Credit.NetAmount,APOS_PurchaseMaster.HSN, APOS_SaleInfo.POS_Code,APOS_Credit.Date" +
                            " FROM APOS_Credit INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code = APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Credit.Item_Code=APOS_PurchaseMaster.Item_Code and " +
                            " APOS_Credit.Firm=APOS_PurchaseMaster.Firm " +
                            " where APOS_Credit.POS_Code=@POSCode and APOS_Credit.Date between Convert(DateTime,@FromDate,103) " +
                            " and Convert(DateTime,@ToDate,103) and APOS_Credit.Session=@Session and APOS_Credit.Firm=@Firm" +
                            " and APOS_PurchaseMaster.UOM<>'SET' and APOS_Credit.Bill_Status<>'Cancelled' and APOS_Credit.Bill_Status<>'Refund'";
                        da = new SqlDataAdapter(sq1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", sdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument ce = new ReportDocument();
                        ce.Load(@"C:\RENTARO\ItemSaleReturnReport.rpt");
                        ce.SetDataSource(dt);
                        ce.SetParameterValue("RPHEAD", rphead);
                        ce.SetParameterValue("FIRM", firm);
                        ce.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = ce;
                    }
                    else
                    {
                        string sq1 = " SELECT APOS_Credit.Item_Code, APOS_Credit.Item_Description,APOS_Credit.Item_Rate, " +
                            " APOS_Credit.Quantity,APOS_Credit.VAT_Percentage,APOS_Credit.VAT,APOS_Credit.Taxable_Amt, APOS_Credit.NetAmount,APOS_PurchaseMaster.HSN, APOS_SaleInfo.POS_Code,APOS_Credit.Date" +
                            " FROM APOS_Credit INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code = APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm INNER JOIN APOS_PurchaseMaster on APOS_Credit.Item_Code=APOS_PurchaseMaster.Item_Code and " +
                            " APOS_Credit.Firm=APOS_PurchaseMaster.Firm " +
                            " where APOS_Credit.POS_Code=@POSCode and APOS_Credit.Date between Convert(DateTime,@FromDate,103) " +
                            " and  Convert(DateTime,@ToDate,103) and APOS_Credit.Item_Code between @FromCode and @ToCode and " +
                            "  APOS_Credit.Session=@Session and APOS_Credit.Firm=@Firm and APOS_PurchaseMaster.UOM<>'SET'" +
                            "  and APOS_Credit.Bill_Status<>'Cancelled' and APOS_Credit.Bill_Status<>'Refund'";
                        da = new SqlDataAdapter(sq1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", sdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt1 = new ReportDocument();
                        cryRpt1.Load(@"C:\RENTARO\ItemSaleReturnReport.rpt");
                        cryRpt1.SetDataSource(dt);
                        cryRpt1.SetParameterValue("RPHEAD", rphead);
                        cryRpt1.SetParameterValue("FIRM", firm);
                        cryRpt1.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = cryRpt1;
                    }
                }
                else
                {
                    header = "Set Item Sale Return From " + sdate + " To " + todate;
                    if (string.IsNullOrEmpty(fromcode) || string.IsNullOrEmpty(tocode))
                    {
                        string sq1 = " SELECT APOS_Credit.Item_Code, APOS_Credit.Item_Description,APOS_Credit.Item_Rate, " +
                            " APOS_Credit.Quantity,APOS_Credit.VAT_Percentage,APOS_Credit.VAT,APOS_Credit.Taxable_Amt, APOS_Credit.NetAmount,AUTO_CHILDITEM.Child_HSN as Expr2, APOS_SaleInfo.POS_Code,APOS_Credit.Date,AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.Child_ItemCode" +
                            " FROM APOS_Credit INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code = APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm INNER JOIN AUTO_CHILDITEM on APOS_Credit.Item_Code=AUTO_CHILDITEM.Child_ItemCode and " +
                            " APOS_Credit.Item_Description=AUTO_CHILDITEM.Child_Item and " +
                            " APOS_Credit.Firm=AUTO_CHILDITEM.Firm " +
                            " where APOS_Credit.POS_Code=@POSCode and APOS_Credit.Date between Convert(DateTime,@FromDate,103) " +
                            " and Convert(DateTime,@ToDate,103) and APOS_Credit.Session=@Session and APOS_Credit.Firm=@Firm" +
                            "  and APOS_Credit.Bill_Status<>'Cancelled' and APOS_Credit.Bill_Status<>'Refund'";
                        da = new SqlDataAdapter(sq1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", sdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument ce = new ReportDocument();
                        ce.Load(@"C:\RENTARO\ITEMRETURNSUMMARYSETITEM.rpt");
                        ce.SetDataSource(dt);
                        ce.SetParameterValue("RPHEAD", rphead);
                        ce.SetParameterValue("FIRM", firm);
                        ce.SetParameterValue("Header", header);
                        crystalReportViewer1.ReportSource = ce;
                    }
                    else
                    {
                        string sq1 = " SELECT APOS_Credit.Item_Code, APOS_Credit.Item_Description,APOS_Credit.Item_Rate, " +
                            " APOS_Credit.Quantity,APOS_Credit.VAT_Percentage,APOS_Credit.VAT,APOS_Credit.Taxable_Amt, APOS_Credit.NetAmount,AUTO_CHILDITEM.Child_HSN as Expr2, APOS_SaleInfo.POS_Code,APOS_Credit.Date,AUTO_CHILDITEM.Child_Item,AUTO_CHILDITEM.Child_ItemCode" +
                            " FROM APOS_Credit INNER JOIN APOS_SaleInfo ON APOS_Credit.POS_Code = APOS_SaleInfo.POS_Code and APOS_Credit.Firm=APOS_SaleInfo.Firm INNER JOIN AUTO_CHILDITEM on APOS_Credit.Item_Code=AUTO_CHILDITEM.Child_ItemCode  and " +
                            " APOS_Credit.Item_Description=AUTO_CHILDITEM.Child_Item and " +
                            " APOS_Credit.Firm=AUTO_CHILDITEM.Firm " +
                            " where APOS_Credit.POS_Code=@POSCode and APOS_Credit.Date between Convert(DateTime,@FromDate,103) " +
                            " and Convert(DateTime,@ToDate,103) and APOS_Credit.Item_Code between @FromCode and @ToCode and " +
                            " APOS_Credit.Session=@Session and APOS_Credit.Firm=@Firm " +
                            "  and APOS_Credit.Bill_Status<>'Cancelled' and APOS_Credit.Bill_Status<>'Refund'";
                        da = new SqlDataAdapter(sq1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POSCode", poscode ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", sdate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", todate ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@FromCode", fromcode);
                        da.SelectCommand.Parameters.AddWithValue("@ToCode", tocode);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt1 = new ReportDocument();
                        cryRpt1.Load(@"C:\RENTARO\ITEMRETURNSUMMARYSETITEM.rpt");
                        cryRpt1.SetDataSource(dt);
                        cryRpt1.SetParameterValue("RPHEAD", rphead);
                        cryRpt1.SetParameterValue("FIRM", firm);
                        cryRpt1.SetParameterValue("Header", header);                      
                        crystalReportViewer1.ReportSource = cryRpt1;
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        #endregion

        private void ItemSaleReturnForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
