/*
 * Drives the program's start-up and administration forms from end to end. Each test seeds rows
 * through the shared Fixture, opens a form and fills its controls found by name, then clicks
 * buttons or calls a private key handler through reflection. It then compares Ui.TakeMessages()
 * with the expected message texts and checks the form state and the rows left in the database.
 * ConnectionFile and the BPLUS.ini edit rewrite files in the RENTARO folder and put the old text
 * back afterwards. Internet points the process's default web proxy at a local listener while a
 * block needs the internet checks to pass. Forms are closed in finally blocks so that a failed
 * assertion doesn't leave an extra instance for a later Single() lookup.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>Start-up and administration screens: Registration, CreateCompany, CHOOSEFIRM, CurrentDate, DateChange, AdminLogin, TransferData.</summary>
    [Collection("db")]
    public class AdminTests
    {
        /// <summary>
        /// xUnit hands the same Fixture instance to every class in the "db" collection, so rows one
        /// test writes stay for the others unless deleted. That is why the tests delete their
        /// firm's rows before inserting.
        /// </summary>
        readonly Fixture db;
        public AdminTests(Fixture db) { this.db = db; }

        /// <summary>
        /// Combines db.RunDir with the segments C: and RENTARO and the file name. The connection
        /// files and BPLUS.ini are read and rewritten only at paths built here.
        /// </summary>
        string Rentaro(string name) { return Path.Combine(db.RunDir, "C:", "RENTARO", name); }

        /// <summary>Points C:\RENTARO\name at a database of the stand-in, as ConnectionString writes it, and gives back what was there.</summary>
        IDisposable ConnectionFile(string name, string database)
        {
            string path = Rentaro(name);
            // The old text is read before the write below so that the Undo can put it back. Null
            // marks a file that didn't exist, and the Undo then deletes the file instead of
            // rewriting it.
            string old = File.Exists(path) ? File.ReadAllText(path) : null;
            File.WriteAllText(path, DataLAccess.Encrypt(database + ",127.0.0.1," + Fixture.User + "," + Fixture.Password + "," + db.Port) + "\n");
            // Callers hold the result in a using block. Disposing it restores the file even when
            // an assertion inside the block throws.
            return new Undo(() => { if (old == null) File.Delete(path); else File.WriteAllText(path, old); });
        }

        System.Data.DataTable QueryIn(string database, string sql, params object[] args)
        {
            using (var da = new System.Data.SqlClient.SqlDataAdapter(sql, db.ConnectionString(database)))
            {
                // AddWithValue infers each parameter's SQL type from the argument: a string goes
                // as nvarchar and a DateTime as datetime.
                for (int i = 0; i < args.Length; i++) da.SelectCommand.Parameters.AddWithValue("@p" + i, args[i]);
                var dt = new System.Data.DataTable();
                // Fill opens and closes a closed connection itself, so no explicit Open is needed.
                // The using then disposes the adapter along with its command.
                da.Fill(dt);
                return dt;
            }
        }

        [Fact]
        public void Registration_with_a_typed_licence_number_is_refused_by_the_licence_database()
        {
            // Registration gets a login form as owner so the test can check afterwards whether the
            // refusal left that owner disabled.
            var login = db.NewLogin();
            var reg = Ui.Run(() => { var r = new Registration(); r.Owner = login; r.Show(); return r; });
            // This first result is dropped, so the exact-list assertions below cover only what the
            // clicks produce.
            Ui.TakeMessages();
            try
            {
                // No internet here: the program says so and looks nothing up.
                Ui.Run(() => { Ui.Find<TextBox>(reg, "txtReg").Text = "PCS-2026-0001"; Ui.Find<Button>(reg, "btnOK").PerformClick(); });
                Assert.Equal(new[] { "Net Connection not Available" }, Ui.TakeMessages());

                // With the internet check answered (a listener on 127.0.0.1 stands in for the site it
                // opens), the number goes to the licence database, which holds no licence.
                using (new Internet())
                {
                    // Only btnOK is clicked again, because txtReg still holds the number typed
                    // before the first click.
                    Ui.Run(() => Ui.Find<Button>(reg, "btnOK").PerformClick());
                }
                Assert.Equal(new[] { "License No. either not Active or not Correct..Please Contact Administrator" }, Ui.TakeMessages());
                // The refusal must write no enrolment row and must leave the owning login form
                // disabled.
                Assert.Equal(0, db.Query("select Enroll_No from AUTOENROLL").Rows.Count);
                Assert.False(Ui.Run(() => login.Enabled));
            }
            finally { Ui.Close(reg); }
        }

        [Fact]
        public void ConnectionString_opens_from_Registration_and_refuses_without_the_internet_or_with_wrong_credentials()
        {
            var login = db.NewLogin();
            var reg = Ui.Run(() => { var r = new Registration(); r.Owner = login; r.Show(); return r; });
            Ui.Run(() => Ui.Find<Button>(reg, "btnReconfigure").PerformClick());
            // btnReconfigure opens ConnectionString as a separate form, which is looked up through
            // Application.OpenForms. Single() throws if none or more than one is open.
            var cs = Ui.Run(() => Application.OpenForms.OfType<ConnectionString>().Single());
            try
            {
                Ui.Run(() =>
                {
                    Ui.Find<ComboBox>(cs, "cmbDrive").Text = db.RunDir + "/";
                    Ui.Find<MaskedTextBox>(cs, "txtSESSION").Text = "2026-2027";
                    Ui.Find<TextBox>(cs, "txtServernm").Text = "127.0.0.1";
                    Ui.Find<TextBox>(cs, "txtDBName").Text = "NEWSHOP";
                    Ui.Find<TextBox>(cs, "txtUserId").Text = Fixture.User;
                    // The password differs from Fixture.Password, so the credential check on the
                    // second click has to fail.
                    Ui.Find<TextBox>(cs, "txtPwd").Text = "not-the-password";
                });
                Ui.TakeMessages();
                Ui.Run(() => Ui.Find<Button>(cs, "btnCreate").PerformClick());
                // The first click happens outside the Internet block, so the only message expected
                // is the missing connection.
                Assert.Equal(new[] { "Net Connection not Available" }, Ui.TakeMessages());
                using (new Internet())
                {
                    Ui.Run(() => Ui.Find<Button>(cs, "btnCreate").PerformClick());
                }
                Assert.Equal(new[] { "Wrong Credential" }, Ui.TakeMessages());
                // Nothing was written: the connection file still names the company database.
                new DataLAccess().CreateConnection();
                // A new DataLAccess reads the connection again, and the static DBName must still
                // be the fixture's database. This shows the refused settings weren't stored.
                Assert.Equal(Fixture.Db, DataLAccess.DBName);
            }
            finally { Ui.Close(cs); Ui.Close(reg); }
        }

        [Fact]
        public void CreateCompany_makes_the_database_with_its_tables_cities_and_states()
        {
            // The drive text ends in a slash because the folder name is expected directly after
            // it: the assertion below looks for drive + "PCSNP_Database".
            string drive = Path.Combine(db.RunDir, "drive") + "/";
            Directory.CreateDirectory(drive);
            // The connection file names NEWCOMPANY, so the database the form builds gets that
            // name. The using block restores the file when the test ends.
            using (ConnectionFile("TerminalInfo.txt", "NEWCOMPANY"))
            {
                var cc = Ui.Run(() =>
                {
                    var f = new CreateCompany();
                    // GETDRIVE is called before Show with a new ComboBox carrying the drive text,
                    // the string "False" and the connection file name. The creation message is
                    // expected as soon as Show returns.
                    f.GETDRIVE(new ComboBox { Text = drive }, "False", "TerminalInfo.txt");
                    f.Show();
                    return f;
                });
                try
                {
                    Assert.Contains("DataBase is Created Successfully", Ui.TakeMessages());
                    Assert.True(Directory.Exists(drive + "PCSNP_Database"));
                    var cities = Ui.Run(() => Ui.Find<ComboBox>(cc, "cmbCity").Items.Count);
                    // The city box is expected to list 19 entries while AUTO_City holds 20 rows.
                    // Both counts are pinned, so a change in either the seeding or the loading
                    // shows up.
                    Assert.Equal(19, cities);
                    Assert.Equal(20, QueryIn("NEWCOMPANY", "select City from AUTO_City").Rows.Count);
                    // State codes are compared as text, so Delhi's code is the string "07", not a
                    // number.
                    Assert.Equal("07", QueryIn("NEWCOMPANY", "select StateCode from AUTO_State where State=@p0", "Delhi").Rows[0][0]);
                    Assert.Equal(3, Ui.Run(() => Ui.Find<ComboBox>(cc, "cmbCountry").Items.Count));
                    // AUTO_Drive must hold the drive text exactly as given to GETDRIVE, trailing
                    // slash included.
                    Assert.Equal(drive, QueryIn("NEWCOMPANY", "select Drive from AUTO_Drive").Rows[0][0]);
                    // The rest of the company's tables come from db/schema.sql.
                    Assert.Equal(0, QueryIn("NEWCOMPANY", "select Item_Code from APOS_Item_Master").Rows.Count);
                }
                finally { Ui.Close(cc); }

                // A second time the database is there already: the program says so and closes.
                cc = Ui.Run(() => { var f = new CreateCompany(); f.GETDRIVE(new ComboBox { Text = drive }, "False", "TerminalInfo.txt"); f.Show(); return f; });
                // For this second form on the same drive and connection file, the "already exist"
                // message is expected (its text ends with a space). The form must also be disposed
                // by the time Show returns.
                Assert.Contains("Something wrong or Database Already Exist or You are Client ", Ui.TakeMessages());
                Assert.True(Ui.Run(() => cc.IsDisposed));
            }
        }

        /// <summary>
        /// Opens CreateCompany the way a user does, from the Utility menu of a new login form, and
        /// returns the one open instance. Earlier CreateCompany forms must already be closed, or
        /// Single() throws.
        /// </summary>
        CreateCompany OpenCreateCompanyFromTheMenu()
        {
            var login = db.NewLogin();
            Ui.Run(() => login.utilityToolStripMenuItem.DropDownItems["createCompanyToolStripMenuItem"].PerformClick());
            return Ui.Run(() => Application.OpenForms.OfType<CreateCompany>().Single());
        }

        [Fact]
        public void CreateCompany_from_the_Utility_menu_saves_a_firm_whose_super_user_signs_in_and_chooses_it()
        {
            using (ConnectionFile("TerminalInfo.txt", "SAVEDCOMPANY"))
            {
                var cc = OpenCreateCompanyFromTheMenu();
                // Opening from the menu creates the SAVEDCOMPANY database named by the connection
                // file, so the creation message is the only one expected.
                Assert.Equal(new[] { "DataBase is Created Successfully" }, Ui.TakeMessages());
                // Its backups go to the drive this machine offers first.
                Assert.Equal(Environment.GetLogicalDrives()[0], QueryIn("SAVEDCOMPANY", "select Drive from AUTO_Drive").Rows[0][0]);
                // dateStart and dateEnd must match the 2026-2027 session. The refusal test shows
                // that a session which disagrees with the end date is refused.
                Ui.Run(() =>
                {
                    Ui.Find<TextBox>(cc, "txtFirm").Text = "NEW SHOP";
                    Ui.Find<TextBox>(cc, "txtContactPerson").Text = "R. Gupta";
                    Ui.Find<TextBox>(cc, "txtSuperUid").Text = "owner";
                    Ui.Find<TextBox>(cc, "txtSuperPwd").Text = "s3cret";
                    Ui.Find<MaskedTextBox>(cc, "txtSession").Text = "2026-2027";
                    Ui.Find<DateTimePicker>(cc, "dateStart").Value = new DateTime(2026, 4, 1);
                    Ui.Find<DateTimePicker>(cc, "dateEnd").Value = new DateTime(2027, 3, 31);
                    Ui.Find<Button>(cc, "btnSave").PerformClick();
                });
                Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
                Ui.Run(() => Ui.Find<Button>(cc, "btnClose").PerformClick());
                Assert.True(Ui.Run(() => cc.IsDisposed));
                // A save writes the firm as the Admin row of PCS_INFO at location Store and makes
                // Store its default location. It writes no enrolment row.
                var info = QueryIn("SAVEDCOMPANY", "select Company_Name,Location from PCS_INFO where User_Level='Admin'");
                Assert.Equal(new object[] { "NEW SHOP", "Store" }, info.Rows[0].ItemArray);
                Assert.Equal("Store", QueryIn("SAVEDCOMPANY", "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@p0", "NEW SHOP").Rows[0][0]);
                Assert.Empty(QueryIn("SAVEDCOMPANY", "select Enroll_No from AUTOENROLL").Rows);

                // Started on the new company (behind the licence gate), its super user signs in and chooses the firm.
                var login = db.ShownLogin();
                try
                {
                    // owner and s3cret are the super user id and password typed on CreateCompany,
                    // so signing in with no message shows the save stored them as an Admin login.
                    Ui.Run(() => { Ui.Find<TextBox>(login, "txtUserId").Text = "owner"; Ui.Find<TextBox>(login, "txtPassword").Text = "s3cret"; Ui.Find<Button>(login, "btnLogin").PerformClick(); });
                    Assert.Empty(Ui.TakeMessages());
                    Assert.Equal("Admin", Ui.Run(() => login.userlevel));
                    var cf = Ui.Run(() => Application.OpenForms.OfType<CHOOSEFIRM>().Single());
                    var grid = Ui.Find<DataGridView>(cf, "dgvFirm");
                    Assert.Equal(new object[] { "NEW SHOP", "2026-2027" }, Ui.Run(() => new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value }));
                    // Return in the firm grid is simulated by calling the private dgvFirm_KeyDown
                    // handler through Call. The new company's firm is the grid's only row.
                    Call(cf, "dgvFirm_KeyDown", new KeyEventArgs(Keys.Return));
                    var cd = Ui.Run(() => login.MdiChildren.OfType<CurrentDate>().Single());
                    // A new session's running date is expected to be its start date, 1 April 2026,
                    // shown as 01/04/2026. label4 is expected to show the contact person.
                    Assert.Equal("01/04/2026", Ui.Run(() => Ui.Find<TextBox>(cd, "txtDate").Text));
                    Assert.Equal("R. Gupta", Ui.Run(() => Ui.Find<Label>(cd, "label4").Text));
                    string title = Ui.Run(() => login.Text);
                    // Only the two ends of the title are compared, because the middle holds a time
                    // of day.
                    Assert.StartsWith("POS -> NEW SHOP-@-Running Date ->01/04/2026 ", title);
                    Assert.EndsWith("--2026-2027", title);
                    Assert.Empty(Ui.TakeMessages());
                }
                finally { Ui.Close(login); }
            }
        }

        [Fact]
        public void CreateCompany_refuses_an_empty_firm_name_and_a_wrong_session()
        {
            using (ConnectionFile("TerminalInfo.txt", "REFUSEDCOMPANY"))
            {
                var cc = OpenCreateCompanyFromTheMenu();
                Ui.TakeMessages();
                try
                {
                    var save = Ui.Find<Button>(cc, "btnSave");
                    var session = Ui.Find<MaskedTextBox>(cc, "txtSession");
                    // A right session but no firm name: the firm box is pointed at and nothing is saved.
                    Ui.Run(() => { session.Text = "2026-2027"; Ui.Find<DateTimePicker>(cc, "dateEnd").Value = new DateTime(2027, 3, 31); save.PerformClick(); });
                    Assert.Empty(Ui.TakeMessages());
                    // 2026-2028 spans two years, and the expected message is the format one.
                    Ui.Run(() => { Ui.Find<TextBox>(cc, "txtFirm").Text = "REFUSED SHOP"; session.Text = "2026-2028"; save.PerformClick(); });
                    Assert.Equal(new[] { "The financial year should be in valid format.. Please use the format like 2015-2016." }, Ui.TakeMessages());
                    // 2025-2026 is well formed, but dateEnd is still 31/03/2027, so the end-date
                    // message is expected instead.
                    Ui.Run(() => { session.Text = "2025-2026"; save.PerformClick(); });
                    Assert.Equal(new[] { "The financial year end date must be correct." }, Ui.TakeMessages());
                    // None of the refused clicks may have written a row to the firm, session,
                    // login or company-info tables.
                    foreach (string t in new[] { "AUTO_Firm", "AUTO_Session", "AUTO_Login", "PCS_INFO" })
                        Assert.Empty(QueryIn("REFUSEDCOMPANY", "select * from " + t).Rows);
                }
                finally { Ui.Close(cc); }
            }
        }

        /// <summary>
        /// Firm name used by the CHOOSEFIRM, DateChange and TransferData tests. Each test deletes
        /// this firm's rows before seeding, because the fixture database outlives a single test.
        /// </summary>
        const string AdminFirm = "ADMIN TESTS FIRM";

        /// <summary>
        /// Formats with the invariant culture so '/' stays a slash whatever the current separator
        /// is. For example, 1 April 2026 gives 01/04/2026.
        /// </summary>
        static string Dmy(DateTime d) { return d.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>The program reads and writes its dates as short dates in dd/MM/yyyy (as on the shops' Windows): run with LANG=en_GB.UTF-8.</summary>
        static void DayMonthYearCulture()
        {
            // Stops the test at once when the short date pattern isn't dd/MM/yyyy, since the date
            // texts asserted afterwards are written in that order.
            Assert.Equal("dd/MM/yyyy", Ui.Run(() => System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
        }

        static T Call<T>(object form, string handler, T args)
        {
            // Finds a non-public instance method by name and invokes it with the form as sender
            // and args as event data, the way Windows Forms calls a handler. A wrong name makes
            // GetMethod return null and ends in a NullReferenceException. An exception from the
            // handler arrives wrapped in TargetInvocationException.
            Ui.Run(() => form.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { form, args }));
            // args is handed back so a caller can read what the handler set on it.
            return args;
        }

        [Fact]
        public void CHOOSEFIRM_lists_firms_and_sessions_and_Enter_writes_the_title_and_opens_the_running_date_screen()
        {
            DayMonthYearCulture();
            db.Execute("delete from AUTO_Session where Firm=@p0", Fixture.Db, AdminFirm);
            // Running_Date is stored as dd/MM/yyyy text, while startdate and enddate take DateTime
            // values. The title and txtDate are later expected to show that text unchanged.
            db.Execute("insert into AUTO_Session(Firm,Session,Running_Date,startdate,enddate) values(@p0,@p1,@p2,@p3,@p4)", Fixture.Db, AdminFirm, "2025-2026", "14/03/2026", new DateTime(2025, 4, 1), new DateTime(2026, 3, 31));
            db.Execute("delete from APOS_Attributes where Firm=@p0", Fixture.Db, AdminFirm);
            // Date Change Automatic is switched on only for this machine's name and this firm. The
            // CurrentDate checks at the end depend on it: today's date proposed, with the picker
            // disabled.
            db.Execute("insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm) values('Date Change Automatic','True',@p0,@p1)", Fixture.Db, Environment.MachineName, AdminFirm);
            var login = db.ShownLogin();
            var cf = Ui.Run(() => { var f = new CHOOSEFIRM(); f.Owner = login; f.Show(); return f; });
            Assert.Empty(Ui.TakeMessages());
            var grid = Ui.Find<DataGridView>(cf, "dgvFirm");
            // Finds the row by firm and session, because firms written by other tests may also be
            // listed, so no fixed index can be relied on.
            int row = Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == AdminFirm && (string)r.Cells[1].Value == "2025-2026").Index);
            // While CHOOSEFIRM is open, the owner's main menu is expected to be disabled.
            Assert.False(Ui.Run(() => login.MainMenuStrip.Enabled));

            // Both the selection and CurrentCell are moved to the row, so the Return handler sees
            // it whichever of the two it reads.
            Ui.Run(() => { grid.ClearSelection(); grid.Rows[row].Selected = true; grid.CurrentCell = grid.Rows[row].Cells[0]; });
            Call(cf, "dgvFirm_KeyDown", new KeyEventArgs(Keys.Return));

            // Return is expected to close CHOOSEFIRM, write the title and open CurrentDate as an
            // MDI child of the login form.
            Assert.True(Ui.Run(() => cf.IsDisposed));
            string title = Ui.Run(() => login.Text);
            Assert.StartsWith("POS -> " + AdminFirm + "-@-Running Date ->14/03/2026 ", title);
            Assert.EndsWith("--2025-2026", title);
            var cd = Ui.Run(() => login.MdiChildren.OfType<CurrentDate>().Single());
            Assert.Equal("14/03/2026", Ui.Run(() => Ui.Find<TextBox>(cd, "txtDate").Text));
            // "Date Change Automatic" proposes today's date, fixed.
            var picker = Ui.Find<DateTimePicker>(cd, "dateSoftwareRunning");
            Assert.Equal(DateTime.Today, Ui.Run(() => picker.Value.Date));
            Assert.False(Ui.Run(() => picker.Enabled));
            Assert.Empty(Ui.TakeMessages());
            Ui.Close(cd);
            Ui.Close(login);
        }

        [Fact]
        public void DateChange_moves_the_running_date_one_day_rolls_stock_over_and_writes_a_backup()
        {
            DayMonthYearCulture();
            // Worked case: if today is 10 March, yesterday is 9 March. The session row covers 30
            // days either side of today, so both dates fall inside it.
            DateTime today = DateTime.Today, yesterday = today.AddDays(-1);
            // Names the April-to-March year that holds the date. 10 March 2026 has month 3 < 4,
            // giving 2025-2026; 10 May 2026 gives 2026-2027.
            string session = Session(today);
            string backup = Path.Combine(db.RunDir, "backup") + "/";
            Directory.CreateDirectory(backup);
            string mname = Environment.MachineName;
            // Clears this firm's rows in each table the day end touches. AUTO_Firm is the only one
            // keyed by Company_Name instead of Firm.
            foreach (string t in new[] { "AUTO_Session", "APOS_Attributes", "AUTO_Firm", "APOS_DefaultLocation", "APOS_PurchaseMaster", "APOS_Item_Master", "APOS_TempRate", "AUTO_DAYENDINFO", "AUTO_Stock" })
                db.Execute("delete from " + t + " where " + (t == "AUTO_Firm" ? "Company_Name" : "Firm") + "=@p0", Fixture.Db, AdminFirm);
            db.Execute("insert into AUTO_Session(Firm,Session,Running_Date,startdate,enddate) values(@p0,@p1,@p2,@p3,@p4)", Fixture.Db, AdminFirm, session, Dmy(yesterday), today.AddDays(-30), today.AddDays(30));
            // All three attributes are enabled for this machine name and this firm. The ticked
            // chkAutoBackup asserted below depends on Auto Backup.
            foreach (string a in new[] { "Day End", "Auto Backup", "Active Backup" })
                db.Execute("insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm) values(@p0,'True',@p1,@p2)", Fixture.Db, a, mname, AdminFirm);
            db.Execute("insert into AUTO_Firm(Company_Name) values(@p0)", Fixture.Db, AdminFirm);
            db.Execute("insert into APOS_DefaultLocation(Default_Set,Firm,Location) values('True',@p0,'Store')", Fixture.Db, AdminFirm);
            // Item DC1 opens at 5 with 7 on hand. After the day end its opening balance must be 7,
            // the quantity on hand carried over.
            db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost,Location,Firm) values('DC1','Day end pen','PCS',5,7,0,10,6,'Store',@p0)", Fixture.Db, AdminFirm);
            db.Execute("insert into APOS_Item_Master(Item_Code,Rate,Purchase_Tax,tax,Location,Firm) values('DC1',10,0,'0',@p0,@p1)", Fixture.Db, "Store", AdminFirm);
            db.Execute("insert into APOS_TempRate(Item_Code,Item_Description,MRP,Opn_Bal,QOH,Location,Firm) values('DC1','Day end pen',10,5,7,'Store',@p0)", Fixture.Db, AdminFirm);
            // AUTO_Drive is emptied as a whole, not per firm, so the backup folder is its only row
            // and the .bak file is looked for there.
            db.Execute("delete from AUTO_Drive");
            db.Execute("insert into AUTO_Drive(Drive) values(@p0)", Fixture.Db, backup);

            var login = db.NewLogin();
            // The title is set in the layout CHOOSEFIRM writes, carrying yesterday as running date
            // plus the session, as it would read after the firm was chosen.
            Ui.Run(() => { login.Text = "POS -> " + AdminFirm + "-@-Running Date ->" + Dmy(yesterday) + " 10:00:00 AM--" + session; });
            // CDData gets an empty first value, then the firm, company code C01 and user level
            // Admin, all before Show.
            var dc = Ui.Run(() => { var f = new DateChange(); f.CDData("", AdminFirm, "C01", "Admin"); f.Owner = login; f.Show(); return f; });
            try
            {
                Assert.Empty(Ui.TakeMessages());
                var picker = Ui.Find<DateTimePicker>(dc, "dateGET");
                Assert.Equal(Dmy(yesterday), Ui.Run(() => picker.Text));
                Assert.True(Ui.Run(() => Ui.Find<CheckBox>(dc, "chkAutoBackup").Checked));

                // A date after the system date is refused.
                Ui.Run(() => { picker.Text = Dmy(today.AddDays(1)); Ui.Find<Button>(dc, "btnSave").PerformClick(); });
                Assert.Equal(new[] { "Date Should be less or equal to System Date" }, Ui.TakeMessages());

                // btnNext is expected to show today, one day after the running date, and not the
                // day after the refused tomorrow.
                Ui.Run(() => Ui.Find<Button>(dc, "btnNext").PerformClick());
                Assert.Equal(Dmy(today), Ui.Run(() => picker.Text));
                Ui.Run(() => Ui.Find<Button>(dc, "btnSave").PerformClick());
                // A full day end shows the confirmation, the date change and the day end result,
                // each once and in this order.
                Assert.Equal(new[] { "Are you sure want to Day End", "Date Change Successfully", "DAY END SUCCSSFULLY" }, Ui.TakeMessages());

                Assert.Equal(Dmy(today), db.Query("select Running_Date from AUTO_Session where Firm=@p0", AdminFirm).Rows[0][0]);
                Assert.Contains("Running Date ->" + Dmy(today) + " ", Ui.Run(() => login.Text));
                // DC1's quantity of 7 must now be the opening balance in both APOS_PurchaseMaster
                // and APOS_TempRate. One OpnStock row must hold 7 as closing stock for yesterday,
                // the day that was closed.
                Assert.Equal(7m, db.Query("select Opening_Balance from APOS_PurchaseMaster where Item_Code='DC1' and Firm=@p0", AdminFirm).Rows[0][0]);
                Assert.Equal(7m, db.Query("select Opn_Bal from APOS_TempRate where Item_Code='DC1' and Firm=@p0", AdminFirm).Rows[0][0]);
                var stock = db.Query("select OpnBal,ClsQOHBal,StockDate from AUTO_Stock where Item_Code='DC1' and Type='OpnStock' and Firm=@p0", AdminFirm);
                Assert.Equal(1, stock.Rows.Count);
                Assert.Equal(7m, stock.Rows[0]["ClsQOHBal"]);
                Assert.Equal(yesterday, (DateTime)stock.Rows[0]["StockDate"]);
                Assert.Equal("Y", db.Query("select DayEnd from AUTO_DAYENDINFO where Firm=@p0", AdminFirm).Rows[0][0]);
                // The backup name starts with the fixture database name. It must be the only .bak
                // in the folder, and it must not be empty.
                var files = Directory.GetFiles(backup, Fixture.Db + "*.bak");
                Assert.Single(files);
                Assert.True(new FileInfo(files[0]).Length > 0);
            }
            finally { Ui.Close(dc); }
        }

        /// <summary>The financial year (April to March) that holds the day, as the program names its sessions.</summary>
        static string Session(DateTime d) { return (d.Month >= 4 ? d.Year : d.Year - 1) + "-" + (d.Month >= 4 ? d.Year + 1 : d.Year); }

        /// <summary>
        /// A firm whose day-end rolls stock over (Day End on, one default location) and whose only
        /// stock row has no MRP: IAUTOSTOCK can't take it, so the rollover stops at this item.
        /// Returns the session, running on the given date.
        /// </summary>
        string FailingRollover(string firm, string item, DateTime running)
        {
            // The session is named from today and spans 30 days either side of today, whatever
            // running date is passed, so running dates a day or two back stay inside it.
            DateTime today = DateTime.Today;
            string session = Session(today);
            // Unlike the DateChange test, this setup neither clears nor seeds APOS_TempRate.
            foreach (string t in new[] { "AUTO_Session", "APOS_Attributes", "AUTO_Firm", "APOS_DefaultLocation", "APOS_PurchaseMaster", "APOS_Item_Master", "AUTO_DAYENDINFO", "AUTO_Stock" })
                db.Execute("delete from " + t + " where " + (t == "AUTO_Firm" ? "Company_Name" : "Firm") + "=@p0", Fixture.Db, firm);
            db.Execute("insert into AUTO_Session(Firm,Session,Running_Date,startdate,enddate) values(@p0,@p1,@p2,@p3,@p4)", Fixture.Db, firm, session, Dmy(running), today.AddDays(-30), today.AddDays(30));
            db.Execute("insert into APOS_Attributes(Attributes,Active,Machine_Name,Firm) values('Day End','True',@p0,@p1)", Fixture.Db, Environment.MachineName, firm);
            db.Execute("insert into AUTO_Firm(Company_Name) values(@p0)", Fixture.Db, firm);
            db.Execute("insert into APOS_DefaultLocation(Default_Set,Firm,Location) values('True',@p0,'Store')", Fixture.Db, firm);
            db.Execute("insert into APOS_Item_Master(Item_Code,Rate,Purchase_Tax,tax,Location,Firm) values(@p0,10,0,'0','Store',@p1)", Fixture.Db, item, firm);
            // MRP is left out of this insert. Opening_Balance 5 and QOH 7 let the tests tell a
            // finished rollover (7) from a stopped one (5).
            db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,Purchase_Cost,Location,Firm) values(@p0,'Rollover pen','PCS',5,7,0,6,'Store',@p1)", Fixture.Db, item, firm);
            return session;
        }

        [Fact]
        public void DateChange_leaves_the_day_end_open_when_the_stock_rollover_fails_and_a_new_run_finishes_it()
        {
            DayMonthYearCulture();
            const string firm = "ADMIN ROLLOVER FIRM";
            DateTime today = DateTime.Today, yesterday = today.AddDays(-1);
            string session = FailingRollover(firm, "RO1", yesterday);
            var login = db.NewLogin();
            Ui.Run(() => { login.Text = "POS -> " + firm + "-@-Running Date ->" + Dmy(yesterday) + " 10:00:00 AM--" + session; });
            // open builds a new DateChange on each call for the same firm and owner, so the second
            // run starts from whatever the first one stored.
            Func<DateChange> open = () => Ui.Run(() => { var f = new DateChange(); f.CDData("", firm, "C01", "Admin"); f.Owner = login; f.Show(); return f; });
            var dc = open();
            try
            {
                // Next moves the date from yesterday to today, and Save runs the day end; both
                // clicks happen in one call.
                Ui.Run(() => { Ui.Find<Button>(dc, "btnNext").PerformClick(); Ui.Find<Button>(dc, "btnSave").PerformClick(); });
                var msgs = Ui.TakeMessages();
                // The date change is reported before the rollover fails. The first two messages
                // are the usual ones, and the last carries the SQL conversion error instead of the
                // success message.
                Assert.Equal(new[] { "Are you sure want to Day End", "Date Change Successfully" }, msgs.Take(2));
                Assert.StartsWith("Error converting data type nvarchar to numeric.", msgs.Last());
                // The day-end record keeps DayEnd null and the opening balance stays 5, so the day
                // is left open.
                Assert.Equal(DBNull.Value, db.Query("select DayEnd from AUTO_DAYENDINFO where Firm=@p0", firm).Rows[0][0]);
                Assert.Equal(5m, db.Query("select Opening_Balance from APOS_PurchaseMaster where Firm=@p0", firm).Rows[0][0]);

                // With the MRP filled in, Date Change opened again on the moved date rolls the same day over and closes the day-end.
                db.Execute("update APOS_PurchaseMaster set MRP=10 where Firm=@p0", Fixture.Db, firm);
                Ui.Close(dc);
                dc = open();
                // There is no Next this time: the date change of the first run already succeeded,
                // so Save alone is expected to end the same day again.
                Ui.Run(() => Ui.Find<Button>(dc, "btnSave").PerformClick());
                Assert.Equal(new[] { "Are you sure want to Day End", "Date Change Successfully", "DAY END SUCCSSFULLY" }, Ui.TakeMessages());
                Assert.Equal(7m, db.Query("select Opening_Balance from APOS_PurchaseMaster where Firm=@p0", firm).Rows[0][0]);
                // The OpnStock row is dated yesterday, the day whose stock was carried. Today's
                // day-end record is closed with Y.
                Assert.Equal(yesterday, (DateTime)db.Query("select StockDate from AUTO_Stock where Type='OpnStock' and Firm=@p0", firm).Rows[0][0]);
                Assert.Equal("Y", db.Query("select DayEnd from AUTO_DAYENDINFO where DayEndDate=@p0 and Firm=@p1", today, firm).Rows[0][0]);
            }
            finally { Ui.Close(dc); }
        }

        [Fact]
        public void CurrentDate_leaves_the_day_end_open_when_the_stock_rollover_fails_and_the_next_day_end_still_runs()
        {
            DayMonthYearCulture();
            const string firm = "ADMIN CURRENT ROLLOVER FIRM";
            DateTime today = DateTime.Today, yesterday = today.AddDays(-1);
            // The running date starts two days back, so both day ends, to yesterday and then to
            // today, stay at or before the system date.
            string session = FailingRollover(firm, "CR1", today.AddDays(-2));
            var login = db.ShownLogin(firm);
            Ui.Run(() => { login.Text = "POS -> " + firm + "-@-Running Date ->" + Dmy(today.AddDays(-2)) + " 10:00:00 AM--" + session; });
            // dayEnd reopens CurrentDate through RELOGINCURRDATE, sets the new running date and
            // confirms with OK, all in one call.
            Action<DateTime> dayEnd = d => Ui.Run(() =>
            {
                login.RELOGINCURRDATE();
                var cd = login.MdiChildren.OfType<CurrentDate>().Single();
                Ui.Find<DateTimePicker>(cd, "dateSoftwareRunning").Value = d;
                Ui.Find<Button>(cd, "btnOK").PerformClick();
            });
            try
            {
                dayEnd(yesterday);
                var msgs = Ui.TakeMessages();
                // CurrentDate reports the change in capitals, unlike DateChange.
                Assert.Equal(new[] { "Are you sure want to Day End", "DATE CHANGE SUCCESSFULLY" }, msgs.Take(2));
                Assert.StartsWith("Error converting data type nvarchar to numeric.", msgs.Last());
                Assert.Equal(DBNull.Value, db.Query("select DayEnd from AUTO_DAYENDINFO where Firm=@p0", firm).Rows[0][0]);
                // The opening balance stays 5 because the rollover stopped at the item without
                // MRP.
                Assert.Equal(5m, db.Query("select Opening_Balance from APOS_PurchaseMaster where Firm=@p0", firm).Rows[0][0]);

                // With the MRP filled in, the next day-end, from the moved date, runs and closes its own record.
                db.Execute("update APOS_PurchaseMaster set MRP=10 where Firm=@p0", Fixture.Db, firm);
                // The second day end starts from yesterday, the date the failed run already moved
                // to. Afterwards the record dated yesterday must be closed with Y.
                dayEnd(today);
                Assert.Equal(new[] { "Are you sure want to Day End", "DATE CHANGE SUCCESSFULLY", "DAY END SUCCSSFULLY" }, Ui.TakeMessages());
                Assert.Equal(7m, db.Query("select Opening_Balance from APOS_PurchaseMaster where Firm=@p0", firm).Rows[0][0]);
                Assert.Equal("Y", db.Query("select DayEnd from AUTO_DAYENDINFO where DayEndDate=@p0 and Firm=@p1", yesterday, firm).Rows[0][0]);
            }
            finally { Ui.Close(login); }
        }

        [Fact]
        public void AdminLogin_opens_the_named_screen_for_the_admin_password_and_refuses_a_wrong_one()
        {
            db.Execute("delete from AUTO_Login where User_Id=@p0", Fixture.Db, "ADMINTEST");
            // The password is stored encrypted through EDPassword.Encrypt, while the form is given
            // the plain s3cret.
            db.Execute("insert into AUTO_Login(Company_Code,User_Id,User_Level,User_Password) values('C01',@p0,'Admin',@p1)", Fixture.Db, "ADMINTEST", POS.Class.EDPassword.Encrypt("s3cret"));
            var login = db.ShownLogin();
            // ULCode gets the user, level, company code and the screen to open as
            // code-dash-caption, here BSP-Bill Split, which should open after a right password.
            var al = Ui.Run(() => { var f = new AdminLogin(); f.ULCode("ADMINTEST", "Admin", "C01", "BSP-Bill Split"); f.MdiParent = login; f.Show(); return f; });
            try
            {
                Assert.False(Ui.Run(() => login.MainMenuStrip.Enabled));
                var id = Ui.Find<TextBox>(al, "txtUserID");
                var pwd = Ui.Find<TextBox>(al, "txtPassword");
                var ok = Ui.Find<Button>(al, "button1");
                // An unknown id gives Incorrect User Id even with the right password. A wrong
                // password for a known id then gives Incorrect Password. Neither opens BillSplit.
                Ui.Run(() => { id.Text = "NOBODY"; pwd.Text = "s3cret"; ok.PerformClick(); });
                Assert.Equal(new[] { "Incorrect User Id" }, Ui.TakeMessages());
                Ui.Run(() => { id.Text = "ADMINTEST"; pwd.Text = "wrong"; ok.PerformClick(); });
                Assert.Equal(new[] { "Incorrect Password" }, Ui.TakeMessages());
                Assert.Empty(Ui.Run(() => login.MdiChildren.OfType<BillSplit>().ToList()));

                // The right password opens BillSplit as an MDI child, hides AdminLogin and enables
                // the main menu again.
                Ui.Run(() => { pwd.Text = "s3cret"; ok.PerformClick(); });
                Assert.Empty(Ui.TakeMessages());
                var split = Ui.Run(() => login.MdiChildren.OfType<BillSplit>().Single());
                Assert.True(Ui.Run(() => split.Visible));
                Assert.False(Ui.Run(() => al.Visible));
                Assert.True(Ui.Run(() => login.MainMenuStrip.Enabled));
                Ui.Close(split);
            }
            finally { Ui.Close(al); Ui.Close(login); }
        }

        [Fact]
        public void A_report_from_Login_menu_asks_ADMINSUPERLOGIN_and_opens_for_the_admin_password()
        {
            db.Execute("delete from AUTO_Login where User_Id=@p0", Fixture.Db, "SUPERTEST");
            // User level T, not Admin. The report is still expected to open for this user's own
            // password.
            db.Execute("insert into AUTO_Login(Company_Code,User_Id,User_Level,User_Password) values('C01',@p0,'T',@p1)", Fixture.Db, "SUPERTEST", POS.Class.EDPassword.Encrypt("pa55"));
            var login = db.NewLogin();
            Ui.Run(() => { login.userid = "SUPERTEST"; login.userlevel = "T"; login.ccode = "C01"; }); // as signing in sets them
            // The Sale Report item is picked by its text, not its name, and must be the only one
            // with that text.
            Ui.Run(() => login.reportsToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Sale Report").PerformClick());
            var asl = Ui.Run(() => Application.OpenForms.OfType<ADMINSUPERLOGIN>().Single());
            try
            {
                Assert.Same(login, Ui.Run(() => asl.Owner));
                // menuname uses the same code-dash-caption form as AdminLogin's screen name.
                Assert.Equal("SR-Sale Report", asl.menuname);
                Ui.Run(() => { Ui.Find<TextBox>(asl, "txtUserID").Text = "SUPERTEST"; Ui.Find<TextBox>(asl, "txtPassword").Text = "nope"; Ui.Find<Button>(asl, "btnLogin").PerformClick(); });
                Assert.Equal(new[] { "Incorrect Password" }, Ui.TakeMessages());
                Assert.Empty(Ui.Run(() => Application.OpenForms.OfType<DailySaleReport>().ToList()));
                Ui.Run(() => { Ui.Find<TextBox>(asl, "txtPassword").Text = "pa55"; Ui.Find<Button>(asl, "btnLogin").PerformClick(); });
                var report = Ui.Run(() => Application.OpenForms.OfType<DailySaleReport>().Single());
                Assert.Same(login, Ui.Run(() => report.Owner));
                // On success the dialog is disposed, and DailySaleReport opens owned by the login
                // form rather than by the dialog.
                Assert.True(Ui.Run(() => asl.IsDisposed));
                Ui.Close(report);
            }
            finally { Ui.Close(asl); }
        }

        [Fact]
        public void TransferData_copies_the_tables_from_one_company_database_to_another_and_keeps_a_table_whose_copy_fails()
        {
            // A second database built from schema.sql is the target, and the fixture database is
            // the source.
            db.CreateDatabase("TRANSFERTO", "schema.sql");
            db.Execute("delete from APOS_Group_Master where Firm=@p0", Fixture.Db, AdminFirm);
            db.Execute("insert into APOS_Group_Master(GroupCode,Firm) values('Stationery',@p0)", Fixture.Db, AdminFirm);
            db.Execute("insert into APOS_Group_Master(GroupCode,Firm) values('Books',@p0)", Fixture.Db, AdminFirm);
            // Old group exists only in the target and is expected to be gone after the transfer,
            // so the target's rows are replaced, not merged.
            db.Execute("insert into APOS_Group_Master(GroupCode,Firm) values('Old group',@p0)", "TRANSFERTO", AdminFirm);
            string ini = Rentaro("BPLUS.ini"), oldIni = File.ReadAllText(ini);
            // BPLUS.ini switches TERMINALDB from N to Y for this test. The outer finally writes
            // the old text back after the inner usings have restored both connection files.
            File.WriteAllText(ini, oldIni.Replace("TERMINALDB=N", "TERMINALDB=Y"));
            try
            {
                // TransferData is given the names of these connection files, which point at the
                // source and the target, not database names.
                using (ConnectionFile("TerminalInfoFROM.txt", Fixture.Db))
                using (ConnectionFile("TerminalInfoTO.txt", "TRANSFERTO"))
                {
                    var td = Ui.Run(() => { var f = new TransferData(); f.Show(); return f; });
                    // The terminal list lives in an Access database, which has no engine here: the screen says so.
                    Assert.Single(Ui.TakeMessages());
                    try
                    {
                        Ui.Run(() => { Ui.Find<TextBox>(td, "txtFromDatabase").Text = "TerminalInfoFROM.txt"; Ui.Find<TextBox>(td, "txtToDatabase").Text = "TerminalInfoTO.txt"; });
                        Ui.Run(() => Ui.Find<Button>(td, "btnTransfer").PerformClick());
                        Assert.Equal(new[] { "Are you really want to transfer data ?", "DATA SUCCESSFULLY TRANSFER---CHEERS" }, Ui.TakeMessages());
                        var copied = QueryIn("TRANSFERTO", "select GroupCode from APOS_Group_Master where Firm=@p0 order by GroupCode", AdminFirm);
                        Assert.Equal(new[] { "Books", "Stationery" }, copied.Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray());
                        // The source still holds its two groups, so the transfer copies without
                        // deleting from it.
                        Assert.Equal(2, db.Query("select GroupCode from APOS_Group_Master where Firm=@p0", AdminFirm).Rows.Count);

                        // A target whose group table lacks a column of the source's: that table's copy fails and it keeps its rows.
                        db.Execute("alter table APOS_Group_Master drop column POS_Code", "TRANSFERTO");
                        Ui.Run(() => Ui.Find<Button>(td, "btnTransfer").PerformClick());
                        // The last message must not be the success one, and the target must keep
                        // Books and Stationery from the first transfer.
                        Assert.NotEqual("DATA SUCCESSFULLY TRANSFER---CHEERS", Ui.TakeMessages().Last());
                        copied = QueryIn("TRANSFERTO", "select GroupCode from APOS_Group_Master where Firm=@p0 order by GroupCode", AdminFirm);
                        Assert.Equal(new[] { "Books", "Stationery" }, copied.Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray());
                    }
                    finally { Ui.Close(td); }
                }
            }
            finally { File.WriteAllText(ini, oldIni); }
        }

        /// <summary>
        /// Runs the given action on Dispose so a using block can restore state. A second Dispose
        /// runs the action again, since nothing guards against it.
        /// </summary>
        sealed class Undo : IDisposable
        {
            readonly Action action;
            public Undo(Action action) { this.action = action; }
            public void Dispose() { action(); }
        }

        /// <summary>
        /// The web site the program's internet checks open, stood in by a listener on 127.0.0.1 that the
        /// process reaches as its proxy and that answers every request with an empty page.
        /// </summary>
        sealed class Internet : IDisposable
        {
            /// <summary>
            /// Port 0 lets the operating system pick a free loopback port, which is read back from
            /// LocalEndpoint.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// The previous default proxy is captured when the object is built, before the
            /// constructor replaces it, so Dispose can restore it.
            /// </summary>
            readonly IWebProxy old = WebRequest.DefaultWebProxy;

            public Internet()
            {
                // After Start, connections queue, so a request can reach the port before the
                // thread calls AcceptTcpClient.
                listener.Start();
                // A background thread, so one blocked in AcceptTcpClient doesn't keep the test
                // process alive.
                new Thread(Serve) { IsBackground = true }.Start();
                // Every WebRequest that uses the default proxy now goes to this listener, whatever
                // host it names.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
            }

            void Serve()
            {
                try
                {
                    // Serves one connection at a time until Stop makes AcceptTcpClient throw. The
                    // catch below then ends the thread.
                    while (true)
                    {
                        using (var client = listener.AcceptTcpClient())
                        using (var stream = client.GetStream())
                        {
                            var buffer = new byte[8192];
                            // A single read takes up to 8192 bytes of the request. Nothing is
                            // parsed, since every request gets the same reply.
                            int n = stream.Read(buffer, 0, buffer.Length);
                            // An empty 200 response with Content-Length 0 and Connection: close
                            // lets the client finish reading at once. Disposing the client then
                            // closes the socket.
                            var reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (Exception) { }
            }

            public void Dispose()
            {
                // The proxy is restored before the listener stops, so no new request goes to a
                // port that no longer answers.
                WebRequest.DefaultWebProxy = old;
                listener.Stop();
            }
        }
    }
}
