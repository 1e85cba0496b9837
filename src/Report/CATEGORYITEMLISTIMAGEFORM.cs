/*
 * Shows a Crystal Reports item list with product images for one firm, optionally narrowed to a
 * location and a category range. A caller first copies the filters in through CATDATA, and the
 * Load handler then does the work. It reads a footer text, turns the location into a POS code, and
 * checks whether the category image item list attribute is active for that code, which decides the
 * report header. It then runs one of four queries and binds the rows to the report file shown in
 * the viewer. Errors surface as message boxes, and Escape asks before closing.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Management;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace POS.Report
{
    public partial class CATEGORYITEMLISTIMAGEFORM : Form
    {
        /// <summary>
        /// One connection is built in the constructor and shared by every adapter in Load; each
        /// Fill opens it when it is closed and closes it again afterwards.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        /// <summary>
        /// dt holds the rows that are bound to the report; ds is replaced by a new DataSet for each
        /// lookup query.
        /// </summary>
        DataTable dt;
        DataSet ds, dsRPTPATH;

        /// <summary>
        /// pcode, fromcat, tocat and firm come from CATDATA; sno, getpos, active, rphead and header
        /// are filled in by Load.
        /// </summary>
        public string fromcat, tocat, pcode, session, firm, date, sno, rtype, header, active, rphead, getpos;

        DataLAccess dlac = new DataLAccess();

        public string papersize = "A4";
        /// <summary>
        /// Load overwrites this with a fixed folder on drive C, so a value a caller sets before the
        /// form loads is not used.
        /// </summary>
        public string reportpath = "";

        /// <summary>
        /// The connection string is taken from DataLAccess after CreateConnection; no query runs
        /// until the form loads.
        /// </summary>
        public CATEGORYITEMLISTIMAGEFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Text is copied out of the caller's controls when this is called, so later edits in those
        /// controls do not change the report. Call this before the form is shown, because Load
        /// reads these fields. An empty location box means all locations, and an empty category box
        /// means all categories.
        /// </summary>
        public void CATDATA(ComboBox poscode, TextBox frmcategory, TextBox tocategory, string ssn, string fm)
        {
            pcode = poscode.Text;
            fromcat = frmcategory.Text;
            tocat = tocategory.Text;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// The order matters: the footer text and the header must be settled before the report
        /// query, because both are passed to every report variant as parameters.
        /// </summary>
        private void CATEGORYITEMLISTIMAGEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string sql = "select Office_PhoneNo,CPrintText from IXRORIO_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                da.Fill(ds, "IXRORIO_INFO");
                // If the admin row exists but CPrintText is DBNull or empty, sno becomes an empty
                // string; a fixed credit line is used only when no admin row exists.
                if (ds.Tables["IXRORIO_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString()) ? "" : ds.Tables["IXRORIO_INFO"].Rows[0]["CPrintText"].ToString();
                }
                else
                {
                    sno = "Developed by Example Soft";
                }

                reportpath = @"C:\RENTARO\";

                // The chosen location text is translated into a POS code; if no row matches,
                // getpos stays null.
                string l = "select POS_Code from APOS_LocationAssign where Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(l, con);
                da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");

                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    getpos = ds.Tables["APOS_LocationAssign"].Rows[0]["POS_Code"].ToString();
                }

                string ssql2 = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Category Image Item List' and Firm=@Firm";
                da = new SqlDataAdapter(ssql2, con);
                // A null getpos is sent as DBNull, and POS_Code = NULL matches no row in SQL, so
                // active falls to "False" and no custom header is used.
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", (object)getpos ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_ARAttributes");

                if (ds.Tables["APOS_ARAttributes"].Rows.Count > 0)
                {
                    active = ds.Tables["APOS_ARAttributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    active = "False";
                }

                // Only the exact text True enables the stored header; any other value, including
                // an empty string, leaves rphead empty.
                if (active == "True")
                {
                    string s1 = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(s1, con);
                    // getpos cannot be null here, because an active row can only be found through
                    // a real POS code.
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getpos);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_AllHeader");

                    if (ds.Tables["APOS_AllHeader"].Rows.Count > 0)
                    {
                        rphead = ds.Tables["APOS_AllHeader"].Rows[0]["Report_Header"].ToString();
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

                header = "CATEGORY WISE ITEM LIST";

                // Four query variants are built from two tests. The location filter depends on
                // pcode, and the category filter applies only when both bounds are given. For
                // example, fromcat "A" with an empty tocat falls into the branch that lists every
                // category.
                if (string.IsNullOrEmpty(pcode))
                {
                    if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                    {
                        // Each purchase row is joined to the item master on code, category,
                        // location and firm; the item master supplies Rate, and PRDIMAGE supplies
                        // the picture.
                        string query = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        // With no rows the viewer is given no source, so it stays blank without
                        // any message.
                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument crystalreport = new ReportDocument();
                            // The .rpt file must define the FIRM, RPHEAD, HEADER and SNO
                            // parameters, or SetParameterValue throws and the general catch below
                            // shows the error.
                            crystalreport.Load(reportpath + "CategoryWiseItemListImage.rpt");
                            crystalreport.SetDataSource(dt);
                            crystalreport.SetParameterValue("FIRM", firm);
                            crystalreport.SetParameterValue("RPHEAD", rphead);
                            crystalreport.SetParameterValue("HEADER", header);
                            crystalreport.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = crystalreport;
                        }
                    }
                    else
                    {
                        // BETWEEN is inclusive and compares text by the column's collation. So "A"
                        // to "C" includes categories starting with B and a category that is
                        // exactly "C", but not one such as "Ca".
                        string query = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Category between @FRMCAT and @TOCAT and APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCAT", fromcat);
                        da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument crystalreport = new ReportDocument();
                            crystalreport.Load(reportpath + "CategoryWiseItemListImage.rpt");
                            crystalreport.SetDataSource(dt);
                            crystalreport.SetParameterValue("FIRM", firm);
                            crystalreport.SetParameterValue("RPHEAD", rphead);
                            crystalreport.SetParameterValue("HEADER", header);
                            crystalreport.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = crystalreport;
                        }
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(fromcat) || string.IsNullOrEmpty(tocat))
                    {
                        // Here pcode is matched directly against the Location column; getpos is
                        // used only for the header lookup.
                        string query = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument crystalreport = new ReportDocument();
                            crystalreport.Load(reportpath + "CategoryWiseItemListImage.rpt");
                            crystalreport.SetDataSource(dt);
                            crystalreport.SetParameterValue("FIRM", firm);
                            crystalreport.SetParameterValue("RPHEAD", rphead);
                            crystalreport.SetParameterValue("HEADER", header);
                            crystalreport.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = crystalreport;
                        }
                    }
                    else
                    {
                        string query = "SELECT APOS_PurchaseMaster.Item_Description, APOS_PurchaseMaster.QOH, APOS_PurchaseMaster.Free_Qty, APOS_PurchaseMaster.Location, APOS_PurchaseMaster.Category, APOS_PurchaseMaster.Item_Group, APOS_PurchaseMaster.UOM, APOS_PurchaseMaster.Item_Code, APOS_PurchaseMaster.FQOH,APOS_PurchaseMaster.MRP,APOS_PurchaseMaster.BarCode,APOS_PurchaseMaster.PRDIMAGE,APOS_Item_Master.Rate FROM APOS_PurchaseMaster INNER JOIN APOS_Item_Master ON APOS_PurchaseMaster.Item_Code=APOS_Item_Master.Item_Code and APOS_PurchaseMaster.Category=APOS_Item_Master.Item_Category and APOS_PurchaseMaster.Location=APOS_Item_Master.Location and APOS_PurchaseMaster.Firm=APOS_Item_Master.Firm where APOS_PurchaseMaster.Location=@Location and APOS_PurchaseMaster.Category between @FRMCAT and @TOCAT and APOS_PurchaseMaster.Firm=@Firm";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMCAT", fromcat);
                        da.SelectCommand.Parameters.AddWithValue("@TOCAT", tocat);
                        da.SelectCommand.Parameters.AddWithValue("@Location", pcode);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument crystalreport = new ReportDocument();
                            crystalreport.Load(reportpath + "CategoryWiseItemListImage.rpt");
                            crystalreport.SetDataSource(dt);
                            crystalreport.SetParameterValue("FIRM", firm);
                            crystalreport.SetParameterValue("RPHEAD", rphead);
                            crystalreport.SetParameterValue("HEADER", header);
                            crystalreport.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = crystalreport;
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught before the general handler; both only show the message
                // and leave the viewer as it was.
                MessageBox.Show(ex.Message);
            }
            catch ( System.Exception err)
            {
                MessageBox.Show(err.Message);
            }
            finally
            {
                // Runs after success or failure, so the shared connection is closed even when a
                // query or report load throws.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches the form even while the viewer has
        /// focus; Cancel keeps the form open.
        /// </summary>
        private void CATEGORYITEMLISTIMAGEFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}
