/*
 * Drives the day book, customer credit settlement and employee attendance screens as a user would,
 * then checks the messages they raise and the rows they leave in the database. The constructor
 * seeds the shared rows before every test and the firm's own rows only once, guarded by a query.
 * Open gives each screen a fresh login owner whose title carries firm, running date and session,
 * and fails if opening raised any message. Private handlers are fired through reflection where no
 * public trigger exists. Attendance saves run inside NoInternet, so the screen's internet check
 * meets a refused local port.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Day book, customer credit settlement and employee attendance, each owned by Login as its
    /// menu opens them, in a firm of their own (the screens take the firm's first POS): POS AP1 at
    /// location ALOC1, a cash settlement mode, a day book head, AP1's receipt and AR receipt series.
    /// </summary>
    [Collection("db")]
    public class AccountsTests
    {
        const string Firm = "ACCOUNTS FIRM", Pos = "AP1";
        readonly Fixture db;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test; rows that
        /// must exist only once are guarded by queries.
        /// </summary>
        public AccountsTests(Fixture db)
        {
            this.db = db;
            // The program reads and writes dates as dd/MM/yyyy.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-GB");
            // Cash is the mode code the day book and purchase entry put in the cash column (other
            // tests set the row up their own way).
            db.Execute("delete from APOS_Settlement_Master where Description='Cash'");
            // Delete then insert leaves exactly one Cash row in the form this class needs,
            // whatever an earlier test left behind.
            db.Execute("insert into APOS_Settlement_Master(Description,Settlement_Code,Settlement_Mode) values('Cash','C','C - CASH PAYMENT')");
            // Unlike Cash, the head is only added when missing and never reset.
            if (db.Query("select DBHead from APOS_DayBook_Master where DBHead='SHOP RENT'").Rows.Count == 0)
                db.Execute("insert into APOS_DayBook_Master(DBHead) values('SHOP RENT')");
            // A SaleInfo row for the firm means the firm is already seeded, so the location and
            // both series are skipped along with it.
            if (db.Query("select POS_Code from APOS_SaleInfo where Firm=@p0", Firm).Rows.Count > 0) return;
            // Fixture.Db comes before the parameter values, which bind in order: Pos to @p0, Firm
            // to @p1.
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values(@p0,@p1)", Fixture.Db, Pos, Firm);
            db.Execute("insert into APOS_LocationAssign(POS_Code,Location,Firm) values(@p0,'ALOC1',@p1)", Fixture.Db, Pos, Firm);
            // Each entry splits at ':' into series name and prefix, so "AR Receipt:AR" yields name
            // "AR Receipt" with prefix "AR"; both series start at 0001 for AP1 in the fixture
            // session.
            foreach (var s in new[] { "Receipt:R", "AR Receipt:AR" })
                db.Execute("insert into APOS_Transaction_Type(Transaction_Description,Reference_No,Transaction_Location,prefix,Session,Firm) values(@p0,'0001',@p1,@p2,@p3,@p4)",
                    Fixture.Db, s.Split(':')[0], Pos, s.Split(':')[1], Fixture.Session, Firm);
        }

        /// <summary>
        /// Reaches private and protected instance methods by name. An unknown name makes GetMethod
        /// return null, so the call throws rather than silently doing nothing.
        /// </summary>
        static void Invoke(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// make runs on the UI thread and the form is owned by the new login; the empty-message
        /// assert fails the test if opening the screen raised any message.
        /// </summary>
        T Open<T>(Func<T> make) where T : Form
        {
            var login = db.NewLogin();
            // Firm, running date and session sit between fixed markers, and the time part is
            // always 10:00:00 AM.
            Ui.Run(() => login.Text = "POS -> " + Firm + "-@-Running Date ->" + Fixture.RunningDate + " 10:00:00 AM--" + Fixture.Session);
            var f = Ui.Run(() => { var x = make(); x.Owner = login; x.Show(); return x; });
            Assert.Empty(Ui.TakeMessages());
            return f;
        }

        /// <summary>
        /// Searches all child controls; First throws when no control has that name.
        /// </summary>
        static string Text(Form f, string name) { return Ui.Run(() => f.Controls.Find(name, true).First().Text); }

        /// <summary>
        /// FindStringExact returns -1 when there is no match, which clears the selection instead of
        /// throwing.
        /// </summary>
        static void Pick(ComboBox c, string item) { c.SelectedIndex = c.FindStringExact(item); }

        /// <summary>Picks the type (which fetches the next reference number) and the cash mode, as a user does.</summary>
        static void ReceiptInCash(DayBookMngt f)
        {
            // Type is picked before mode, as a user would.
            Ui.Run(() => Pick(Ui.Find<ComboBox>(f, "cmbDBType"), "Receipt"));
            Ui.Run(() => Pick(Ui.Find<ComboBox>(f, "cmbSMode"), "Cash"));
        }

        /// <summary>
        /// Reads the balance from a separate opening of the day book so it can be compared across
        /// saves.
        /// </summary>
        double CashInHand()
        {
            var f = Open(() => { var d = new DayBookMngt(); d.SNMDATA("Admin"); return d; });
            ReceiptInCash(f);
            // Parsed with the invariant culture, so the box must show a dot decimal.
            var cash = double.Parse(Text(f, "txtCashInHand"), CultureInfo.InvariantCulture);
            Ui.Close(f);
            return cash;
        }

        [Fact]
        public void A_cash_receipt_in_the_day_book_raises_cash_in_hand_and_is_listed_under_its_reference()
        {
            double before = CashInHand();
            var f = Open(() => { var d = new DayBookMngt(); d.SNMDATA("Admin"); return d; });
            ReceiptInCash(f);
            string refno = Text(f, "txtRefNo");
            Assert.StartsWith("R", refno);
            Ui.Run(() => Pick(Ui.Find<ComboBox>(f, "cmbDBHead"), "SHOP RENT"));
            Ui.Run(() => Ui.Find<TextBox>(f, "txtAmount").Text = "150");
            Ui.Run(() => Ui.Find<Button>(f, "btnAdd").PerformClick());
            Ui.Run(() => Ui.Find<Button>(f, "btnOk").PerformClick());
            Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
            Ui.Close(f);
            // One 150 receipt must raise the balance by exactly that much, e.g. 1000 before gives
            // 1150 after.
            Assert.Equal(before + 150, CashInHand());

            // In modify mode the reference help lists the entry, and the pick loads it.
            f = Open(() => { var d = new DayBookMngt(); d.SNMDATA("Admin"); return d; });
            // Modify mode is set before the type, so the reference help lists saved entries.
            Ui.Run(() => Ui.Find<RadioButton>(f, "rbtnMODIFY").Checked = true);
            Ui.Run(() => Pick(Ui.Find<ComboBox>(f, "cmbDBType"), "Receipt"));
            // The help opens through the picture box's private click handler, with the form passed
            // as sender.
            Ui.Run(() => Invoke(f, "pictureBox1_Click", f, EventArgs.Empty));
            // Single also asserts that exactly one help list is open.
            var list = Ui.Run(() => Application.OpenForms.OfType<ListofUser>().Single());
            var grid = Ui.Find<DataGridView>(list, "dgvHELP");
            Ui.Run(() => Ui.Find<TextBox>(list, "txtSearch").Text = refno);
            // A one-element array proves the search leaves only this reference in the grid.
            Assert.Equal(new[] { refno }, Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray()));
            Ui.Run(() => grid.Rows[0].Selected = true);
            // Button.OnClick is protected, so it is reached through reflection to raise the select
            // button's Click.
            Ui.Run(() => Invoke(Ui.Find<Button>(list, "btnSelect"), "OnClick", EventArgs.Empty));
            Assert.Equal(refno, Text(f, "txtRefNo"));
            Assert.Equal("SHOP RENT", Text(f, "cmbDBHead"));
            // The amount loads back with two decimals: "150" is saved and "150.00" is shown.
            Assert.Equal("150.00", Text(f, "txtAmount"));
            Ui.Close(f);
        }

        [Fact]
        public void A_day_book_line_keeps_its_narration_in_the_bank_ledger()
        {
            var f = Open(() => { var d = new DayBookMngt(); d.SNMDATA("Admin"); return d; });
            ReceiptInCash(f);
            string refno = Text(f, "txtRefNo");
            Ui.Run(() => Pick(Ui.Find<ComboBox>(f, "cmbDBHead"), "SHOP RENT"));
            Ui.Run(() => Ui.Find<TextBox>(f, "txtAmount").Text = "80");
            Ui.Run(() => Ui.Find<TextBox>(f, "txtNarration").Text = "APRIL RENT");
            Ui.Run(() => Ui.Find<Button>(f, "btnAdd").PerformClick());
            Ui.Run(() => Ui.Find<Button>(f, "btnOk").PerformClick());
            Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
            Ui.Close(f);
            // Rows[0] throws when the ledger has no row for this reference and firm.
            Assert.Equal("APRIL RENT", db.Query("select Narration from AUTO_BANKBALANCE where RPNO=@p0 and Firm=@p1", refno, Firm).Rows[0][0]);
        }

        [Fact]
        public void The_day_book_saves_nothing_until_a_line_with_an_amount_is_added()
        {
            // Counts every day book row, not just this firm's, so any row a refused save wrote
            // would change the count.
            int before = db.Query("select Reference_No from APOS_DayBook_Management").Rows.Count;
            var f = Open(() => { var d = new DayBookMngt(); d.SNMDATA("Admin"); return d; });
            ReceiptInCash(f);
            Ui.Run(() => Pick(Ui.Find<ComboBox>(f, "cmbDBHead"), "SHOP RENT"));
            Ui.Run(() => Ui.Find<Button>(f, "btnAdd").PerformClick());
            // Add with no amount puts no line in the grid.
            Assert.Equal(0, Ui.Run(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count));
            Ui.Run(() => Ui.Find<Button>(f, "btnOk").PerformClick());
            Assert.Equal(new[] { "Grid Should not empty.Please Add value in Grid" }, Ui.TakeMessages());
            Assert.Equal(before, db.Query("select Reference_No from APOS_DayBook_Management").Rows.Count);
            Ui.Close(f);
        }

        /// <summary>
        /// Seeds an active customer and a paid bill carrying the given credit amount; the screen
        /// shows that credit as the balance, e.g. 500 shows "500.00".
        /// </summary>
        ARSettlement OpenSettlement(string cust, decimal credit)
        {
            db.Execute("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_Status) values(@p0,@p1,'Active')", Fixture.Db, cust, "CREDIT " + cust);
            // A bill settled partly on the customer's credit, as Bill Operation records it.
            db.Execute("insert into APOS_AR_CustSettlement(AR_ReceiptNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt,Credit_Amt,Status,POS_Code,Session,Firm) values(@p0,@p1,@p2,'Credit','2026-04-01',100,@p3,'Paid',@p4,@p5,@p6)",
                Fixture.Db, "B" + cust, cust, "CREDIT " + cust, credit, Pos, Fixture.Session, Firm);
            return Open(() => new ARSettlement());
        }

        [Fact]
        public void A_customer_credit_settled_in_part_lowers_the_balance()
        {
            var f = OpenSettlement("ARC1", 500);
            // The customer comes from the customer help of the screen.
            Ui.Run(() => Ui.Find<Button>(f, "btnCHelp").PerformClick());
            var list = Ui.Run(() => Application.OpenForms.OfType<ListofUser>().Single());
            var grid = Ui.Find<DataGridView>(list, "dgvHELP");
            Ui.Run(() => Ui.Find<TextBox>(list, "txtSearch").Text = "ARC1");
            // The exact code is chosen among whatever rows the search leaves.
            Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == "ARC1").Selected = true);
            Ui.Run(() => Invoke(Ui.Find<Button>(list, "btnSelect"), "OnClick", EventArgs.Empty));
            Assert.Equal("ARC1", Text(f, "txtCCode"));
            Assert.Equal("CREDIT ARC1", Text(f, "txtName"));
            Assert.Equal("500.00", Text(f, "txtBalance"));

            Ui.Run(() => Pick(Ui.Find<ComboBox>(f, "cmbSMode"), "Cash"));
            Ui.Run(() => Ui.Find<TextBox>(f, "txtAmount").Text = "200");
            Ui.Run(() => Ui.Find<Button>(f, "btnSave").PerformClick());
            // Single asserts the save wrote exactly one receipt row for the customer.
            var receipt = db.Query("select AR_ReceiptNo,Cash_Amt,CR from APOS_AR_CustSettlement where Cust_Code='ARC1' and Type='ARRECEIPT'").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(new[] { "Settlement Saved Successfully. Receipt No. " + receipt[0] }, Ui.TakeMessages());
            // Cash_Amt and CR both hold the 200 paid, and the balance falls from 500 to 500 − 200
            // = 300.
            Assert.Equal(new object[] { 200m, 200m }, receipt.ItemArray.Skip(1).ToArray());
            Assert.Equal("300.00", Text(f, "txtBalance"));
            // After the save the settlement grid holds two rows.
            Assert.Equal(2, Ui.Run(() => Ui.Find<DataGridView>(f, "dgvAR").Rows.Count));
            Ui.Close(f);
        }

        [Fact]
        public void A_settlement_without_an_amount_is_refused()
        {
            var f = OpenSettlement("ARC2", 300);
            // The code is typed straight into the box, without the help list.
            Ui.Run(() => Ui.Find<TextBox>(f, "txtCCode").Text = "ARC2");
            Ui.Run(() => Pick(Ui.Find<ComboBox>(f, "cmbSMode"), "Cash"));
            Ui.Run(() => Ui.Find<Button>(f, "btnSave").PerformClick());
            Assert.Equal(new[] { "Please Enter Amount" }, Ui.TakeMessages());
            Assert.Empty(db.Query("select AR_ReceiptNo from APOS_AR_CustSettlement where Cust_Code='ARC2' and Type='ARRECEIPT'").Rows);
            // The refused save leaves the balance at the seeded 300.
            Assert.Equal("300.00", Text(f, "txtBalance"));
            Ui.Close(f);
        }

        /// <summary>
        /// The attendance screen checks for the internet before its SMS: the check goes to a
        /// proxy on 127.0.0.1 that refuses it, so nothing leaves this machine.
        /// </summary>
        static T NoInternet<T>(Func<T> action)
        {
            // Port 0 lets the system pick a free port; stopping the listener at once leaves
            // nothing listening there, so connections to it are refused.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The old proxy is restored in finally, so later tests keep it even when the action
            // throws.
            var old = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");
            try { return action(); }
            finally { WebRequest.DefaultWebProxy = old; }
        }

        /// <summary>
        /// Date and type are set before ADD loads the grid for that day.
        /// </summary>
        EMPLOYEEPRESENT OpenAttendance(DateTime day, string type)
        {
            var f = Open(() => new EMPLOYEEPRESENT());
            Ui.Run(() => Ui.Find<DateTimePicker>(f, "dateATT").Value = day);
            Ui.Run(() => Pick(Ui.Find<ComboBox>(f, "cmbATYPE"), type));
            Ui.Run(() => Ui.Find<Button>(f, "btnADD").PerformClick());
            return f;
        }

        /// <summary>
        /// Column 4 holds the employee id; Single requires exactly one row per id.
        /// </summary>
        static DataGridViewRow Row(EMPLOYEEPRESENT f, string id)
        {
            return Ui.Run(() => Ui.Find<DataGridView>(f, "dgvAttendance").Rows.Cast<DataGridViewRow>().Single(r => r.Cells[4].Value.ToString() == id));
        }

        /// <summary>
        /// The first four columns are the mark boxes, with PRESENT first and ABSENT second; a null
        /// cell converts to false.
        /// </summary>
        static bool[] Marks(EMPLOYEEPRESENT f, string id)
        {
            var r = Row(f, id);
            return Ui.Run(() => Enumerable.Range(0, 4).Select(i => Convert.ToBoolean(r.Cells[i].Value)).ToArray());
        }

        [Fact]
        public void Attendance_marked_for_an_employee_is_saved_and_read_back_for_the_day()
        {
            db.Execute("insert into AUTO_Employee(Employee_Id,Employee_Name,Status) values('EA1','ASHA','Active')");
            db.Execute("insert into AUTO_Employee(Employee_Id,Employee_Name,Status) values('EA2','RAVI','Active')");
            var day = new DateTime(2026, 5, 4);
            var f = OpenAttendance(day, "ADD");
            // Everyone starts absent; a click on PRESENT clears the other marks of the row.
            Assert.Equal(new[] { false, true, false, false }, Marks(f, "EA1"));
            // Setting a cell's Value does not raise CellContentClick, so the handler is called
            // directly, with the current cell placed in PRESENT first.
            Ui.Run(() =>
            {
                var g = Ui.Find<DataGridView>(f, "dgvAttendance");
                var r = g.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[4].Value.ToString() == "EA1");
                g.CurrentCell = r.Cells[0];
                r.Cells[0].Value = true;
                Invoke(f, "dgvAttendance_CellContentClick", g, new DataGridViewCellEventArgs(0, r.Index));
                // A click on the column header, with the current cell still in PRESENT, changes nothing.
                Invoke(f, "dgvAttendance_CellContentClick", g, new DataGridViewCellEventArgs(0, -1));
            });
            // The lambda returns 0 only to fit NoInternet's Func<T>.
            NoInternet(() => { Ui.Run(() => Ui.Find<Button>(f, "btnOK").PerformClick()); return 0; });
            Assert.Equal(new[] { "Employee Attendance Made Successfully" }, Ui.TakeMessages());
            // A PRESENT mark is stored as Present 'Y' and Absent 'N'.
            Assert.Equal(new object[] { "ASHA", "Y", "N" }, db.Query("select Employee_Name,Present,Absent from AUTO_EmployeeAttendance where Employee_Id='EA1' and Date=@p0", day).Rows[0].ItemArray);
            Ui.Close(f);

            f = OpenAttendance(day, "MODIFY");
            // MODIFY loads the saved marks: EA1 present, while EA2 keeps the default absent mark.
            Assert.Equal(new[] { true, false, false, false }, Marks(f, "EA1"));
            Assert.Equal(new[] { false, true, false, false }, Marks(f, "EA2"));
            Ui.Close(f);
        }

        [Fact]
        public void A_day_whose_attendance_is_made_can_only_be_modified_and_an_unmade_day_not_modified()
        {
            db.Execute("insert into AUTO_Employee(Employee_Id,Employee_Name,Status) values('EA3','MANI','Active')");
            var day = new DateTime(2026, 5, 5);
            var f = OpenAttendance(day, "MODIFY");
            NoInternet(() => { Ui.Run(() => Ui.Find<Button>(f, "btnOK").PerformClick()); return 0; });
            Assert.Equal(new[] { "First Made Attendance then Modify" }, Ui.TakeMessages());
            Ui.Close(f);

            f = OpenAttendance(day, "ADD");
            NoInternet(() => { Ui.Run(() => Ui.Find<Button>(f, "btnOK").PerformClick()); return 0; });
            Ui.TakeMessages();
            // The count after the first ADD save is the baseline that the refused second save must
            // leave unchanged.
            int rows = db.Query("select Employee_Id from AUTO_EmployeeAttendance where Date=@p0", day).Rows.Count;
            NoInternet(() => { Ui.Run(() => Ui.Find<Button>(f, "btnOK").PerformClick()); return 0; });
            Assert.Equal(new[] { "Attendance Made Successfully.. You Can Only Modify" }, Ui.TakeMessages());
            Assert.Equal(rows, db.Query("select Employee_Id from AUTO_EmployeeAttendance where Date=@p0", day).Rows.Count);
            Ui.Close(f);
        }

        [Fact]
        public void An_ADD_save_whose_last_row_fails_saves_no_row_for_the_day_and_shows_the_error()
        {
            db.Execute("insert into AUTO_Employee(Employee_Id,Employee_Name,Status) values('EA4','LATA','Active')");
            db.Execute("insert into AUTO_Employee(Employee_Id,Employee_Name,Status) values('EA5','GOPI','Active')");
            var day = new DateTime(2026, 5, 6);
            var f = OpenAttendance(day, "ADD");
            // The last grid row is the one made to fail; its name is kept so it can be put back.
            var last = Ui.Run(() => { var g = Ui.Find<DataGridView>(f, "dgvAttendance"); return g.Rows[g.Rows.Count - 1]; });
            object name = Ui.Run(() => last.Cells[5].Value);
            // The last row's name is longer than the table's column, so its insert fails after the others.
            Ui.Run(() => last.Cells[5].Value = new string('N', 201));
            NoInternet(() => { Ui.Run(() => Ui.Find<Button>(f, "btnOK").PerformClick()); return 0; });
            Assert.Contains("truncated", Assert.Single(Ui.TakeMessages()));
            // No rows for the day means the earlier inserts of the same save were undone too.
            Assert.Equal(0, db.Query("select Employee_Id from AUTO_EmployeeAttendance where Date=@p0", day).Rows.Count);
            // The day is not made, so ADD takes it once the name is put right.
            Ui.Run(() => last.Cells[5].Value = name);
            // The same form saves successfully once the name is restored.
            NoInternet(() => { Ui.Run(() => Ui.Find<Button>(f, "btnOK").PerformClick()); return 0; });
            Assert.Equal(new[] { "Employee Attendance Made Successfully" }, Ui.TakeMessages());
            Ui.Close(f);
        }
    }
}
