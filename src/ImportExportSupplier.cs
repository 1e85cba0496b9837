/*
 * Builds and moves supplier records between Excel workbooks and the APOS_Supplier_Master table.
 * The blank-format button writes a styled 20-column header sheet named "SupplierDetail". Export
 * fills a copy of that template with every supplier row. Import reads a chosen workbook back, one
 * row at a time, through insertdataintosuppliermaster. The same text box is used as a directory by
 * blank and export but as a file path by import. One SqlConnection, created in the constructor, is
 * opened and closed around each database step because the methods share it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OfficeOpenXml;
using System.Data.OleDb;
using OfficeOpenXml.Style;
using System.IO;
using System.Drawing;
using ExcelDataReader;
using OfficeOpenXml.Style.XmlAccess;
using System.Text;

namespace POS
{
    public partial class ImportExportSupplier : Form
    {
        #region Instantiation 
        /// <summary>
        /// Supplies the connection string; CreateConnection must run before SqlCon is read in the
        /// constructor.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by export and insert; each user must leave it closed, because insert opens it
        /// more than once per row.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        #endregion

        #region VariableDeclaration
        /// <summary>
        /// Holds the text of the cell being copied during export; i and j below are that loop's row
        /// and column counters.
        /// </summary>
        public string data;
        public string deflocation = "";
        public string Expire;
        public string expirydate;
        public string effectfrom;
        public string firm;
        public string session;
        public string idisctype;
        public int i;
        public int j;
        public string ams = "False";
        public string searchcustid = "False";
        public string assignloc = "";
        public string mname = "";
        #endregion

        /// <summary>
        /// Builds the connection before InitializeComponent, so the handlers wired there can rely
        /// on con being non-null.
        /// </summary>
        public ImportExportSupplier()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Requires the form to be shown with an Owner, whose caption is parsed here.
        /// </summary>
        private void ImportExportSupplier_Load(object sender, EventArgs e)
        {
            string headertext = Owner.Text;
            // Skips past the first dash of the first "--", so the remaining text starts with "-".
            // If "--" is absent, IndexOf gives -1 and the whole caption is searched.
            string vdates = headertext.Substring(headertext.IndexOf("--") + 1);
            // Takes the first digits-dash-digits run. For a caption ending "--12-13", vdates is
            // "-12-13" and session becomes "12-13"; with no match, session is empty.
            Regex re = new Regex(@"(\d+)[-](\d+)");
            System.Text.RegularExpressions.Match matches = re.Match(vdates);
            session = matches.Value;
            
            // Lazily captures text between "->" and the first "-@-", so a caption containing
            // "->Shop -@-" gives firm "Shop"; with no match, Groups[1].Value is empty.
            string startingpattern = @"->(.*?)-@-";
            Match m = Regex.Match(headertext, startingpattern);
            firm = m.Groups[1].Value.Trim();
            mname = Environment.MachineName;                      
            // Default is a folder, which suits blank and export; import needs a file, so Browse
            // must be used before importing.
            txtFILEPATH.Text = "D:\\SupplierDetails";
        }
        /// <summary>
        /// Replaces the path with a full file name, which import opens directly. Blank and export
        /// would treat that name as a folder.
        /// </summary>
        private void btnBROWSE_Click(object sender, EventArgs e)
        {
            OpenFileDialog myOpenFileDialog = new OpenFileDialog();
            if (myOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtFILEPATH.Text = myOpenFileDialog.FileName.ToString();
            }
        }
        
        /// <summary>
        /// Writes BlankFormatSupplier.xlsx into the folder in txtFILEPATH. Export loads this file
        /// as its template.
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates the folder if missing and does nothing if it exists. This means the
                // Exists check below is normally true.
                Directory.CreateDirectory(txtFILEPATH.Text.Trim());
                DirectoryInfo dirOutput = new DirectoryInfo(txtFILEPATH.Text.Trim());
                if (!dirOutput.Exists)
                {
                    MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                }
                FileInfo outputFile = new FileInfo(dirOutput.FullName + @"\" + "BlankFormatSupplier.xlsx");
                // Deletes any earlier copy and makes a fresh FileInfo, so ExcelPackage starts an
                // empty workbook instead of loading the old one.
                if (outputFile.Exists)
                {
                    outputFile.Delete();
                    outputFile = new FileInfo(dirOutput.FullName + @"\" + "BlankFormatSupplier.xlsx");
                }
                using (ExcelPackage excelPackage = new ExcelPackage(outputFile))
                {
                    // Import looks this sheet name up exactly, so renaming it breaks import of
                    // files made from this template.
                    ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.Add("SupplierDetail");
                    // These 20 headers share one column order with the export query and with the
                    // import's dr[0]..dr[19] indexes. Adding or moving a column means changing all
                    // three.
                    worksheet.Cells[1, 1].Value = "Supplier Id";
                    worksheet.Cells[1, 2].Value = "Supplier Name";
                    worksheet.Cells[1, 3].Value = "Designation";
                    worksheet.Cells[1, 4].Value = "Address(Line 1)";
                    worksheet.Cells[1, 5].Value = "Address(Line 2)";
                    worksheet.Cells[1, 6].Value = "City";
                    worksheet.Cells[1, 7].Value = "State";
                    worksheet.Cells[1, 8].Value = "State Code";
                    worksheet.Cells[1, 9].Value = "Country";
                    worksheet.Cells[1, 10].Value = "PinCode";
                    worksheet.Cells[1, 11].Value = "Phone No.";
                    worksheet.Cells[1, 12].Value = "Mobile No.";
                    worksheet.Cells[1, 13].Value = "Fax";
                    worksheet.Cells[1, 14].Value = "Email Id";
                    worksheet.Cells[1, 15].Value = "WebSite";
                    worksheet.Cells[1, 16].Value = "State Type(INTRA/INTER)";
                    worksheet.Cells[1, 17].Value = "Registeration Type(REGULAR/COMPOSITE/UNREGISTERED)";
                    worksheet.Cells[1, 18].Value = "Supplier Type(RETAIL INVOICE/TAX INVOICE/BILL OF SUPPLY)";
                    worksheet.Cells[1, 19].Value = "GSTIN No.";
                    worksheet.Cells[1, 20].Value = "CST No.";

                    // Styles only row 1, columns 1 to 20: bold white text on solid black.
                    using (ExcelRange col = worksheet.Cells[1, 1, 1, 20])
                    {
                        col.Style.Font.Bold = true;
                        col.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        col.Style.Fill.BackgroundColor.SetColor(Color.Black);
                        col.Style.Font.Color.SetColor(Color.White);
                    }
                    
                    // Uses Excel header codes: &24 sets size 24, &U underlines, and
                    // &"Arial,Regular Bold" picks the font.
                    worksheet.HeaderFooter.OddHeader.CenteredText = string.Format("&24&U&\"Arial,Regular Bold\" Supplier");
                    // The ExcelHeaderFooter constants are Excel field codes that Excel fills in
                    // when printing, not values computed here.
                    worksheet.HeaderFooter.OddFooter.RightAlignedText = string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                    worksheet.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                    worksheet.HeaderFooter.OddFooter.LeftAlignedText = ExcelHeaderFooter.FilePath + ExcelHeaderFooter.FileName;

                    excelPackage.Workbook.Properties.Title = "SupplierDetail";
                    excelPackage.Workbook.Properties.Author = "IXRORIO";
                    excelPackage.Workbook.Properties.Comments = "This excel sheet for Supplier";
                    excelPackage.Workbook.Properties.Company = "PCSNP";
                    excelPackage.Save();                    
                    MessageBox.Show("Blank Format created Successfully");
                }
            }
            catch (SqlException sqlex)
            {
                sqlex.ToString();
            }
            catch (Exception ex)
            {
                // Every non-SQL failure lands here, and a locked output file is the case the
                // message names.
                MessageBox.Show("Excel Sheet might be open");
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Writes every supplier into ImportSupplier.xlsx, built on BlankFormatSupplier.xlsx from
        /// the same folder. The blank format must be created first.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {

                // Column order matches the template headers. LST_No fills the "GSTIN No." column,
                // mirroring the import, which stores GSTIN into LST_No.
                string sql7 = "select Supplier_Code,Supplier_Name,Designation,Address,Address1,CityName,StateName,StateCode,CountryName,PinCode,PhoneNo,MobileNo,Fax,EmailId,WebSite,StateType,RegType,SuppType,LST_No,CST_No from APOS_Supplier_Master";
                da = new SqlDataAdapter(sql7, con);
                ds = new DataSet();
                // Fill opens and closes con itself, so the connection is left closed afterwards.
                da.Fill(ds);
                DirectoryInfo dirOutput = new DirectoryInfo(txtFILEPATH.Text.Trim());
                // Only shows a message and carries on. A missing folder then fails when the
                // template is opened, which lands in the catch below.
                if (!dirOutput.Exists)
                {
                    MessageBox.Show("First click on a Blank Format then click on Import");
                }

                FileInfo inputFile = new FileInfo(dirOutput.FullName + @"\" + "BlankFormatSupplier.xlsx");

                FileInfo outputFile = new FileInfo(dirOutput.FullName + @"\" + "ImportSupplier.xlsx");
                // Removes an earlier export so the new file is built from the template only.
                if (outputFile.Exists)
                {
                    outputFile.Delete();
                    outputFile = new FileInfo(dirOutput.FullName + @"\" + "ImportSupplier.xlsx");
                }
                // The second argument is the template, so its header row and styling carry into
                // the output.
                using (ExcelPackage excelPackage = new ExcelPackage(outputFile, inputFile))
                {
                    // Takes the template's worksheet at index 1 rather than looking it up by name.
                    ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets[1];

                    // Data goes under the header: table row i and column j go to sheet row i+2,
                    // column j+1, so the first supplier's code lands in cell (2,1).
                    for (i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                    {
                        for (j = 0; j <= ds.Tables[0].Columns.Count - 1; j++)
                        {

                            // Every value is written as text; a DBNull gives an empty string.
                            data = ds.Tables[0].Rows[i].ItemArray[j].ToString();

                            worksheet.Cells[i + 2, j + 1].Value = data;

                        }
                    }
                    worksheet.View.PageLayoutView = false;
                    excelPackage.Save();                    
                    MessageBox.Show("Supplier Exported successfully");

                }
            }
            catch (Exception exno)
            {
               
                // Shows the raw exception first, then the template hint, whatever the actual cause
                // was.
                MessageBox.Show(exno.ToString());
                MessageBox.Show("Please first create a blank format");
            }
        }
        /// <summary>
        /// Reads the workbook at txtFILEPATH and passes each data row to
        /// insertdataintosuppliermaster. That method skips existing suppliers and reports its own
        /// errors.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // ExcelDataReader needs the code-page encodings registered to read legacy .xls files
            // on .NET Core and later.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            try
            {
                string vSupplierId = "", vSupplierName = "", vDesignation = "", vAddress = "", vAddress1 = "", vCityName = "", vStateName = "", vStateCode = "", vCountryName = "", vPIN = "",
                    vPhoneNo = "", vMobileNo = "", vFax = "", vEmailId = "", vWebSite = "", vStateType = "", vRegType = "", vSupplierType = "", vGSTNo = "", vCSTNo = "";
                // FileShare.ReadWrite lets the file be read while Excel still holds it open.
                using (var stream = File.Open(txtFILEPATH.Text.Trim(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // UseHeaderRow makes row 1 the column names, so the header row is not
                        // imported as a supplier.
                        var ds = reader.AsDataSet(new ExcelDataSetConfiguration()
                        {
                            ConfigureDataTable = (_) => new ExcelDataTableConfiguration()
                            {
                                UseHeaderRow = true
                            }
                        });
                        // Needs a sheet named exactly "SupplierDetail". If it is missing, the
                        // lookup gives null and the loop throws into the general catch.
                        foreach (DataRow dr in ds.Tables["SupplierDetail"].Rows)
                        {
                            // Only a cell whose text is exactly "0" is blanked. Empty cells arrive
                            // as DBNull, whose text is already "".
                            vSupplierId = dr[0]?.ToString() == "0" ? "" : (dr[0]?.ToString());
                            vSupplierName = dr[1]?.ToString() == "0" ? "" : (dr[1]?.ToString());
                            vDesignation = dr[2]?.ToString() == "0" ? "" : (dr[2]?.ToString());
                            vAddress = dr[3]?.ToString() == "0" ? "" : (dr[3]?.ToString());
                            vAddress1 = dr[4]?.ToString() == "0" ? "" : (dr[4]?.ToString());
                            vCityName = dr[5]?.ToString() == "0" ? "" : (dr[5]?.ToString());
                            vStateName = dr[6]?.ToString() == "0" ? "" : (dr[6]?.ToString());
                            vStateCode = dr[7]?.ToString() == "0" ? "" : (dr[7]?.ToString());
                            vCountryName = dr[8]?.ToString() == "0" ? "" : (dr[8]?.ToString());
                            vPIN = dr[9]?.ToString() == "0" ? "" : (dr[9]?.ToString());
                            vPhoneNo = dr[10]?.ToString() == "0" ? "" : (dr[10]?.ToString());
                            vMobileNo = dr[11]?.ToString() == "0" ? "" : (dr[11]?.ToString());
                            vFax = dr[12]?.ToString() == "0" ? "" : (dr[12]?.ToString());
                            vEmailId = dr[13]?.ToString() == "0" ? "" : (dr[13]?.ToString());
                            vWebSite = dr[14]?.ToString() == "0" ? "" : (dr[14]?.ToString());
                            // These three columns turn "0" into defaults: INTRA, UNREGISTERED and
                            // RETAIL INVOICE. An empty cell stays empty, not defaulted.
                            vStateType = dr[15]?.ToString() == "0" ? "INTRA" : (dr[15]?.ToString());
                            vRegType = dr[16]?.ToString() == "0" ? "UNREGISTERED" : (dr[16]?.ToString());
                            vSupplierType = dr[17]?.ToString() == "0" ? "RETAIL INVOICE" : (dr[17]?.ToString());
                            vGSTNo = dr[18]?.ToString() == "0" ? "" : (dr[18]?.ToString());
                            vCSTNo = dr[19]?.ToString() == "0" ? "" : (dr[19]?.ToString());
                            insertdataintosuppliermaster(vSupplierId, vSupplierName, vDesignation, vAddress, vAddress1, vCityName, vStateName, vStateCode, vCountryName, vPIN, 
                                vPhoneNo, vMobileNo, vFax, vEmailId, vWebSite, vStateType, vRegType, vSupplierType, vGSTNo, vCSTNo);
                        }
                    }
                }
                // Shown after the loop even if rows were skipped or failed, since
                // insertdataintosuppliermaster catches its own errors.
                MessageBox.Show("Supplier Detail Import Successfully");
            }
            catch (DataException exc)
            {
                MessageBox.Show(exc.Message.ToString());
                MessageBox.Show("Not a Valid File or Format");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
                MessageBox.Show("Not a Valid File or Format");                
            }
        }
        /// <summary>
        /// Returns the column's text, or "0" when the column holds DBNull. That "0" is the same
        /// marker the import treats as blank or default.
        /// </summary>
        protected string valid(OleDbDataReader myreader, int stval)
        {
            object val = myreader[stval];
            if (val != DBNull.Value)
                return val.ToString();
            else
                return Convert.ToString(0);
        }
        /// <summary>
        /// Inserts one supplier unless its code already exists; existing rows are left unchanged,
        /// not updated. A code that appears twice in one sheet is inserted once, and later rows are
        /// skipped.
        /// </summary>
        public void insertdataintosuppliermaster(string Supplier_Id, string Supplier_Name, string Designation, string Address, string Address1, string CityName, string StateName, string StateCode, string CountryName,
            string PinCode, string PhoneNo, string MobileNo, string Fax, string EmailId, string WebSite, string StateType, string RegType, string SuppType, string GSTNo, string CSTNo)
        {
            try
            {
                // Rows with a blank code or name after trimming are skipped with no message.
                if (!String.IsNullOrEmpty(Supplier_Id.Trim()) && !String.IsNullOrEmpty(Supplier_Name.Trim()))
                {
                    con.Open();

                    SqlCommand cmdLic = new SqlCommand("select Supplier_Name from APOS_Supplier_Master where Supplier_Code=@Supplier_Code", con);
                    cmdLic.Parameters.AddWithValue("@Supplier_Code", SqlDbType.NVarChar).Value = Supplier_Id;

                    SqlDataReader drLic = cmdLic.ExecuteReader();
                    // Only whether any row came back matters; the name read is not used.
                    bool hasRows = drLic != null && drLic.HasRows;

                    // Closing here frees the shared connection so the insert below can open it
                    // again.
                    con.Close();
                    if (hasRows == false)
                    {
                        cmd = new SqlCommand();

                        cmd.Connection = con;
                        // GSTNo is stored in LST_No, the same column export reads into "GSTIN
                        // No.".
                        cmd.CommandText = "insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name,Designation,Address,Address1,CityName,StateName,StateCode,CountryName,PinCode,PhoneNo,MobileNo,Fax,EmailId,WebSite,StateType,RegType,SuppType,LST_No,CST_No)values(@Supplier_Code,@Supplier_Name,@Designation,@Address,@Address1,@CityName,@StateName,@StateCode,@CountryName,@PinCode,@PhoneNo,@MobileNo,@Fax,@EmailId,@WebSite,@StateType,@RegType,@SuppType,@LST_No,@CST_No)";

                        // Every value is trimmed before storing, so leading or trailing spaces
                        // from the sheet are dropped.
                        cmd.Parameters.Add("@Supplier_Code", SqlDbType.NVarChar).Value = Supplier_Id.Trim();
                        cmd.Parameters.Add("@Supplier_Name", SqlDbType.NVarChar).Value = Supplier_Name.Trim();
                        cmd.Parameters.Add("@Designation", SqlDbType.NVarChar).Value = Designation.Trim();
                        cmd.Parameters.Add("@Address", SqlDbType.NVarChar).Value = Address.Trim();
                        cmd.Parameters.Add("@Address1", SqlDbType.NVarChar).Value = Address1.Trim();
                        cmd.Parameters.Add("@CityName", SqlDbType.NVarChar).Value = CityName.Trim();
                        cmd.Parameters.Add("@StateName", SqlDbType.NVarChar).Value = StateName.Trim();
                        cmd.Parameters.Add("@StateCode", SqlDbType.NVarChar).Value = StateCode.Trim();
                        cmd.Parameters.Add("@CountryName", SqlDbType.NVarChar).Value = CountryName.Trim();
                        cmd.Parameters.Add("@PinCode", SqlDbType.NVarChar).Value = PinCode.Trim();
                        cmd.Parameters.Add("@PhoneNo", SqlDbType.NVarChar).Value = PhoneNo.Trim();
                        cmd.Parameters.Add("@MobileNo", SqlDbType.NVarChar).Value = MobileNo.Trim();
                        cmd.Parameters.Add("@Fax", SqlDbType.NVarChar).Value = Fax.Trim();
                        cmd.Parameters.Add("@EmailId", SqlDbType.NVarChar).Value = EmailId.Trim();
                        cmd.Parameters.Add("@WebSite", SqlDbType.NVarChar).Value = WebSite.Trim();
                        cmd.Parameters.Add("@StateType", SqlDbType.NVarChar).Value = StateType.Trim();
                        cmd.Parameters.Add("@RegType", SqlDbType.NVarChar).Value = RegType.Trim();
                        cmd.Parameters.Add("@SuppType", SqlDbType.NVarChar).Value = SuppType.Trim();
                        cmd.Parameters.Add("@LST_No", SqlDbType.NVarChar).Value = GSTNo.Trim();
                        cmd.Parameters.Add("@CST_No", SqlDbType.NVarChar).Value = CSTNo.Trim();

                        cmd.CommandType = CommandType.Text;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // Errors are shown per row and not rethrown, so the import loop carries on with
                // the next row.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path, so the connection is closed even after a failed insert.
                con.Close();
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes only after OK; Cancel keeps the form open. The toolbar button and Escape use
            // the same prompt.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches the form even when a child control
        /// has focus.
        /// </summary>
        private void ImportExportSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (System.Windows.Forms.MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Close();
                }
            }
        }
    }
}
