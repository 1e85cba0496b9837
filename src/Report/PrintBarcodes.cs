/*
 * Shows barcode labels in a Crystal Reports viewer, building each label set from SQL Server item
 * data and choosing the layout from a type code. A caller first passes the item, quantity, firm
 * and print options to CQData, then shows the form; the form's Load handler, Print_Barcodes_Load,
 * reads those fields, queries either the item master or the AUTO_SUBITEM rows flagged for
 * printing, and binds the result to a report file. The connection, adapter, table and command
 * fields are shared and rebuilt by each branch and helper, and every step opens and closes the
 * connection around its own command. After binding, some layouts delete the AUTO_SUBITEM rows they
 * printed through GETQUERY, and the two-column layout uses APOS_TEMPSI as scratch space that
 * DTEMPSI clears before and after use.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
namespace POS.Report
{
    public class PrintBarcodes : System.Windows.Forms.Form
    {   
     /// <summary>
     /// Replaced on each load by a new connection built from the connection string that DataLAccess
     /// prepares; every helper opens and closes this same field around each command.
     /// </summary>
     SqlConnection con = new SqlConnection();
     SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Read only by GETQUERY to pick its delete filter: "2" limits the delete to BTYPE 'SEL'
        /// rows, and "1" or any other value deletes every printed-flag row for the firm.
        /// </summary>
        public string ptype = "1";
      public string icode;
      /// <summary>
      /// Firm name used as the Firm filter in queries, as the CMPNAME report parameter and as the
      /// firm value written into APOS_TEMPSI.
      /// </summary>
      public string cmpnm;
      public string pos;
      public string type;
      public string mrp;
        public string rate;
        public string lbl;
        /// <summary>
        /// Only the value "Y" turns on the best-before text in the T33X35 layout.
        /// </summary>
        public string prntbbd;
        public string bbd;

        public string firm;
        public string session;
        /// <summary>
        /// Number of copies of one item's label; the item-master layouts fill the table once per
        /// copy.
        /// </summary>
        public int iqty;
        /// <summary>
        /// Row counter for pairing items in the T33X35A layout; the copy loops elsewhere declare
        /// their own local i, which hides this field inside them.
        /// </summary>
        public int i;

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public PrintBarcodes()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the print request in fields for the Load handler to read, so it must run before
        /// the form is shown. pos takes the combo box's text at call time, not later, and fm is
        /// stored both as cmpnm and as firm.
        /// </summary>
        public void CQData(ComboBox cmbP,string code,int qty,string fm,string tp,string mr,string rt,string label,string pbbd,string ssn)
        {
            icode = code;
            iqty = qty;
            pos = cmbP.Text;
            cmpnm = fm;
            type = tp;
            mrp = mr;
            rate = rt;
            lbl = label;
            prntbbd = pbbd;
            firm = fm;
            session = ssn;
        }
        
        #region Methods
      /// <summary>
      /// Builds the plain label report from the item master for the current item and POS code, like
      /// the L layout but without the Firm filter and without the MRP parameter.
      /// </summary>
      private void crystalReportViewer1_Load(object sender, EventArgs e)
        {
        
            try
            {
                dlac.CreateConnection();
                // CreateConnection prepares dlac.SqlCon, and only its connection string is copied
                // into the form's own connection.
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                string query = "SELECT Item_Code, Description,BarCode_Print, BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                da = new SqlDataAdapter(query, con);
                // The ?? turns a null field into an empty string, so the parameter always gets a
                // value.
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                dt = new DataTable();
                ReportDocument crp = new ReportDocument();
                crp.Load(@"C:\RENTARO\BarCodeReport.rpt");
                int cnt = 0;
                // cnt stays 0, so cnt<=i holds for every i and Fill runs once per copy. A
                // DataTable without a primary key gets new rows appended on each Fill, so iqty 3
                // and one matching item give three rows, which means three labels. With iqty 0 or
                // less the table gets no rows at all.
                for (int i=0 ;i<iqty; i++){
                   if(cnt<=i)
                   {

                   con.Open();
                   da.Fill(dt);
                   con.Close();
                   }
                }
                crp.SetDataSource(dt);
                // The parameter names have to match those defined in the loaded report file.
                crp.SetParameterValue("CMPNAME", cmpnm);
                crp.SetParameterValue("TPPRICE", rate);
                crystalReportViewer1.ReportSource = crp;
              
                                            
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally {con.Close(); }

        }

        /// <summary>
        /// Chooses the report layout from type. L, T, T1, T33X35 and the fallback branch repeat the
        /// item master query once per copy. A46X3, TBT and VBP print the queued AUTO_SUBITEM rows
        /// once each, and T33X35A pairs the queued rows two per line through APOS_TEMPSI. Any
        /// unlisted type, null included, takes the final else, which puts lbl into CMPNAME.
        /// Database and other errors are shown in a message box and the viewer is left without a
        /// report.
        /// </summary>
        private void Print_Barcodes_Load(object sender, EventArgs e)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                if (type == "L")
                {
                    // Same as the item master query elsewhere, with an added Firm filter, so an
                    // item only matches for the firm passed to CQData.
                    string query = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    dt = new DataTable();
                    ReportDocument crp = new ReportDocument();
                    crp.Load(@"C:\RENTARO\BarCodeReport.rpt");
                    int cnt = 0;
                    for (int i = 0; i < iqty; i++)
                    {
                        if(cnt<=i)
                        {
                         
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        }
                    }
                    crp.SetDataSource(dt);
                    crp.SetParameterValue("CMPNAME", cmpnm);
                    crp.SetParameterValue("TPPRICE", rate);
                    crp.SetParameterValue("MRP", mrp);
                    crystalReportViewer1.ReportSource = crp;
                }
                else if (type == "A46X3")
                {
                      // Sets the delete filter for the GETQUERY call at the end of this branch to
                      // every printed-flag row of the firm.
                      ptype="1";
                    // Queued label rows are those with VPRINT '1' for the firm, and each row
                    // becomes one label, so no copy loop is used here.
                    string qry = "select Code,Description as SIDescription,BarCode as SIBarcode,BarCode_Print as SIBarcodePrint,MRP,SaleRate,PKDDATE,BBDNYMD,BBDYMD,BATCHNO,BBD,FSSAI,VPRINT,BTYPE,WQTY,PRNTPKD,Firm from AUTO_SUBITEM where Firm=@Firm and VPRINT='1'";
                    da = new SqlDataAdapter(qry, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    dt = new DataTable();
                    ReportDocument cpx = new ReportDocument();
                    
                    cpx.Load(@"C:\RENTARO\BarcodePrintA46x3.rpt");
                    
                    con.Open();
                    da.Fill(dt);
                    con.Close();
                    
                    cpx.SetDataSource(dt);
                    cpx.SetParameterValue("CMPNAME", cmpnm);
                    crystalReportViewer1.ReportSource = cpx;
                    
                    // Runs after the table is filled and bound. The rows stay in memory, so
                    // deleting them from the database no longer changes this report; calling it
                    // before the Fill would leave the report empty.
                    GETQUERY();


                }
                else if (type == "T")
                {
                    string query = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    dt = new DataTable();
                    ReportDocument crp = new ReportDocument();
                    // Same copy loop and data as L, with a different report file and no TPPRICE
                    // parameter.
                    crp.Load(@"C:\RENTARO\THERMALBARCODE.rpt");
                    
                    int cnt=0;
                    for (int i = 0; i < iqty; i++)
                    {
                        if(cnt<=i)
                        {
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                         }
                    }
                    crp.SetDataSource(dt);
                    crp.SetParameterValue("CMPNAME", cmpnm);
                    crp.SetParameterValue("MRP", mrp);
                    
                    crystalReportViewer1.ReportSource = crp;
                }
                 else if (type == "T1")
                {
                    string query = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    dt = new DataTable();
                    ReportDocument crp = new ReportDocument();
                    // Same data as T, loaded into the THERMALBARCODETC layout.
                    crp.Load(@"C:\RENTARO\THERMALBARCODETC.rpt");
                    int cnt = 0;
                    for (int i = 0; i < iqty; i++)
                    {
                        if(cnt<=i)
                        {
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                        }
                    }
                    crp.SetDataSource(dt);
                    crp.SetParameterValue("CMPNAME", cmpnm);
                    crp.SetParameterValue("MRP", mrp);

                    crystalReportViewer1.ReportSource = crp;
                }
                 else if (type == "T33X35")
                 {
                     // A prntbbd value of "Y" gives the BBD parameter a fixed text; any other
                     // value, null included, gives an empty string.
                     if (prntbbd == "Y"){
                         bbd = "BBD - 90 days"; }
                     else{
                         bbd = ""; }
                     
                     string query = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                     da = new SqlDataAdapter(query, con);
                     da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                     da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                     da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                     dt = new DataTable();
                     ReportDocument crp = new ReportDocument();
                     crp.Load(@"C:\RENTARO\THERMALBARCODEBAR.rpt");
                     int cnt = 0;
                     for (int i = 0; i < iqty; i++)
                     {
                         if(cnt<=i)
                         {
                         con.Open();
                         da.Fill(dt);
                         con.Close();
                         }
                     }
                     crp.SetDataSource(dt);
                     crp.SetParameterValue("CMPNAME", cmpnm);
                     crp.SetParameterValue("MRP", mrp);
                     // This layout receives four parameters, RATE and BBD included.
                     crp.SetParameterValue("RATE", rate);
                     crp.SetParameterValue("BBD", bbd);
                     crystalReportViewer1.ReportSource = crp;
                 }
                 else if (type == "TBT")
                 {
                     // Recorded for GETQUERY's SEL-only delete filter.
                     ptype = "2";
                     // Columns are aliased Column1 to Column7 so the report's fields bind by
                     // position name instead of the table's own column names; only BTYPE 'SEL'
                     // rows are printed.
                     string query = "select Code as Column1,Description as Column2,BarCode as Column3,BarCode_Print as Column4,MRP as Column5,SaleRate as Column6,BBD as Column7 from AUTO_SUBITEM where BTYPE='SEL' and VPRINT='1' and  Firm=@Firm";
                     da = new SqlDataAdapter(query, con);
                     da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                     DataSet ds = new DataSet();
                     // Fill opens and closes the connection itself when it is closed, so there is
                     // no explicit Open here.
                     da.Fill(ds);
                     ReportDocument crp = new ReportDocument();
                     crp.Load(@"C:\RENTARO\THERMALBARCODESEL.rpt");
                     // The DataSet holds a single table from the one SELECT, which is Tables[0].
                     crp.SetDataSource(ds.Tables[0]);
                     crp.SetParameterValue("CMPNAME", cmpnm);
                     crystalReportViewer1.ReportSource = crp;
                 }
                 else if (type == "VBP")
                 {
                     ptype = "2";
                     // Same SEL query as TBT, shown in the VOBLER layout.
                     string query = "select Code as Column1,Description as Column2,BarCode as Column3,BarCode_Print as Column4,MRP as Column5,SaleRate as Column6,BBD as Column7 from AUTO_SUBITEM where BTYPE='SEL' and VPRINT='1' and  Firm=@Firm";
                     da = new SqlDataAdapter(query, con);
                     da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                     DataSet ds = new DataSet();
                     da.Fill(ds);
                     ReportDocument crp = new ReportDocument();
                     crp.Load(@"C:\RENTARO\VOBLER.rpt");
                     
                     crp.SetDataSource(ds.Tables[0]);
                     crp.SetParameterValue("CMPNAME", cmpnm);
                     crystalReportViewer1.ReportSource = crp;
                 }
                 else if (type == "T33X35A")
                 {
                     // Clears leftover scratch rows for this firm first, so the IROW numbers
                     // written below start from an empty set.
                     DTEMPSI();


                     // Even IDs fill the left column. The firm name goes into the SQL text, with
                     // each single quote doubled to keep it inside the string literal.
                     string query1 = "SELECT AUTO_SUBITEM.Code,AUTO_SUBITEM.Description,AUTO_SUBITEM.BarCode,AUTO_SUBITEM.BarCode_Print,AUTO_SUBITEM.SaleRate,AUTO_SUBITEM.MRP,AUTO_SUBITEM.BBD FROM  AUTO_SUBITEM where  AUTO_SUBITEM.Firm='" + cmpnm.Replace("'", "''") + "'  and AUTO_SUBITEM.VPrint='1' and AUTO_SUBITEM.ID%2=0";
                     da = new SqlDataAdapter(query1, con);
                     dt = new DataTable();
                     da.Fill(dt);
                     // Restarts the counter so that the nth even-ID item becomes row n.
                     i = 0;
                     foreach (DataRow row in dt.AsEnumerable())
                     {

                         i = i + 1;
                         // Inserts one scratch row per even-ID item with only its left-column
                         // fields set; IROW is stored as the counter's text.
                         string query = "insert into APOS_TEMPSI(IROW,ICODECOL1,IDESCCOL1,IPBCODECOL1,IBCODECOL1,IRATECOL1,IMRPCOL1,IBBD1,IFIRMCOL1)values(@IROW,@ICODECOL1,@IDESCCOL1,@IPBCODECOL1,@IBCODECOL1,@IRATECOL1,@IMRPCOL1,@IBBD1,@IFIRMCOL1)";
                         cmd = new SqlCommand(query, con);
                         cmd.Parameters.AddWithValue("@IROW", i.ToString());
                         cmd.Parameters.AddWithValue("@ICODECOL1", row["Code"].ToString());
                         cmd.Parameters.AddWithValue("@IDESCCOL1", row["Description"].ToString());
                         cmd.Parameters.AddWithValue("@IPBCODECOL1", row["BarCode_Print"].ToString());
                         cmd.Parameters.AddWithValue("@IBCODECOL1", row["BarCode"].ToString());
                         cmd.Parameters.AddWithValue("@IRATECOL1", row["SaleRate"].ToString());
                         cmd.Parameters.AddWithValue("@IMRPCOL1", row["MRP"].ToString());
                         cmd.Parameters.AddWithValue("@IBBD1", row["BBD"].ToString());
                         cmd.Parameters.AddWithValue("@IFIRMCOL1", cmpnm);
                         con.Open();
                         cmd.ExecuteNonQuery();
                         con.Close();

                     }


                     // Odd IDs fill the right column by updating the row with the same IROW
                     // number. For example, even IDs 2, 4, 6 make rows "1", "2", "3"; odd IDs 1, 3
                     // then fill the right side of rows "1" and "2", and row "3" keeps an empty
                     // right side. An odd ID with no matching row gets a new row of its own.
                     string query2 = "SELECT AUTO_SUBITEM.Code,AUTO_SUBITEM.Description,AUTO_SUBITEM.BarCode,AUTO_SUBITEM.BarCode_Print,AUTO_SUBITEM.SaleRate,AUTO_SUBITEM.MRP,AUTO_SUBITEM.BBD FROM  AUTO_SUBITEM where  AUTO_SUBITEM.Firm='" + cmpnm.Replace("'", "''") + "'  and AUTO_SUBITEM.VPrint='1' and AUTO_SUBITEM.ID%2=1";
                     da = new SqlDataAdapter(query2, con);
                     dt = new DataTable();
                     da.Fill(dt);
                     // The counter restarts so that the nth odd-ID item targets row n, as the
                     // comment above describes.
                     i = 0;
                     foreach (DataRow row in dt.AsEnumerable())
                     {

                         i = i + 1;
                         string query = "update  APOS_TEMPSI set ICODECOL2=@ICODECOL2,IDESCCOL2=@IDESCCOL2,IPBCODECOL2=@IPBCODECOL2,IBCODECOL2=@IBCODECOL2,IRATECOL2=@IRATECOL2,IMRPCOL2=@IMRPCOL2,IBBD2=@IBBD2,IFIRMCOL2=@IFIRMCOL2 where IROW=@IROW";
                         cmd = new SqlCommand(query, con);
                         cmd.Parameters.AddWithValue("@IROW", i.ToString());
                         cmd.Parameters.AddWithValue("@ICODECOL2", row["Code"].ToString());
                         cmd.Parameters.AddWithValue("@IDESCCOL2", row["Description"].ToString());
                         cmd.Parameters.AddWithValue("@IPBCODECOL2", row["BarCode_Print"].ToString());
                         cmd.Parameters.AddWithValue("@IBCODECOL2", row["BarCode"].ToString());
                         cmd.Parameters.AddWithValue("@IRATECOL2", row["SaleRate"].ToString());
                         cmd.Parameters.AddWithValue("@IMRPCOL2", row["MRP"].ToString());
                         cmd.Parameters.AddWithValue("@IBBD2", row["BBD"].ToString());
                         cmd.Parameters.AddWithValue("@IFIRMCOL2", cmpnm);
                         con.Open();
                         // ExecuteNonQuery returns the number of rows updated, and 0 means no row
                         // has this IROW yet. The same command and parameters are then reused with
                         // an insert that places the item in the left-column fields.
                         if (cmd.ExecuteNonQuery() == 0)
                         {
                             cmd.CommandText = "insert into APOS_TEMPSI(IROW,ICODECOL1,IDESCCOL1,IPBCODECOL1,IBCODECOL1,IRATECOL1,IMRPCOL1,IBBD1,IFIRMCOL1)values(@IROW,@ICODECOL2,@IDESCCOL2,@IPBCODECOL2,@IBCODECOL2,@IRATECOL2,@IMRPCOL2,@IBBD2,@IFIRMCOL2)";
                             cmd.ExecuteNonQuery();
                         }
                         con.Close();

                     }




                     // Rows are selected by the left-column firm, which covers both the paired
                     // rows and the rows made by the fallback insert, since both set IFIRMCOL1.
                     // Columns are aliased Column1 to Column12 for the report fields.
                     string qb = "select APOS_TEMPSI.IPBCODECOL1 as Column1,APOS_TEMPSI.IBCODECOL1 as Column2,APOS_TEMPSI.IDESCCOL1 as Column3,APOS_TEMPSI.IMRPCOL1 as Column4,APOS_TEMPSI.IPBCODECOL2 as Column5,APOS_TEMPSI.IBCODECOL2 as Column6,APOS_TEMPSI.IDESCCOL2 as Column7,APOS_TEMPSI.IMRPCOL2 as Column8,APOS_TEMPSI.IRATECOL1 as Column9,APOS_TEMPSI.IRATECOL2 as Column10,APOS_TEMPSI.IBBD1 as Column11,APOS_TEMPSI.IBBD2 as Column12 from APOS_TEMPSI where APOS_TEMPSI.IFIRMCOL1=@FIRM1 ";
                     da = new SqlDataAdapter(qb, con);
                     da.SelectCommand.Parameters.AddWithValue("@FIRM1", cmpnm);
                     DataSet ds = new DataSet();
                     da.Fill(ds);
                     ReportDocument crp = new ReportDocument();
                     crp.Load(@"C:\RENTARO\THERMALBARCODEBARA.rpt");
                     crp.SetDataSource(ds.Tables[0]);
                     crp.SetParameterValue("CMPNAME", cmpnm);
                     crystalReportViewer1.ReportSource = crp;
                     // Deletes the printed queue rows after binding, using whatever ptype
                     // currently holds, and DTEMPSI then clears the scratch rows once the report
                     // has its data.
                     GETQUERY();
                     DTEMPSI();
                 }
                 else
                 {
                     // Fallback layout, used for any type not matched above: same item master data
                     // and copy loop as T, with lbl sent as CMPNAME.
                     string query = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                     da = new SqlDataAdapter(query, con);
                     da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                     da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                     da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                     dt = new DataTable();
                     ReportDocument crp = new ReportDocument();
                     crp.Load(@"C:\RENTARO\THERMALBARCODETCLABEL.rpt");
                     int cnt = 0;
                     for (int i = 0; i < iqty; i++)
                     {
                         if(cnt<=i)
                         {
                         con.Open();
                         da.Fill(dt);
                         con.Close();
                         }
                     }
                     crp.SetDataSource(dt);
                     crp.SetParameterValue("CMPNAME", lbl);
                     crp.SetParameterValue("MRP", mrp);

                     crystalReportViewer1.ReportSource = crp;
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
            finally { con.Close(); }
        }
 

        #endregion

        /// <summary>
        /// Removes the printed AUTO_SUBITEM rows for the firm so they are not queued again; the
        /// ptype "1" branch and the final else run the same delete. Errors are shown in a message
        /// box and not passed on to the caller.
        /// </summary>
        private void GETQUERY()
        {
       
            try
            {
                if (ptype == "1")
                {
                    string query1 = "delete from AUTO_SUBITEM where Firm=@Firm and VPRINT='1'";
                    cmd = new SqlCommand(query1, con);
                    cmd.Parameters.AddWithValue("@Firm", cmpnm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else if (ptype == "2")
                {
                    // Only rows of BTYPE 'SEL' are removed, so other queued label types for the
                    // firm stay in place.
                    string query1 = "delete from AUTO_SUBITEM where BTYPE='SEL' and Firm=@Firm and VPRINT='1'";
                    cmd = new SqlCommand(query1, con);
                    cmd.Parameters.AddWithValue("@Firm", cmpnm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                     string query1 = "delete from AUTO_SUBITEM where Firm=@Firm and VPRINT='1'";
                    cmd = new SqlCommand(query1, con);
                    cmd.Parameters.AddWithValue("@Firm", cmpnm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                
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
            finally { con.Close(); }
           


        }



        /// <summary>
        /// Deletes this firm's APOS_TEMPSI rows in two passes, first by the left-column firm and
        /// then by the right-column firm, so a row where the firm appears only on the right side is
        /// removed as well. Errors are shown and not passed on.
        /// </summary>
        private void DTEMPSI()
        {
        
            try
            {
                string query1 = "delete from APOS_TEMPSI where IFIRMCOL1=@FIRM1";
                cmd = new SqlCommand(query1, con);
                cmd.Parameters.AddWithValue("@FIRM1", cmpnm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                string query2 = "delete from APOS_TEMPSI where IFIRMCOL2=@FIRM2";
                cmd = new SqlCommand(query2, con);
                cmd.Parameters.AddWithValue("@FIRM2", cmpnm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { con.Close(); }
            

        }

        /// <summary>
        /// Escape asks for confirmation and closes the form only on OK. KeyPreview, set in
        /// InitializeComponent, lets the form see the key before the viewer does.
        /// </summary>
        private void PrintBarcodes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    this.Close();
            }

            
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then hands off to
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the viewer fills a maximized fixed dialog with its close and refresh
        /// buttons hidden, and the form's Load and KeyDown events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintBarcodes));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(457, 326);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // PrintBarcodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(457, 326);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "PrintBarcodes";
            this.Text = "BARCODE";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Print_Barcodes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintBarcodes_KeyDown);
            this.ResumeLayout(false);

        }

    }
}
