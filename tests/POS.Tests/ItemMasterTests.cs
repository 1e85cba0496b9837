/*
 * Checks Item Master, its set screen and the admin password path against the tables they write,
 * while keeping to a firm of its own. The constructor clears and reseeds that firm's POS,
 * location, group and category before each test. It also recreates the shared unit and set group,
 * and creates the Item Code series through RefNoSetup only the first time. Items and the series
 * are not cleared, so each test reads the current series number and creates its own items. Set,
 * Get, Click and Find run each step on the UI thread. Set picks a combo entry by exact text when
 * it can, so the screen's selection handlers run. Each test compares the screen, the message boxes
 * drained by Ui.TakeMessages, and rows read by item code and firm.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Item Master (opened as an MDI child of the main window, as AdminLogin opens it): a new item
    /// takes the next number of the "Item Code" series, is found again by its code, takes a new
    /// rate and opening stock, and is deleted; the set/child items of an item (CREATECHILD, F9);
    /// the refusals the screen checks. The tests keep to a firm of their own.
    /// </summary>
    [Collection("db")]
    public class ItemMasterTests
    {
        /// <summary>
        /// A firm separate from Fixture.Firm, so these rows never mix with those of the other test
        /// classes in the shared database.
        /// </summary>
        const string Firm = "ITEM TESTS FIRM";
        readonly Fixture db;
        public ItemMasterTests(Fixture db)
        {
            this.db = db;
            // Sets en-GB on the thread the forms run on, the thread Ui.Run uses, not only on the
            // test thread.
            Ui.Run(() => { Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB"); });
            // These tables are emptied for the firm before the inserts, so running this
            // constructor before each test never duplicates them. Items, stock and the series are
            // left in place.
            foreach (string t in new[] { "APOS_SaleInfo", "APOS_DefaultLocation", "APOS_LocationAssign", "APOS_Group_Master", "APOS_Item_Category_Master" })
                db.Execute("delete from " + t + " where Firm=@p0", Fixture.Db, Firm);
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values('IMPOS',@p0)", Fixture.Db, Firm);
            db.Execute("insert into APOS_DefaultLocation(Location,Default_Set,Firm) values('IMSTORE','True',@p0)", Fixture.Db, Firm);
            db.Execute("insert into APOS_LocationAssign(POS_Code,Location,Firm) values('IMPOS','IMSTORE',@p0)", Fixture.Db, Firm);
            db.Execute("insert into APOS_Group_Master(GroupCode,Firm) values('IMGROCERY',@p0)", Fixture.Db, Firm);
            db.Execute("insert into APOS_Item_Category_Master(Item_Code,Item_Description,Firm) values('IMFOOD','IMFOOD',@p0)", Fixture.Db, Firm);
            // The unit and the set group have no firm column in these statements, so they are
            // removed by their own key before being inserted again.
            db.Execute("delete from AUTO_UOM where UOM_Code='IMPCS'");
            db.Execute("insert into AUTO_UOM(UOM_Code,Description,Status) values('IMPCS','Pieces','Active')");
            db.Execute("delete from AUTO_SETGROUP where Group_Name='IMKIT'");
            db.Execute("insert into AUTO_SETGROUP(Group_Name,Group_Status) values('IMKIT','True')");
            // The series is made only when the firm has none. The starting number 101 therefore
            // applies only on a fresh database; later tests read the number with Series.
            if (db.Query("select Reference_No from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm=@p0", Firm).Rows.Count == 0)
            {
                // The item code series, set up in Create Series from the type the schema ships.
                var rs = Ui.Run(() => { var f = new RefNoSetup(); f.Owner = db.NewLogin(Firm); f.Show(); return f; });
                Set(rs, "cmbTType", "IC Item Code");
                Set(rs, "cmbLocation", "IMSTORE");
                Set(rs, "cmbCodeType", "1- By Reference no.");
                Set(rs, "txtCode", "101");
                Click(rs, "btnSave");
                // Exact array: the series save raised only its success message.
                Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
                Ui.Close(rs);
            }
        }

        int Series()
        {
            // Reference_No is read as a string and parsed. Rows[0] throws if the series row is
            // missing.
            return int.Parse((string)db.Query("select Reference_No from APOS_Transaction_Type where Transaction_Description='Item Code' and Firm=@p0", Firm).Rows[0][0]);
        }

        ItemMaster Open(Login login)
        {
            var im = Ui.Run(() => { var f = new ItemMaster(); f.MdiParent = login; f.Show(); return f; });
            // Opening the screen must raise no message box, for example over a missing series or
            // location.
            Assert.Empty(Ui.TakeMessages());
            return im;
        }

        static void Set(Form f, string name, string text)
        {
            Ui.Run(() =>
            {
                var c = Ui.Find<Control>(f, name);
                var cmb = c as ComboBox;
                // An exact entry is selected by index so the combo's selection handlers run as for
                // a user pick. Text not in the list, or a plain box, is written to Text. For
                // example, "IMGROCERY" is in the group list and gets selected.
                if (cmb != null && cmb.FindStringExact(text) >= 0) cmb.SelectedIndex = cmb.FindStringExact(text);
                else c.Text = text;
            });
        }
        static string Get(Form f, string name) { return Ui.Run(() => Ui.Find<Control>(f, name).Text); }
        static void Click(Form f, string name) { Ui.Run(() => Ui.Find<Button>(f, name).PerformClick()); }

        /// <summary>Types a code into the item code box and leaves it, which looks the item up.</summary>
        static void Find(ItemMaster im, string code)
        {
            Set(im, "txtICode", code);
            // OnLeave is protected, so it is invoked by reflection. This raises Leave on the code
            // box, which runs the lookup without moving focus.
            Ui.Run(() => typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<TextBox>(im, "txtICode"), new object[] { EventArgs.Empty }));
        }

        static void Fill(ItemMaster im, string description, string rate, string opening)
        {
            Set(im, "txtDescription", description);
            Set(im, "cmbIGroup", "IMGROCERY");
            Set(im, "cmbICategory", "IMFOOD");
            Set(im, "cmbUOM", "IMPCS");
            // MRP 120 and purchase cost 90 are fixed for every item the tests create; the
            // assertions below expect these values.
            Set(im, "txtMRP", "120");
            // GST18: one of the tax structures the schema ships with a new company.
            Set(im, "cmbPurcTax", "GST18");
            Set(im, "cmbSTCODE", "GST18");
            Set(im, "txtPCost", "90");
            Set(im, "txtRate", rate);
            Set(im, "txtOpnBal", opening);
        }

        /// <summary>Creates an item on the screen and returns its code.</summary>
        string Create(Login login, string description)
        {
            var im = Open(login);
            // The code is read before saving, because the screen offers the next series number
            // when it opens and moves on to the following one after a save.
            string code = Get(im, "txtICode");
            Fill(im, description, "110", "25");
            Click(im, "btnSave");
            Assert.Equal(new[] { "ITEM SAVED SUCCESSFULLY. DO YOU WANT TO SAVE FOR ANOTHER POS ...PRESS CANCEL" }, Ui.TakeMessages());
            Ui.Close(im);
            return code;
        }

        DataRow Row(string sql, string code)
        {
            var t = db.Query(sql + " where Item_Code=@p0 and Firm=@p1", code, Firm);
            // Returns null both for no row and for more than one, so Assert.Null after a delete
            // checks that the item is gone.
            return t.Rows.Count == 1 ? t.Rows[0] : null;
        }

        [Fact]
        public void A_new_item_takes_the_next_series_number_and_is_saved_with_its_price_and_opening_stock()
        {
            // Read before the screen opens, so it can be compared with the code the screen offers.
            int next = Series();
            var login = db.ShownLogin(Firm);
            var im = Open(login);
            Assert.Equal(next.ToString(), Get(im, "txtICode"));
            Assert.Equal("IMPOS", Get(im, "cmbPOS"));

            Fill(im, "IM BASMATI RICE 1KG", "110", "25");
            Click(im, "btnSave");
            Assert.Equal(new[] { "ITEM SAVED SUCCESSFULLY. DO YOU WANT TO SAVE FOR ANOTHER POS ...PRESS CANCEL" }, Ui.TakeMessages());

            string code = next.ToString();
            var item = Row("select Description,Rate,MRP,Opening_Balance,Tax,POS_Code from APOS_Item_Master", code);
            Assert.Equal("IM BASMATI RICE 1KG", item["Description"]);
            // The expected values are decimals, so these asserts also require the columns to come
            // back as decimal; 110 as an int would not be equal.
            Assert.Equal(110m, item["Rate"]);
            Assert.Equal(120m, item["MRP"]);
            Assert.Equal(25m, item["Opening_Balance"]);
            Assert.Equal("GST18", item["Tax"]);
            Assert.Equal("IMPOS", item["POS_Code"]);
            // The opening stock is also written to APOS_PurchaseMaster: a QOH of 25 at cost 90.
            // Its location is IMSTORE, the default location the constructor assigned to IMPOS.
            var stock = Row("select QOH,Purchase_Cost,Location from APOS_PurchaseMaster", code);
            Assert.Equal(25m, stock["QOH"]);
            Assert.Equal(90m, stock["Purchase_Cost"]);
            Assert.Equal("IMSTORE", stock["Location"]);
            Assert.Equal(110m, Row("select Rate_F from APOS_TempRate", code)["Rate_F"]);
            // The series moved on, and the cleared screen offers its next number.
            Assert.Equal(next + 1, Series());
            // For example, if the series stood at 101, the item is saved as 101 and the cleared
            // screen now offers 102.
            Assert.Equal((next + 1).ToString(), Get(im, "txtICode"));
            Assert.Equal("", Get(im, "txtDescription"));
            Ui.Close(im);
        }

        [Fact]
        public void Letters_typed_into_the_description_reach_it_and_the_purchase_cost_takes_only_digits()
        {
            var im = Open(db.ShownLogin(Firm));
            try
            {
                // A typed character as Windows Forms hands it on (WM_CHAR): the form's key preview,
                // then the box's own handlers; true when one of them drops it.
                Func<string, char, bool> dropped = (name, key) => Ui.Run(() =>
                {
                    var box = Ui.Find<TextBox>(im, name);
                    // Reading box.Handle creates the window handle if it is not there yet. The key
                    // travels as the message's wParam.
                    var args = new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) };
                    // ProcessKeyMessage is not public, so it is invoked by reflection.
                    return (bool)typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, args);
                });
                Assert.False(dropped("txtDescription", 'R'));
                Assert.True(dropped("txtPCost", 'R'));
                // A letter is kept in the description, while the purchase cost refuses a letter
                // and accepts a digit.
                Assert.False(dropped("txtPCost", '5'));
            }
            finally { Ui.Close(im); }
        }

        [Fact]
        public void A_found_item_takes_a_new_price_and_opening_stock_and_is_deleted()
        {
            var login = db.ShownLogin(Firm);
            string code = Create(login, "IM SUGAR 1KG");

            var im = Open(login);
            Find(im, code);
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal("IM SUGAR 1KG", Get(im, "txtDescription"));
            // Amounts come back onto the screen with two decimals.
            Assert.Equal("110.00", Get(im, "txtRate"));
            Assert.Equal("25.00", Get(im, "txtOpnBal"));

            Set(im, "txtRate", "115");
            Set(im, "txtOpnBal", "30");
            Click(im, "btnSave");
            // Saving an existing code first asks to update. Ui.Answer is not set to Cancel here,
            // so the update goes ahead and the save message follows.
            Assert.Equal(new[] { "Item Code Already Exist.Do you want to Update", "ITEM SAVED SUCCESSFULLY. DO YOU WANT TO SAVE FOR ANOTHER POS ...PRESS CANCEL" }, Ui.TakeMessages());
            var item = Row("select Rate,Opening_Balance,QOH from APOS_Item_Master", code);
            Assert.Equal(115m, item["Rate"]);
            Assert.Equal(30m, item["Opening_Balance"]);
            // Changing the opening balance also set QOH to 30, on the item and in the purchase
            // table alike.
            Assert.Equal(30m, item["QOH"]);
            Assert.Equal(30m, Row("select QOH from APOS_PurchaseMaster", code)["QOH"]);
            Assert.Equal(115m, Row("select Rate_F from APOS_TempRate", code)["Rate_F"]);
            Ui.Close(im);

            // Found again on a fresh screen, it shows what was saved; Delete asks and removes it.
            im = Open(login);
            Find(im, code);
            Assert.Equal("115.00", Get(im, "txtRate"));
            Assert.Equal("30.00", Get(im, "txtOpnBal"));
            Click(im, "btnDel");
            // Delete asks first, then removes the item from all three tables checked below.
            Assert.Equal(new[] { "Do you want to delete ?", "ITEM DELETED SUCCESSFULLY" }, Ui.TakeMessages());
            Assert.Null(Row("select Item_Code from APOS_Item_Master", code));
            Assert.Null(Row("select Item_Code from APOS_PurchaseMaster", code));
            Assert.Null(Row("select Item_Code from APOS_TempRate", code));
            Ui.Close(im);
        }

        [Fact]
        public void The_screen_refuses_an_empty_code_an_existing_code_not_confirmed_and_deleting_a_sold_item()
        {
            var login = db.ShownLogin(Firm);
            string code = Create(login, "IM SALT 1KG");
            var im = Open(login);

            // The code box is emptied on a fresh screen, so Delete has no code to act on.
            Set(im, "txtICode", "");
            Click(im, "btnDel");
            Assert.Equal(new[] { "Item Code Should not Empty" }, Ui.TakeMessages());

            // The code of an existing item, answered Cancel: nothing changes.
            Set(im, "txtICode", code);
            Fill(im, "IM SALT 1KG", "99", "5");
            Ui.Answer = DialogResult.Cancel;
            // The finally resets the answer so later dialogs in this or other tests are not
            // answered Cancel.
            try { Click(im, "btnSave"); } finally { Ui.Answer = null; }
            Assert.Equal(new[] { "Item Code Already Exist.Do you want to Update" }, Ui.TakeMessages());
            // The rate is still the 110 from Create, so the Cancel left the saved item unchanged.
            Assert.Equal(110m, Row("select Rate from APOS_Item_Master", code)["Rate"]);

            // A sold item is not deleted.
            db.Execute("insert into APOS_Billing(Bill_No,Item_Code,Quantity,POS_Code,Session,Firm) values('IMB1',@p0,1,'IMPOS',@p1,@p2)", Fixture.Db, code, Fixture.Session, Firm);
            // The item is looked up again so Delete acts on the saved code and not on the typed
            // fields.
            Find(im, code);
            Click(im, "btnDel");
            Assert.Equal(new[] { "You can't delete this Item beacuse it has been transacted" }, Ui.TakeMessages());
            Assert.NotNull(Row("select Item_Code from APOS_Item_Master", code));
            Ui.Close(im);
        }

        [Fact]
        public void A_child_item_is_added_to_an_item_and_listed()
        {
            var login = db.ShownLogin(Firm);
            string code = Create(login, "IM GIFT HAMPER");
            var im = Open(login);
            Find(im, code);
            Click(im, "btnCSET");
            // The set screen opens as a separate form, so it is found among the open forms; Single
            // also checks that only one opened.
            var cc = Ui.Run(() => Application.OpenForms.OfType<CREATECHILD>().Single());
            Assert.Empty(Ui.TakeMessages());

            Click(cc, "btnSave");
            // Saving with no description is refused before anything is written.
            Assert.Equal(new[] { "Item Description Shouldn't Empty" }, Ui.TakeMessages());

            Set(cc, "cmbDescription", "IM CHOCOLATE BAR");
            Set(cc, "cmbType", "IMKIT");
            Set(cc, "txtQUANTITY", "2");
            Set(cc, "cmbUOM", "IMPCS");
            Set(cc, "txtRATE", "40");
            Click(cc, "btnSave");
            Assert.Equal(new[] { "ITEM SET SAVED SUCCESSFULLY" }, Ui.TakeMessages());

            // Child_ItemCode holds the parent item's code and CD its description. The location is
            // the firm's default store.
            var child = db.Query("select Child_Item,Child_Quantity,Child_Rate,Child_Tax,CD,POS_Code,Location from AUTO_CHILDITEM where Child_ItemCode=@p0 and Firm=@p1", code, Firm);
            Assert.Equal(1, child.Rows.Count);
            Assert.Equal("IM CHOCOLATE BAR", child.Rows[0]["Child_Item"]);
            Assert.Equal(2m, child.Rows[0]["Child_Quantity"]);
            Assert.Equal("IM GIFT HAMPER", child.Rows[0]["CD"]);
            Assert.Equal("IMSTORE", child.Rows[0]["Location"]);
            var grid = Ui.Find<DataGridView>(cc, "dgvSET");
            Assert.Equal(new[] { "IM CHOCOLATE BAR" }, Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray()));
            // label8 shows 40.00 for one child with quantity 2 at rate 40, the rate as entered and
            // not the quantity times the rate.
            Assert.Equal("40.00", Get(cc, "label8"));
            Ui.Close(cc);
            Ui.Close(im);
        }

        [Fact]
        public void Delete_All_removes_the_set_at_the_location_shown_only()
        {
            // Clears the rows of earlier runs, so exactly the two inserted below exist.
            db.Execute("delete from AUTO_CHILDITEM where Child_ItemCode='IMSETX'");
            foreach (var loc in new[] { "IMSTORE", "IMOTHER" })
                db.Execute("insert into AUTO_CHILDITEM(Child_ItemCode,Child_Item,Child_Quantity,POS_Code,Location,Firm) values('IMSETX','IM PART',1,'IMPOS',@p0,@p1)", Fixture.Db, loc, Firm);
            var cc = Ui.Run(() =>
            {
                var f = new CREATECHILD();
                // DATASET receives new controls holding IMPOS, IMSETX and IM SET, then IMSTORE and
                // the firm, in place of Item Master's own controls.
                f.DATASET(new ComboBox { Text = "IMPOS" }, new TextBox { Text = "IMSETX" }, new TextBox { Text = "IM SET" }, "IMSTORE", Firm);
                f.Show();
                return f;
            });
            Ui.TakeMessages();
            Click(cc, "btnDELALL");
            Assert.Equal(new[] { "DO YOU WANT TO DELETE WHOLE SET ?", "SET  DELETED SUCCSSFULLY" }, Ui.TakeMessages());
            // Only the IMOTHER row is left, so Delete All removed the set at IMSTORE only.
            Assert.Equal(new[] { "IMOTHER" }, db.Query("select Location from AUTO_CHILDITEM where Child_ItemCode='IMSETX'").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray());
            Ui.Close(cc);
        }

        [Fact]
        public void Create_Item_opens_Item_Master_through_the_admin_password()
        {
            db.Execute("delete from AUTO_Login where User_Id='IMADMIN'");
            // The password is stored encrypted with EDPassword.Encrypt, as the login table holds
            // it.
            db.Execute("insert into AUTO_Login(Company_Code,User_Id,User_Level,User_Password,Status) values('IMC','IMADMIN','Admin',@p0,'A')", Fixture.Db, POS.Class.EDPassword.Encrypt("items-pw"));
            var login = db.ShownLogin(Firm);
            // AdminLogin receives the user, level, company and the Tag of the main window's Create
            // Item menu entry, and is shown as an MDI child of that window.
            var al = Ui.Run(() => { var f = new AdminLogin(); f.ULCode("IMADMIN", "Admin", "IMC", login.createItemToolStripMenuItem.Tag.ToString()); f.MdiParent = login; f.Show(); return f; });
            Set(al, "txtUserID", "IMADMIN");
            Set(al, "txtPassword", "wrong");
            Click(al, "button1");
            Assert.Equal(new[] { "Incorrect Password" }, Ui.TakeMessages());
            // After the wrong password, no Item Master has joined the main window's MDI children.
            Assert.Empty(Ui.Run(() => login.MdiChildren.OfType<ItemMaster>().ToList()));

            Set(al, "txtPassword", "items-pw");
            Click(al, "button1");
            // The right password opens exactly one Item Master inside the main window.
            var im = Ui.Run(() => login.MdiChildren.OfType<ItemMaster>().Single());
            Assert.Empty(Ui.TakeMessages());
            Assert.True(Ui.Run(() => im.Visible));
            // The opened screen offers the firm's current series number as the new item code.
            Assert.Equal(Series().ToString(), Get(im, "txtICode"));
            Ui.Close(im);
            Ui.Close(al);
        }
    }
}
