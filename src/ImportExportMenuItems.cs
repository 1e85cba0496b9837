/*
 * Imports, exports and templates a 25-column menu item workbook for the firm named in the owner
 * window's caption. Load reads the firm and session out of that caption. Blank writes an empty
 * "Inventory" sheet holding only the header row. Export copies that sheet to Import.xlsx and fills
 * it from a three-table join. Import reads a chosen workbook row by row; every lookup against the
 * master tables must pass before the row is upserted into the item master, the temp rate table and
 * the purchase master, in that order. All database work shares one connection and one command
 * field, each opened and closed around a single statement.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Drawing;
using ExcelDataReader;
using System.IO;
using System.Text;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;

namespace POS
{
    public partial class ImportExportMenuItems : Form
    {
        /// <summary>
        /// Shared by every query in the form and replaced before each statement, so it only ever
        /// holds the most recent command.
        /// </summary>
        SqlCommand cmd;

        /// <summary>
        /// Only used in the constructor, to supply the connection string that `con` copies.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        /// <summary>
        /// Reused for the attribute lookups, the per-row location lookup and the export query; each
        /// use builds a fresh DataSet first, so no earlier result survives into the next use.
        /// </summary>
        DataSet ds;
        DataSet dssrchcust, dsallow, dsassignloc;

        /// <summary>
        /// Holds the text of the cell most recently written by Export; it has no meaning outside
        /// that loop.
        /// </summary>
        public string data;
        /// <summary>
        /// `effectfrom` is the date found in the owner caption. `expirydate` is either that same
        /// date or that date plus two months. Both are set at the start of each import and passed
        /// to every row's inserts.
        /// </summary>
        public string Expire, expirydate, effectfrom;
        /// <summary>
        /// The location of the current import row, reset for every row before the three writes that
        /// use it.
        /// </summary>
        public string deflocation = "";
        /// <summary>
        /// Row and column counters for the Export loop; they are fields, so their values remain
        /// after the loop ends.
        /// </summary>
        public int i, j;
        public string firm;
        public string session;

        /// <summary>
        /// The string "True" or "False" as read from the "Active" column of the "Item Code as
        /// BarCode" attribute. Only the exact text "True" turns on the item-code barcode fallback.
        /// </summary>
        public string ams = "False";
        /// <summary>
        /// The same kind of string for the "Search Cust. Identifier Wise" attribute. Any value
        /// other than exactly "False" makes the expiry date two months after the caption date.
        /// </summary>
        public string searchcustid = "False";
        /// <summary>
        /// The firm's default location, used for rows whose POS code has no location of its own. It
        /// is only assigned when a default row exists, so it otherwise keeps its earlier value,
        /// which starts out empty.
        /// </summary>
        public string assignloc = "";
        /// <summary>
        /// The local machine name, passed to the attribute stored procedure so that settings can
        /// differ per machine.
        /// </summary>
        public string mname = "";
        /// <summary>
        /// Fixed to "P - Percentage" at the start of each import and written only into new purchase
        /// master rows.
        /// </summary>
        public string idisctype;

        /// <summary>
        /// The one connection every method opens and closes. Because a SqlConnection cannot be
        /// opened twice, each statement must close it before the next Open.
        /// </summary>
        SqlConnection con = new SqlConnection();

        /// <summary>
        /// Creates the data access helper's connection first, so that its connection string can be
        /// copied into `con` before the designer controls are built.
        /// </summary>
        public ImportExportMenuItems()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Blocks moving the window, so the fixed dialog stays where it was centred. The low four
        /// bits of a WM_SYSCOMMAND wParam are used by the system, so they are masked off before the
        /// comparison with SC_MOVE (0xF010 = 61456). For example, a caption drag arrives as 0xF012,
        /// and 0xF012 &amp; 0xFFF0 = 0xF010, so it is dropped too. Every other message reaches the
        /// base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages.
            switch (m.Msg)
            {
                // The WM_SYSCOMMAND message is sent when a command from the window menu is chosen.
                case 274:
                    // If the WParam corresponds to the move command.
                    if ((m.WParam.ToInt32() & 0xFFF0) == 61456)
                        return; // ignore the call.
                    break;
            }
            // Ensures the message is passed to the base class handler, and is handled as usual.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Parses the owner form's caption for the session and firm, records the machine name, and
        /// puts a default folder into the path box.
        /// </summary>
        private void ImportMenuItems_Load(object sender, EventArgs e)
        {
            // The form must be shown with an owner, for example through Show(owner) or
            // ShowDialog(owner); without one, Owner is null and Load throws here.
            string a = this.Owner.Text;
            // IndexOf returns -1 when "--" is missing, and -1 + 1 = 0, so the whole caption is
            // searched. When "--" is found, the text starts at the second dash.
            string session1 = a.Substring(a.IndexOf("--") + 1);
            // Takes the first digits-dash-digits run after that point. For example, "-12-34"
            // matches "12-34"; with no such run, the session is an empty string.
            Regex regex = new Regex(@"(\d+)[-](\d+)");
            Match match = regex.Match(session1);
            session = match.Value;

            // The lazy group captures the shortest text between "->" and the next "-@-". For
            // example, "Main ->Firm1 -@- x" gives "Firm1" after Trim.
            string pattern = @"->(.*?)-@-";
            Match result = Regex.Match(a, pattern);
            firm = result.Groups[1].Value.Trim();

            mname = System.Environment.MachineName;
            // Blank and Export treat this box as a folder. Import treats it as the path of a
            // workbook file, so Browse is normally used to pick the file before importing.
            txtFILEPATH.Text = "D:\\MenuItems";
        }

        /// <summary>
        /// Reads the "Inventory" sheet of the workbook named in the path box and writes each row
        /// into three tables. Before the loop it reads two per-machine attributes, the caption date
        /// and the firm's default location. Within the loop, a row that fails any check shows a
        /// message and returns. Rows written before that row stay in the database, and the rows
        /// after it are not read.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Makes code-page encodings available, which ExcelDataReader needs when reading older
            // binary workbooks. Registering the same provider again on later clicks is harmless.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            try
            {
                // The stored procedure returns the attribute's setting for this machine and firm.
                // Only the first row's "Active" column is used, and no row means "False".
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Search Cust. Identifier Wise");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    searchcustid = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    searchcustid = "False";
                }

                // Takes the first d/d/d run in the owner caption, such as a day/month/year date.
                // With no match, both dates become empty strings.
                string b = this.Owner.Text;
                Regex regexx = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match matchh = regexx.Match(b);
                effectfrom = matchh.ToString();
                if (searchcustid == "False")
                {
                    expirydate = matchh.ToString();
                }
                else
                {
                    // Parses with the current culture and adds two months. A caption date that
                    // does not parse throws here and ends the import through the general catch.
                    expirydate = DateTime.Parse(matchh.ToString()).AddMonths(2).ToString();
                }

                //Assigned location
                string assloc = "select Location from APOS_DefaultLocation where Firm=@Firm";
                // Reads the firm-wide default location used for POS codes that have no location
                // assignment.
                da = new SqlDataAdapter(assloc, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsassignloc = new DataSet();
                da.Fill(dsassignloc, "APOS_DefaultLocation");
                if (dsassignloc.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = dsassignloc.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }

                // When this attribute reads "True", a row with no barcode uses its item code as
                // the barcode.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Item Code as BarCode");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ams = ds.Tables[0].Rows[0]["Active"].ToString();
                }
                else
                {
                    ams = "False";
                }

                // These locals are reassigned for every row, so nothing from one row carries into
                // the next except values the row overwrites.
                string Item_Code = "";
                string Description = "";
                string Short_Code = "";
                string MRP = "";
                string Cost = "";
                string Category = "";
                string GroupCode = "";
                string Brand = "";
                string Tax = "";
                string BarCode = "";
                string bcp = "";
                string Alias = "";
                string EANC = "";
                string UOM = "";
                string HSNCode = "";
                string Taxtype = "";
                string Code = "";
                string manufact = "";
                string cessper = "";
                string suppcode = "";
                string Size = "";
                string Opening_Balance = "";
                string Rate = "";
                string Rate_S = "";
                string Rate_T = "";
                string QOH = "";
                string Free_Qty = "";
                string FQOH = "";
                string ReOrder_Qty = "";
                string ReOrder_Level = "";
                string Minimum_Level = "";
                string Maximum_Level = "";
                string Active = "";
                string Tax_Type = "";
                idisctype = "P - Percentage";

                // Opens the file read-only but allows other processes to keep it open for reading
                // or writing. A missing file or a folder path throws here and is reported as an
                // invalid file.
                using (FileStream stream = new FileStream(txtFILEPATH.Text.Trim(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // With a header row, the first worksheet row becomes the column names, so
                        // the data rows start at worksheet row 2 and the columns are read by
                        // position.
                        var conf = new ExcelDataSetConfiguration
                        {
                            ConfigureDataTable = (_) => new ExcelDataTableConfiguration
                            {
                                UseHeaderRow = true
                            }
                        };

                        var dataSet = reader.AsDataSet(conf);

                        // The sheet must be named "Inventory" as in the blank format. If it is
                        // not, the lookup returns null and the resulting exception is reported as
                        // "Not a Valid File or Format".
                        foreach (DataRow table in dataSet.Tables["Inventory"].Rows)
                        {
                            // Positions 0 to 24 follow the 25 headers written by Blank and Export
                            // in the same order. ToString turns an empty cell (DBNull) into "".
                            Item_Code = table[0]?.ToString();
                            Description = table[1]?.ToString();
                            Short_Code = table[2]?.ToString();
                            // A cell holding "0" is treated the same as an empty cell. For
                            // example, a Short Code of "0" is stored as "".
                            if (String.IsNullOrEmpty(Short_Code) || Short_Code == "0")
                            {
                                Short_Code = "";
                            }
                            Alias = table[3]?.ToString();
                            if (String.IsNullOrEmpty(Alias) || Alias == "0")
                            {
                                Alias = "";
                            }
                            Category = table[4]?.ToString();
                            GroupCode = table[5]?.ToString();
                            Brand = table[6]?.ToString();
                            if (String.IsNullOrEmpty(Brand) || Brand == "0")
                            {
                                Brand = "";
                            }
                            UOM = table[7]?.ToString();
                            if (String.IsNullOrEmpty(UOM) || UOM == "0")
                            {
                                UOM = "";
                            }
                            Size = table[8]?.ToString();
                            if (String.IsNullOrEmpty(Size) || Size == "0")
                            {
                                Size = "";
                            }

                            // Barcode rule. With the attribute on, a blank or "0" barcode falls
                            // back to the item code: Item_Code "A100" gives BarCode "A100" and bcp
                            // "*A100*". With it off, a blank stays blank and bcp stays empty. bcp
                            // is the barcode wrapped in asterisks.
                            BarCode = table[9]?.ToString();
                            if (ams == "True")
                            {
                                if (String.IsNullOrEmpty(BarCode) || BarCode == "0")
                                {
                                    BarCode = table[0]?.ToString();
                                }
                                else
                                {
                                    BarCode = table[9]?.ToString();
                                }
                                bcp = "*" + BarCode + "*";
                            }
                            else
                            {
                                if (String.IsNullOrEmpty(BarCode) || BarCode == "0")
                                {
                                    BarCode = "";
                                    bcp = "";
                                }
                                else
                                {
                                    BarCode = table[9]?.ToString();
                                    bcp = "*" + BarCode + "*";
                                }
                            }

                            // EAN code, HSN and manufacturer use the same blank-or-"0"-means-empty
                            // rule.
                            EANC = table[10]?.ToString();
                            if (String.IsNullOrEmpty(EANC) || EANC == "0")
                            {
                                EANC = "";
                            }
                            HSNCode = table[11]?.ToString();
                            if (String.IsNullOrEmpty(HSNCode) || HSNCode == "0")
                            {
                                HSNCode = "";
                            }
                            manufact = table[12]?.ToString();
                            if (String.IsNullOrEmpty(manufact) || manufact == "0")
                            {
                                manufact = "";
                            }
                            // MRP, cost and the quantity and rate columns are passed on as text
                            // without normalisation. Only the opening balance and free quantity
                            // are checked for being numeric, further below.
                            MRP = table[13]?.ToString();
                            Cost = table[14]?.ToString();
                            // Purchase tax type: blank or "0" becomes "NT". The long form is then
                            // derived from it: "NT" gives "NT-NonTaxable", and any other text,
                            // such as "T", gives "T-Taxable".
                            Taxtype = table[15]?.ToString();
                            if (String.IsNullOrEmpty(Taxtype) || Taxtype == "0")
                            {
                                Taxtype = "NT";
                            }
                            else
                            {
                                Taxtype = table[15]?.ToString();
                            }
                            if (String.IsNullOrEmpty(Taxtype) || Taxtype == "0")
                            {
                                Tax_Type = "NT-NonTaxable";
                            }
                            else
                            {
                                if (Taxtype == "NT")
                                {
                                    Tax_Type = "NT-NonTaxable";
                                }
                                else
                                {
                                    Tax_Type = "T-Taxable";
                                }
                            }
                            Opening_Balance = table[16]?.ToString();
                            Free_Qty = table[17]?.ToString();
                            Rate = table[18]?.ToString();
                            Rate_S = table[19]?.ToString();
                            Rate_T = table[20]?.ToString();
                            // A blank or "0" tax code becomes "NT", which must then exist as a tax
                            // structure code.
                            Tax = table[21]?.ToString();
                            if (String.IsNullOrEmpty(Tax) || Tax == "0")
                            {
                                Tax = "NT";
                            }
                            // Cess percent defaults to the text "0" rather than empty.
                            cessper = table[22]?.ToString();
                            if (String.IsNullOrEmpty(cessper) || cessper == "0")
                            {
                                cessper = "0";
                            }
                            suppcode = table[23]?.ToString();
                            if (String.IsNullOrEmpty(suppcode) || suppcode == "0")
                            {
                                suppcode = "";
                            }
                            // POS code, the key that links the item master, the temp rate table
                            // and the location assignment.
                            Code = table[24]?.ToString();
                            if (String.IsNullOrEmpty(Code) || Code == "0")
                            {
                                Code = "";
                            }

                            // Fixed values for the item master row. Stock levels start at zero,
                            // the item is active ("Y") and is marked not expiring ("N").
                            QOH = "0";
                            FQOH = "0";
                            ReOrder_Qty = "0";
                            ReOrder_Level = "0";
                            Minimum_Level = "0";
                            Maximum_Level = "0";
                            Active = "Y";
                            Expire = "N";

                            //Check POS Code
                            con.Open();
                            // Existence check only. HasRows is read and the rows themselves are
                            // not. Closing the connection right after also closes the open reader,
                            // which is needed before the next Open on the same connection.
                            string chkpos = "select POS_Code from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(chkpos, con);
                            cmd.Parameters.AddWithValue("@POS_Code", Code);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            bool posexist = dr1 != null && dr1.HasRows;
                            con.Close();

                            //Check Item Group
                            con.Open();
                            // The group and the category are looked up without a Firm filter, so a
                            // group or category under any firm passes.
                            string chkig = "select GroupCode from APOS_Group_Master where GroupCode=@GroupCode";
                            cmd = new SqlCommand(chkig, con);
                            cmd.Parameters.AddWithValue("@GroupCode", GroupCode);
                            SqlDataReader dr2 = cmd.ExecuteReader();
                            bool igexist;
                            if (dr2 != null)
                            {
                                igexist = dr2.HasRows;
                            }
                            else
                            {
                                igexist = false;
                            }
                            con.Close();

                            //Check Category
                            con.Open();
                            string chkc = "select Item_Description from APOS_Item_Category_Master where Item_Description=@Item_Description";
                            cmd = new SqlCommand(chkc, con);
                            cmd.Parameters.AddWithValue("@Item_Description", Category);
                            SqlDataReader dr3 = cmd.ExecuteReader();
                            bool cexist;
                            if (dr3 != null)
                            {
                                cexist = dr3.HasRows;
                            }
                            else
                            {
                                cexist = false;
                            }
                            con.Close();

                            //Check Tax Code
                            con.Open();
                            // Tax, UOM and brand count as present when blank. After the defaults
                            // above, only UOM and brand can actually be blank here.
                            bool tstructexist = false;
                            if (string.IsNullOrEmpty(Tax))
                            {
                                tstructexist = true;
                            }
                            else
                            {
                                string chktscode = "select Tax_Code from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
                                cmd = new SqlCommand(chktscode, con);
                                cmd.Parameters.AddWithValue("@Tax_Structure_Code", Tax);
                                SqlDataReader dr4 = cmd.ExecuteReader();
                                tstructexist = dr4 != null && dr4.HasRows;
                            }
                            con.Close();

                            //Checking UOM Code
                            con.Open();
                            bool uomexist = false;
                            if (string.IsNullOrEmpty(UOM))
                            {
                                uomexist = true;
                            }
                            else
                            {
                                string chkuom = "select UOM_Code from AUTO_UOM where UOM_Code=@UOM_Code";
                                cmd = new SqlCommand(chkuom, con);
                                cmd.Parameters.AddWithValue("@UOM_Code", UOM);
                                SqlDataReader dr5 = cmd.ExecuteReader();
                                uomexist = dr5 != null && dr5.HasRows;
                            }
                            con.Close();

                            //Checking Brand
                            con.Open();
                            bool brandexist = false;
                            if (string.IsNullOrEmpty(Brand))
                            {
                                brandexist = true;
                            }
                            else
                            {
                                string chkbd = "select Brand_Description from APOS_Brand where Brand_Description=@Brand";
                                cmd = new SqlCommand(chkbd, con);
                                cmd.Parameters.AddWithValue("@Brand", Brand);
                                SqlDataReader dr6 = cmd.ExecuteReader();
                                brandexist = dr6 != null && dr6.HasRows;
                            }
                            con.Close();

                            // The checks run in a fixed order: POS code, tax, UOM, brand, group,
                            // category, numbers, blank POS code. The first failure shows its
                            // message and ends the whole import.
                            if (posexist != true)
                            {
                                System.Windows.Forms.MessageBox.Show("POS Code " + Code + " not Found please create POS Code");
                                return;
                            }
                            if (tstructexist != true)
                            {
                                System.Windows.Forms.MessageBox.Show("Tax Code " + Tax + " not Found please create Tax Code");
                                return;
                            }
                            if (uomexist != true)
                            {
                                System.Windows.Forms.MessageBox.Show("UOM Code " + UOM + " not Found please create UOM Code");
                                return;
                            }
                            if (brandexist != true)
                            {
                                System.Windows.Forms.MessageBox.Show("Brand " + Brand + " not Found please create Brand");
                                return;
                            }
                            if (igexist != true)
                            {
                                System.Windows.Forms.MessageBox.Show("Item Group " + GroupCode + " not Found please create Item Group");
                                return;
                            }
                            if (cexist != true)
                            {
                                System.Windows.Forms.MessageBox.Show("Item Category " + Category + " not Found please create Item Category");
                                return;
                            }
                            double obqty, fqty;
                            if (!double.TryParse(Opening_Balance, out obqty) || !double.TryParse(Free_Qty, out fqty))
                            {
                                System.Windows.Forms.MessageBox.Show("Opening Balance or Free Qty of Item " + Item_Code + " is not a valid number");
                                return;
                            }
                            if (String.IsNullOrEmpty(Code))
                            {
                                System.Windows.Forms.MessageBox.Show("POS Code can't Blank");
                                return;
                            }

                            //Checking Location
                            string location = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                            // The POS code's own location is used when it has one; otherwise the
                            // firm default read before the loop is used.
                            da = new SqlDataAdapter(location, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", Code);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "APOS_LocationAssign");
                            if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                            {
                                deflocation = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                            }
                            else
                            {
                                deflocation = assignloc;
                            }

                            // Order of writes: item master, then temp rate, then purchase master.
                            // Each method catches and shows its own errors, so a failure in one
                            // does not stop the next call or the loop.
                            insertdataintosql(Item_Code, Description, Short_Code, Alias, Category, GroupCode, Brand, UOM, MRP, EANC, BarCode, bcp,
                           Cost, Opening_Balance, Rate, Tax, Taxtype, QOH, Free_Qty, FQOH, ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level,
                           Tax_Type, Code, Expire, effectfrom, expirydate, Active, Size, HSNCode, deflocation);

                            insertdataintoTemp(Item_Code, Description, MRP, Rate, Rate_S, Rate_T, Opening_Balance,
                                Free_Qty, Cost, Taxtype, effectfrom, expirydate, Code, deflocation);

                            insertdataintopurchasemaster(Item_Code, Description, UOM, BarCode, bcp, Short_Code, Alias, Category, GroupCode, Brand, manufact, Tax, Cost, Opening_Balance,
                                QOH, Free_Qty, FQOH, Expire, expirydate, ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level, MRP, cessper, HSNCode, idisctype,
                                deflocation, suppcode);
                        }
                    }
                }
                // Shown once all rows have been processed, including when one of the three write
                // methods showed its own error on the way.
                MessageBox.Show("Menu Items Import Successfully");
            }
            catch (DataException dx)
            {
                // Both handlers show the full exception, then its message, then a generic format
                // message. The second handler also receives missing files, a missing sheet and SQL
                // errors from the lookups.
                MessageBox.Show(dx.ToString());
                MessageBox.Show(dx.Message.ToString());
                System.Windows.Forms.MessageBox.Show("Not a Valid File or Format");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                MessageBox.Show(ex.Message.ToString());
                System.Windows.Forms.MessageBox.Show("Not a Valid File or Format");
            }
        }

        /// <summary>
        /// Writes BlankFormat.xlsx into the folder named in the path box. The sheet is named
        /// "Inventory", and its header row lists the 25 columns in the order Import reads them.
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates the folder and any missing parents; if the folder already exists,
                // nothing changes.
                System.IO.Directory.CreateDirectory(txtFILEPATH.Text.Trim());
                DirectoryInfo newFldr = new DirectoryInfo(txtFILEPATH.Text.Trim());
                if (!newFldr.Exists)
                {
                    System.Windows.Forms.MessageBox.Show("Output Directory doesn't Exist.Please Create Directory on this location");
                }

                // An existing file is deleted so that the package starts empty. If the workbook is
                // open in Excel, the delete fails and the general catch reports that the sheet
                // might be open.
                FileInfo newFle = new FileInfo(newFldr.FullName + @"\BlankFormat.xlsx");
                if (newFle.Exists)
                {
                    newFle.Delete();
                    newFle = new FileInfo(newFldr.FullName + @"\BlankFormat.xlsx");
                }

                using (ExcelPackage pck = new ExcelPackage(newFle))
                {
                    // The sheet name and the column order here define the import format. Changing
                    // either requires the same change in the positional reads in Import and in the
                    // column order of the Export query.
                    ExcelWorksheet ws = pck.Workbook.Worksheets.Add("Inventory");
                    ws.Cells[1, 1].Value = "Item Code";
                    ws.Cells[1, 2].Value = "Item Description";
                    ws.Cells[1, 3].Value = "Short Code";
                    ws.Cells[1, 4].Value = "Alias Name";
                    ws.Cells[1, 5].Value = "Item Category";
                    ws.Cells[1, 6].Value = "Item Group";
                    ws.Cells[1, 7].Value = "Brand";
                    ws.Cells[1, 8].Value = "UOM";
                    ws.Cells[1, 9].Value = "Size";
                    ws.Cells[1, 10].Value = "BarCode";
                    ws.Cells[1, 11].Value = "EANCode";
                    ws.Cells[1, 12].Value = "HSN";
                    ws.Cells[1, 13].Value = "Manufacturer";
                    ws.Cells[1, 14].Value = "MRP";
                    ws.Cells[1, 15].Value = "Purchase Rate";
                    ws.Cells[1, 16].Value = "Purchase Tax";
                    ws.Cells[1, 17].Value = "Opening Balance";
                    ws.Cells[1, 18].Value = "Free Qty";
                    ws.Cells[1, 19].Value = "First Rate";
                    ws.Cells[1, 20].Value = "Second Rate";
                    ws.Cells[1, 21].Value = "Third Rate";
                    ws.Cells[1, 22].Value = "Tax";
                    ws.Cells[1, 23].Value = "CessPer";
                    ws.Cells[1, 24].Value = "Supplier Code";
                    ws.Cells[1, 25].Value = "POS Code";

                    /////Set style for header row by using custom style
                    using (ExcelRange Rng = ws.Cells[1, 1, 1, 25])
                    {
                        // The header styling covers A1 to Y1, exactly the 25 header cells.
                        Rng.Style.Font.Bold = true;
                        Rng.Style.Fill.PatternType = ExcelFillStyle.Solid;
                        Rng.Style.Fill.BackgroundColor.SetColor(Color.Azure);
                        Rng.Style.Font.Color.SetColor(Color.Black);
                    }

                    // Add the Header and Footer
                    ws.HeaderFooter.OddHeader.CenteredText = "&24&U&\"Arial,Regular Bold\" Menu Items";
                    // These are Excel header and footer codes, filled in by Excel at print time.
                    // For example, the right footer prints "Page 1 of 3".
                    ws.HeaderFooter.OddFooter.RightAlignedText = string.Format("Page {0} of {1}", ExcelHeaderFooter.PageNumber, ExcelHeaderFooter.NumberOfPages);
                    ws.HeaderFooter.OddFooter.CenteredText = ExcelHeaderFooter.SheetName;
                    // add the file path to the footer
                    ws.HeaderFooter.OddFooter.LeftAlignedText = ExcelHeaderFooter.FilePath + ExcelHeaderFooter.FileName;

                    // These values are stored as workbook document properties and do not appear on
                    // the sheet.
                    pck.Workbook.Properties.Title = "Inventory";
                    pck.Workbook.Properties.Author = "Sample Author";
                    pck.Workbook.Properties.Comments = "This excel sheet for Menu Items";
                    pck.Workbook.Properties.Company = "TELRONO";
                    pck.Save();

                    System.Windows.Forms.MessageBox.Show("Blank Format created Successfully");
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                // Any failure, such as a locked file or an invalid path, is reported as the sheet
                // possibly being open.
                MessageBox.Show("Excel Sheet might be open");
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Closes only after the user confirms with OK; Cancel keeps the form open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Replaces the path box text with the chosen file's full path. If the dialog is cancelled,
        /// the box is left unchanged.
        /// </summary>
        private void btnBROWSE_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFILEPATH.Text = dialog.FileName.ToString();
            }
        }

        /// <summary>
        /// Fills a copy of BlankFormat.xlsx, saved as Import.xlsx in the same folder, with the
        /// firm's items. The exported file therefore has the header and column order that Import
        /// reads.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The 25 selected columns match the blank format's headers one for one. Because
                // both joins are inner, an item needs a temp rate row with the same item and POS
                // code and a purchase master row with the same item code. An item with purchase
                // rows at two locations appears twice.
                string sq = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Short_Code,APOS_Item_Master.Alias_Name,APOS_Item_Master.Item_Category,APOS_Item_Master.Item_Group,APOS_Item_Master.Brand,APOS_Item_Master.UOM,APOS_Item_Master.Size,APOS_Item_Master.BarCode,APOS_Item_Master.EANCode,APOS_Item_Master.HSN,APOS_PurchaseMaster.Manufacturer,APOS_Item_Master.MRP,APOS_Item_Master.Purchase_Cost,APOS_Item_Master.Purchase_Tax,APOS_Item_Master.Opening_Balance,APOS_TempRate.Free_Qty,APOS_TempRate.Rate_F,APOS_TempRate.Rate_S,APOS_TempRate.Rate_T,APOS_Item_Master.Tax,APOS_PurchaseMaster.CESSPER,APOS_PurchaseMaster.Supplier_Code,APOS_Item_Master.POS_Code from APOS_Item_Master INNER JOIN APOS_TempRate on APOS_Item_Master.Item_Code=APOS_TempRate.Item_Code and APOS_Item_Master.POS_Code=APOS_TempRate.POS_Code INNER JOIN APOS_PurchaseMaster on APOS_Item_Master.Item_Code=APOS_PurchaseMaster.Item_Code where APOS_Item_Master.Firm=@Firm";
                da = new SqlDataAdapter(sq, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds);

                // The query has already run at this point. A missing folder shows a message, and
                // the template lookup below then fails into the catch.
                System.IO.DirectoryInfo newFldr = new DirectoryInfo(txtFILEPATH.Text.Trim());
                if (!newFldr.Exists)
                {
                    System.Windows.Forms.MessageBox.Show("First click on a Blank Format then click on Import");
                }

                // BlankFormat.xlsx must already exist in this folder, because it is used as the
                // template. Import.xlsx is deleted first so the new package is built from that
                // template.
                FileInfo existFile = new FileInfo(newFldr.FullName + @"\BlankFormat.xlsx");
                FileInfo newFle = new FileInfo(newFldr.FullName + @"\Import.xlsx");
                if (newFle.Exists)
                {
                    newFle.Delete();
                    newFle = new FileInfo(newFldr.FullName + @"\Import.xlsx");
                }

                // The package is created at Import.xlsx with the blank format's contents as its
                // starting point, so the header row and sheet name come from the template.
                using (ExcelPackage pck = new ExcelPackage(newFle, existFile))
                {
                    // Takes the worksheet at index 1 of the copied template, which holds the
                    // header row in row 1.
                    ExcelWorksheet ws = pck.Workbook.Worksheets[1];

                    // Data starts one row below the header. For example, result row 0, column 0
                    // goes to cell (2, 1), which is A2.
                    for (i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                    {
                        for (j = 0; j <= ds.Tables[0].Columns.Count - 1; j++)
                        {
                            // Every value is written as text. A DBNull becomes "", and numbers
                            // keep the format of their ToString output.
                            data = ds.Tables[0].Rows[i].ItemArray[j].ToString();
                            ws.Cells[i + 2, j + 1].Value = data;

                        }
                    }

                    // Saves the sheet in normal view rather than page layout view.
                    ws.View.PageLayoutView = false;

                    pck.Save();

                    System.Windows.Forms.MessageBox.Show("Data Exported successfully");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                System.Windows.Forms.MessageBox.Show("Please first create a blank format");
            }
        }

        protected string valid(System.Data.OleDb.OleDbDataReader myreader, int stval)
        {

            Object val = myreader[stval];

            if (val != DBNull.Value)
            {
                return val.ToString();
            }

            else
            {
                return (Convert.ToString(0));

            }



        }

        /// <summary>
        /// Upserts one rate row per item, POS code, location and firm. It checks for an existing
        /// row first, then updates or inserts. QOH is set from the opening balance in both
        /// branches. Errors are shown in a message box and not passed to the caller.
        /// </summary>
        public void insertdataintoTemp(string Item_Code, string Description, string MRP, string Rate_F, string Rate_S, string Rate_T, string Opening_Balance
            , string Free_Qty, string Purchase_Cost, string Purchase_Tax, string effectfrom, string expirydate, string POS_Code, string Location)

        {

            try
            {
                // The existence query needs an open connection. Closing it right after also closes
                // the reader, so the update or insert can open it again.
                con.Open();
                string str0 = "select Item_Code,Item_Description,MRP from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                cmd = new SqlCommand(str0, con);
                // The SqlDbType passed as the value is immediately replaced by the assignment, so
                // the parameter carries the string.
                cmd.Parameters.AddWithValue("@Item_Code", System.Data.SqlDbType.NVarChar).Value = Item_Code;
                cmd.Parameters.AddWithValue("@POS_Code", System.Data.SqlDbType.NVarChar).Value = POS_Code;
                cmd.Parameters.AddWithValue("@Location", System.Data.SqlDbType.NVarChar).Value = Location;
                cmd.Parameters.AddWithValue("@Firm", System.Data.SqlDbType.NVarChar).Value = firm;
                SqlDataReader dr0 = cmd.ExecuteReader();

                bool exist0 = dr0 != null && dr0.HasRows;

                con.Close();


                // The update changes only descriptive and rate fields. The discount codes,
                // manufacturing date and creation date set on insert are left as they were.
                if (exist0)
                {

                    con.Close();
                    string str11 = "update APOS_TempRate set Item_Description=@Item_Description, MRP=@MRP,Rate_F=@Rate_F,Rate_S=@Rate_S,Rate_T=@Rate_T,Opn_Bal=@Opn_Bal,QOH=@QOH," +
                                          "Free_Qty=@Free_Qty,Expiry_Date=@Expiry_Date,Pur_Cost=@Pur_Cost,Pur_Tax=@Pur_Tax where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(str11, con);

                    cmd.Parameters.Add("@Item_Description", System.Data.SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@MRP", System.Data.SqlDbType.NVarChar).Value = MRP;
                    cmd.Parameters.Add("@Rate_F", System.Data.SqlDbType.NVarChar).Value = Rate_F;
                    cmd.Parameters.Add("@Rate_S", System.Data.SqlDbType.NVarChar).Value = Rate_S;
                    cmd.Parameters.Add("@Rate_T", System.Data.SqlDbType.NVarChar).Value = Rate_T;
                    cmd.Parameters.Add("@Opn_Bal", System.Data.SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@QOH", System.Data.SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Free_Qty", System.Data.SqlDbType.NVarChar).Value = Free_Qty;
                    // The date string is converted to DateTime when the command runs, so it must
                    // be parseable in the current culture; an empty string fails the statement.
                    cmd.Parameters.Add("@Expiry_Date", System.Data.SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@Pur_Cost", System.Data.SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Pur_Tax", System.Data.SqlDbType.NVarChar).Value = Purchase_Tax;
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = Location;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;

                    con.Open();
                    int i = cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {

                    // An insert also sets fields the update never touches: the discount codes
                    // default to 'P' and '0', the manufacturing date is the caption date, and both
                    // audit dates are today.
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    cmd.CommandText = "insert into APOS_TempRate(Item_Code,Item_Description,MRP,MRDDISC,MRD,PMRDDISC,PMRD,Rate_F,Rate_S,Rate_T,Opn_Bal,QOH,Free_Qty,MFG_Date,Expiry_Date,Pur_Cost,Pur_Tax,CreateDate,ModifyDate,POS_Code,Location,Firm)values" +
                        "(@Item_Code,@Item_Description,@MRP,@MRDDISC,@MRD,@PMRDDISC,@PMRD,@Rate_F,@Rate_S,@Rate_T,@Opn_Bal,@QOH,@Free_Qty,@MFG_Date,@Expiry_Date,@Pur_Cost,@Pur_Tax,@CreateDate,@ModifyDate,@POS_Code,@Location,@Firm)";

                    cmd.Parameters.Add("@Item_Code", System.Data.SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Item_Description", System.Data.SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@MRP", System.Data.SqlDbType.NVarChar).Value = MRP;
                    cmd.Parameters.Add("@MRDDISC", System.Data.SqlDbType.VarChar).Value = 'P';
                    cmd.Parameters.Add("@MRD", System.Data.SqlDbType.VarChar).Value = '0';
                    cmd.Parameters.Add("@PMRDDISC", System.Data.SqlDbType.VarChar).Value = 'P';
                    cmd.Parameters.Add("@PMRD", System.Data.SqlDbType.VarChar).Value = '0';
                    cmd.Parameters.Add("@Rate_F", System.Data.SqlDbType.NVarChar).Value = Rate_F;
                    cmd.Parameters.Add("@Rate_S", System.Data.SqlDbType.NVarChar).Value = Rate_S;
                    cmd.Parameters.Add("@Rate_T", System.Data.SqlDbType.NVarChar).Value = Rate_T;
                    cmd.Parameters.Add("@Opn_Bal", System.Data.SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@QOH", System.Data.SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Free_Qty", System.Data.SqlDbType.NVarChar).Value = Free_Qty;
                    cmd.Parameters.Add("@MFG_Date", System.Data.SqlDbType.DateTime).Value = effectfrom;
                    cmd.Parameters.Add("@Expiry_Date", System.Data.SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@Pur_Cost", System.Data.SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Pur_Tax", System.Data.SqlDbType.NVarChar).Value = Purchase_Tax;
                    // The short date string for today is converted back to a date when the command
                    // executes.
                    cmd.Parameters.Add("@CreateDate", System.Data.SqlDbType.Date).Value = System.DateTime.Now.ToShortDateString();
                    cmd.Parameters.Add("@ModifyDate", System.Data.SqlDbType.Date).Value = System.DateTime.Now.ToShortDateString();
                    cmd.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = Location;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;


                    cmd.CommandType = CommandType.Text;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }


            }
            catch (SqlException ex)
            {
                // The message is shown, then the method returns normally, so the import loop
                // carries on.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }


            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Upserts the item master row keyed by item code, POS code and firm. The update writes the
        /// location, although the location is not part of the key. Descriptive fields are trimmed;
        /// codes and numbers are stored as received. Errors are shown and not passed to the caller.
        /// </summary>
        public void insertdataintosql(string Item_Code, string Description, string Short_Code, string Alias_Name, string Item_Category, string Item_Group,
        string Brand, string UOM, string MRP, string EANCode, string BarCode, string BarCode_Print, string Purchase_Cost, string Opening_Balance, string Rate,
        string Tax, string Purchase_Tax, string QOH, string Free_Qty, string FQOH, string ReOrder_Qty, string ReOrder_Level, string Minimum_Level,
        string Maximum_Level, string Tax_Type, string POS_Code, string Expire, string effectfrom, string expirydate, string Active, string size, string hsn,
        string defloc)

        {
            try
            {
                // Same existence-check pattern as the temp rate write: query, close, then open
                // again for the write.
                con.Open();
                string str0 = "select Item_Code,Description from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(str0, con);
                cmd.Parameters.AddWithValue("@Item_Code", System.Data.SqlDbType.NVarChar).Value = Item_Code;
                cmd.Parameters.AddWithValue("@POS_Code", System.Data.SqlDbType.NVarChar).Value = POS_Code;
                cmd.Parameters.AddWithValue("@Firm", System.Data.SqlDbType.NVarChar).Value = firm;
                SqlDataReader dr0 = cmd.ExecuteReader();

                bool exist0 = dr0 != null && dr0.HasRows;

                con.Close();


                if (exist0)
                {

                    con.Close();
                    // Expire, manufacturing date, expiry date and Active are set only on insert,
                    // so re-importing an existing item leaves them unchanged.
                    string str1 = "update APOS_Item_Master set Description=@Description,Short_Code=@Short_Code,Alias_Name=@Alias_Name,Item_Category=@Item_Category,Item_Group=@Item_Group," +
                                  "Brand=@Brand,UOM=@UOM,MRP=@MRP,EANCode=@EANCode,BarCode=@BarCode," +
                                  "BarCode_Print=@BarCode_Print,Purchase_Cost=@Purchase_Cost,Opening_Balance=@Opening_Balance,Rate=@Rate," +
                                  "Purchase_Tax=@Purchase_Tax,Tax=@Tax,QOH=@QOH,Free_Qty=@Free_Qty,FQOH=@FQOH," +
                                  "ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level," +
                                  "Maximum_Level=@Maximum_Level,Tax_Type=@Tax_Type,Size=@Size,HSN=@HSN,Location=@Location where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    cmd = new SqlCommand(str1, con);

                    cmd.Parameters.Add("@Description", System.Data.SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@Short_Code", System.Data.SqlDbType.NVarChar).Value = Short_Code.Trim();
                    cmd.Parameters.Add("@Alias_Name", System.Data.SqlDbType.NVarChar).Value = Alias_Name.Trim();
                    cmd.Parameters.Add("@Item_Category", System.Data.SqlDbType.NVarChar).Value = Item_Category.Trim();
                    cmd.Parameters.Add("@Item_Group", System.Data.SqlDbType.NVarChar).Value = Item_Group.Trim();
                    cmd.Parameters.Add("@Brand", System.Data.SqlDbType.NVarChar).Value = Brand.Trim();
                    cmd.Parameters.Add("@UOM", System.Data.SqlDbType.NVarChar).Value = UOM.Trim();
                    cmd.Parameters.Add("@MRP", System.Data.SqlDbType.NVarChar).Value = MRP;
                    cmd.Parameters.Add("@EANCode", System.Data.SqlDbType.NVarChar).Value = EANCode;
                    cmd.Parameters.Add("@BarCode", System.Data.SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", System.Data.SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Purchase_Cost", System.Data.SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Opening_Balance", System.Data.SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Rate", System.Data.SqlDbType.NVarChar).Value = Rate;
                    cmd.Parameters.Add("@Purchase_Tax", System.Data.SqlDbType.NVarChar).Value = Purchase_Tax;
                    cmd.Parameters.Add("@Tax", System.Data.SqlDbType.NVarChar).Value = Tax;
                    cmd.Parameters.Add("@QOH", System.Data.SqlDbType.NVarChar).Value = QOH;
                    cmd.Parameters.Add("@Free_Qty", System.Data.SqlDbType.NVarChar).Value = Free_Qty;
                    cmd.Parameters.Add("@FQOH", System.Data.SqlDbType.NVarChar).Value = FQOH;
                    cmd.Parameters.Add("@ReOrder_Qty", System.Data.SqlDbType.NVarChar).Value = ReOrder_Qty;
                    cmd.Parameters.Add("@ReOrder_Level", System.Data.SqlDbType.NVarChar).Value = ReOrder_Level;
                    cmd.Parameters.Add("@Minimum_Level", System.Data.SqlDbType.NVarChar).Value = Minimum_Level;
                    cmd.Parameters.Add("@Maximum_Level", System.Data.SqlDbType.NVarChar).Value = Maximum_Level;
                    cmd.Parameters.Add("@Tax_Type", System.Data.SqlDbType.NVarChar).Value = Tax_Type;
                    cmd.Parameters.Add("@Size", System.Data.SqlDbType.NVarChar).Value = size;
                    cmd.Parameters.Add("@HSN", System.Data.SqlDbType.NVarChar).Value = hsn;
                    cmd.Parameters.Add("@Location", System.Data.SqlDbType.NVarChar).Value = defloc;
                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@POS_Code", SqlDbType.NVarChar).Value = POS_Code;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;

                    con.Open();
                    int i = cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {

                    // Insert path. Besides the row's own values, it sets fixed defaults for the
                    // alternate UOM, combo and open-rate fields.
                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    cmd.CommandText = "insert into APOS_Item_Master(Item_Code,Description,Short_Code,Alias_Name,Item_Category,Item_Group,Brand,UOM,IMActAltUOM,IMAlterUOM,IMUnitConversion,MRP,EANCode," +
                        "BarCode,BarCode_Print,Purchase_Cost,Opening_Balance,Rate,Purchase_Tax,Tax,Open_Rate,QOH,Free_Qty,FQOH,Combo_Item,Pershiable_Item,Combo_Type,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level," +
                        "Tax_Type,POS_Code,Expire,MFG_Date,Expiry_Date,Active,Size,HSN,Location,Firm)values" +
                        "(@Item_Code,@Description,@Short_Code,@Alias_Name,@Item_Category,@Item_Group,@Brand,@UOM,@IMActAltUOM,@IMAlterUOM,@IMUnitConversion,@MRP,@EANCode,@BarCode,@BarCode_Print,@Purchase_Cost," +
                        "@Opening_Balance,@Rate,@Purchase_Tax,@Tax,@Open_Rate,@QOH,@Free_Qty,@FQOH,@Combo_Item,@Pershiable_Item,@Combo_Type,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@Tax_Type," +
                        "@POS_Code,@Expire,@MFG_Date,@Expiry_Date,@Active,@Size,@HSN,@Location,@Firm)";

                    cmd.Parameters.Add("@Item_Code", System.Data.SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Description", System.Data.SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@Short_Code", System.Data.SqlDbType.NVarChar).Value = Short_Code.Trim();
                    cmd.Parameters.Add("@Alias_Name", System.Data.SqlDbType.NVarChar).Value = Alias_Name.Trim();
                    cmd.Parameters.Add("@Item_Category", System.Data.SqlDbType.NVarChar).Value = Item_Category.Trim();
                    cmd.Parameters.Add("@Item_Group", System.Data.SqlDbType.NVarChar).Value = Item_Group.Trim();
                    cmd.Parameters.Add("@Brand", System.Data.SqlDbType.NVarChar).Value = Brand.Trim();
                    cmd.Parameters.Add("@UOM", System.Data.SqlDbType.NVarChar).Value = UOM.Trim();
                    // The alternate UOM is off (0), its unit equals the main UOM and the
                    // conversion factor is 0.
                    cmd.Parameters.Add("@IMActAltUOM", System.Data.SqlDbType.Bit).Value = 0;
                    cmd.Parameters.Add("@IMAlterUOM", System.Data.SqlDbType.NVarChar).Value = UOM.Trim();
                    cmd.Parameters.Add("@IMUnitConversion", System.Data.SqlDbType.Decimal).Value = 0;
                    cmd.Parameters.Add("@MRP", System.Data.SqlDbType.NVarChar).Value = MRP;
                    cmd.Parameters.Add("@EANCode", System.Data.SqlDbType.NVarChar).Value = EANCode;
                    cmd.Parameters.Add("@BarCode", System.Data.SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", System.Data.SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Purchase_Cost", System.Data.SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Opening_Balance", System.Data.SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Rate", System.Data.SqlDbType.NVarChar).Value = Rate;
                    cmd.Parameters.Add("@Purchase_Tax", System.Data.SqlDbType.NVarChar).Value = Purchase_Tax;
                    cmd.Parameters.Add("@Tax", System.Data.SqlDbType.NVarChar).Value = Tax;
                    // The flags are stored as single characters: open rate 'N', combo 'N',
                    // perishable 'N', combo type 'O'.
                    cmd.Parameters.Add("@Open_Rate", System.Data.SqlDbType.NVarChar).Value = 'N';
                    cmd.Parameters.Add("@QOH", System.Data.SqlDbType.NVarChar).Value = QOH;
                    cmd.Parameters.Add("@Free_Qty", System.Data.SqlDbType.NVarChar).Value = Free_Qty;
                    cmd.Parameters.Add("@FQOH", System.Data.SqlDbType.NVarChar).Value = FQOH;
                    cmd.Parameters.Add("@Combo_Item", System.Data.SqlDbType.NVarChar).Value = 'N';
                    cmd.Parameters.Add("@Pershiable_Item", System.Data.SqlDbType.NVarChar).Value = 'N';
                    cmd.Parameters.Add("@Combo_Type", System.Data.SqlDbType.NVarChar).Value = 'O';
                    cmd.Parameters.Add("@ReOrder_Qty", System.Data.SqlDbType.NVarChar).Value = ReOrder_Qty;
                    cmd.Parameters.Add("@ReOrder_Level", System.Data.SqlDbType.NVarChar).Value = ReOrder_Level;
                    cmd.Parameters.Add("@Minimum_Level", System.Data.SqlDbType.NVarChar).Value = Minimum_Level;
                    cmd.Parameters.Add("@Maximum_Level", System.Data.SqlDbType.NVarChar).Value = Maximum_Level;
                    cmd.Parameters.Add("@Tax_Type", System.Data.SqlDbType.NVarChar).Value = Tax_Type;
                    cmd.Parameters.Add("@POS_Code", System.Data.SqlDbType.NVarChar).Value = POS_Code;
                    cmd.Parameters.Add("@Expire", System.Data.SqlDbType.NVarChar).Value = Expire;
                    // The manufacturing date receives the caption date and the expiry date the
                    // computed expiry. Both are strings converted at execution.
                    cmd.Parameters.Add("@MFG_Date", System.Data.SqlDbType.DateTime).Value = effectfrom;
                    cmd.Parameters.Add("@Expiry_Date", System.Data.SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@Active", System.Data.SqlDbType.NVarChar).Value = Active;
                    cmd.Parameters.Add("@Size", System.Data.SqlDbType.NVarChar).Value = size;
                    cmd.Parameters.Add("@HSN", System.Data.SqlDbType.NVarChar).Value = hsn;
                    cmd.Parameters.Add("@Location", System.Data.SqlDbType.NVarChar).Value = defloc;
                    cmd.Parameters.Add("@Firm", System.Data.SqlDbType.NVarChar).Value = firm;


                    cmd.CommandType = CommandType.Text;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Upserts the purchase master row keyed by item code, location and firm. QOH is set from
        /// the opening balance, and FQOH is the opening balance plus the free quantity. Errors are
        /// shown and not passed to the caller.
        /// </summary>
        public void insertdataintopurchasemaster(string Item_Code, string Description, string UOM, string BarCode, string BarCode_Print, string Short_Code,
            string Alias_Name, string Item_Category, string Item_Group, string Brand, string manufact, string Tax,
            string Purchase_Cost, string Opening_Balance, string QOH, string Free_Qty, string FQOH,
            string Expire, string expirydate, string ReOrder_Qty, string ReOrder_Level, string Minimum_Level,
            string Maximum_Level, string MRP, string cessper, string hsn, string idisctype, string deflocation, string suppcode)

        {
            try
            {
                //Checking item code is allready exist or not
                con.Open();
                // The item code matches without a POS code, so one item code maps to one purchase
                // row per location.
                string str0 = "select Item_Code,Item_Description from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                cmd = new SqlCommand(str0, con);
                cmd.Parameters.AddWithValue("@Item_Code", System.Data.SqlDbType.NVarChar).Value = Item_Code;
                cmd.Parameters.AddWithValue("@Location", System.Data.SqlDbType.NVarChar).Value = deflocation;
                cmd.Parameters.AddWithValue("@Firm", System.Data.SqlDbType.NVarChar).Value = firm;
                SqlDataReader dr0 = cmd.ExecuteReader();

                bool exist0 = dr0 != null && dr0.HasRows;

                con.Close();

                // The update leaves Expire, the expiry date, the discount type and the inventory
                // flags as they were first inserted.
                if (exist0)
                {
                    string str1 = "update APOS_PurchaseMaster set Item_Description=@Item_Description,Category=@Category,Item_Group=@Item_Group,Short_Code=@Short_Code," +
                                    "Alias_Name=@Alias_Name,Brand=@Brand,Manufacturer=@Manufacturer," +
                                    "UOM=@UOM,BarCode=@BarCode, BarCode_Print=@BarCode_Print,Tax=@Tax,Purchase_Cost=@Purchase_Cost, Opening_Balance=@Opening_Balance,QOH=@QOH,Free_Qty=@Free_Qty," +
                                    "FQOH=@FQOH,ReOrder_Qty=@ReOrder_Qty,ReOrder_Level=@ReOrder_Level,Minimum_Level=@Minimum_Level,Maximum_Level=@Maximum_Level,MRP=@MRP,CESSPER=@CESSPER,HSN=@HSN,Supplier_Code=@Supplier_Code where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                    cmd = new SqlCommand(str1, con);

                    cmd.Parameters.Add("@Item_Description", System.Data.SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@Category", System.Data.SqlDbType.NVarChar).Value = Item_Category.Trim();
                    cmd.Parameters.Add("@Item_Group", System.Data.SqlDbType.NVarChar).Value = Item_Group.Trim();
                    cmd.Parameters.Add("@Short_Code", System.Data.SqlDbType.NVarChar).Value = Short_Code.Trim();
                    cmd.Parameters.Add("@Alias_Name", System.Data.SqlDbType.NVarChar).Value = Alias_Name.Trim();
                    cmd.Parameters.Add("@Brand", System.Data.SqlDbType.NVarChar).Value = Brand.Trim();
                    cmd.Parameters.Add("@Manufacturer", System.Data.SqlDbType.NVarChar).Value = manufact.Trim();
                    cmd.Parameters.Add("@UOM", System.Data.SqlDbType.NVarChar).Value = UOM;
                    cmd.Parameters.Add("@BarCode", System.Data.SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", System.Data.SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Tax", System.Data.SqlDbType.NVarChar).Value = Tax;
                    cmd.Parameters.Add("@Purchase_Cost", System.Data.SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Opening_Balance", System.Data.SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@QOH", System.Data.SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Free_Qty", System.Data.SqlDbType.NVarChar).Value = Free_Qty;
                    // Both strings are parsed as doubles and added. For example, "10" + "2" gives
                    // 12, which is stored into an NVarChar column as the text of the number.
                    // Import's TryParse check ensures both values parse.
                    cmd.Parameters.Add("@FQOH", System.Data.SqlDbType.NVarChar).Value = (Convert.ToDouble(Opening_Balance) + Convert.ToDouble(Free_Qty));
                    cmd.Parameters.Add("@ReOrder_Qty", System.Data.SqlDbType.NVarChar).Value = ReOrder_Qty;
                    cmd.Parameters.Add("@ReOrder_Level", System.Data.SqlDbType.NVarChar).Value = ReOrder_Level;
                    cmd.Parameters.Add("@Minimum_Level", System.Data.SqlDbType.NVarChar).Value = Minimum_Level;
                    cmd.Parameters.Add("@Maximum_Level", System.Data.SqlDbType.NVarChar).Value = Maximum_Level;
                    cmd.Parameters.Add("@MRP", System.Data.SqlDbType.NVarChar).Value = MRP;
                    cmd.Parameters.Add("@CESSPER", System.Data.SqlDbType.NVarChar).Value = cessper;
                    cmd.Parameters.Add("@HSN", System.Data.SqlDbType.NVarChar).Value = hsn;
                    cmd.Parameters.Add("@Supplier_Code", System.Data.SqlDbType.NVarChar).Value = suppcode.Trim();

                    cmd.Parameters.Add("@Item_Code", SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Location", SqlDbType.NVarChar).Value = deflocation;
                    cmd.Parameters.Add("@Firm", SqlDbType.NVarChar).Value = firm;

                    con.Open();
                    int i = cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {

                    cmd = new SqlCommand();
                    cmd.Connection = con;
                    // Insert path. Besides the row's values, it sets the item type "I", the
                    // discount type passed in, tracked inventory on, serial numbers off and
                    // today's creation date.
                    cmd.CommandText = "insert into APOS_PurchaseMaster(Item_Code,Item_Description,Category,Item_Group,Short_Code,Alias_Name,Brand,Manufacturer,UOM,ActAltUOM,AlterUOM,UnitConversion,BarCode,BarCode_Print," +
                                      "Tax,Purchase_Cost,Opening_Balance,QOH,Free_Qty,FQOH,Expire,Expiry_Date,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,MRP,CESSPER,HSN,OpnRate,Disc_Type,IType,Supplier_Code,Active,SerialNo," +
                                        "SerialNoGrp,TrackInv,MRDDISC,MRD,PMRDDISC,PMRD,Create_Date,Location,Firm)values" +
                                        "(@Item_Code,@Item_Description,@Category,@Item_Group,@Short_Code,@Alias_Name,@Brand,@Manufacturer,@UOM,@ActAltUOM,@AlterUOM,@UnitConversion,@BarCode,@BarCode_Print," +
                                        "@Tax,@Purchase_Cost,@Opening_Balance,@QOH,@Free_Qty,@FQOH,@Expire,@Expiry_Date,@ReOrder_Qty,@ReOrder_Level,@Minimum_Level,@Maximum_Level,@MRP,@CESSPER,@HSN,@OpnRate,@Disc_Type,@IType,@Supplier_Code,@Active,@SerialNo,@SerialNoGrp,@TrackInv,@MRDDISC,@MRD,@PMRDDISC,@PMRD,@Create_Date,@Location,@Firm)";

                    cmd.Parameters.Add("@Item_Code", System.Data.SqlDbType.NVarChar).Value = Item_Code;
                    cmd.Parameters.Add("@Item_Description", System.Data.SqlDbType.NVarChar).Value = Description.Trim();
                    cmd.Parameters.Add("@Category", System.Data.SqlDbType.NVarChar).Value = Item_Category.Trim();
                    cmd.Parameters.Add("@Item_Group", System.Data.SqlDbType.NVarChar).Value = Item_Group.Trim();
                    cmd.Parameters.Add("@Short_Code", System.Data.SqlDbType.NVarChar).Value = Short_Code.Trim();
                    cmd.Parameters.Add("@Alias_Name", System.Data.SqlDbType.NVarChar).Value = Alias_Name.Trim();
                    cmd.Parameters.Add("@Brand", System.Data.SqlDbType.NVarChar).Value = Brand.Trim();
                    cmd.Parameters.Add("@Manufacturer", System.Data.SqlDbType.NVarChar).Value = manufact.Trim();
                    cmd.Parameters.Add("@UOM", System.Data.SqlDbType.NVarChar).Value = UOM;
                    cmd.Parameters.Add("@ActAltUOM", System.Data.SqlDbType.Bit).Value = 0;
                    cmd.Parameters.Add("@AlterUOM", System.Data.SqlDbType.NVarChar).Value = UOM;
                    cmd.Parameters.Add("@UnitConversion", System.Data.SqlDbType.Decimal).Value = 0;
                    cmd.Parameters.Add("@BarCode", System.Data.SqlDbType.NVarChar).Value = BarCode;
                    cmd.Parameters.Add("@BarCode_Print", System.Data.SqlDbType.NVarChar).Value = BarCode_Print;
                    cmd.Parameters.Add("@Tax", System.Data.SqlDbType.NVarChar).Value = Tax;
                    cmd.Parameters.Add("@Purchase_Cost", System.Data.SqlDbType.NVarChar).Value = Purchase_Cost;
                    cmd.Parameters.Add("@Opening_Balance", System.Data.SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@QOH", System.Data.SqlDbType.NVarChar).Value = Opening_Balance;
                    cmd.Parameters.Add("@Free_Qty", System.Data.SqlDbType.NVarChar).Value = Free_Qty;
                    cmd.Parameters.Add("@FQOH", System.Data.SqlDbType.NVarChar).Value = (Convert.ToDouble(Opening_Balance) + Convert.ToDouble(Free_Qty));
                    cmd.Parameters.Add("@Expire", System.Data.SqlDbType.NVarChar).Value = Expire;
                    cmd.Parameters.Add("@Expiry_Date", System.Data.SqlDbType.DateTime).Value = expirydate;
                    cmd.Parameters.Add("@ReOrder_Qty", System.Data.SqlDbType.NVarChar).Value = ReOrder_Qty;
                    cmd.Parameters.Add("@ReOrder_Level", System.Data.SqlDbType.NVarChar).Value = ReOrder_Level;
                    cmd.Parameters.Add("@Minimum_Level", System.Data.SqlDbType.NVarChar).Value = Minimum_Level;
                    cmd.Parameters.Add("@Maximum_Level", System.Data.SqlDbType.NVarChar).Value = Maximum_Level;
                    cmd.Parameters.Add("@MRP", System.Data.SqlDbType.NVarChar).Value = MRP;
                    cmd.Parameters.Add("@CESSPER", System.Data.SqlDbType.NVarChar).Value = cessper;
                    cmd.Parameters.Add("@HSN", System.Data.SqlDbType.NVarChar).Value = hsn;
                    // The opening-rate flag is "N", and the item type is "I".
                    cmd.Parameters.Add("@OpnRate", System.Data.SqlDbType.NVarChar).Value = "N";
                    cmd.Parameters.Add("@Disc_Type", System.Data.SqlDbType.NVarChar).Value = idisctype;
                    cmd.Parameters.Add("@IType", System.Data.SqlDbType.NVarChar).Value = "I";
                    cmd.Parameters.Add("@Supplier_Code", System.Data.SqlDbType.NVarChar).Value = suppcode.Trim();
                    cmd.Parameters.Add("@Active", System.Data.SqlDbType.VarChar).Value = 'Y';
                    cmd.Parameters.Add("@SerialNo", System.Data.SqlDbType.Bit).Value = 0;
                    cmd.Parameters.Add("@SerialNoGrp", System.Data.SqlDbType.Bit).Value = 0;
                    // Inventory tracking is on (1), while serial-number tracking and serial-number
                    // grouping are both off.
                    cmd.Parameters.Add("@TrackInv", System.Data.SqlDbType.Bit).Value = 1;
                    cmd.Parameters.Add("@MRDDISC", System.Data.SqlDbType.VarChar).Value = 'P';
                    cmd.Parameters.Add("@MRD", System.Data.SqlDbType.VarChar).Value = '0';
                    cmd.Parameters.Add("@PMRDDISC", System.Data.SqlDbType.VarChar).Value = 'P';
                    cmd.Parameters.Add("@PMRD", System.Data.SqlDbType.VarChar).Value = '0';
                    cmd.Parameters.Add("@Create_Date", System.Data.SqlDbType.Date).Value = System.DateTime.Now.ToShortDateString();
                    cmd.Parameters.Add("@Location", System.Data.SqlDbType.NVarChar).Value = deflocation;
                    cmd.Parameters.Add("@Firm", System.Data.SqlDbType.NVarChar).Value = firm;


                    cmd.CommandType = CommandType.Text;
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
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Toolbar close button; it asks for the same confirmation as the Close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The form's KeyPreview is on, so Escape reaches this handler even when a text box or
        /// button has focus. It asks before closing.
        /// </summary>
        private void ImportMenuItems_KeyDown(object sender, KeyEventArgs e)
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
