/*
 * Drives the WinForms masters reached from Customer Profile, Item Master and the Master menu
 * against the database fixture, then checks both the stored rows and the lists in the forms that
 * read them. Each test first deletes the M2-prefixed rows or this firm's rows it will create, so
 * counts and exact lists hold on a rerun. Forms are built and touched only inside Ui.Run, and
 * Ui.TakeMessages collects and clears the message boxes shown since the last call. The Save helper
 * types name/value pairs and presses Save. Raise calls protected On* methods by reflection to fire
 * a control's handlers directly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The masters opened from Customer Profile (localities, geography), Item Master (colours and
    /// sizes) and the Master menu (settlement codes, Create POS): two rows saved in each, a
    /// duplicate and an empty code refused, and the rows picked where the program reads them.
    /// The tills keep to a firm of their own.
    /// </summary>
    [Collection("db")]
    public class Master2Tests
    {
        /// <summary>
        /// Firm name used by the settlement and Create POS tests, whose deletes are scoped to it so
        /// the tills they make are the only ones that firm has.
        /// </summary>
        const string Firm = "MASTER2 FIRM";
        /// <summary>
        /// Fixture handed in by xUnit for the "db" collection; it runs SQL and builds the login
        /// windows.
        /// </summary>
        readonly Fixture db;

        public Master2Tests(Fixture db)
        {
            this.db = db;
            // xUnit builds a new instance for each test, so the 'Customer Code' transaction type
            // is inserted only when missing rather than once per test.
            if (db.Query("select Transaction_Description from APOS_Transaction_Type where Transaction_Description='Customer Code'").Rows.Count > 0) return;
            db.Execute("insert into APOS_Transaction_Type(Transaction_Description,Reference_No,prefix) values('Customer Code','0101','CU')");
        }

        static void Raise(object target, string method, EventArgs args)
        {
            var t = target.GetType();
            MethodInfo m;
            while ((m = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)) == null) t = t.BaseType;
            // Invoking the On* method runs the attached handlers as the control itself would,
            // without going through user input.
            m.Invoke(target, new object[] { args });
        }

        /// <summary>
        /// Goes through OnClick so the same helper clicks PictureBoxes, which have no PerformClick.
        /// </summary>
        static void Click(Control c) { Raise(c, "OnClick", EventArgs.Empty); }

        /// <summary>
        /// Single fails the test when no form of that type opened, or when more than one is open,
        /// for example if an earlier test left one behind.
        /// </summary>
        static T Opened<T>() where T : Form { return Ui.Run(() => Application.OpenForms.OfType<T>().Single()); }

        /// <summary>Types the given boxes (name, text pairs) and presses Save; returns the messages shown.</summary>
        static string[] Save(Form f, params string[] fields)
        {
            Ui.Run(() =>
            {
                // Even entries are control names and odd entries their texts. Save(lm,
                // "txtLocality", "M2 CIVIL LINES") sets one box, and boxes not named keep whatever
                // the form left in them.
                for (int i = 0; i < fields.Length; i += 2) Ui.Find<Control>(f, fields[i]).Text = fields[i + 1];
                Click(Ui.Find<Button>(f, "btnSave"));
            });
            // Taken after Ui.Run returns, so it holds exactly the messages raised by this Save and
            // leaves none for the next call.
            return Ui.TakeMessages().ToArray();
        }

        static string[] Items(Form f, string combo)
        {
            // GetItemText reads each item as the combo displays it, so bound rows come back as
            // their display text rather than a type name.
            return Ui.Run(() => { var c = Ui.Find<ComboBox>(f, combo); return c.Items.Cast<object>().Select(c.GetItemText).ToArray(); });
        }

        CustomerProfile OpenProfile(Login login)
        {
            // SNMDATA is called with "Admin", "Admin" before Show, and the profile is made an MDI
            // child of the login window.
            var cp = Ui.Run(() => { var f = new CustomerProfile(); f.SNMDATA("Admin", "Admin"); f.MdiParent = login; f.Show(); return f; });
            // Discards anything shown while the profile loads, so later assertions see only
            // messages from the action under test.
            Ui.TakeMessages();
            return cp;
        }

        [Fact]
        public void Localities_saved_from_Customer_Profile_are_listed_there_and_saved_with_a_customer()
        {
            // Clears earlier runs' M2 localities so the exact two-row list below holds.
            db.Execute("delete from AUTO_Location where Locality_Name like 'M2 %'");
            var login = db.ShownLogin();
            var cp = OpenProfile(login);
            // The profile's pictureBox2 opens the Locality Master.
            Ui.Run(() => Click(Ui.Find<PictureBox>(cp, "pictureBox2")));
            var lm = Opened<LocalityMaster>();
            Assert.Equal(new[] { "Record Saved Successfully" }, Save(lm, "txtLocality", "M2 CIVIL LINES"));
            Assert.Equal(new[] { "Record Saved Successfully" }, Save(lm, "txtLocality", "M2 MALL ROAD"));
            Assert.Equal(new[] { "Locality Already Exist" }, Save(lm, "txtLocality", "M2 CIVIL LINES"));
            // A single space is refused like an empty entry.
            Assert.Equal(new[] { "Please Enter Locality" }, Save(lm, "txtLocality", " "));
            Assert.Equal(new[] { "M2 CIVIL LINES", "M2 MALL ROAD" }, db.Query("select Locality_Name from AUTO_Location where Locality_Name like 'M2 %' order by Locality_Name").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray());
            // The master's own grid must show both new localities, matched by the prefix in its
            // first column.
            Assert.Equal(2, Ui.Run(() => Ui.Find<DataGridView>(lm, "dgvLocality").Rows.Cast<DataGridViewRow>().Count(r => r.Cells[0].Value.ToString().StartsWith("M2 "))));
            Ui.Close(lm);
            Ui.Close(cp);

            // A freshly opened profile reloads its locality list, which is how the saved rows
            // reach cmbLocality.
            cp = OpenProfile(login);
            Assert.Contains("M2 MALL ROAD", Items(cp, "cmbLocality"));
            Ui.Run(() =>
            {
                var loc = Ui.Find<ComboBox>(cp, "cmbLocality");
                loc.SelectedIndex = loc.FindStringExact("M2 MALL ROAD");
                Ui.Find<TextBox>(cp, "txtCName").Text = "M2 CUSTOMER";
                Ui.Find<TextBox>(cp, "txtMobileNo").Text = "9800000222";
                Ui.Find<TextBox>(cp, "txtIdentifier").Text = "M2CARD";
                // Name, mobile and identifier are filled alongside the locality before the
                // customer is saved.
                Ui.Find<Button>(cp, "btnSave").PerformClick();
            });
            Assert.Equal(new[] { "Customer Record Saved Successfully" }, Ui.TakeMessages());
            // The customer row stores the locality name as picked from the combo.
            Assert.Equal("M2 MALL ROAD", db.Query("select Cust_Locality from APOS_Customer where Cust_Name='M2 CUSTOMER'").Rows[0][0]);
            Ui.Close(cp);
        }

        [Fact]
        public void Cities_saved_in_Geography_Master_bring_their_state_code_and_country_to_Customer_Profile()
        {
            // Removes M2 cities, states and countries so each save below starts from none.
            foreach (var t in new[] { "AUTO_City where City like 'M2%'", "AUTO_State where State like 'M2%'", "AUTO_Country where Country like 'M2%'" }) db.Execute("delete from " + t);
            var login = db.ShownLogin();
            var cp = OpenProfile(login);
            // pictureBox1 on the profile opens the Geography Master.
            Ui.Run(() => Click(Ui.Find<PictureBox>(cp, "pictureBox1")));
            var gm = Opened<GeographyMaster>();
            Assert.Equal(new[] { "Record Saved Successfully" }, Save(gm, "txtCity", "M2 Town", "txtState", "M2 State", "txtStateCode", "91", "txtCountry", "M2 Land"));
            // A second city in the same state with an empty state code: the checks below show it
            // adds no second state row and leaves the code at 91.
            Assert.Equal(new[] { "Record Saved Successfully" }, Save(gm, "txtCity", "M2 Village", "txtState", "M2 State", "txtStateCode", "", "txtCountry", "M2 Land"));
            // The city name alone decides the duplicate, even with the other boxes blank.
            Assert.Equal(new[] { "City Already Exist" }, Save(gm, "txtCity", "M2 Town", "txtState", "", "txtStateCode", "", "txtCountry", ""));
            Assert.Equal(new[] { "Please Enter City" }, Save(gm, "txtCity", ""));
            Assert.Equal(2, db.Query("select City from AUTO_City where State='M2 State' and Country='M2 Land'").Rows.Count);
            Assert.Equal("91", db.Query("select StateCode from AUTO_State where State='M2 State'").Rows.Cast<System.Data.DataRow>().Single()[0]);
            Assert.Single(db.Query("select Country from AUTO_Country where Country='M2 Land'").Rows.Cast<System.Data.DataRow>());
            Ui.Close(gm);
            Ui.Close(cp);

            cp = OpenProfile(login);
            Assert.Contains("M2 Village", Items(cp, "cmbCity"));
            Assert.Contains("M2 Land", Items(cp, "cmbCountry"));
            // After the state is picked, TextChanged is raised so the profile's handler fills
            // txtSCode from the stored state row.
            Ui.Run(() => { var s = Ui.Find<ComboBox>(cp, "cmbState"); s.SelectedIndex = s.FindStringExact("M2 State"); Raise(s, "OnTextChanged", EventArgs.Empty); });
            Assert.Equal("91", Ui.Run(() => Ui.Find<TextBox>(cp, "txtSCode").Text));
            Ui.Close(cp);
        }

        [Fact]
        public void Colours_and_sizes_saved_from_Item_Master_are_offered_in_its_lists()
        {
            // Colours and sizes share one table and are told apart by Type. Clearing by the M2
            // code prefix removes both.
            db.Execute("delete from APOS_ColorSize_Master where Code like 'M2%'");
            var login = db.ShownLogin();
            var im = Ui.Run(() => { var f = new ItemMaster(); f.MdiParent = login; f.Show(); return f; });
            Ui.TakeMessages();
            // btnSCMaster on Item Master opens the colour and size master.
            Ui.Run(() => Click(Ui.Find<Button>(im, "btnSCMaster")));
            var cs = Opened<ColorSizeMaster>();
            Assert.Equal(new[] { "Record Saved Successfully" }, Save(cs, "cmbType", "Color", "txtCode", "M2RED"));
            Assert.Equal(new[] { "Record Saved Successfully" }, Save(cs, "cmbType", "Size", "txtCode", "M2XL"));
            // Both the duplicate and the empty-code messages name the chosen type, Size or Color.
            Assert.Equal(new[] { "Size Already Exist" }, Save(cs, "cmbType", "Size", "txtCode", "M2XL"));
            Assert.Equal(new[] { "Please Enter Color" }, Save(cs, "cmbType", "Color", "txtCode", ""));
            Assert.Equal(new[] { "Color", "Size" }, db.Query("select Type from APOS_ColorSize_Master where Code like 'M2%' order by Type").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray());
            Ui.Close(cs);
            Ui.Close(im);

            im = Ui.Run(() => { var f = new ItemMaster(); f.MdiParent = login; f.Show(); return f; });
            Ui.TakeMessages();
            Assert.Contains("M2RED", Items(im, "cmbColor"));
            Assert.Contains("M2XL", Items(im, "cmbSize"));
            // The size saved above must not appear among colours, so each combo is filtered by
            // Type.
            Assert.DoesNotContain("M2XL", Items(im, "cmbColor"));
            Ui.Close(im);
        }

        [Fact]
        public void Settlement_codes_saved_from_the_Master_menu_are_picked_back_by_the_code_help_and_listed_in_Bill_Operation()
        {
            db.Execute("delete from APOS_Settlement_Master where Settlement_Code like 'M2%'");
            // Clears the firm's tills, then gives it the single till M2S so Bill Operation has one
            // to pick.
            db.Execute("delete from APOS_SaleInfo where Firm=@p0", Fixture.Db, Firm);
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values('M2S',@p0)", Fixture.Db, Firm);
            var login = db.NewLogin(Firm);
            Ui.Run(() => login.settlementCodeToolStripMenuItem.PerformClick());
            var sc = Opened<SettlementCodeMaster>();
            // cmbSMode takes the mode's full text, and that text is what lands in Settlement_Mode.
            Assert.Equal(new[] { "Record Saved Successfully" }, Save(sc, "txtSCode", "M2C", "txtDescription", "M2 Cash", "cmbSMode", "C - CASH PAYMENT"));
            Assert.Equal(new[] { "Record Saved Successfully" }, Save(sc, "txtSCode", "M2U", "txtDescription", "M2 Upi", "cmbSMode", "U - UPI"));
            Assert.Equal(new[] { "Settlement Code Already Exist" }, Save(sc, "txtSCode", "M2C", "txtDescription", "Other", "cmbSMode", ""));
            Assert.Equal(new[] { "Please Enter Settlement Code" }, Save(sc, "txtSCode", ""));
            Assert.Equal("U - UPI", db.Query("select Settlement_Mode from APOS_Settlement_Master where Description='M2 Upi'").Rows[0][0]);

            // The code help hands the picked code back; its row is then updated by Save.
            Ui.Run(() => Click(Ui.Find<PictureBox>(sc, "pbHelp")));
            var help = Opened<ListofUser>();
            Ui.Run(() =>
            {
                var grid = Ui.Find<DataGridView>(help, "dgvHELP");
                // Selects the M2U row by its Code column. Single fails if it is missing or listed
                // twice.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Code"].Value.ToString() == "M2U").Selected = true;
                Click(Ui.Find<Button>(help, "btnSelect"));
            });
            Assert.Equal("M2U", Ui.Run(() => sc.txtSCode.Text));
            Assert.Equal("M2 Upi", Ui.Run(() => Ui.Find<TextBox>(sc, "txtDescription").Text));
            // With the code still M2U from the help, Save updates the row instead of inserting
            // one. The mode loaded from the help is kept.
            Assert.Equal(new[] { "Record Updated Successfully" }, Save(sc, "txtDescription", "M2 UPI Pay"));
            Assert.Equal("U - UPI", db.Query("select Settlement_Mode from APOS_Settlement_Master where Description='M2 UPI Pay'").Rows[0][0]);
            Ui.Close(sc);

            var bo = OpenTill<BillOperation>(login, "M2S");
            // Bill Operation lists settlement descriptions, including the one just changed by the
            // update.
            Assert.Contains("M2 Cash", Items(bo, "cmbSMode"));
            Assert.Contains("M2 UPI Pay", Items(bo, "cmbSMode"));
            Ui.Close(bo);
        }

        [Fact]
        public void Tills_made_in_Create_POS_open_Bill_Operation_and_Sale_of_Goods_with_their_location_settlement_mode_and_bill_number()
        {
            // Clears this firm's tills, location assignments, default locations, default-POS rows
            // and bill series before any till is created.
            foreach (var t in new[] { "APOS_SaleInfo", "APOS_LocationAssign", "APOS_DefaultLocation", "AUTO_CDPOS", "APOS_Series_Master" }) db.Execute("delete from " + t + " where Firm=@p0", Fixture.Db, Firm);
            // Two locations, with M2 STORE as the firm's default.
            db.Execute("insert into APOS_DefaultLocation(Location,Default_Set,Firm) values('M2 STORE','True',@p0)", Fixture.Db, Firm);
            db.Execute("insert into APOS_DefaultLocation(Location,Default_Set,Firm) values('M2 GODOWN','False',@p0)", Fixture.Db, Firm);
            db.Execute("delete from APOS_Settlement_Master where Settlement_Code='M2K'");
            // Settlement M2K is listed by its description "M2 Card", which is the text the POS
            // form's cmbSMode is given.
            db.Execute("insert into APOS_Settlement_Master(Settlement_Code,Description,Settlement_Mode) values('M2K','M2 Card','R - CREDIT CARD')");
            var login = db.NewLogin(Firm);
            Ui.Run(() => login.createPOSToolStripMenuItem.PerformClick());
            var pm = Opened<POSMaster>();
            Assert.Equal(new[] { "Record Saved Successfully" }, Save(pm, "txtPOSCode", "M2P1", "txtCompanyName", "M2 SHOP", "cmbLocation", "M2 STORE", "cmbSMode", "M2 Card", "txtBillSeries", "MB0001"));
            // Ticked before the second save, so M2P2, not M2P1, becomes the firm's default POS.
            Ui.Run(() => Ui.Find<CheckBox>(pm, "chkDefault").Checked = true);
            Assert.Equal(new[] { "Record Saved Successfully" }, Save(pm, "txtPOSCode", "M2P2", "txtCompanyName", "M2 SHOP", "cmbLocation", "M2 GODOWN", "cmbSMode", ""));
            Assert.Equal(new[] { "POS Code Already Exist" }, Save(pm, "txtPOSCode", "M2P1"));
            Assert.Equal(new[] { "Please Enter POS Code" }, Save(pm, "txtPOSCode", ""));
            // The till stores the settlement description, not the code M2K.
            Assert.Equal(new object[] { "M2 SHOP", "M2 Card" }, db.Query("select Company_Name,Default_SettlementMode from APOS_SaleInfo where POS_Code='M2P1' and Firm=@p0", Firm).Rows[0].ItemArray);
            Assert.Equal("M2 GODOWN", db.Query("select Location from APOS_LocationAssign where POS_Code='M2P2' and Firm=@p0", Firm).Rows[0][0]);
            // The firm's default POS, as Purchase Entry and Physical Stock read it.
            Assert.Equal("M2P2", db.Query("select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@p0", Firm).Rows.Cast<System.Data.DataRow>().Single()[0]);

            // A till picked from the list is updated.
            Ui.Run(() => Raise(Ui.Find<DataGridView>(pm, "dgvPOS"), "OnCellClick", new DataGridViewCellEventArgs(0, 0)));
            Assert.Equal("M2 STORE", Ui.Run(() => Ui.Find<ComboBox>(pm, "cmbLocation").Text));
            Assert.Equal("MB0001", Ui.Run(() => Ui.Find<TextBox>(pm, "txtBillSeries").Text));
            // Only the footer is typed; the other boxes keep the loaded values, and Save reports
            // an update.
            Assert.Equal(new[] { "Record Updated Successfully" }, Save(pm, "txtBillFooter", "THANK YOU"));
            Assert.Equal("THANK YOU", db.Query("select Bill_Footer from APOS_SaleInfo where POS_Code='M2P1' and Firm=@p0", Firm).Rows[0][0]);
            // The till's bill series of the session; the other three were left empty, so unset.
            Assert.Equal("B-Bill MB0001", string.Join(",", db.Query("select OrderBill+' '+Current_No from APOS_Series_Master where POS_Code='M2P1' and Session=@p0 and Firm=@p1", Fixture.Session, Firm).Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
            Ui.Close(pm);

            var bo = OpenTill<BillOperation>(login, "M2P1");
            // The till list holds only this firm's two tills, in code order.
            Assert.Equal(new[] { "M2P1", "M2P2" }, Items(bo, "cmbPOS"));
            // Picking M2P1 fills the settlement combo with that till's default mode.
            Assert.Equal("M2 Card", Ui.Run(() => Ui.Find<ComboBox>(bo, "cmbSMode").Text));
            Ui.Close(bo);

            var pb = OpenTill<POSBilling>(login, "M2P1");
            // Sale of Goods starts the bill number at the till's saved bill series.
            Assert.Equal("MB0001", Ui.Run(() => Ui.Find<TextBox>(pb, "txtBillNo").Text));
            Ui.Close(pb);
        }

        /// <summary>Bill Operation or Sale of Goods with the till picked (Load raised as in BillTests: its parent was never shown).</summary>
        static T OpenTill<T>(Login login, string pos) where T : Form, new()
        {
            var bo = Ui.Run(() => { var f = new T(); f.MdiParent = login; f.Show(); return f; });
            // Runs the form's Load handlers a second time, explicitly, after Show.
            Ui.Run(() => Raise(bo, "OnLoad", EventArgs.Empty));
            // SelectedIndexChanged is raised by hand so the till's handler runs even when the
            // index was already on that till and setting it fired nothing.
            Ui.Run(() => { var c = Ui.Find<ComboBox>(bo, "cmbPOS"); c.SelectedIndex = c.FindStringExact(pos); Raise(c, "OnSelectedIndexChanged", EventArgs.Empty); });
            // Opening a till must show no message at all.
            Assert.Empty(Ui.TakeMessages());
            return bo;
        }
    }
}
