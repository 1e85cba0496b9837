/*
 * Tests the transfer screens against the shared database. The constructor clears and reseeds the
 * test firm's rows, and each test gets a shown main window for that firm. Open reaches the screen
 * through its menu item and the AdminLogin password prompt, and SaveTwoLines enters and saves two
 * lines. The tests then query the transfer and stock tables directly through Lines and Stock, and
 * RefuseEmptyAndClose checks the empty save and closes the windows. Screens are driven by control
 * name, so renaming a control breaks these tests.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The Transfer menu's screens (Issue, Receipt, Internal), opened through AdminLogin: two lines
    /// entered (one picked in the item help, one typed) are saved under the location's series
    /// number, move the stock, and show in the look-up or report that reads them; an entry without
    /// lines is refused. The tests keep to a firm of their own.
    /// </summary>
    [Collection("db")]
    public class TransferTests
    {
        /// <summary>
        /// Every table cleared in the constructor is filtered on this firm, so rows of other firms
        /// are left alone.
        /// </summary>
        const string Firm = "TRF TESTS FIRM";
        readonly Fixture db;

        /// <summary>
        /// Locations TRSTORE (default) and TRSHOP, items TRPEN (MRP 20, rate 15) and TRINK (MRP 50,
        /// rate 40) with 10 on hand at each, the three series at TRSTORE, a receiver and an admin.
        /// </summary>
        public TransferTests(Fixture db)
        {
            // xUnit builds a new instance for each test, so every test starts from 10 on hand and
            // from series number 001, whatever earlier tests saved.
            this.db = db;
            // The transfer tables are cleared too, so Lines sees only the lines the current test
            // saves.
            foreach (string t in new[] { "APOS_DefaultLocation", "APOS_Item_Master", "APOS_PurchaseMaster", "APOS_TempRate", "APOS_Transaction_Type", "APOS_Transfer_Issue", "APOS_Transfer_Receipt", "APOS_Transfer_Internal" })
                db.Execute("delete from " + t + " where Firm=@p0", Fixture.Db, Firm);
            db.Execute("insert into APOS_DefaultLocation(Location,Default_Set,Firm) values('TRSTORE','True',@p0)", Fixture.Db, Firm);
            db.Execute("insert into APOS_DefaultLocation(Location,Default_Set,Firm) values('TRSHOP','False',@p0)", Fixture.Db, Firm);
            // Each item gets one Item_Master row at TRSTORE, plus a PurchaseMaster row and a
            // TempRate row at both locations, each with QOH 10.
            foreach (var i in new[] { new object[] { "TRPEN", "Transfer pen", 20m, 15m }, new object[] { "TRINK", "Transfer ink", 50m, 40m } })
            {
                db.Execute("insert into APOS_Item_Master(Item_Code,Description,UOM,MRP,Rate,Tax,Active,Location,Firm) values(@p0,@p1,'PCS',@p2,@p3,'GST12','Y','TRSTORE',@p4)", Fixture.Db, i[0], i[1], i[2], i[3], Firm);
                foreach (string loc in new[] { "TRSTORE", "TRSHOP" })
                {
                    db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,MRP,QOH,FQOH,Free_Qty,Active,Location,Firm) values(@p0,@p1,'PCS',@p2,10,10,0,'Y',@p3,@p4)", Fixture.Db, i[0], i[1], i[2], loc, Firm);
                    db.Execute("insert into APOS_TempRate(Item_Code,Item_Description,MRP,QOH,Free_Qty,Location,Firm) values(@p0,@p1,@p2,10,0,@p3,@p4)", Fixture.Db, i[0], i[1], i[2], loc, Firm);
                }
            }
            // The type code also serves as the prefix (@p0 twice) and Reference_No starts at 001,
            // so the first numbers are TI001, TR001 and TN001.
            foreach (var s in new[] { new[] { "TI", "Transfer Issue" }, new[] { "TR", "Transfer Receipt" }, new[] { "TN", "Transfer Internal" } })
                db.Execute("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm) values(@p0,@p1,'Ssn','001','TRSTORE',@p0,1,@p2,@p3)", Fixture.Db, s[0], s[1], Fixture.Session, Firm);
            // The employee and login rows carry no firm, so they are cleared by their own id
            // before being written again.
            db.Execute("delete from AUTO_Employee where Employee_Id='TREMP1'");
            db.Execute("insert into AUTO_Employee(Employee_Id,Employee_Name,Status) values('TREMP1','Store Keeper','Active')");
            db.Execute("delete from AUTO_Login where User_Id='TRADMIN'");
            // The password is stored through EDPassword.Encrypt, and Open types the plain move1
            // into AdminLogin.
            db.Execute("insert into AUTO_Login(Company_Code,User_Id,User_Level,User_Password) values('C01','TRADMIN','Admin',@p0)", Fixture.Db, POS.Class.EDPassword.Encrypt("move1"));
        }

        /// <summary>The Transfer menu item on the shown main window, then the admin's password on AdminLogin.</summary>
        static T Open<T>(Login login, Func<Login, ToolStripMenuItem> menu) where T : Form
        {
            // Sets the main window's user fields to the admin before clicking, then clicks the
            // menu item chosen by the caller.
            Ui.Run(() => { login.userid = "TRADMIN"; login.userlevel = "Admin"; login.ccode = "C01"; menu(login).PerformClick(); });
            // The newest AdminLogin among the main window's MDI children is the one the click
            // opened.
            var al = Ui.Run(() => login.MdiChildren.OfType<AdminLogin>().Last());
            Ui.Run(() => { Ui.Find<TextBox>(al, "txtUserID").Text = "TRADMIN"; Ui.Find<TextBox>(al, "txtPassword").Text = "move1"; Ui.Find<Button>(al, "button1").PerformClick(); });
            // Any message at this point, such as a refused password, fails the test.
            Assert.Empty(Ui.TakeMessages());
            // Exactly one screen of type T must be open among the MDI children.
            return Ui.Run(() => login.MdiChildren.OfType<T>().Single());
        }

        static string Text(Form f, string name) { return Ui.Run(() => Ui.Find<Control>(f, name).Text); }

        /// <summary>Opens the help list behind the button and picks the row whose Code is code.</summary>
        static void Pick(Form f, string button, string code)
        {
            Ui.Run(() => Ui.Find<Button>(f, button).PerformClick());
            // The help list is a ListofUser form, and exactly one must be open.
            var list = Ui.Run(() => Application.OpenForms.OfType<ListofUser>().Single());
            Ui.Run(() =>
            {
                var grid = Ui.Find<DataGridView>(list, "dgvHELP");
                // The Code cell must match exactly one row; the row is made both current and
                // selected before btnSelect is pressed.
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Code"].Value.ToString() == code);
                grid.CurrentCell = row.Cells[0];
                row.Selected = true;
                Ui.Find<Button>(list, "btnSelect").PerformClick();
            });
        }

        /// <summary>TRPEN x 3 picked in the item help, TRINK x 2 typed (the code box's Leave looks it up), then Save.</summary>
        static void SaveTwoLines(Form f)
        {
            Pick(f, "btnItemHelp", "TRPEN");
            // The first line is TRPEN, filled in by the help, with quantity 3.
            Ui.Run(() => { Ui.Find<NumericUpDown>(f, "numericUpDown1").Value = 3; Ui.Find<Button>(f, "btnAdd").PerformClick(); });
            Ui.Run(() =>
            {
                var code = Ui.Find<TextBox>(f, "txtICode");
                code.Text = "TRINK";
                // Setting Text raises no Leave event, so the protected OnLeave is invoked by
                // reflection to run the lookup as if focus had moved on.
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(code, new object[] { EventArgs.Empty });
                Ui.Find<NumericUpDown>(f, "numericUpDown1").Value = 2;
                Ui.Find<Button>(f, "btnAdd").PerformClick();
            });
            // A count of exactly 2 also means the grid shows no empty new-row line.
            Assert.Equal(2, Ui.Run(() => Ui.Find<DataGridView>(f, "dgvITEMENTRY").Rows.Count));
            Ui.Run(() => Ui.Find<Button>(f, "btnSave").PerformClick());
            // The save must show exactly one message, the success text.
            Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
        }

        /// <summary>Save with no lines is refused, then the screen and the main window close.</summary>
        static void RefuseEmptyAndClose(Login login, Form f)
        {
            // The grid is empty after the earlier save, so this second Save has no lines.
            Ui.Run(() => Ui.Find<Button>(f, "btnSave").PerformClick());
            Assert.Equal(new[] { "Must be one item in data grid" }, Ui.TakeMessages());
            // MDI children are closed before the main window itself.
            Ui.Run(() => { foreach (var c in login.MdiChildren) c.Close(); });
            Ui.Close(login);
        }

        decimal Stock(string table, string item, string loc)
        {
            // Rows[0] fails when no row exists for the item, location and firm; the cast expects
            // QOH to come back as decimal.
            return (decimal)db.Query("select QOH from " + table + " where Item_Code=@p0 and Location=@p1 and Firm=@p2", item, loc, Firm).Rows[0][0];
        }

        /// <summary>The issue or receipt lines of the firm, as the day end and the reference help read them.</summary>
        DataRow[] Lines(string table)
        {
            // Ordering by Item_Code puts TRINK before TRPEN, which is the order AssertLines
            // expects.
            return db.Query("select Reference_No,Item_Code,Item_Description,MRP,Quantity,Location,Session,Date from " + table + " where Firm=@p0 order by Item_Code", Firm).Rows.Cast<DataRow>().ToArray();
        }

        static void AssertLines(DataRow[] rows, string refno)
        {
            // TRINK was typed with quantity 2 and TRPEN picked with quantity 3; the MRP values of
            // 50 and 20 come from the item seed.
            Assert.Equal(new[] { "TRINK", "TRPEN" }, rows.Select(r => r["Item_Code"].ToString()));
            Assert.Equal(new[] { 2m, 3m }, rows.Select(r => (decimal)r["Quantity"]));
            Assert.Equal(new[] { 50m, 20m }, rows.Select(r => (decimal)r["MRP"]));
            Assert.All(rows, r =>
            {
                // Every line carries the reference, the default location TRSTORE, the fixture
                // session and the fixed test date.
                Assert.Equal(refno, r["Reference_No"]);
                Assert.Equal("TRSTORE", r["Location"]);
                Assert.Equal(Fixture.Session, r["Session"]);
                Assert.Equal(new DateTime(2026, 4, 1), r["Date"]);
            });
        }

        [Fact]
        public void An_issue_saves_its_lines_under_the_series_number_takes_them_out_of_stock_and_its_reference_help_lists_it()
        {
            var login = db.ShownLogin(Firm);
            var f = Open<TransferIssue>(login, l => l.transferIssueToolStripMenuItem2);
            // TRSTORE is the firm's location marked Default_Set True.
            Assert.Equal("TRSTORE", Text(f, "cmbPOS"));
            Assert.Equal("TI001", Text(f, "txtRefNo"));
            SaveTwoLines(f);
            AssertLines(Lines("APOS_Transfer_Issue"), "TI001");
            // An issue takes stock out: TRPEN 10 − 3 = 7 and TRINK 10 − 2 = 8, with the TempRate
            // row of TRPEN falling the same way.
            Assert.Equal(7m, Stock("APOS_PurchaseMaster", "TRPEN", "TRSTORE"));
            Assert.Equal(8m, Stock("APOS_PurchaseMaster", "TRINK", "TRSTORE"));
            Assert.Equal(7m, Stock("APOS_TempRate", "TRPEN", "TRSTORE"));
            // After the save the series moves on by one, from TI001 to TI002.
            Assert.Equal("TI002", Text(f, "txtRefNo"));

            // Picking the saved reference in the reference help loads TI001 back into the screen.
            Pick(f, "btnRefHelp", "TI001");
            Assert.Equal("TI001", Text(f, "txtRefNo"));
            RefuseEmptyAndClose(login, f);
        }

        [Fact]
        public void A_receipt_saves_its_lines_under_the_series_number_brings_them_into_stock_and_its_reference_help_lists_it()
        {
            var login = db.ShownLogin(Firm);
            var f = Open<Transfer_Receipt>(login, l => l.transferReceiptToolStripMenuItem1);
            Assert.Equal("TR001", Text(f, "txtRefNo"));
            SaveTwoLines(f);
            AssertLines(Lines("APOS_Transfer_Receipt"), "TR001");
            // A receipt brings stock in: TRPEN 10 + 3 = 13 and TRINK 10 + 2 = 12 at TRSTORE, with
            // TempRate matching.
            Assert.Equal(13m, Stock("APOS_PurchaseMaster", "TRPEN", "TRSTORE"));
            Assert.Equal(12m, Stock("APOS_PurchaseMaster", "TRINK", "TRSTORE"));
            Assert.Equal(13m, Stock("APOS_TempRate", "TRPEN", "TRSTORE"));

            Pick(f, "btnRefHelp", "TR001");
            Assert.Equal("TR001", Text(f, "txtRefNo"));
            RefuseEmptyAndClose(login, f);
        }

        [Fact]
        public void An_internal_transfer_moves_the_stock_to_the_other_location_and_the_transfer_report_shows_its_lines()
        {
            var login = db.ShownLogin(Firm);
            var f = Open<Transfer_Internal>(login, l => l.transferInternalToolStripMenuItem3);
            Assert.Equal("TN001", Text(f, "txtRefNo"));
            // The target location is TRSHOP; the source stays the default TRSTORE.
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbToLoc").Text = "TRSHOP");
            Pick(f, "btnRecHelp", "TREMP1");
            // Picking TREMP1 in the receiver help fills in the employee's name.
            Assert.Equal("Store Keeper", Text(f, "txtRName"));
            SaveTwoLines(f);
            // Stock leaves the source and reaches the target: TRPEN 10 − 3 = 7 at TRSTORE and 10 +
            // 3 = 13 at TRSHOP, and TRINK moves the same way in TempRate (8 and 12).
            Assert.Equal(7m, Stock("APOS_PurchaseMaster", "TRPEN", "TRSTORE"));
            Assert.Equal(13m, Stock("APOS_PurchaseMaster", "TRPEN", "TRSHOP"));
            Assert.Equal(8m, Stock("APOS_TempRate", "TRINK", "TRSTORE"));
            Assert.Equal(12m, Stock("APOS_TempRate", "TRINK", "TRSHOP"));

            // Transaction Register: the period's internal transfers (TIRegForm).
            var tr = Ui.Run(() => { var x = new TransactionRegister(); x.Owner = login; x.Show(); return x; });
            // The register runs with the period the screen sets up on opening; its rows are then
            // narrowed to TN001 below.
            Ui.Run(() => Ui.Find<Button>(tr, "btnOk").PerformClick());
            // Reads the single DataTable behind the viewer's report through the non-public Tables
            // field, as the stock report tests do.
            Func<Form, DataTable> table = viewer => Ui.Run(() =>
            {
                var doc = (CrystalDecisions.CrystalReports.Engine.ReportDocument)viewer.Controls.OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single().ReportSource;
                return ((System.Collections.Generic.List<DataTable>)typeof(CrystalDecisions.CrystalReports.Engine.ReportDocument).GetField("Tables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc)).Single();
            });
            var register = Ui.Run(() => Application.OpenForms.OfType<POS.Report.TIRegForm>().Single());
            var rows = table(register).Rows.Cast<DataRow>().Where(r => r["Reference_No"].ToString() == "TN001").OrderBy(r => r["Item_Code"]).ToArray();
            Assert.Equal(new[] { "TRINK", "TRPEN" }, rows.Select(r => r["Item_Code"].ToString()));
            // Amounts use the item rate, not the MRP: TRINK 2 × 40 = 80 and TRPEN 3 × 15 = 45.
            Assert.Equal(new[] { 80m, 45m }, rows.Select(r => (decimal)r["Amount"]));
            Assert.All(rows, r =>
            {
                Assert.Equal("TRSTORE", r["From_Location"]);
                Assert.Equal("TRSHOP", r["To_Location"]);
                Assert.Equal("TREMP1", r["Received_By"]);
                Assert.Equal("Store Keeper", r["Received_Name"]);
                // The tax code comes from the item master seed.
                Assert.Equal("GST12", r["Tax_Code"]);
            });
            Ui.Close(register);

            // The slip of the location shown on opening (TRSTORE): its references are listed without re-picking it.
            Ui.Run(() => { Ui.Find<ComboBox>(tr, "cmbRefNo").SelectedIndex = 0; Ui.Find<Button>(tr, "btnSlip").PerformClick(); });
            // The firm's transfer table was cleared in the constructor, so the first listed
            // reference is TN001; its slip holds the two saved items.
            var slip = Ui.Run(() => Application.OpenForms.OfType<POS.Report.TransferInternalForm>().Single());
            Assert.Equal(new[] { "TRINK", "TRPEN" }, table(slip).Rows.Cast<DataRow>().Select(r => r["Item_Code"].ToString()).OrderBy(c => c));
            Ui.Close(slip);
            Ui.Close(tr);
            // The transfer screen f is still open, so the empty save is checked on it before the
            // windows close.
            RefuseEmptyAndClose(login, f);
        }
    }
}
