/*
 * Drives the physical stock screen end to end against the shared test database, inside a firm of
 * its own. The constructor clears that firm's rows and seeds one item with 12 on hand, a default
 * location and till, and an admin user. Open reaches the screen through the Goods menu and the
 * admin password form, and Enter and Key stand in for typing an item code and pressing Enter. Each
 * test checks what the screen shows and what it writes to the purchase master, the rate table and
 * the physical stock table. Each test closes the form in a finally block, so a failed assertion
 * does not leave it open for the next test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Physical stock, opened from Login's Goods menu through ADMINSUPERLOGIN ("PS-Physical Stock"):
    /// a counted quantity entered for an item becomes its quantity on hand (PHYSTOCKTYPE=N, as the
    /// fixture's BPLUS.ini sets it). The tests keep to a firm of their own.
    /// </summary>
    [Collection("db")]
    public class PhysicalStockTests
    {
        /// <summary>
        /// Every delete, insert and query here is filtered by this firm, so these tests neither
        /// read nor remove rows of other test classes in the shared database.
        /// </summary>
        const string Firm = "PHY TESTS FIRM";
        readonly Fixture db;

        /// <summary>The firm's default location PHSTORE and default POS PHPOS; an item PHPEN with 12 on hand at MRP 20.</summary>
        public PhysicalStockTests(Fixture db)
        {
            this.db = db;
            // Clearing comes before seeding, so a rerun, or a run after a test that stopped
            // halfway, starts from the same rows.
            foreach (string t in new[] { "APOS_DefaultLocation", "AUTO_CDPOS", "APOS_Item_Master", "APOS_PurchaseMaster", "APOS_TempRate", "APOS_Physical_Stock" })
                db.Execute("delete from " + t + " where Firm=@p0", Fixture.Db, Firm);
            // This row is the firm's default location, and the location box on the screen is
            // expected to show it before any item is entered.
            db.Execute("insert into APOS_DefaultLocation(Location,Default_Set,Firm) values('PHSTORE','True',@p0)", Fixture.Db, Firm);
            db.Execute("insert into AUTO_CDPOS(POSNAME,PDEFAULT,Firm) values('PHPOS','Y',@p0)", Fixture.Db, Firm);
            // The item is seeded in three tables with the same 12 on hand at MRP 20. The tests
            // read the new quantity back from the purchase master and the rate table.
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,UOM,MRP,QOH,Active,POS_Code,Location,Firm) values('PHPEN','Physical pen','PCS',20,12,'Y','PHPOS','PHSTORE',@p0)", Fixture.Db, Firm);
            db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,ActAltUOM,UnitConversion,MRP,QOH,FQOH,Free_Qty,Active,Location,Firm) values('PHPEN','Physical pen','PCS','False','1',20,12,12,0,'Y','PHSTORE',@p0)", Fixture.Db, Firm);
            db.Execute("insert into APOS_TempRate(Item_Code,Item_Description,MRP,QOH,Free_Qty,POS_Code,Location,Firm) values('PHPEN','Physical pen',20,12,0,'PHPOS','PHSTORE',@p0)", Fixture.Db, Firm);
            // The user row is matched by User_Id rather than by firm. The password is stored as
            // EDPassword.Encrypt gives it, while the password form is later given the plain text.
            db.Execute("delete from AUTO_Login where User_Id='PHYADMIN'");
            db.Execute("insert into AUTO_Login(Company_Code,User_Id,User_Level,User_Password) values('C01','PHYADMIN','Admin',@p0)", Fixture.Db, POS.Class.EDPassword.Encrypt("count1"));
        }

        /// <summary>Goods > Physical Stock on the main window, then the admin's password on ADMINSUPERLOGIN.</summary>
        PhysicalStock Open()
        {
            // The main window's title, user id, level and company code are set directly instead of
            // through a real sign-in, and only then is the menu clicked.
            var login = db.NewLogin();
            Ui.Run(() =>
            {
                login.Text = "POS -> " + Firm + "-@-Running Date ->" + Fixture.RunningDate + " 10:00:00 AM--" + Fixture.Session;
                login.userid = "PHYADMIN"; login.userlevel = "Admin"; login.ccode = "C01";
                login.goodsPhysicalStockToolStripMenuItem1.PerformClick();
            });
            // Single fails the test if the menu opened no password form or opened more than one.
            var asl = Ui.Run(() => Application.OpenForms.OfType<ADMINSUPERLOGIN>().Single());
            Ui.Run(() => { Ui.Find<TextBox>(asl, "txtUserID").Text = "PHYADMIN"; Ui.Find<TextBox>(asl, "txtPassword").Text = "count1"; Ui.Find<Button>(asl, "btnLogin").PerformClick(); });
            // The physical stock form appears only once the password is accepted. Single also
            // fails here if a form from an earlier test is still open.
            var ps = Ui.Run(() => Application.OpenForms.OfType<PhysicalStock>().Single());
            Assert.Same(login, Ui.Run(() => ps.Owner));
            // Any message box shown on the way in fails the test here, before any item is entered.
            Assert.Empty(Ui.TakeMessages());
            return ps;
        }

        static void Key(Form f, Keys key)
        {
            // Calls Form's protected OnKeyDown through reflection, so the form's KeyDown handling
            // runs without a real key press from the operating system.
            typeof(Form).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Types a code into the item box and presses Enter, which looks the item up.</summary>
        static void Enter(PhysicalStock ps, string code)
        {
            Ui.Run(() =>
            {
                var txt = Ui.Find<TextBox>(ps, "txtCode");
                // The item box gets focus before the code is set and Enter is sent through the
                // form.
                txt.Focus();
                txt.Text = code;
                Key(ps, Keys.Return);
            });
        }

        [Fact]
        public void A_counted_quantity_becomes_the_items_quantity_on_hand()
        {
            var ps = Open();
            try
            {
                // The mode label and the location box are checked before any entry. The location
                // is the default seeded for this firm.
                Assert.Equal("MODE :- N", Ui.Run(() => Ui.Find<Label>(ps, "lblMODE").Text));
                Assert.Equal("PHSTORE", Ui.Run(() => Ui.Find<ComboBox>(ps, "cmbPOS").Text));
                Enter(ps, "PHPEN");
                Assert.Equal("Physical pen", Ui.Run(() => Ui.Find<TextBox>(ps, "txtIDesc").Text));
                // Quantity on hand is shown with three decimals, so the seeded 12 reads "12.000".
                Assert.Equal("12.000", Ui.Run(() => Ui.Find<TextBox>(ps, "txtQOH").Text));
                // A counted 9 is entered and added as one grid row, then checked below.
                Ui.Run(() => { Ui.Find<NumericUpDown>(ps, "numericUpDown2").Value = 9; Ui.Find<Button>(ps, "btnAdd").PerformClick(); });
                Assert.Equal(1, Ui.Run(() => Ui.Find<DataGridView>(ps, "dgvPHYSTOCK").Rows.Count));
                Ui.Run(() => Ui.Find<Button>(ps, "btnOk").PerformClick());
                // The save shows a question and then a success notice. Both texts are compared
                // exactly and in this order.
                Assert.Equal(new[] { "Do You want to Post Physical QOH Instead ofQOH", "RECORD SAVED SUCCESSFULLY" }, Ui.TakeMessages());

                // The count replaces the quantity on hand rather than being added to it or taken
                // from it: 12 becomes 9, not 21 or 3, in both tables.
                Assert.Equal(9m, db.Query("select QOH from APOS_PurchaseMaster where Item_Code='PHPEN' and Firm=@p0", Firm).Rows[0][0]);
                Assert.Equal(9m, db.Query("select QOH from APOS_TempRate where Item_Code='PHPEN' and MRP=20 and Firm=@p0", Firm).Rows[0][0]);
                // Single fails if the count was written twice. The row keeps the previous 12 next
                // to the counted 9.
                var count = db.Query("select QOH,Phy_QOH,Location,POS_Code from APOS_Physical_Stock where Item_Code='PHPEN' and Firm=@p0", Firm).Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(12m, count["QOH"]);
                Assert.Equal(9m, count["Phy_QOH"]);
                Assert.Equal("PHSTORE", count["Location"]);
                // The grid is empty after a successful save.
                Assert.Equal(0, Ui.Run(() => Ui.Find<DataGridView>(ps, "dgvPHYSTOCK").Rows.Count));
            }
            finally { Ui.Close(ps); }
        }

        [Fact]
        public void An_item_with_several_MRPs_is_counted_at_the_MRP_picked_from_the_MRP_list()
        {
            // A second rate row at MRP 25 with 4 on hand gives the item two MRPs, so Enter opens
            // the MRP list instead of filling the item directly.
            db.Execute("insert into APOS_TempRate(Item_Code,Item_Description,MRP,QOH,Free_Qty,POS_Code,Location,Firm) values('PHPEN','Physical pen',25,4,0,'PHPOS','PHSTORE',@p0)", Fixture.Db, Firm);
            var ps = Open();
            try
            {
                Enter(ps, "PHPEN");
                var list = Ui.Run(() => Application.OpenForms.OfType<MRPLIST>().Single());
                Ui.Run(() =>
                {
                    var grid = Ui.Find<DataGridView>(list, "dgvMRP");
                    Assert.Equal(2, grid.Rows.Count);
                    // The row whose MRP cell is 25 is made current. The cast expects the grid cell
                    // to hold a decimal.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (decimal)r.Cells["MRP"].Value == 25m).Cells[0];
                    Key(list, Keys.Return);
                });
                // Enter on the list takes the current row and closes the list.
                Assert.True(Ui.Run(() => list.IsDisposed));
                Assert.Equal("25.00", Ui.Run(() => Ui.Find<TextBox>(ps, "txtMRP").Text));
                // label82 shows the quantity for the picked MRP, 4, not the 12 held in the item
                // master.
                Assert.Equal("4.000", Ui.Run(() => Ui.Find<Label>(ps, "label82").Text));
                Ui.Run(() => { Ui.Find<NumericUpDown>(ps, "numericUpDown2").Value = 3; Ui.Find<Button>(ps, "btnAdd").PerformClick(); Ui.Find<Button>(ps, "btnOk").PerformClick(); });
                Assert.Contains("RECORD SAVED SUCCESSFULLY", Ui.TakeMessages());
                // Only the MRP 25 row takes the count of 3. The MRP 20 row keeps its 12.
                Assert.Equal(3m, db.Query("select QOH from APOS_TempRate where Item_Code='PHPEN' and MRP=25 and Firm=@p0", Firm).Rows[0][0]);
                Assert.Equal(12m, db.Query("select QOH from APOS_TempRate where Item_Code='PHPEN' and MRP=20 and Firm=@p0", Firm).Rows[0][0]);
            }
            finally { Ui.Close(ps); }
        }

        [Fact]
        public void An_unknown_item_is_refused_and_an_empty_count_is_not_saved()
        {
            var ps = Open();
            try
            {
                // An unknown code gives one message, and the item box is cleared.
                Enter(ps, "PHNONE");
                Assert.Equal(new[] { "Item Code either doesn't Exist or not Active" }, Ui.TakeMessages());
                Assert.Equal("", Ui.Run(() => Ui.Find<TextBox>(ps, "txtCode").Text));
                // Saving with an empty grid is refused, nothing is written to the physical stock
                // table, and the master quantity stays at 12.
                Ui.Run(() => Ui.Find<Button>(ps, "btnOk").PerformClick());
                Assert.Equal(new[] { "NO ROWS FOUND TO SAVE" }, Ui.TakeMessages());
                Assert.Equal(0, db.Query("select Item_Code from APOS_Physical_Stock where Firm=@p0", Firm).Rows.Count);
                Assert.Equal(12m, db.Query("select QOH from APOS_PurchaseMaster where Item_Code='PHPEN' and Firm=@p0", Firm).Rows[0][0]);
            }
            finally { Ui.Close(ps); }
        }
    }
}
