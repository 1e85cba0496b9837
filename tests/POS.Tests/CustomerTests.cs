/*
 * These tests drive the customer forms the way a user would and check both the messages they show
 * and the rows they write. The forms covered are the customer profile, the customer level master,
 * the point-discount form and the customer list. Every action on a form goes through Ui.Run, and
 * every message shown is read back with Ui.TakeMessages. The stored state is then read straight
 * from the tables through the shared db fixture. Each test seeds its own customers with distinct
 * codes and mobiles, acts on a freshly opened form and closes it at the end.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Customer profile (as AdminLogin opens it: MDI child of Login), customer levels and point
    /// discount (owned by Login, as its menu opens them).
    /// </summary>
    [Collection("db")]
    public class CustomerTests
    {
        /// <summary>
        /// Shared database fixture for the "db" collection. It runs the seeding and checking SQL
        /// and supplies the Login forms that own or parent each opened form.
        /// </summary>
        readonly Fixture db;

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public CustomerTests(Fixture db)
        {
            this.db = db;
            // The program reads and writes dates as dd/MM/yyyy.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-GB");
            // The existence check keeps repeated runs from adding a second series row. When the
            // row is seeded here, the next customer code is prefix plus reference, "CU" + "0101" =
            // "CU0101".
            if (db.Query("select Transaction_Description from APOS_Transaction_Type where Transaction_Description='Customer Code'").Rows.Count > 0) return;
            db.Execute("insert into APOS_Transaction_Type(Transaction_Description,Reference_No,prefix) values('Customer Code','0101','CU')");
        }

        /// <summary>
        /// Calls a protected raiser such as OnLeave or OnClick by reflection, which fires the event
        /// as user input would. The name must match a non-public instance method of Control that
        /// takes one EventArgs. Otherwise GetMethod returns null and the call throws.
        /// </summary>
        static void Raise(Control c, string on)
        {
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        void AddCustomer(string code, string name, string mobile, string card, decimal points)
        {
            db.Execute("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_MobileNo,Cust_Identifier,Point,Value,Cust_Status,Cust_DOB,Cust_SpouseDOB,Cust_MarriageDate,Cust_InfoDate,Cust_LoyalityEffDate) values(@p0,@p1,@p2,@p3,@p4,0,'Active','1990-05-01','1990-05-01','1990-05-01','2026-04-01','2026-04-01')",
                Fixture.Db, code, name, mobile, card, points);
        }

        /// <summary>
        /// The profile is opened the way the admin path opens it: SNMDATA is called with "Admin"
        /// twice before Show, as an MDI child of the shown Login. The Assert.Empty confirms that
        /// loading the form raised no message, so later message checks start empty.
        /// </summary>
        CustomerProfile OpenProfile()
        {
            var login = db.ShownLogin();
            var cp = Ui.Run(() => { var f = new CustomerProfile(); f.SNMDATA("Admin", "Admin"); f.MdiParent = login; f.Show(); return f; });
            Assert.Empty(Ui.TakeMessages());
            return cp;
        }

        /// <summary>
        /// Find searches nested containers (the true argument) and takes the first match. A missing
        /// control therefore throws instead of returning empty text.
        /// </summary>
        static string Text(Form f, string name) { return Ui.Run(() => f.Controls.Find(name, true).First().Text); }

        /// <summary>
        /// Setting Text from code does not fire Leave. The lookup is bound to leaving the box, so
        /// OnLeave is raised explicitly after the text is typed.
        /// </summary>
        void Search(CustomerProfile cp, string mobileOrCard)
        {
            Ui.Run(() => Ui.Find<TextBox>(cp, "txtSMob").Text = mobileOrCard);
            Ui.Run(() => Raise(Ui.Find<TextBox>(cp, "txtSMob"), "OnLeave"));
        }

        [Fact]
        public void A_new_customer_is_saved_under_the_next_series_number_and_the_series_moves_on()
        {
            // The series is concatenated in SQL, for example "CU" + "0101" gives "CU0101". Reading
            // it before the form opens lets the test compare the form's proposed code with it.
            string Series() { return db.Query("select prefix+Reference_No from APOS_Transaction_Type where Transaction_Description='Customer Code'").Rows[0][0].ToString(); }
            var code = Series();
            var cp = OpenProfile();
            Assert.Equal(code, Text(cp, "cmbCustCode"));
            // A fresh profile starts in new-customer mode, which the form signals by checking
            // rbtnCUSTN.
            Assert.True(Ui.Run(() => Ui.Find<RadioButton>(cp, "rbtnCUSTN").Checked));

            Ui.Run(() => Ui.Find<TextBox>(cp, "txtCName").Text = "NEW CUSTOMER");
            Ui.Run(() => Ui.Find<TextBox>(cp, "txtMobileNo").Text = "9800000100");
            Ui.Run(() => Ui.Find<TextBox>(cp, "txtIdentifier").Text = "CARD100");
            Ui.Run(() => Ui.Find<Button>(cp, "btnSave").PerformClick());
            // Exactly one message is expected. The saved row must carry the typed values plus
            // status Active.
            Assert.Equal(new[] { "Customer Record Saved Successfully" }, Ui.TakeMessages());
            Assert.Equal(new object[] { "NEW CUSTOMER", "9800000100", "CARD100", "Active" }, db.Query("select Cust_Name,Cust_MobileNo,Cust_Identifier,Cust_Status from APOS_Customer where Cust_Code=@p0", code).Rows[0].ItemArray);
            // Saving moves the series forward, and the form immediately offers the new next code.
            Assert.NotEqual(code, Series());
            Assert.Equal(Series(), Text(cp, "cmbCustCode"));

            // The card now belongs to that customer: the next one may not take it.
            Ui.Run(() => Ui.Find<TextBox>(cp, "txtCName").Text = "OTHER CUSTOMER");
            // Only the name and card are retyped. The duplicate-card check must refuse the save
            // with its message, and no row may appear under the new name.
            Ui.Run(() => Ui.Find<TextBox>(cp, "txtIdentifier").Text = "CARD100");
            Ui.Run(() => Ui.Find<Button>(cp, "btnSave").PerformClick());
            Assert.Equal(new[] { "CARD NO. ALREADY ASSIGNED TO ANOTHER CUSTOMER" }, Ui.TakeMessages());
            Assert.Empty(db.Query("select Cust_Code from APOS_Customer where Cust_Name='OTHER CUSTOMER'").Rows);
            Ui.Close(cp);
        }

        [Fact]
        public void A_customer_found_by_mobile_or_card_is_edited_and_given_a_level_made_in_the_level_master()
        {
            // The customer is seeded with 120 points so the card lookup later can be checked
            // against "120.00".
            AddCustomer("CT101", "MEERA", "9800000101", "CARD101", 120);
            var login = db.NewLogin();
            // The level master is owned by a fresh Login, as the Login menu opens it.
            var lm = Ui.Run(() => { var f = new CUSTOMERLEVELMASTER(); f.Owner = login; f.Show(); return f; });
            Ui.Run(() => Ui.Find<TextBox>(lm, "txtMemType").Text = "PLATINUM");
            Ui.Run(() => Ui.Find<TextBox>(lm, "txtAmount").Text = "25000");
            Ui.Run(() => Ui.Find<Button>(lm, "btnSAVE").PerformClick());
            Assert.Equal(new[] { "MEMBERSHIP DETAIL SAVED SUCCESSFULLY" }, Ui.TakeMessages());
            // Column 0 of the member grid holds the type names, so a successful save must list
            // PLATINUM there.
            Assert.Contains("PLATINUM", Ui.Run(() => Ui.Find<DataGridView>(lm, "dgvMember").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray()));
            Ui.Close(lm);

            var cp = OpenProfile();
            Search(cp, "9800000101");
            Assert.Equal("CT101", Text(cp, "cmbCustCode"));
            Assert.Equal("MEERA", Text(cp, "txtCName"));
            // A customer found by mobile switches the form into modify mode, signalled by
            // rbtnCUSTM.
            Assert.True(Ui.Run(() => Ui.Find<RadioButton>(cp, "rbtnCUSTM").Checked));

            // btnNew resets the form, so the card lookup that follows is shown to work on its own
            // and not from the earlier mobile search.
            Ui.Run(() => Ui.Find<Button>(cp, "btnNew").PerformClick());
            Search(cp, "CARD101");
            Assert.Equal("CT101", Text(cp, "cmbCustCode"));
            Assert.Equal("120.00", Text(cp, "txtPoint"));

            Ui.Run(() => Ui.Find<TextBox>(cp, "txtCName").Text = "MEERA NAIR");
            // FindStringExact returns -1 when the text is absent, which would leave no level
            // selected. The level must therefore already be listed after the master save above.
            Ui.Run(() => { var c = Ui.Find<ComboBox>(cp, "cmbMemType"); c.SelectedIndex = c.FindStringExact("PLATINUM"); });
            Ui.Run(() => Ui.Find<Button>(cp, "btnSave").PerformClick());
            Assert.Equal(new[] { "Customer Record Updated Successfully" }, Ui.TakeMessages());
            var row = db.Query("select Cust_Name,Member_Type,Cust_MobileNo from APOS_Customer where Cust_Code='CT101'").Rows[0];
            // The mobile was not touched, so the update must keep 9800000101 next to the new name
            // and level.
            Assert.Equal(new object[] { "MEERA NAIR", "PLATINUM", "9800000101" }, row.ItemArray);
            Ui.Close(cp);
        }

        [Fact]
        public void A_customer_without_a_name_is_not_saved()
        {
            AddCustomer("CT102", "RAVI", "9800000102", "", 0);
            var cp = OpenProfile();
            // Typing a code into the combo loads that customer, which the following name check
            // confirms.
            Ui.Run(() => Ui.Find<ComboBox>(cp, "cmbCustCode").Text = "CT102");
            Assert.Equal("RAVI", Text(cp, "txtCName"));
            // A name of only spaces counts as empty. The save must show no message and leave both
            // the name and the retyped mobile unchanged in the table.
            Ui.Run(() => Ui.Find<TextBox>(cp, "txtCName").Text = "  ");
            Ui.Run(() => Ui.Find<TextBox>(cp, "txtMobileNo").Text = "9800009999");
            Ui.Run(() => Ui.Find<Button>(cp, "btnSave").PerformClick());
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal(new object[] { "RAVI", "9800000102" }, db.Query("select Cust_Name,Cust_MobileNo from APOS_Customer where Cust_Code='CT102'").Rows[0].ItemArray);
            Ui.Close(cp);
        }

        [Fact]
        public void An_existing_level_changes_its_amount_only_when_the_user_confirms_and_an_empty_amount_is_refused_with_a_message()
        {
            db.Execute("insert into APOS_CustomerLevel(Member_Type,Amount) values('BRONZE',1000)");
            var lm = Ui.Run(() => { var f = new CUSTOMERLEVELMASTER(); f.Owner = db.NewLogin(); f.Show(); return f; });
            Ui.Run(() => Ui.Find<TextBox>(lm, "txtMemType").Text = "BRONZE");
            // Typing an existing type fills its stored amount with two decimals, 1000 becoming
            // "1000.00".
            Assert.Equal("1000.00", Text(lm, "txtAmount"));
            Ui.Run(() => Ui.Find<TextBox>(lm, "txtAmount").Text = "1500");
            // Cancel is preset as the answer to the update prompt. The finally block clears it
            // even if the click throws.
            Ui.Answer = DialogResult.Cancel;
            try { Ui.Run(() => Ui.Find<Button>(lm, "btnSAVE").PerformClick()); }
            finally { Ui.Answer = null; }
            Assert.Equal(new[] { "MEMBER TYPE ALREADY EXIST. DO YOU WANT TO UPDATE?" }, Ui.TakeMessages());
            Assert.Equal(1000m, db.Query("select Amount from APOS_CustomerLevel where Member_Type='BRONZE'").Rows[0][0]);

            // With no preset answer, the same prompt appears again. This time the update goes
            // through and shows its second message, and the stored amount changes from 1000 to
            // 1500.
            Ui.Run(() => Ui.Find<Button>(lm, "btnSAVE").PerformClick());
            Assert.Equal(new[] { "MEMBER TYPE ALREADY EXIST. DO YOU WANT TO UPDATE?", "MEMBERSHIP DETAIL UPDATED SUCCESSFULLY" }, Ui.TakeMessages());
            Assert.Equal(1500m, db.Query("select Amount from APOS_CustomerLevel where Member_Type='BRONZE'").Rows[0][0]);

            // A new type saved with the amount left empty is refused, and the user is told.
            Ui.Run(() => Ui.Find<TextBox>(lm, "txtMemType").Text = "IRON");
            Ui.Run(() => Ui.Find<TextBox>(lm, "txtAmount").Text = "");
            Ui.Run(() => Ui.Find<Button>(lm, "btnSAVE").PerformClick());
            // Only the count of messages is checked, not their text. No IRON row may be written.
            Assert.Single(Ui.TakeMessages());
            Assert.Equal(0, db.Query("select Amount from APOS_CustomerLevel where Member_Type='IRON'").Rows.Count);
            Ui.Close(lm);
        }

        [Fact]
        public void Points_are_redeemed_as_a_discount_for_the_customer_found_by_mobile_listed_and_deleted()
        {
            AddCustomer("CT103", "ASHA", "9800000103", "CARD103", 250);
            var pd = Ui.Run(() => { var f = new USEPOINTDISCOUNT(); f.Owner = db.NewLogin(); f.Show(); return f; });
            // Typing the contact fills the card, the name and the total points, with 250 shown as
            // "250.00".
            Ui.Run(() => Ui.Find<TextBox>(pd, "txtCONTACT").Text = "9800000103");
            Assert.Equal("CARD103", Text(pd, "txtCARD"));
            Assert.Equal("ASHA", Text(pd, "txtCUSTNAME"));
            Assert.Equal("250.00", Text(pd, "txtTPOINT"));

            Ui.Run(() => Ui.Find<TextBox>(pd, "txtUPOINT").Text = "100");
            Ui.Run(() => Ui.Find<TextBox>(pd, "txtDISCOUNT").Text = "50");
            Ui.Run(() => Ui.Find<Button>(pd, "btnSAVE").PerformClick());
            Assert.Equal(new[] { "Point As Discount Saved Successfully" }, Ui.TakeMessages());
            // Used points and discount are read back as decimals, 100m and 50m, next to the card
            // and name copied from the customer.
            Assert.Equal(new object[] { "CARD103", "ASHA", 100m, 50m }, db.Query("select Card_No,Customer_Name,UPoint,DAmt from APOS_USEDPoint where Mobile_No='9800000103'").Rows[0].ItemArray);
            Assert.Contains("ASHA", Ui.Run(() => Ui.Find<DataGridView>(pd, "dgvPDISC").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray()));

            // Saved again for the same customer, the redemption is updated, not added.
            Ui.Run(() => Ui.Find<TextBox>(pd, "txtCONTACT").Text = "9800000103");
            // Retyping the mobile loads the existing redemption, so its used points show again as
            // "100.00".
            Assert.Equal("100.00", Text(pd, "txtUPOINT"));
            Ui.Run(() => Ui.Find<TextBox>(pd, "txtUPOINT").Text = "200");
            Ui.Run(() => Ui.Find<TextBox>(pd, "txtDISCOUNT").Text = "100");
            Ui.Run(() => Ui.Find<Button>(pd, "btnSAVE").PerformClick());
            Assert.Equal(new[] { "Point As Discount Updated Successfully" }, Ui.TakeMessages());
            // Single fails unless the second save left exactly one row for this mobile, proving
            // the row was updated and not added.
            Assert.Equal(new object[] { 200m, 100m }, db.Query("select UPoint,DAmt from APOS_USEDPoint where Mobile_No='9800000103'").Rows.Cast<DataRow>().Single().ItemArray);

            // Delete removes the customer's redemption; a second delete finds none.
            Ui.Run(() => Ui.Find<TextBox>(pd, "txtCONTACT").Text = "9800000103");
            Ui.Run(() => Ui.Find<Button>(pd, "btnDELETE").PerformClick());
            Assert.Equal(new[] { "Point As Discount Deleted Successfully" }, Ui.TakeMessages());
            Assert.Equal(0, db.Query("select UPoint from APOS_USEDPoint where Mobile_No='9800000103'").Rows.Count);
            // The mobile is retyped before the second delete so the form looks the customer up
            // again. It must then report that no redemption exists.
            Ui.Run(() => Ui.Find<TextBox>(pd, "txtCONTACT").Text = "9800000103");
            Ui.Run(() => Ui.Find<Button>(pd, "btnDELETE").PerformClick());
            Assert.Equal(new[] { "Point As Discount Doesn't Exist" }, Ui.TakeMessages());
            Ui.Close(pd);
        }

        [Fact]
        public void A_point_discount_without_a_mobile_number_is_not_saved()
        {
            var pd = Ui.Run(() => { var f = new USEPOINTDISCOUNT(); f.Owner = db.NewLogin(); f.Show(); return f; });
            // The row count is taken before the save so the test does not depend on rows left by
            // other tests.
            int before = db.Query("select Mobile_No from APOS_USEDPoint").Rows.Count;
            Ui.Run(() => Ui.Find<TextBox>(pd, "txtUPOINT").Text = "10");
            // No mobile was entered, so the save must show nothing and add no row.
            Ui.Run(() => Ui.Find<Button>(pd, "btnSAVE").PerformClick());
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal(before, db.Query("select Mobile_No from APOS_USEDPoint").Rows.Count);
            Ui.Close(pd);
        }

        [Fact]
        public void A_customer_handed_back_by_a_lookup_shows_its_stored_details_again()
        {
            AddCustomer("CT105", "LATA", "9800000105", "CARD105", 0);
            var cp = OpenProfile();
            Ui.Run(() => Ui.Find<ComboBox>(cp, "cmbCustCode").Text = "CT105");
            Ui.Run(() => Ui.Find<TextBox>(cp, "txtCName").Text = "EDITED");
            // PassValue and PassPartyCode each reload the customer from the table. The unsaved
            // "EDITED" name is replaced by the stored "LATA" both times.
            Ui.Run(() => cp.PassValue("CT105"));
            Assert.Equal("LATA", Text(cp, "txtCName"));
            Ui.Run(() => Ui.Find<TextBox>(cp, "txtCName").Text = "EDITED");
            Ui.Run(() => cp.PassPartyCode("CT105"));
            Assert.Equal("LATA", Text(cp, "txtCName"));
            Assert.Empty(Ui.TakeMessages());
            Ui.Close(cp);
        }

        [Fact]
        public void Each_till_ticked_or_not_on_the_credit_tab_keeps_its_own_status_row()
        {
            // The firm's tills and group are deleted before they are inserted, so reruns always
            // see exactly CRP1, CRP2 and CRGRP for this firm.
            db.Execute("delete from APOS_SaleInfo where Firm='CREDIT FIRM'");
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values('CRP1','CREDIT FIRM')");
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values('CRP2','CREDIT FIRM')");
            db.Execute("delete from APOS_Group_Master where Firm='CREDIT FIRM'");
            db.Execute("insert into APOS_Group_Master(GroupCode,Firm) values('CRGRP','CREDIT FIRM')");
            AddCustomer("CT106", "GOPI", "9800000106", "", 0);
            var cp = OpenProfile();
            Ui.Run(() => Ui.Find<ComboBox>(cp, "cmbCustCode").Text = "CT106");
            // The credit settings live on tabPage9, which is selected before the grid and till
            // list are used.
            Ui.Run(() => { var t = Ui.Find<TabControl>(cp, "tabControl1"); t.SelectedTab = (TabPage)t.Controls.Find("tabPage9", false).First(); });
            // The group CRGRP's credit limit, with till CRP1 and CRP2 ticked or not.
            Action<string, bool, bool> credit = (limit, crp1, crp2) => Ui.Run(() =>
            {
                Ui.Find<RadioButton>(cp, "rbtnGrp").Checked = true;
                var grid = Ui.Find<DataGridView>(cp, "dataGridView5");
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].FormattedValue.ToString() == "CRGRP").Cells[1].Value = limit;
                var list = Ui.Find<CheckedListBox>(cp, "checkedListBox1");
                list.SetItemChecked(list.Items.IndexOf("CRP1"), crp1);
                list.SetItemChecked(list.Items.IndexOf("CRP2"), crp2);
            });
            credit("500", true, false);
            Ui.Run(() => Ui.Find<Button>(cp, "btnSave").PerformClick());
            Assert.Equal(new[] { "Customer Record Updated Successfully" }, Ui.TakeMessages());
            // Each row is joined into one string, such as "CRP1 True 500.00". The query is ordered
            // by till so the comparison is stable.
            var rows = db.Query("select POS_Code,Status,Credit_Limit from APOS_Customer_Credit where Customer_Code='CT106' and Description='CRGRP' and POS_Code like 'CRP%' order by POS_Code").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray();
            Assert.Equal(new[] { "CRP1 True 500.00", "CRP2 False 500.00" }, rows);
            // Reloading the customer must restore each till's tick from its own stored row.
            Ui.Run(() => Ui.Find<ComboBox>(cp, "cmbCustCode").Text = "CT106");
            Assert.Equal(new[] { true, false }, Ui.Run(() => { var list = Ui.Find<CheckedListBox>(cp, "checkedListBox1"); return new[] { list.GetItemChecked(list.Items.IndexOf("CRP1")), list.GetItemChecked(list.Items.IndexOf("CRP2")) }; }));

            // A new customer's rows are written per till as well.
            Ui.Run(() => Ui.Find<Button>(cp, "btnNew").PerformClick());
            // The code that btnNew proposes is kept so the new customer's credit rows can be found
            // after saving.
            var code = Text(cp, "cmbCustCode");
            Ui.Run(() => Ui.Find<TextBox>(cp, "txtCName").Text = "HARI");
            credit("700", false, true);
            Ui.Run(() => Ui.Find<Button>(cp, "btnSave").PerformClick());
            Assert.Equal(new[] { "Customer Record Saved Successfully" }, Ui.TakeMessages());
            rows = db.Query("select POS_Code,Status,Credit_Limit from APOS_Customer_Credit where Customer_Code=@p0 and Description='CRGRP' and POS_Code like 'CRP%' order by POS_Code", code).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray();
            // The ticks are flipped for the new customer: CRP1 is stored False and CRP2 True, both
            // with limit 700.00.
            Assert.Equal(new[] { "CRP1 False 700.00", "CRP2 True 700.00" }, rows);
            Ui.Close(cp);
        }

        [Fact]
        public void With_the_school_master_on_the_customer_list_finds_a_customer_by_mobile_and_hands_it_to_the_profile()
        {
            AddCustomer("CT104", "KIRAN", "9800000104", "", 0);
            // Turning this attribute on for the current machine changes what the profile's list
            // opens. The finally block removes it so other tests are unaffected.
            db.Execute("insert into APOS_Attributes(Attributes,Active,Machine_Name) values('SCS Master','True',@p0)", Fixture.Db, Environment.MachineName);
            try
            {
                var cp = OpenProfile();
                // Clicking pictureBox5 opens a CustomerList, which must then be the only open one.
                Ui.Run(() => Raise(Ui.Find<PictureBox>(cp, "pictureBox5"), "OnClick"));
                var list = Ui.Run(() => Application.OpenForms.OfType<CustomerList>().Single());
                var grid = Ui.Find<DataGridView>(list, "dgvLIST");
                Ui.Run(() => Ui.Find<TextBox>(list, "txtMOBILENO").Text = "9800000104");
                // The KeyUp handler is called directly with a null sender and a digit key. This
                // filters the grid by the typed mobile down to just CT104.
                Ui.Run(() => typeof(CustomerList).GetMethod("txtMOBILENO_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { null, new KeyEventArgs(Keys.D4) }));
                Assert.Equal(new[] { "CT104" }, Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray()));
                Ui.Run(() => { grid.CurrentCell = grid.Rows[0].Cells[1]; });
                // Double-clicking row 0 hands the customer back: the list closes and is disposed,
                // and the profile shows CT104 with its stored name.
                Ui.Run(() => typeof(CustomerList).GetMethod("dgvLIST_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(1, 0) }));
                Assert.True(list.IsDisposed);
                Assert.Equal("CT104", Text(cp, "cmbCustCode"));
                Assert.Equal("KIRAN", Text(cp, "txtCName"));
                Ui.Close(cp);
            }
            finally
            {
                db.Execute("delete from APOS_Attributes where Attributes='SCS Master'");
            }
        }
    }
}
