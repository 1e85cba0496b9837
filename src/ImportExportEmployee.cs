/*
 * Builds a blank employee workbook, exports the AUTO_Employee table into a copy of it, and imports
 * rows from a workbook sheet named EmployeeDetail back into that table. All three share one column
 * order of 22 fields, A to V in the sheet, matching both the SELECT used for export and the row
 * indexes 0 to 21 used on import. One SqlConnection, built in the constructor, serves every
 * database call, and each call opens and closes it again. Export needs the blank format to exist
 * first, because it copies that file as its template. Import reads the text box as a file path,
 * while blank and export treat it as a folder.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using Google.Apis.Drive.v3;
using Google.Apis.Services;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Download;
using System.Management;
using System.Text.RegularExpressions;
using Zen.Barcode;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using POS;
using OfficeOpenXml;
using System.Security.Cryptography;
using ExcelDataReader;


namespace POS
{
    public partial class ImportExportEmployee : Form
    {
      
        /// <summary>
        /// Shared by the export adapter and the insert method; each database step opens and closes
        /// it rather than holding it open.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        /// <summary>
        /// The export loop uses this field for the current cell value and i and j for its row and
        /// column counters.
        /// </summary>
        public string data;
        public string Expire;
        public string expirydate;
        public string effectfrom;
        /// <summary>
        /// Filled in Load from the owner form's title, together with session.
        /// </summary>
        public string firm;
        public string session;
        public string idisctype;
        public int i, j;

        DataLAccess dlac = new DataLAccess();
        public string deflocation = "";
        public string ams = "False";
        public string searchcustid = "False";
        public string assignloc = "";
        public string mname = "";
        /// <summary>
        /// CreateConnection must run before SqlCon is read, since con takes its connection string
        /// from it.
        /// </summary>
        public ImportExportEmployee()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void ImportExportEmployee_Load(object sender, EventArgs e)
        {
            // Reading Owner.Text requires this form to be shown with an owner form.
            string text1 = this.Owner.Text;

            // If the title has no "--", IndexOf returns -1 and the substring starts at 0, so the
            // whole title is searched. Example: for "X --12-34 ->Firm A-@-", text2 is "-12-34
            // ->Firm A-@-" and the first digits-dash-digits match sets session to "12-34".
            string text2 = text1.Substring(text1.IndexOf("--") + 1);
            Regex r = new Regex(@"(\d+)[-](\d+)");
            Match m = r.Match(text2);
            session = m.Value;

            // The lazy group captures the shortest text between "->" and "-@-". In the example
            // above, firm becomes "Firm A"; with no match, Groups[1].Value is empty.
            string pattern = @"->(.*?)-@-";

            Match match_1 = Regex.Match(text1, pattern);

            firm = match_1.Groups[1].Value.Trim();
            mname = Environment.MachineName;
            // The default is a folder, which suits the blank and export buttons; import needs a
            // file, so the user must browse to one first.
            txtFILEPATH.Text = "D:\\EmployeeDetails";
        }

        private void btnBROWSE_Click(object sender, EventArgs e)
        {
            // The path is replaced only when the dialog returns OK; cancelling leaves the text box
            // as it was.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFILEPATH.Text = openFileDialog1.FileName.ToString();
            }
        }

        private void btnBlank_Click(object sender, EventArgs e)
        {
            try
            {
                // CreateDirectory makes any missing folders and does nothing if the folder exists,
                // so the check below normally passes.
                System.IO.Directory.CreateDirectory(txtFILEPATH.Text.Trim());
                DirectoryInfo dir = new DirectoryInfo(txtFILEPATH.Text.Trim());
                if (!dir.Exists)
                {
                    MessageBox.Show("Output Directory doesn't Exist." + "Please Create Directory on this location");
                }

                // The file name is fixed. A previous copy is deleted so the package below starts a
                // new workbook instead of opening the old one.
                FileInfo fi = new FileInfo(dir.FullName + "\\" + "BlankFormatEmployee" + ".xlsx");
                if (fi.Exists)
                {
                    fi.Delete();
                    // FileInfo caches its state, so a fresh instance is taken after the delete.
                    fi = new FileInfo(dir.FullName + "\\" + "BlankFormatEmployee" + ".xlsx");

                }

                using (ExcelPackage ep = new ExcelPackage(fi))
                {

                    //Sheet : EmployeeDetail

                    var ws = ep.Workbook.Worksheets.Add("EmployeeDetail");


                    // These headers fix the column order that export fills and import reads by
                    // index. Example: column Q, index 16, carries Monthly_Rate both ways.
                    ws.Cells["A1"].Value = "Employee Id";
                    ws.Cells["B1"].Value = "Employee Name";
                    ws.Cells["C1"].Value = "Employee Type";
                    ws.Cells["D1"].Value = "Employee Department";
                    ws.Cells["E1"].Value = "Employee Designation";
                    ws.Cells["F1"].Value = "Address(Line 1)";
                    ws.Cells["G1"].Value = "Address(Line 2)";
                    ws.Cells["H1"].Value = "Address(Line 3)";
                    ws.Cells["I1"].Value = "City";
                    ws.Cells["J1"].Value = "State";
                    ws.Cells["K1"].Value = "Country";
                    ws.Cells["L1"].Value = "PinCode";
                    ws.Cells["M1"].Value = "Email Id";
                    ws.Cells["N1"].Value = "Phone No.";
                    ws.Cells["O1"].Value = "Mobile No.";
                    ws.Cells["P1"].Value = "Working Hour(00:00)";
                    ws.Cells["Q1"].Value = "Salary(Monthly)";
                    ws.Cells["R1"].Value = "Salary Type(Fixed/Variation)";
                    ws.Cells["S1"].Value = "ID No.";
                    ws.Cells["T1"].Value = "Gender(Male/Female)";
                   
                    ws.Cells["U1"].Value = "Commission/Incentive(%)";
                    ws.Cells["V1"].Value = "Status(Active/InActive)";

                    // A1:V1 spans exactly the 22 header cells written above.
                    using (ExcelRange rng = ws.Cells["A1:V1"])
                    {
                        rng.Style.Font.Bold = true;
                        rng.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        rng.Style.Fill.BackgroundColor.SetColor(Color.Black);
                        rng.Style.Font.Color.SetColor(Color.White);

                    }



                    // Excel header codes: &24 sets the font size, &U underlines, and the quoted
                    // part names the font.
                    ws.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" Employee";
                    // add the page number to the footer plus the total number of pages
                    ws.HeaderFooter.OddFooter.RightAlignedText =
                        string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                    // add the sheet name to the footer
                    ws.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                    // add the file path to the footer
                    ws.HeaderFooter.OddFooter.LeftAlignedText = ExcelHeaderFooter.FilePath + ExcelHeaderFooter.FileName;


                    // save our new workbook and we are done!
                    ep.Workbook.Properties.Title = "EmployeeDetail";
                    ep.Workbook.Properties.Author = "IXRORIO";
                    ep.Workbook.Properties.Comments = "This excel sheet for Employee";
                    ep.Workbook.Properties.Company = "TELRONO";
                    // Writes the workbook to the path in fi; a file held open by Excel makes this
                    // or the delete above throw.
                    ep.Save();
                    MessageBox.Show("Blank Format created Successfully");
                }
            }
            catch (SqlException sqlex)
            {
                string strErrorMsg = sqlex.ToString();
            }
            catch (Exception ex)
            {
                // Any failure other than SqlException ends here, and only this generic message is
                // shown.
                MessageBox.Show("Excel Sheet might be open");
                string strerrmsg = ex.ToString();
            }
            finally
            {
                // Runs on every path; closing an already closed connection has no effect.
                con.Close();

            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                //Employee
                string query1 = @"select Employee_Id,Employee_Name,Employee_Type,Department_Name,Designation_Name,Address,Address1,Address2,City,State,Country,PinCode,EmailId,Phone_No,Mobile_No,Working_Hour,Monthly_Rate,Salary_Type,ID,Employee_Gender,Commision,Status from AUTO_Employee";

                // Fill opens con itself when it is closed and closes it again afterwards.
                da = new SqlDataAdapter(query1, con);
                ds = new DataSet();
                da.Fill(ds);
                System.IO.DirectoryInfo dir = new DirectoryInfo(txtFILEPATH.Text.Trim());
                // This message does not stop the method; a missing folder then makes the package
                // step below throw into the catch.
                if (!dir.Exists)
                {
                    MessageBox.Show("First click on a Blank Format then click on Import");
                }

                // The blank format is the template: its header row and styling are copied into the
                // new ImportEmployee file, so the data starts on row 2.
                FileInfo xmlexportfi = new FileInfo(dir.FullName + "\\" + "BlankFormatEmployee" + ".xlsx");
                FileInfo newFile = new FileInfo(dir.FullName + "\\" + "ImportEmployee" + ".xlsx");
                if (newFile.Exists)
                {
                    newFile.Delete();
                    newFile = new FileInfo(dir.FullName + "\\" + "ImportEmployee" + ".xlsx");

                }

                // If the template file is missing, the package cannot load it and the catch below
                // asks the user to create the blank format.
                using (ExcelPackage ep = new ExcelPackage(newFile, xmlexportfi))
                {

                    //Sheet : EmployeeDetail
                    var ws4 = ep.Workbook.Worksheets[1];
                    //worksheet data save by row and column
                    for (i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                    {
                        for (j = 0; j <= ds.Tables[0].Columns.Count - 1; j++)
                        {
                            // Every value is written as text. DBNull becomes an empty string, and
                            // numbers become text cells.
                            data = ds.Tables[0].Rows[i].ItemArray[j].ToString();
                            ws4.Cells[i + 2, j + 1].Value = data;

                        }
                    }
                    ws4.View.PageLayoutView = false;
                    ep.Save();
                    MessageBox.Show("Employee Exported successfully");

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                MessageBox.Show("Please first create a blank format");
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            
            
            // Registers the code-page encodings that ExcelDataReader needs to read legacy .xls
            // files on .NET Core and later.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            
            try
            {


                string empid = "";
                string  empname = "";
                string emptype = "";
                string empdept = "";
                string empdesg = "";
                string empadd = "";
                string empadd1 = "";
                string empadd2 = "";
                string empcity = "";
                string empstate = "";
                string empcountry = "";
                string emppincode = "";
                string empemailid = "";
                string empphoneno = "";
                string empmobno = "";
                string empwOrKoNg = "";
                string empmonthlyrate = "";
                string empdailyrate = "";
                string emphourlyrate = "";
                string empLeaveDay = "";
                string empsalarytype = "";
                string empid1 = "";
                string empgender = "";
                string commn = "";
                string stats = "";

                // FileShare.ReadWrite allows the file to be read while Excel still has it open.
                using (var stream = new FileStream(txtFILEPATH.Text.Trim(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The reader detects the file format from its content; an unreadable file
                    // throws and is reported by the catches below.
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // UseHeaderRow turns the first sheet row into column names, so the loop
                        // sees only data rows.
                        var result = reader.AsDataSet(new ExcelDataSetConfiguration()
                        {
                            ConfigureDataTable = (_) => new ExcelDataTableConfiguration()
                            {
                                UseHeaderRow = true
                            }
                        });
                        //------for employee detail------
                        foreach (DataRow row in result.Tables["EmployeeDetail"].Rows)
                        {
                            // A cell whose text is exactly "0" is treated as empty. An empty cell
                            // arrives as DBNull, whose ToString is already "".
                            empid = row[0].ToString() == "0" ? "" : row[0].ToString();
                            empname = row[1].ToString() == "0" ? "" : row[1].ToString();
                            emptype = row[2].ToString() == "0" ? "" : row[2].ToString();
                            empdept = row[3].ToString() == "0" ? "" : row[3].ToString();
                            empdesg = row[4].ToString() == "0" ? "" : row[4].ToString();
                            empadd = row[5].ToString() == "0" ? "" : row[5].ToString();
                            empadd1 = row[6].ToString() == "0" ? "" : row[6].ToString();
                            empadd2 = row[7].ToString() == "0" ? "" : row[7].ToString();
                            empcity = row[8].ToString() == "0" ? "" : row[8].ToString();
                            empstate = row[9].ToString() == "0" ? "" : row[9].ToString();
                            empcountry = row[10].ToString() == "0" ? "" : row[10].ToString();
                            emppincode = row[11].ToString() == "0" ? "" : row[11].ToString();
                            empemailid = row[12].ToString() == "0" ? "" : row[12].ToString();
                            empphoneno = row[13].ToString() == "0" ? "" : row[13].ToString();
                            empmobno = row[14].ToString() == "0" ? "" : row[14].ToString();
                            // Only a literal "0" triggers these defaults ("00:00" hours, "Fixed"
                            // salary, "Male", "Active"); an empty cell passes "" through
                            // unchanged.
                            empwOrKoNg = row[15].ToString() == "0" ? "00:00" : row[15].ToString();
                            empmonthlyrate = row[16].ToString() == "0" ? "0" : row[16].ToString();
                            // The sheet has no columns for daily rate, hourly rate or leave days,
                            // so every imported row gets these fixed values.
                            empdailyrate = "0";
                            emphourlyrate = "0";
                            empLeaveDay = "No Leave";
                            empsalarytype = row[17].ToString() == "0" ? "Fixed" : row[17].ToString();
                            empid1 = row[18].ToString() == "0" ? "" : row[18].ToString();                         
                            empgender = row[19].ToString() == "0" ? "Male" : row[19].ToString();
                           
                            commn = row[20].ToString() == "0" ? "0": row[20].ToString();
                            stats = row[21].ToString() == "0" ? "Active" : row[21].ToString();                            
                                // Called once per row. Each insert opens its own connection and
                                // reports its own errors, so one failing row does not stop the
                                // loop.
                                insertdataintoemployeemaster(empid,empname,emptype, empdept, empdesg, empadd, empadd1, empadd2, empcity, empstate, empcountry, emppincode, empemailid, empphoneno, empmobno, empwOrKoNg, empmonthlyrate, empdailyrate, emphourlyrate, empLeaveDay, empsalarytype, empid1, empgender, commn, stats);
                            
                        }
                    }
                }

                // Shown after the loop even when rows were skipped or their inserts failed.
                MessageBox.Show("Employee Detail Import Successfully");
            }
            catch (DataException dbex)
            {
                MessageBox.Show(dbex.Message.ToString());
                MessageBox.Show("Not a Valid File or Format");
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message.ToString());
                MessageBox.Show("Not a Valid File or Format");
            }
        }

        /// <summary>
        /// Returns the column at index stval as text, or "0" when the value is DBNull.
        /// </summary>
        protected string valid(OleDbDataReader myreader, int stval)
        {
            var someObject = myreader[stval];
            if (someObject != System.DBNull.Value)
            {

                return someObject.ToString();
            }

            else
            {
                return System.Convert.ToString(0);

            }
        }
        public void insertdataintoemployeemaster(string Employee_Id, string Employee_Name, string Employee_Type, string Department_Name , string Designation_Name , string Address, string Address1, string Address2, string City, string State, string Country, string Pincode, string EmailId, string Phone_No, string Mobile_No, string Working_Hour, string Monthly_Rate, string Daily_Rate, string Hourly_Rate, string LeaveDay, string Salary_Type, string ID, string Employee_Gender, string Commission, string Employee_Status)
        {
            try
            {
                // Rows without an id or name after trimming are skipped silently, with no message.
                if (!string.IsNullOrEmpty(Employee_Id.Trim()) && !string.IsNullOrEmpty(Employee_Name.Trim()) )
                {
                    con.Open();
                    // The existence check is by Employee_Id only. A matching id means the row is
                    // neither inserted nor updated, so a repeated id later in the same file is
                    // ignored too.
                    SqlCommand cmddchk = new SqlCommand("select Employee_Name from AUTO_Employee where Employee_Id=@Employee_Id", con);
                    cmddchk.Parameters.AddWithValue("@Employee_Id", SqlDbType.NVarChar).Value = Employee_Id;

                    SqlDataReader myrddchk = cmddchk.ExecuteReader();
                    // HasRows is captured before the connection closes, so the result outlives the
                    // reader.
                    var hasEmpRows = myrddchk != null && myrddchk.HasRows; //True or False
                    con.Close();
                    if (!hasEmpRows)
                    {
                        cmd = new SqlCommand();
                        cmd.Connection = con;
                        // All 25 values are sent as trimmed NVarChar strings, including rates and
                        // commission, leaving any conversion to the database.
                        cmd.CommandText = "insert into AUTO_Employee(Employee_Id,Employee_Name,Employee_Type,Department_Name,Designation_Name,Address,Address1,Address2,City,State,Country,PinCode,EmailId,Phone_No,Mobile_No,Working_Hour,Monthly_Rate,Daily_Rate,Hourly_Rate,LeaveDay,Salary_Type,ID,Employee_Gender,Commision,Status)values(@Employee_Id,@Employee_Name,@Employee_Type,@Department_Name,@Designation_Name,@Address,@Address1,@Address2,@City,@State,@Country,@PinCode,@EmailId,@Phone_No,@Mobile_No,@Working_Hour,@Monthly_Rate,@Daily_Rate,@Hourly_Rate,@LeaveDay,@Salary_Type,@ID,@Employee_Gender,@Commision,@Status)";
                        cmd.Parameters.Add("@Employee_Id", SqlDbType.NVarChar).Value = Employee_Id.Trim();
                        cmd.Parameters.Add("@Employee_Name", SqlDbType.NVarChar).Value = Employee_Name.Trim();
                        cmd.Parameters.Add("@Employee_Type", SqlDbType.NVarChar).Value = Employee_Type.Trim();
                        cmd.Parameters.Add("@Department_Name", SqlDbType.NVarChar).Value = Department_Name.Trim();
                        cmd.Parameters.Add("@Designation_Name", SqlDbType.NVarChar).Value = Designation_Name.Trim();
                        cmd.Parameters.Add("@Address", SqlDbType.NVarChar).Value = Address.Trim();
                        cmd.Parameters.Add("@Address1", SqlDbType.NVarChar).Value = Address1.Trim();
                        cmd.Parameters.Add("@Address2", SqlDbType.NVarChar).Value = Address2.Trim();
                        cmd.Parameters.Add("@City", SqlDbType.NVarChar).Value = City.Trim();
                        cmd.Parameters.Add("@State", SqlDbType.NVarChar).Value = State.Trim();
                        cmd.Parameters.Add("@Country", SqlDbType.NVarChar).Value = Country.Trim();
                        cmd.Parameters.Add("@PinCode", SqlDbType.NVarChar).Value = Pincode.Trim();
                        cmd.Parameters.Add("@EmailId", SqlDbType.NVarChar).Value = EmailId.Trim();
                        cmd.Parameters.Add("@Phone_No", SqlDbType.NVarChar).Value = Phone_No.Trim();
                        cmd.Parameters.Add("@Mobile_No", SqlDbType.NVarChar).Value = Mobile_No.Trim();
                        cmd.Parameters.Add("@Working_Hour", SqlDbType.NVarChar).Value = Working_Hour.Trim();
                        cmd.Parameters.Add("@Monthly_Rate", SqlDbType.NVarChar).Value = Monthly_Rate.Trim();
                        cmd.Parameters.Add("@Daily_Rate", SqlDbType.NVarChar).Value = Daily_Rate.Trim();
                        cmd.Parameters.Add("@Hourly_Rate", SqlDbType.NVarChar).Value = Hourly_Rate.Trim();
                        cmd.Parameters.Add("@LeaveDay", SqlDbType.NVarChar).Value = LeaveDay.Trim();
                        cmd.Parameters.Add("@Salary_Type", SqlDbType.NVarChar).Value = Salary_Type.Trim();
                        cmd.Parameters.Add("@ID", SqlDbType.NVarChar).Value = ID.Trim();
                        cmd.Parameters.Add("@Employee_Gender", SqlDbType.NVarChar).Value = Employee_Gender.Trim();
                        cmd.Parameters.Add("@Commision", SqlDbType.NVarChar).Value = Commission.Trim();
                        cmd.Parameters.Add("@Status", SqlDbType.NVarChar).Value = Employee_Status.Trim();
                        cmd.CommandType = CommandType.Text;
                        // Reopened here because it was closed right after the existence check.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // Errors are shown per row, and the finally block closes the connection so the
                // next row can open it again.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The same confirmation guards all three close paths: this button, the toolbar button
            // and Esc.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form receives Esc even while a child control has focus.
        /// </summary>
        private void ImportExportEmployee_KeyDown(object sender, KeyEventArgs e)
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
