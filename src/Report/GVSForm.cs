/*
 * Shows a grouped VAT and SAT summary of bills in a report viewer. A caller creates the form,
 * passes the POS code, group boxes, date range, session and firm through DATA, and then shows it.
 * The Load handler reads those stored fields, so DATA has to run before the form loads. On load it
 * reads a print text and checks whether the report header option is active for the firm, fetching
 * that header if it is. It then queries billing rows joined to their bill print records and binds
 * them to a report file, along with firm, date-range and header parameters. Escape asks for
 * confirmation before closing, and disposal passes the viewer to ReportCriteria.CloseReport.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace POS.Report
{
    public partial class GVSForm : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from DataLAccess's connection string;
        /// every adapter in the Load handler shares it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        string pcode;
        string frmgrp;
        string togrp;
        string fdt;
        string tdt;
        string session;
        string firm;
        string active, rphead, header;
        string sno = "";
        public GVSForm()
        {
            // CreateConnection has to run first so that SqlCon holds the connection string copied
            // on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies each combo box's Text at call time, so later changes to the boxes do not reach
        /// the report.
        /// </summary>
        public void DATA(ComboBox pos, ComboBox fgrp, ComboBox tgrp, string frmdt, string todt, string ssn,string fm)
        {
            pcode = pos.Text; frmgrp = fgrp.Text; togrp = tgrp.Text;
            fdt = frmdt; tdt = todt; session = ssn; firm = fm;
        }

        private void GVSForm_Load(object sender, EventArgs e)
        {
            try
            {
                string ve = "select Office_PhoneNo,CPrintText from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(ve, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    // An empty print text is stored as an empty string.
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["PCS_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Software-0000000000";
                }
                // Active comes back as text, so a bit value of 1 reads as "True"; when no row
                // matches, the option counts as "False".
                string activeqry = "select Active from APOS_ARAttributes where Attributes='GROUP VAT & SAT Report' and Firm=@firm";
                da = new SqlDataAdapter(activeqry, con);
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

                // Only an exact "True" enables the header lookup; any other value leaves rphead
                // empty.
                if (active == "True")
                {
                    // When pcode is empty, this matches only a header stored with an empty POS
                    // code.
                    string rephead = "select Report_Header from APOS_AllHeader where POS_Code=@pcode and Firm=@firm";
                    da = new SqlDataAdapter(rephead, con);
                    da.SelectCommand.Parameters.AddWithValue("@pcode", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // When several headers match, only the first row is used.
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
                header = "FROM DATE : " + fdt + " TO DATE : " + tdt;
                // An empty POS code means all counters. The query then drops the POS_Code filter
                // but is otherwise the same as in the branch below.
                if (string.IsNullOrEmpty(pcode))
                {
                    // Convert style 103 reads the date strings as day/month/year, so fdt and tdt
                    // must use that form. BETWEEN includes both ends. Bills marked Cancelled,
                    // Refund or Finished are left out. The Expr aliases keep same-named columns
                    // from the two tables apart.
                    string str = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.Date between Convert(DateTime,@fdt,103) and Convert(DateTime,@tdt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(str, con);
                    // A null date or session becomes an empty string, so every parameter is still
                    // sent with a value.
                    da.SelectCommand.Parameters.AddWithValue("@fdt", fdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@tdt", tdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // The report file is read from a fixed path. The names FIRM, Header and RPHEAD
                    // must match parameters defined in that file, or SetParameterValue throws and
                    // the catch below reports it.
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\RENTARO\\GVSREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("Header", header);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    // Setting ReportSource shows the report; the viewer keeps the document until
                    // Dispose closes it.
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    string str = "SELECT APOS_BillPrint.Bill_No, APOS_Billing.VAT, APOS_Billing.Taxable_Amt, APOS_BillPrint.Cash, APOS_BillPrint.Credit_Card, APOS_BillPrint.Cust_Credit, APOS_BillPrint.Cheque, APOS_Billing.VAT_Percentage, APOS_BillPrint.Date, APOS_BillPrint.POS_Code, APOS_BillPrint.Amount, APOS_BillPrint.VAT AS Expr1, APOS_BillPrint.Taxable_Amt AS Expr2, APOS_BillPrint.NonTax_Amt, APOS_BillPrint.Discount, APOS_Billing.NetAmount, APOS_BillPrint.VT_Value,APOS_BillPrint.ST_Value, APOS_Billing.VT, APOS_Billing.VT_Value AS Expr3, APOS_Billing.ST, APOS_Billing.ST_Value AS Expr4, APOS_BillPrint.Firm, APOS_BillPrint.Session,APOS_Billing.Taxable_Amt AS Expr5,APOS_Billing.NonTax_Amt AS Expr6 FROM  APOS_Billing INNER JOIN APOS_BillPrint ON APOS_BillPrint.Bill_No = APOS_Billing.Bill_No where APOS_BillPrint.POS_Code=@pcode and APOS_BillPrint.Date between Convert(DateTime,@fdt,103) and Convert(DateTime,@tdt,103) and APOS_BillPrint.Bill_Status!='Cancelled' and APOS_BillPrint.Bill_Status!='Refund' and APOS_BillPrint.Bill_Status!='Finished' and APOS_BillPrint.Session=@session and APOS_BillPrint.Firm=@firm";
                    da = new SqlDataAdapter(str, con);
                    // Same query as the branch above, with the POS code filter added.
                    da.SelectCommand.Parameters.AddWithValue("@pcode", pcode);
                    da.SelectCommand.Parameters.AddWithValue("@fdt", fdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@tdt", tdt ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@session", session ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\RENTARO\\GVSREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("Header", header);
                    cryRpt.SetParameterValue("RPHEAD", rphead);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ms)
            {
                // An SQL failure shows its message, leaves the viewer empty and keeps the form
                // open.
                MessageBox.Show(ms.Message);
            }
            catch (Exception ms)
            {
                // Any other failure, such as a missing report file, is handled the same way.
                MessageBox.Show(ms.Message);
            }
            finally
            {
                // Runs whether loading succeeded or not, leaving the shared connection closed.
                con.Close();
            }
        }

        private void GVSForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form catches Escape before the viewer does because KeyPreview is set in
            // InitializeComponent.
            if (e.KeyCode == Keys.Escape)
            {
                // Cancel keeps the report open; only OK closes the form.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Close();
                }
            }
        }
    }
}
