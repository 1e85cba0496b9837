/*
 * Collects the criteria for a bill or item-utilisation report and hands them to the report form or
 * to an Excel export. On load it reads the session, firm and a date from the owning window's
 * title, fills the POS codes for that firm and reads an output folder from an INI file;
 * btnOk_Click and the export rely on these fields. F1/F2 and the help icons open a bill lookup
 * list, and PassValue/PassValue1 let another form write a chosen bill number back into the range
 * boxes. GENERATEEXCEL rebuilds a header-only template workbook, and btnGENERATE_Click fills a
 * dated copy of it with billing rows chosen by date range, optionally narrowed by bill range.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Data.SqlClient;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Data.SqlTypes;
using System.Globalization;
using Zen.Barcode;

namespace POS
{
    public partial class ItemUtilization : Form
    {
        /// <summary>
        /// One adapter is reused by every query, and each new DataSet replaces the last, so values
        /// must be read from ds before the next Fill.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// dsIGST holds the per-row VAT lookup so the export can query while still walking the rows
        /// in ds.
        /// </summary>
        DataSet ds, dsIGST;
        DataRow dr;
        DataTable dt;
        SqlCommand cmd;
        /// <summary>
        /// Shared loop counters for the export loops: i is the result row, j the result column.
        /// </summary>
        int i, j;
        /// <summary>
        /// Replaced in the constructor by a connection built from DataLAccess's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// session and firm come from the owner's title in Load, path from the INI file, and
        /// poscode, date and date1 from btnOk_Click. data and obillno are scratch values for the
        /// cell being written.
        /// </summary>
        public string poscode, frmBill, toBill, date, date1, type, session, firm, tds, str, header, rphead, active, path, data, obillno;

        /// <summary>
        /// Matches the report form's IUData. Paper type is passed as the ComboBox itself rather
        /// than its text.
        /// </summary>
        public delegate void delPassData(string pos, string fbill, string tbill, string dt, string dt1, string tptds, ComboBox papertype,string ssn,string fm);
        /// <summary>
        /// Matches ListofUser.TXTFData: a mode string ("From Bill for IU" or "To Bill for IU"), the
        /// POS combo, session and firm.
        /// </summary>
        public delegate void delPASSBILL(string text, ComboBox pos, string ssn,string fm);

        /// <summary>
        /// The shared connection must exist before InitializeComponent, because the Load handler it
        /// wires up queries through con. SqlDataAdapter.Fill opens a closed connection and closes
        /// it again afterwards.
        /// </summary>
        public ItemUtilization()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Puts the picked bill into both range boxes, so one pick gives a single-bill range, then
        /// moves focus to To Bill so the user can widen it.
        /// </summary>
        public void PassValue(string code, string desc)
        {
            cmbFrmBill.Text = code;
            cmbToBill.Text = code;
            cmbToBill.Focus();
        }

        /// <summary>
        /// Changes only the upper end of the range and leaves From Bill alone.
        /// </summary>
        public void PassValue1(string code, string desc)
        {
            cmbToBill.Text = code;
            cmbToBill.Focus();
        }

        /// <summary>
        /// Expects Owner to be a Login form whose title embeds session, firm and date. A different
        /// owner type, or no owner, throws; the general catch reports it.
        /// </summary>
        private void ItemUtilizationReport_Load(object sender, EventArgs e)
        {
            try
            {
                Login f1 = (Login)Owner;

                String Title = Owner.Text;
                // Takes the text from the second dash of the first "--" onward. If there is no
                // "--", IndexOf gives -1 and the +1 makes this the whole title. A title containing
                // "--7-8" leaves "-7-8", and the regex then yields session "7-8".
                var demo = Title.Substring(Title.IndexOf("--") + 1);
                var x = new Regex("(\\d+)[-](\\d+)");
                var s = x.Match(demo);
                // A failed Match has an empty Value, so session becomes "" when the title has no
                // digit-dash-digit run.
                session = s.Value;

                // Lazily captures the text between "->" and the first "-@-" after it. For "->  X Y
                // -@-" the trimmed firm is "X Y".
                String fromString = "->(.*?)-@-";

                var output = System.Text.RegularExpressions.Regex.Match(Title, fromString);
                firm = output.Groups[1].Value.Trim();

                // Hands the first digits/digits/digits run in the title, or "" if none, to
                // ReportCriteria.Dates along with both pickers.
                Regex dateregex = new Regex("(\\d+)[/](\\d+)[/](\\d+)");
                Match match1 = dateregex.Match(Title);
                POS.Class.ReportCriteria.Dates(match1.Value, dateFRM, dateTO);

                // Lists only the POS codes registered for the firm parsed above.
                var firms = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(firms, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                // With no rows the combo stays unbound and empty, so later POS filters receive an
                // empty code.
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    // Selecting the first code means cmbPOS.Text is never blank when at least one
                    // code exists.
                    cmbPOS.SelectedIndex = 0;
                }
                // Output folder for the Excel export is read from key PATH in section BSET.
                POS.Class.IniFile IniFile = new POS.Class.IniFile("C:\\RENTARO\\BPLUS.ini");
                path = IniFile.IniReadValue("BSET", "PATH");


                cmbFrmBill.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Swallows every typed character, so the POS code can change only by picking from the
        /// list.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete raises no KeyPress, so it is handled separately here alongside Backspace.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)   //only allow the value to be chosen from the combobox, no alteration is allowed
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Snapshots the criteria into public fields. Dates are the pickers' display text in the
        /// "dd MMMM yyyy" custom format, not DateTime values.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                poscode = cmbPOS.Text.Trim();
                frmBill = cmbFrmBill.Text.Trim();
                toBill = cmbToBill.Text.Trim();
                date = dateFRM.Text;
                date1 = dateTO.Text;
                if (rbtnSUMM.Checked == true)
                {
                    tds = "Summary";
                }
                else
                {
                    tds = "Detailed";
                }

                // A new report form is created on every click, so several reports can be open at
                // once.
                POS.Report.ItemUtilizationForm ui = new Report.ItemUtilizationForm();
                delPassData del = new delPassData(ui.IUData);
                // Data is pushed into the report form through IUData before Show.
                del.Invoke(poscode, frmBill, toBill, date, date1, tds,cmbPaperType,session,firm);
                ui.Show();
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Close button, toolbar Close and Escape all ask the same OK/Cancel question before
        /// closing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {

        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control.
        /// </summary>
        private void ItemUtilization_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dialog = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dialog == DialogResult.OK)
                    this.Close();
                else if (dialog == DialogResult.Cancel)
                    return;
            }

            // Enter moves to the next control in tab order, wrapping at the end: POS, From Bill,
            // To Bill, From Date, To Date, Paper Type, OK, Close.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true; // suppress the `ding` alert sound
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            // F1 opens the lookup list in "From Bill" mode. It passes cmbPOS itself, so the list
            // sees the current POS selection. TXTFData runs before Show.
            if (e.KeyCode == Keys.F1)
            {
                str = "From Bill for IU";
                ListofUser f = new ListofUser(this);
                delPASSBILL del = new delPASSBILL(f.TXTFData);
                del.Invoke(str, cmbPOS, session,firm);
                f.Owner = this;
                f.Show();
            }
            // F2 does the same in "To Bill" mode.
            if (e.KeyCode == Keys.F2)
            {
                str = "To Bill for IU";
                ListofUser f = new ListofUser(this);
                delPASSBILL del = new delPASSBILL(f.TXTFData);
                del.Invoke(str, cmbPOS, session,firm);
                f.Owner = this;
                f.Show();
            }
        }

        private void ItemUtilization_FormClosed(object sender, FormClosedEventArgs e)
        {
            Login f1 = (Login)Owner;
        }

        /// <summary>
        /// Help icon beside From Bill opens the same lookup as F1.
        /// </summary>
        private void pbFBILL_Click(object sender, EventArgs e)
        {
            str = "From Bill for IU";
            ListofUser f = new ListofUser(this);
            delPASSBILL del = new delPASSBILL(f.TXTFData);
            del.Invoke(str, cmbPOS, session,firm);
            f.Owner = this;
            f.Show();    
        }

        /// <summary>
        /// Help icon beside To Bill opens the same lookup as F2.
        /// </summary>
        private void pbTBILL_Click(object sender, EventArgs e)
        {
            str = "To Bill for IU";
            ListofUser f = new ListofUser(this);
            delPASSBILL del = new delPASSBILL(f.TXTFData);
            del.Invoke(str, cmbPOS, session,firm);
            f.Owner = this;
            f.Show();
        }

        /// <summary>
        /// Writes BSALEREPORT.xlsx into the configured folder with 26 heading cells and nothing
        /// else. The export then uses it as its template, and the headings line up by position with
        /// the 26 columns of the billing queries.
        /// </summary>
        private void GENERATEEXCEL()
        {
            try
            {
                // Creates the folder and any missing parents; if it already exists this does
                // nothing.
                Directory.CreateDirectory(path);  //Create Directory if no such Directory Exist 
                DirectoryInfo d = new DirectoryInfo(path);
                if (!d.Exists) //Checking Existance
                {
                    MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                }
                //Create an EMPTY Excel File in Output Folder

                FileInfo newFile = new FileInfo(d.FullName + "\\BSALEREPORT.xlsx");
                // The old template is deleted so the package starts empty. If the file is open in
                // Excel, Delete throws and the general catch shows the "might be open" message.
                if (newFile.Exists)
                {
                    newFile.Delete();
                    newFile = new FileInfo(d.FullName + "\\BSALEREPORT.xlsx");
                }
                using (ExcelPackage package = new ExcelPackage(newFile))
                {
                    // A single sheet, so the export's Worksheets[1] refers to this sheet.
                    ExcelWorksheet workSheet = package.Workbook.Worksheets.Add("TSR");

                    workSheet.Cells[1, 1].Value = "Order No.";
                    workSheet.Cells[1, 2].Value = "Order Date";
                    workSheet.Cells[1, 3].Value = "Inv Date";
                    workSheet.Cells[1, 4].Value = "Inv No.";
                    workSheet.Cells[1, 5].Value = "Party Name";
                    workSheet.Cells[1, 6].Value = "Add One";
                    workSheet.Cells[1, 7].Value = "Add Two";
                    workSheet.Cells[1, 8].Value = "City";
                    workSheet.Cells[1, 9].Value = "State";
                    workSheet.Cells[1, 10].Value = "Country";
                    workSheet.Cells[1, 11].Value = "PinCode";
                    workSheet.Cells[1, 12].Value = "Mobile No.";
                    workSheet.Cells[1, 13].Value = "Email Id";
                    workSheet.Cells[1, 14].Value = "PAN No.";
                    workSheet.Cells[1, 15].Value = "GSTIN No.";
                    workSheet.Cells[1, 16].Value = "Particular";
                    workSheet.Cells[1, 17].Value = "GST (%)";
                    workSheet.Cells[1, 18].Value = "Rate";
                    workSheet.Cells[1, 19].Value = "Quantity";
                    workSheet.Cells[1, 20].Value = "Discount";
                    workSheet.Cells[1, 21].Value = "Amount";
                    workSheet.Cells[1, 22].Value = "IGST";
                    workSheet.Cells[1, 23].Value = "CGST";
                    workSheet.Cells[1, 24].Value = "SGST";
                    workSheet.Cells[1, 25].Value = "Inv Amount";
                    workSheet.Cells[1, 26].Value = "Narration";

                    // Styles A1:Z1, the 26 heading cells.
                    using (ExcelRange Rng = workSheet.Cells[1, 1, 1, 26])
                    {
                        Rng.Style.Font.Bold = true;
                        Rng.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        Rng.Style.Fill.BackgroundColor.SetColor(Color.Azure);
                        Rng.Style.Font.Color.SetColor(Color.Black);
                    }
                    // Uses Excel header codes: &24 sets the font size, &U underlines, and the
                    // quoted part names the font.
                    workSheet.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" Tally Sale Report";

                    // Add the page number to the footer plus the total number of pages
                    workSheet.HeaderFooter.OddFooter.RightAlignedText =
                        string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                    // Add the sheet name to the footer
                    workSheet.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                    // Add the file path to the footer
                    workSheet.HeaderFooter.OddFooter.LeftAlignedText = ExcelHeaderFooter.FilePath + ExcelHeaderFooter.FileName;

                    package.Workbook.Properties.Title = "Inventory";
                    package.Workbook.Properties.Author = "IXRORIO";
                    package.Workbook.Properties.Comments = "This excel sheet for Tally Sale Report";
                    // Set the company property
                    package.Workbook.Properties.Company = "TELRONO";

                    package.Save();
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Any non-SQL failure, not only a locked file, ends up with this message.
                MessageBox.Show("Excel Sheet might be open");
                ex.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the template first, so every export starts from fresh headings. Only Summary
        /// mode writes data.
        /// </summary>
        private void btnGENERATE_Click(object sender, EventArgs e)
        {
            try
            {
                GENERATEEXCEL();

                if (rbtnSUMM.Checked == true)
                {
                    // Reads the POS's "Item Utilization Report" flag. poscode is set only by
                    // btnOk_Click, so before OK is pressed it is null and "" is sent.
                    var report = "select Active from APOS_ARAttributes where POS_Code=@POS_Code and Attributes='Item Utilization Report'";
                    da = new SqlDataAdapter(report, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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
                    // A bit column converts to "True" or "False", so the flag is compared as text.
                    if (active == "True")
                    {
                        var rpheader = "select Report_Header from APOS_AllHeader where POS_Code=@POS_Code";
                        da = new SqlDataAdapter(rpheader, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode ?? "");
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

                    // Built from the date strings captured in btnOk_Click.
                    header = "BILL HISTORY FROM " + date + " to " + date1;

                    // If either bill box is empty, rows are filtered only by POS, date range,
                    // session and firm. Otherwise the bill range applies too.
                    if (String.IsNullOrEmpty(cmbFrmBill.Text) || String.IsNullOrEmpty(cmbToBill.Text))
                    {
                        // Bill_No and Date are each selected twice to fill Order No./Inv No. and
                        // Order Date/Inv Date. Cancelled, Refund and Finished bills are left out.
                        // The picker text is converted by SQL Server with style 103.
                        var qrylog = "SELECT APOS_Billing.Bill_No,APOS_Billing.Date,APOS_Billing.Date,APOS_Billing.Bill_No,APOS_Customer.Cust_Name as Expr2,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_TINNo, APOS_Billing.Item_Description,APOS_Billing.VAT_Percentage,APOS_Billing.Item_Rate, APOS_Billing.Quantity,APOS_Billing.Discount, APOS_Billing.NetAmount,APOS_Billing.Tax_Code,APOS_Billing.VT_Value,APOS_Billing.ST_Value,APOS_BillPrint.Amount,APOS_BillPrint.Remark FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No  INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code INNER JOIN APOS_Customer ON APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished' order by APOS_Billing.Date";
                        da = new SqlDataAdapter(qrylog, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFRM.Text);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTO.Text);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                        ds = new DataSet();
                        da.Fill(ds); //Dataset is the Dummy container who carry the data
                        
                        // Execution continues after this message even when the folder is missing.
                        DirectoryInfo d = new DirectoryInfo(path);
                        if (!d.Exists) //Checking Existance
                        {
                            MessageBox.Show("First click on a Blank Format then click on Import");
                        }
                        //Create an EMPTY Excel File in Output Folder

                        FileInfo templateFile = new FileInfo(d.FullName + "\\BSALEREPORT.xlsx");                        
                        // Output file name carries today's date, so a second run on the same day
                        // replaces that day's file.
                        FileInfo newFile = new FileInfo(d.FullName + "\\TSALEREPORT" + System.DateTime.Now.ToString("dd MMMM yyyy") + ".xls");
                        if (newFile.Exists)
                        {
                            newFile.Delete();
                            newFile = new FileInfo(d.FullName + "\\TSALEREPORT" + System.DateTime.Now.ToString("dd MMMM yyyy") + ".xls");
                        }
                        // The new package starts as a copy of the template, and Save writes to
                        // newFile, leaving the template unchanged.
                        using (ExcelPackage package = new ExcelPackage(newFile, templateFile))
                        {
                            ExcelWorksheet workSheet = package.Workbook.Worksheets[1];
                            // Data starts at sheet row 2, under the headings; column j goes to
                            // sheet column j+1.
                            for (i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                            {
                                // Reset for each row so the IGST lookup never uses the previous
                                // row's bill number.
                                obillno=""; 
                                for (j = 0; j <= ds.Tables[0].Columns.Count - 1; j++)
                                {
                                    data = ds.Tables[0].Rows[i].ItemArray[j].ToString();
                                    // Column 3 is the second Bill_No copy. It is captured before
                                    // column 21 needs it in the same row.
                                    if (j == 3)
                                    {
                                        obillno = data;
                                    }
                                    // Columns 1 and 2 are the two Date copies. They round-trip
                                    // through the current culture and come out as, for example,
                                    // 5.3 followed by the four-digit year.
                                    if (j == 1 || j == 2)
                                    {
                                        data = Convert.ToDateTime(data).ToString("d.M.yyyy", CultureInfo.InvariantCulture);
                                    }
                                    // Column 21 is Tax_Code, written under the "IGST" heading. For
                                    // the four IGST codes it is replaced by the VAT of the first
                                    // matching row for this bill; any other code leaves the cell
                                    // blank.
                                    if (j == 21)
                                    {
                                        if (data == "IGST5" || data == "IGST12" || data == "IGST18" || data == "IGST28")
                                        {
                                            var qryIgst = "SELECT APOS_Billing.VAT from APOS_Billing where APOS_Billing.Bill_No=@Bill_No and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished'";
                                            da = new SqlDataAdapter(qryIgst, con);
                                            da.SelectCommand.Parameters.AddWithValue("@Bill_No", obillno ?? "");
                                            da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                                            dsIGST = new DataSet();
                                            da.Fill(dsIGST);
                                            if (dsIGST.Tables[0].Rows.Count > 0)
                                            {
                                                data = dsIGST.Tables[0].Rows[0]["VAT"].ToString();
                                            }
                                            else
                                            {
                                                data = "";
                                            }
                                        }
                                        else
                                        {
                                            data = "";
                                        }
                                    }
                                    // Every value is written as a string, dates and amounts
                                    // included.
                                    workSheet.Cells[i + 2, j + 1].Value = data;

                                }
                            }

                            // Opens the saved sheet in normal view rather than page layout.
                            workSheet.View.PageLayoutView = false;

                            package.Save();
                            MessageBox.Show("EXCEL GENERATED SUCCESSFULLY");
                        }
                    }
                    else
                    {
                        // Splits each bill number at its first digit: the prefix is compared as
                        // text and the rest as an integer. From "AB7" to "AB12" matches "AB10",
                        // which a plain text comparison would exclude. A bill number with no digit
                        // makes LEFT get length -1, and the resulting SQL error is shown by the
                        // catch. Unlike the date-only query, this one has no ORDER BY.
                        var qry = "SELECT APOS_Billing.Bill_No,APOS_Billing.Date,APOS_Billing.Date,APOS_Billing.Bill_No,APOS_Customer.Cust_Name as Expr2,APOS_Customer.Cust_Address,APOS_Customer.Cust_Locality,APOS_Customer.Cust_City,APOS_Customer.Cust_State,APOS_Customer.Cust_Country,APOS_Customer.Cust_PinCode,APOS_Customer.Cust_MobileNo,APOS_Customer.Cust_EmailId,APOS_Customer.Cust_PANNO,APOS_Customer.Cust_TINNo, APOS_Billing.Item_Description,APOS_Billing.VAT_Percentage,APOS_Billing.Item_Rate, APOS_Billing.Quantity,APOS_Billing.Discount, APOS_Billing.NetAmount,APOS_Billing.Tax_Code,APOS_Billing.VT_Value,APOS_Billing.ST_Value,APOS_BillPrint.Amount,APOS_BillPrint.Remark FROM APOS_Billing INNER JOIN APOS_BillPrint on APOS_Billing.Bill_No=APOS_BillPrint.Bill_No  INNER JOIN APOS_CustBill on APOS_Billing.Bill_No=APOS_CustBill.Bill_No and APOS_Billing.POS_Code=APOS_CustBill.POS_Code INNER JOIN APOS_Customer ON APOS_Billing.Cust_Code=APOS_Customer.Cust_Code where LEFT(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No)-1) between LEFT(@FromBill,PATINDEX('%[0-9]%',@FromBill)-1) and LEFT(@ToBill,PATINDEX('%[0-9]%',@ToBill)-1) and CONVERT(INT,SUBSTRING(APOS_Billing.Bill_No,PATINDEX('%[0-9]%',APOS_Billing.Bill_No),LEN(APOS_Billing.Bill_No))) between CONVERT(INT,SUBSTRING(@FromBill,PATINDEX('%[0-9]%',@FromBill),LEN(@FromBill))) and CONVERT(INT,SUBSTRING(@ToBill,PATINDEX('%[0-9]%',@ToBill),LEN(@ToBill))) and APOS_Billing.POS_Code=@POS_Code and APOS_Billing.Date between Convert(DateTime,@FromDate,103) and Convert(DateTime,@ToDate,103) and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished'";
                        da = new SqlDataAdapter(qry, con);
                        da.SelectCommand.Parameters.AddWithValue("@FromBill", cmbFrmBill.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@ToBill", cmbToBill.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@FromDate", dateFRM.Text);
                        da.SelectCommand.Parameters.AddWithValue("@ToDate", dateTO.Text);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                        ds = new DataSet();
                        da.Fill(ds); //Dataset is the Dummy container who carry the data
                        {
                            // Same folder check as the date-only branch; it also continues after
                            // the message.
                            DirectoryInfo d = new DirectoryInfo(path);
                            if (!d.Exists) //Checking Existance
                            {
                                MessageBox.Show("First click on a Blank Format then click on Import");
                            }
                            //Create an EMPTY Excel File in Output Folder

                            {
                                FileInfo templateFile = new FileInfo(d.FullName + "\\BSALEREPORT.xlsx");
                                // Same dated output name, so this branch also replaces that day's
                                // file.
                                FileInfo newFile = new FileInfo(d.FullName + "\\TSALEREPORT" + System.DateTime.Now.ToString("dd MMMM yyyy") + ".xls");

                                if (newFile.Exists)
                                {
                                    newFile.Delete();
                                    newFile = new FileInfo(d.FullName + "\\TSALEREPORT" + System.DateTime.Now.ToString("dd MMMM yyyy") + ".xls");
                                }

                                // Same template copy as the date-only branch.
                                using (ExcelPackage package = new ExcelPackage(newFile, templateFile))
                                {
                                    ExcelWorksheet workSheet = package.Workbook.Worksheets[1];
                                    // The cell loop matches the date-only branch: column 3
                                    // supplies the bill number, columns 1–2 are reformatted, and
                                    // column 21 becomes the IGST VAT or blank.
                                    for (i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                                    {
                                        obillno = "";
                                        for (j = 0; j <= ds.Tables[0].Columns.Count - 1; j++)
                                        {
                                            data = ds.Tables[0].Rows[i].ItemArray[j].ToString();
                                            if (j == 3)
                                            {
                                                obillno = data;
                                            }
                                            if (j == 1 || j == 2)
                                            {
                                                data = Convert.ToDateTime(data).ToString("d.M.yyyy", CultureInfo.InvariantCulture);
                                            }
                                            // One extra query runs for each row with an IGST tax
                                            // code.
                                            if (j == 21)
                                            {
                                                if (data == "IGST5" || data == "IGST12" || data == "IGST18" || data == "IGST28")
                                                {
                                                    var qryIgst = "SELECT APOS_Billing.VAT from APOS_Billing where APOS_Billing.Bill_No=@Bill_No and APOS_Billing.Session=@Session and APOS_Billing.Firm=@Firm and APOS_Billing.Bill_Status<>'Cancelled' and APOS_Billing.Bill_Status<>'Refund' and APOS_Billing.Bill_Status<>'Finished'";
                                                    da = new SqlDataAdapter(qryIgst, con);
                                                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", obillno ?? "");
                                                    da.SelectCommand.Parameters.AddWithValue("@Session", session ?? "");
                                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? "");
                                                    dsIGST = new DataSet();
                                                    da.Fill(dsIGST);
                                                    if (dsIGST.Tables[0].Rows.Count > 0)
                                                    {
                                                        data = dsIGST.Tables[0].Rows[0]["VAT"].ToString();
                                                    }
                                                    else
                                                    {
                                                        data = "";
                                                    }
                                                }
                                                else
                                                {
                                                    data = "";
                                                }
                                            }
                                            workSheet.Cells[i + 2, j + 1].Value = data;
                                        }
                                    }

                                    workSheet.View.PageLayoutView = false;

                                    package.Save();
                                    MessageBox.Show("EXCEL GENERATED SUCCESSFULLY");
                                }
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                // Unlike btnOk_Click, failures here show the full exception text.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Blocks typing, so paper type stays "A4" or "THERMAL-3" unless another entry is picked.
        /// </summary>
        private void cmbPaperType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Only Delete is handled here; Backspace produces a KeyPress, which the handler above
        /// swallows.
        /// </summary>
        private void cmbPaperType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)   //only allow the value to be chosen from the combobox, no alteration is allowed
            {
                e.Handled = true;
            }
        }
    }
}
