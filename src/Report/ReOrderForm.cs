/*
 * Looks up one stored order and shows it in a Crystal Reports viewer that fills the window. The
 * caller sets the order number, date, POS code, layout type and firm through ORDERNO before the
 * form loads, because the Load handler reads them from the public fields. Load then runs several
 * queries in sequence on one connection: a print text, the firm's address, the order type that
 * picks the header, and finally the order lines for the chosen layout. Escape asks for
 * confirmation before closing, and disposing the form hands the viewer to
 * ReportCriteria.CloseReport.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
namespace POS.Report
{
    public partial class ReOrderForm : Form
    {
        /// <summary>
        /// Order criteria copied in by ORDERNO; each stays null until that call.
        /// </summary>
        public string orderno;
        public string orderdate;
        public string pcode;
        public string otype;
        public string firm;
        public string ordertype;
        /// <summary>
        /// Address, contact and TIN fields of the firm, filled in Load only when a PCS_Info row
        /// matches the firm name.
        /// </summary>
        public string add;
        public string add1;
        public string city;
        public string state;
        public string country;
        public string pin;
        public string contact;
        public string TIN;
        public string Header;
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        /// <summary>
        /// The connection settings are taken from this helper; the SqlConnection above is replaced
        /// in the constructor.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        public string sno = "";
        /// <summary>
        /// The helper must create its connection before its connection string can be copied. The
        /// form keeps its own SqlConnection built from that string for all queries in Load.
        /// </summary>
        public ReOrderForm()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the selected combo box texts and the other values; call before the form is shown,
        /// since Load runs on first show and reads these fields.
        /// </summary>
        public void ORDERNO(ComboBox comboText, string date, ComboBox cmbPOS, string type, string fm)
        {
            orderno = comboText.Text;
            orderdate = date;
            pcode = cmbPOS.Text;
            otype = type; firm = fm;
        }

        private void ReOrderForm_Load(object sender, EventArgs e)
        {
            // Each query below replaces da and ds, so a table name or index always refers to the
            // most recent Fill.
            try
            {

                 string s = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                // With an admin row, sno takes its CPrintText, or "" when that is empty. With no
                // admin row it falls back to a fixed text.
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Sample Vendor-0000000000";
                }

                string d = "select Address,Address1,City,State,Country,PinCode,Office_PhoneNo,TIN_No from PCS_Info where Company_Name=@Company_Name";
                da = new SqlDataAdapter(d, con);
                // Matches the company by name, using the firm passed to ORDERNO.
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                ds = new DataSet();
                da.Fill(ds, "PCS_Info");
                // When no row matches, the address fields stay null. In C# a null string joins as
                // empty text, so in the A5 parameters a missing state gives city "X" as "X, ".
                if (ds.Tables["PCS_Info"].Rows.Count > 0)
                {
                    add = ds.Tables["PCS_Info"].Rows[0]["Address"].ToString();
                    add1 = ds.Tables["PCS_Info"].Rows[0]["Address1"].ToString();
                    city = ds.Tables["PCS_Info"].Rows[0]["City"].ToString();
                    state = ds.Tables["PCS_Info"].Rows[0]["State"].ToString();
                    country = ds.Tables["PCS_Info"].Rows[0]["Country"].ToString();
                    pin = ds.Tables["PCS_Info"].Rows[0]["PinCode"].ToString();
                    contact = ds.Tables["PCS_Info"].Rows[0]["Office_PhoneNo"].ToString();
                    TIN = ds.Tables["PCS_Info"].Rows[0]["TIN_No"].ToString();
                }
                // The order type for this order and firm decides the report heading.
                string de = "select Order_Type from APOS_OrderPrint where Order_No=@Order_No and Firm=@Firm";
                da = new SqlDataAdapter(de, con);
                da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno ?? "");
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ordertype = ds.Tables[0].Rows[0]["Order_Type"].ToString();
                    // "E-Estimate" gives ESTIMATE and every other value gives ORDER. If no row is
                    // found, Header keeps its earlier value, which is null on first load.
                    if (ordertype == "E-Estimate")
                    {
                        Header = "ESTIMATE";
                    }
                    else if (ordertype == "O-Order")
                    {
                        Header = "ORDER";
                    }
                    else
                    {
                        Header = "ORDER";
                    }
                }
                // otype picks the layout. "A4" and any value other than "A5" run the same query
                // and load the same report file, so only "A5" differs.
                if (otype == "A4")
                {
                    // Style 103 in CONVERT reads @Date as dd/mm/yyyy, so orderdate must be text in
                    // that form. Every join also matches on POS_Code, so each row belongs to the
                    // selected POS.
                    string q = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@Date,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Firm=@Firm";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Date", orderdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    // The report file is loaded from a fixed absolute path. It is bound to the
                    // filled table and then shown in the viewer.
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\ReprintOrderReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    crystalReportViewer1.RefreshReport();
                }
                else if (otype == "A5")
                {
                    // Returns more columns than the A4 query, including service charge, tax split,
                    // footer and other info. Here APOS_OrderPrint and APOS_CustOrder are joined on
                    // Order_No alone, while the POS_Code filter applies to APOS_OrderBooking.
                    string q = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name, APOS_OrderBooking.SubTotal, APOS_OrderPrint.Discount, APOS_OrderPrint.VAT, APOS_OrderPrint.Advance_Amt, APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction, APOS_CustOrder.Cust_Name, APOS_CustOrder.OB_Date, APOS_CustOrder.OB_Time, APOS_CustOrder.OD_Date, APOS_CustOrder.OD_Time, APOS_CustOrder.Address, APOS_CustOrder.Mobile_No, APOS_OrderPrint.Service_ChargePer, APOS_OrderPrint.Service_ChargeAmt, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm, APOS_OrderPrint.Location, APOS_OrderPrint.Session, APOS_OrderPrint.Amount, APOS_OrderBooking.Item_Rate, APOS_OrderBooking.NonTax_Amt, APOS_OrderBooking.Taxable_Amt,APOS_OrderBooking.Discount_Percentage, APOS_OrderBooking.VAT_Percentage, APOS_OrderBooking.VAT AS Expr1, APOS_OrderBooking.Discount AS Expr2, APOS_SaleInfo.Bill_Footer,  APOS_SaleInfo.Other_Info FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No = APOS_CustOrder.Order_No where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@Date,103) and APOS_OrderBooking.Firm=@Firm";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Date", orderdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\OrderA5.rpt");
                    cryRpt.SetDataSource(dt);
                    // These parameters must exist in the A5 report. The firm's address lines and
                    // the header are passed as text rather than taken from the query.
                    cryRpt.SetParameterValue("Header", Header);
                    cryRpt.SetParameterValue("Address", add + ", " + add1);
                    cryRpt.SetParameterValue("Address1", city + ", " + state);
                    // Joins country and pin with a hyphen. For example, "India" and "600001" give
                    // "India-600001".
                    cryRpt.SetParameterValue("Country", country + "-" + pin);
                    cryRpt.SetParameterValue("Phone", "Mobile No. " + contact);
                    cryRpt.SetParameterValue("TIN", "TIN No. " + TIN);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    string q = "SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity,APOS_OrderBooking.SubTotal,APOS_OrderPrint.Discount,APOS_OrderPrint.VAT,APOS_OrderPrint.Advance_Amt,APOS_CustOrder.Address,APOS_CustOrder.Mobile_No, APOS_OrderBooking.Rate,APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code, APOS_Item_Master.UOM, APOS_SaleInfo.Company_Name,APOS_SaleInfo.Company_Code, APOS_OrderPrint.Delivery_Message, APOS_OrderPrint.Billing_Instruction,APOS_CustOrder.Cust_Name,APOS_CustOrder.OB_Date,APOS_CustOrder.OB_Time,APOS_CustOrder.OD_Date,APOS_CustOrder.OD_Time FROM APOS_OrderBooking INNER JOIN APOS_Item_Master ON APOS_OrderBooking.Item_Code = APOS_Item_Master.Item_Code and APOS_OrderBooking.POS_Code=APOS_Item_Master.POS_Code INNER JOIN APOS_SaleInfo ON APOS_OrderBooking.POS_Code = APOS_SaleInfo.POS_Code INNER JOIN APOS_OrderPrint ON APOS_OrderBooking.Order_No = APOS_OrderPrint.Order_No and APOS_OrderBooking.POS_Code=APOS_OrderPrint.POS_Code INNER JOIN APOS_CustOrder ON APOS_OrderBooking.Order_No=APOS_CustOrder.Order_No and APOS_OrderBooking.POS_Code=APOS_CustOrder.POS_Code where APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@Date,103) and APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Firm=@Firm";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@Order_No", orderno ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Date", orderdate ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pcode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load(@"C:\RENTARO\ReprintOrderReport.rpt");
                    cryRpt.SetDataSource(dt);
                    crystalReportViewer1.ReportSource = cryRpt;
                    crystalReportViewer1.RefreshReport();
                }
            }

            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself when it starts closed, so this Close
                // only makes sure the connection ends closed after any path.
                con.Close();
            }
        }

        private void ReOrderForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even while the viewer
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {

                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                // Closing only happens on OK. Cancel or dismissing the box leaves the report open.
                if (dr == DialogResult.OK)
                {
                    Close();
                }

            }
        }
    }
}
