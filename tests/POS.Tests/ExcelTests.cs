/*
 * Runs the Utility import and export screens for items, suppliers and employees against the shared
 * test database. Each test clears or seeds the rows it needs, writes an .xlsx with EPPlus, puts
 * its path in the screen and presses Import, then checks the stored rows through the fixture.
 * Blank and Export are then pressed on a folder and the exported workbook is read back. After the
 * row is deleted, that file is imported again, so the export's layout must be one the import
 * accepts. Refused files are checked by their last message and by no row being written.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Items, suppliers and employees imported from an .xlsx the test writes, exported through
    /// the screen's blank format and imported back.
    /// </summary>
    [Collection("db")]
    public class ExcelTests
    {
        /// <summary>
        /// Shared with every other test class in the "db" collection, so all of them use one
        /// database and one run folder.
        /// </summary>
        readonly Fixture db;
        public ExcelTests(Fixture db) { this.db = db; }

        /// <summary>
        /// Column order of the item sheet; Item builds rows in the same 25-column order, with index
        /// 24 being POS Code.
        /// </summary>
        static readonly string[] ItemHeader = { "Item Code", "Item Description", "Short Code", "Alias Name", "Item Category", "Item Group", "Brand", "UOM", "Size", "BarCode", "EANCode", "HSN", "Manufacturer", "MRP", "Purchase Rate", "Purchase Tax", "Opening Balance", "Free Qty", "First Rate", "Second Rate", "Third Rate", "Tax", "CessPer", "Supplier Code", "POS Code" };
        static readonly string[] SupplierHeader = { "Supplier Id", "Supplier Name", "Designation", "Address(Line 1)", "Address(Line 2)", "City", "State", "State Code", "Country", "PinCode", "Phone No.", "Mobile No.", "Fax", "Email Id", "WebSite", "State Type", "Registeration Type", "Supplier Type", "GSTIN No.", "CST No." };
        /// <summary>
        /// The short employee sheet drops the last of these 22 columns, Status.
        /// </summary>
        static readonly string[] EmployeeHeader = { "Employee Id", "Employee Name", "Employee Type", "Employee Department", "Employee Designation", "Address(Line 1)", "Address(Line 2)", "Address(Line 3)", "City", "State", "Country", "PinCode", "Email Id", "Phone No.", "Mobile No.", "Working Hour", "Salary", "Salary Type", "ID No.", "Gender", "Commission", "Status" };

        string Folder(string name)
        {
            // Lies inside the run's own temporary folder; CreateDirectory leaves an existing
            // folder as it is.
            string dir = Path.Combine(db.RunDir, name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Puts the header in row 1 and data from row 2, writing every cell as a string, in a new
        /// workbook whose one sheet is named sheet. The importers check that name, as the Sheet1
        /// file in the supplier test shows.
        /// </summary>
        static string WriteSheet(string path, string sheet, string[] header, params string[][] rows)
        {
            using (var p = new ExcelPackage(new FileInfo(path)))
            {
                var ws = p.Workbook.Worksheets.Add(sheet);
                for (int c = 0; c < header.Length; c++) ws.Cells[1, c + 1].Value = header[c];
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++) ws.Cells[r + 2, c + 1].Value = rows[r][c];
                p.Save();
            }
            return path;
        }

        /// <summary>
        /// Returns every cell of the sheet at index 1 as its displayed Text, bounded by the used
        /// range, so row 0 is the header and numbers compare as strings.
        /// </summary>
        static string[][] ReadSheet(string path)
        {
            using (var p = new ExcelPackage(new FileInfo(path)))
            {
                var ws = p.Workbook.Worksheets[1];
                return Enumerable.Range(1, ws.Dimension.End.Row)
                    .Select(r => Enumerable.Range(1, ws.Dimension.End.Column).Select(c => ws.Cells[r, c].Text).ToArray()).ToArray();
            }
        }

        /// <summary>Opens the screen from the main window's Utility menu.</summary>
        T Open<T>(string menuItem) where T : Form
        {
            var login = db.NewLogin();
            // The login is never shown; the newest open form of type T after the click is taken as
            // the screen the menu item opened.
            var form = Ui.Run(() =>
            {
                login.utilityToolStripMenuItem.DropDownItems[menuItem].PerformClick();
                return Application.OpenForms.OfType<T>().Last();
            });
            Assert.Same(login, form.Owner);
            Ui.TakeMessages();
            return form;
        }

        /// <summary>
        /// Fills txtFILEPATH with a workbook path for btnImport or a folder for btnBlank and
        /// btnExport, presses the button, and returns the strings Ui.TakeMessages gives afterwards,
        /// which the tests compare with the screen's message texts.
        /// </summary>
        static System.Collections.Generic.List<string> Click(Form form, string button, string path)
        {
            Ui.Run(() => { Ui.Find<TextBox>(form, "txtFILEPATH").Text = path; Ui.Find<Button>(form, button).PerformClick(); });
            return Ui.TakeMessages();
        }

        /// <summary>
        /// Replaces each master the item row names, so the import finds P1, GST5, PCS, LUX, G1 and
        /// SOAPS on every run. Clearing the firm's default locations leaves MAIN as the one the
        /// test expects in the item's Location.
        /// </summary>
        void SeedItemMasters()
        {
            db.Execute("delete from APOS_SaleInfo where POS_Code='P1'");
            // Execute's second parameter is the database, so Fixture.Db comes before Fixture.Firm,
            // which then binds to @p0.
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values('P1',@p0)", Fixture.Db, Fixture.Firm);
            db.Execute("delete from APOS_Tax_Structure where Tax_Structure_Code='GST5'");
            db.Execute("insert into APOS_Tax_Structure(Tax_Structure_Code,Tax_Code) values('GST5','GST5')");
            db.Execute("delete from AUTO_UOM where UOM_Code='PCS'");
            db.Execute("insert into AUTO_UOM(UOM_Code) values('PCS')");
            db.Execute("delete from APOS_Brand where Brand_Description='LUX'");
            db.Execute("insert into APOS_Brand(Brand_Description) values('LUX')");
            db.Execute("delete from APOS_Group_Master where GroupCode='G1'");
            db.Execute("insert into APOS_Group_Master(GroupCode,Firm) values('G1',@p0)", Fixture.Db, Fixture.Firm);
            db.Execute("delete from APOS_Item_Category_Master where Item_Description='SOAPS'");
            db.Execute("insert into APOS_Item_Category_Master(Item_Description,Firm) values('SOAPS',@p0)", Fixture.Db, Fixture.Firm);
            db.Execute("delete from APOS_DefaultLocation where Firm=@p0", Fixture.Db, Fixture.Firm);
            db.Execute("insert into APOS_DefaultLocation(Location,Firm) values('MAIN',@p0)", Fixture.Db, Fixture.Firm);
        }

        /// <summary>
        /// Opening balance 24, free quantity 2, GST5 in both tax columns, and a barcode of 8901030
        /// plus the code, e.g. 89010301001 for 1001.
        /// </summary>
        static string[] Item(string code, string description, string pos)
        {
            return new[] { code, description, "LS", "0", "SOAPS", "G1", "LUX", "PCS", "100G", "8901030" + code, "0", "3401", "HUL", "45", "38", "GST5", "24", "2", "42", "41", "40", "GST5", "0", "S001", pos };
        }

        /// <summary>
        /// Clears the three tables the import writes, so each import starts with no trace of the
        /// item.
        /// </summary>
        void DeleteItem(string code)
        {
            foreach (var t in new[] { "APOS_Item_Master", "APOS_TempRate", "APOS_PurchaseMaster" })
                db.Execute("delete from " + t + " where Item_Code=@p0", Fixture.Db, code);
        }

        [Fact]
        public void Items_are_imported_exported_and_imported_back()
        {
            SeedItemMasters();
            DeleteItem("1001");
            string dir = Folder("items");
            var form = Open<ImportExportMenuItems>("importExportItemsToolStripMenuItem");

            string sheet = WriteSheet(Path.Combine(dir, "mine.xlsx"), "Inventory", ItemHeader, Item("1001", "LUX SOAP 100G", "P1"));
            Assert.Equal(new[] { "Menu Items Import Successfully" }, Click(form, "btnImport", sheet));
            var item = db.Query("select Description,BarCode_Print,Tax_Type,Location from APOS_Item_Master where Item_Code='1001' and POS_Code='P1' and Firm=@p0", Fixture.Firm);
            Assert.Equal("LUX SOAP 100G", item.Rows[0]["Description"]);
            // The sheet's barcode 89010301001, stored between asterisks.
            Assert.Equal("*89010301001*", item.Rows[0]["BarCode_Print"]);
            Assert.Equal("T-Taxable", item.Rows[0]["Tax_Type"]);
            Assert.Equal("MAIN", item.Rows[0]["Location"]);
            Assert.Equal(1, db.Query("select Item_Code from APOS_TempRate where Item_Code='1001' and Location='MAIN'").Rows.Count);
            // Expected as the opening balance 24 plus the free quantity 2.
            Assert.Equal(26.0, System.Convert.ToDouble(db.Query("select FQOH from APOS_PurchaseMaster where Item_Code='1001'").Rows[0][0]));

            // Export writes Import.xlsx into the same folder Blank was given, which is where it is
            // read next.
            Assert.Equal(new[] { "Blank Format created Successfully" }, Click(form, "btnBlank", dir));
            Assert.Equal(new[] { "Data Exported successfully" }, Click(form, "btnExport", dir));
            var exported = ReadSheet(Path.Combine(dir, "Import.xlsx"));
            Assert.Equal(ItemHeader, exported[0]);
            var row = exported.Single(r => r[0] == "1001");
            Assert.Equal("LUX SOAP 100G", row[1]);
            Assert.Equal("P1", row[24]);

            // With the item gone from all three tables, importing the export must recreate it.
            DeleteItem("1001");
            Assert.Equal(new[] { "Menu Items Import Successfully" }, Click(form, "btnImport", Path.Combine(dir, "Import.xlsx")));
            Assert.Equal(1, db.Query("select Item_Code from APOS_Item_Master where Item_Code='1001'").Rows.Count);
            Ui.Close(form);
        }

        [Fact]
        public void Item_import_stops_at_an_unknown_POS_code_and_at_a_missing_column()
        {
            SeedItemMasters();
            DeleteItem("2001");
            string dir = Folder("items-bad");
            var form = Open<ImportExportMenuItems>("importExportItemsToolStripMenuItem");

            // P9 is never seeded as a POS code, so the whole import is refused with that single
            // message.
            string unknown = WriteSheet(Path.Combine(dir, "unknown.xlsx"), "Inventory", ItemHeader, Item("2001", "SHAMPOO", "P9"));
            Assert.Equal(new[] { "POS Code P9 not Found please create POS Code" }, Click(form, "btnImport", unknown));

            // Uses the known P1 but only the first 24 columns, so POS Code is missing; item 2001
            // must stay absent after both refusals.
            string shortSheet = WriteSheet(Path.Combine(dir, "short.xlsx"), "Inventory", ItemHeader.Take(24).ToArray(), Item("2001", "SHAMPOO", "P1").Take(24).ToArray());
            Assert.Equal("Not a Valid File or Format", Click(form, "btnImport", shortSheet).Last());
            Assert.Equal(0, db.Query("select Item_Code from APOS_Item_Master where Item_Code='2001'").Rows.Count);
            Ui.Close(form);
        }

        static string[] Supplier(string code, string name)
        {
            return new[] { code, name, "Owner", "12 Market Road", "0", "Pune", "Maharashtra", "27", "India", "411001", "0", "9876543210", "0", "ravi@example.com", "0", "0", "REGULAR", "TAX INVOICE", "27ABCDE1234F1Z5", "0" };
        }

        [Fact]
        public void Suppliers_are_imported_exported_and_imported_back()
        {
            // Both codes are cleared first; S102's row carries 0 as its name.
            db.Execute("delete from APOS_Supplier_Master where Supplier_Code in ('S101','S102')");
            string dir = Folder("suppliers");
            var form = Open<ImportExportSupplier>("importExportSuppliersToolStripMenuItem");

            string sheet = WriteSheet(Path.Combine(dir, "mine.xlsx"), "SupplierDetail", SupplierHeader, Supplier("S101", "Ravi Traders"), Supplier("S102", "0"));
            Assert.Equal(new[] { "Supplier Detail Import Successfully" }, Click(form, "btnImport", sheet));
            var s = db.Query("select Supplier_Name,StateType,RegType,LST_No,Address1 from APOS_Supplier_Master where Supplier_Code='S101'");
            Assert.Equal("Ravi Traders", s.Rows[0]["Supplier_Name"]);
            // State Type is 0 in the sheet, yet INTRA is expected; the GSTIN No. cell lands in
            // LST_No, and Address1 is expected to be empty.
            Assert.Equal("INTRA", s.Rows[0]["StateType"]);
            Assert.Equal("27ABCDE1234F1Z5", s.Rows[0]["LST_No"]);
            Assert.Equal("", s.Rows[0]["Address1"]);
            // A row without a name is skipped.
            Assert.Equal(0, db.Query("select Supplier_Code from APOS_Supplier_Master where Supplier_Code='S102'").Rows.Count);

            Assert.Equal(new[] { "Blank Format created Successfully" }, Click(form, "btnBlank", dir));
            Assert.Equal(new[] { "Supplier Exported successfully" }, Click(form, "btnExport", dir));
            // ImportSupplier.xlsx is the export's file name; index 11 is Mobile No.
            var row = ReadSheet(Path.Combine(dir, "ImportSupplier.xlsx")).Single(r => r[0] == "S101");
            Assert.Equal("Ravi Traders", row[1]);
            Assert.Equal("9876543210", row[11]);

            db.Execute("delete from APOS_Supplier_Master where Supplier_Code='S101'");
            // The re-imported S101 regains its city from the exported row.
            Assert.Equal(new[] { "Supplier Detail Import Successfully" }, Click(form, "btnImport", Path.Combine(dir, "ImportSupplier.xlsx")));
            Assert.Equal("Pune", db.Query("select CityName from APOS_Supplier_Master where Supplier_Code='S101'").Rows[0][0]);

            // Valid data in a sheet named Sheet1 instead of SupplierDetail is refused and writes
            // nothing.
            string wrong = WriteSheet(Path.Combine(dir, "wrong.xlsx"), "Sheet1", SupplierHeader, Supplier("S103", "Other"));
            Assert.Equal("Not a Valid File or Format", Click(form, "btnImport", wrong).Last());
            Assert.Equal(0, db.Query("select Supplier_Code from APOS_Supplier_Master where Supplier_Code='S103'").Rows.Count);
            Ui.Close(form);
        }

        static string[] Employee(string id, string name)
        {
            return new[] { id, name, "Permanent", "Sales", "Cashier", "4 Lake View", "0", "0", "Pune", "Maharashtra", "India", "411001", "0", "0", "9123456780", "08:00", "15000", "0", "AAD-1", "Female", "0", "0" };
        }

        [Fact]
        public void Employees_are_imported_exported_and_imported_back()
        {
            db.Execute("delete from AUTO_Employee where Employee_Id in ('E101','E102')");
            string dir = Folder("employees");
            var form = Open<ImportExportEmployee>("importExportEmployeesToolStripMenuItem");

            string sheet = WriteSheet(Path.Combine(dir, "mine.xlsx"), "EmployeeDetail", EmployeeHeader, Employee("E101", "Meena"));
            Assert.Equal(new[] { "Employee Detail Import Successfully" }, Click(form, "btnImport", sheet));
            var e = db.Query("select Employee_Name,Salary_Type,Status,LeaveDay,Working_Hour from AUTO_Employee where Employee_Id='E101'");
            Assert.Equal("Meena", e.Rows[0]["Employee_Name"]);
            // Salary Type and Status are 0 in the sheet but are expected as Fixed and Active;
            // LeaveDay has no column and is expected as No Leave.
            Assert.Equal("Fixed", e.Rows[0]["Salary_Type"]);
            Assert.Equal("Active", e.Rows[0]["Status"]);
            Assert.Equal("No Leave", e.Rows[0]["LeaveDay"]);

            Assert.Equal(new[] { "Blank Format created Successfully" }, Click(form, "btnBlank", dir));
            Assert.Equal(new[] { "Employee Exported successfully" }, Click(form, "btnExport", dir));
            // ImportEmployee.xlsx holds the export; index 14 is Mobile No.
            var row = ReadSheet(Path.Combine(dir, "ImportEmployee.xlsx")).Single(r => r[0] == "E101");
            Assert.Equal("Meena", row[1]);
            Assert.Equal("9123456780", row[14]);

            // Deleting E101 and importing the export must restore it, designation included.
            db.Execute("delete from AUTO_Employee where Employee_Id='E101'");
            Assert.Equal(new[] { "Employee Detail Import Successfully" }, Click(form, "btnImport", Path.Combine(dir, "ImportEmployee.xlsx")));
            Assert.Equal("Cashier", db.Query("select Designation_Name from AUTO_Employee where Employee_Id='E101'").Rows[0][0]);

            // Only 21 columns, so Status is missing: the file is refused and E102 is not stored.
            string shortSheet = WriteSheet(Path.Combine(dir, "short.xlsx"), "EmployeeDetail", EmployeeHeader.Take(21).ToArray(), Employee("E102", "Ravi").Take(21).ToArray());
            Assert.Equal("Not a Valid File or Format", Click(form, "btnImport", shortSheet).Last());
            Assert.Equal(0, db.Query("select Employee_Id from AUTO_Employee where Employee_Id='E102'").Rows.Count);
            Ui.Close(form);
        }
    }
}
