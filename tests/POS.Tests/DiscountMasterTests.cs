/*
 * Drives the DiscountMaster form on the UI thread through the Ui helpers, then checks the
 * APOS_Discount_Master rows it writes through the shared Fixture. The constructor seeds one POS
 * with two items. Open makes a form owned by a never-shown Login and sets the POS before the
 * discount code. Row finds a grid line by the code in its first cell. OpenDiscFirm builds a
 * separate firm with groups, categories and three items for the schemes tested by group and
 * category. Each test types into the screen, clicks Save, and compares the captured message boxes
 * and the saved or reloaded values.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    [Collection("db")]
    public class DiscountMasterTests
    {
        /// <summary>
        /// POS code shared by the seed rows, the Open helper and every query on the saved
        /// discounts, so the tests only see their own rows.
        /// </summary>
        const string Pos = "DPOS";
        /// <summary>
        /// One Fixture serves the whole "db" collection, so every test here talks to the same
        /// server and database.
        /// </summary>
        readonly Fixture db;

        /// <summary>A POS with two items.</summary>
        public DiscountMasterTests(Fixture db)
        {
            this.db = db;
            // xUnit builds a new instance for each test, so this constructor runs every time; the
            // check keeps the POS and its two items from being inserted twice in the shared
            // database.
            if (db.Query("select POS_Code from APOS_SaleInfo where POS_Code=@p0", Pos).Rows.Count > 0) return;
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values(@p0,@p1)", Fixture.Db, Pos, Fixture.Firm);
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,Rate,POS_Code,Firm) values('DITEM1','Discount Item One',50,@p0,@p1)", Fixture.Db, Pos, Fixture.Firm);
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,Rate,POS_Code,Firm) values('DITEM2','Discount Item Two',80,@p0,@p1)", Fixture.Db, Pos, Fixture.Firm);
        }

        DiscountMaster Open(Login login, string code)
        {
            // The form is shown as an owned window of the Login, not as an MDI child, so a Login
            // from NewLogin that is never shown is enough.
            var dm = Ui.Run(() => { var f = new DiscountMaster(); f.Owner = login; f.Show(); return f; });
            // The POS goes in first and the discount code second. The read-back test shows that
            // setting the code of a saved scheme fills the description, the status and the grid
            // from the stored rows.
            Ui.Run(() => { Ui.Find<ComboBox>(dm, "cmbPCode").Text = Pos; Ui.Find<ComboBox>(dm, "cmbDisc").Text = code; });
            return dm;
        }

        static DataGridViewRow Row(DiscountMaster dm, string item)
        {
            // Cell 0 holds the item code. Single throws when the item is missing or listed twice,
            // so a wrong grid fails here rather than in a later assert.
            return Ui.Find<DataGridView>(dm, "dgvDISCOUNT").Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == item);
        }

        [Fact]
        public void A_discount_is_saved_and_read_back_for_its_item()
        {
            var login = db.NewLogin();
            var dm = Open(login, "DSC10");
            // Drains any messages raised while the form opened, so the assertion after Save sees
            // only what the save raised.
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(dm, "txtDescription").Text = "Ten off";
                Ui.Find<ComboBox>(dm, "cmbStatus").Text = "A-Active";
                // Cell 3 is the discount column of an item line. A string is typed, as a user
                // would enter it, and is read back as a number below.
                Row(dm, "DITEM1").Cells[3].Value = "10";
                Ui.Find<Button>(dm, "btnSave").PerformClick();
            });
            Assert.Contains("Discount Code Created Successfully", Ui.TakeMessages());
            Ui.Close(dm);

            // Rows[0] throws if the save wrote no row for DITEM1, which fails the test before the
            // value checks.
            var saved = db.Query("select Discount,Discount_Status,Applicable_On from APOS_Discount_Master where Discount_Code='DSC10' and Code='DITEM1' and POS_Code=@p0", Pos).Rows[0];
            Assert.Equal(10, System.Convert.ToDouble(saved["Discount"]));
            // The status combo text "A-Active" is stored as just "Active". With no scheme radio
            // button touched, the scheme is saved as "ItemFixed".
            Assert.Equal("Active", saved["Discount_Status"].ToString());
            Assert.Equal("ItemFixed", saved["Applicable_On"].ToString());

            var again = Open(login, "DSC10");
            Assert.Equal("Ten off", Ui.Run(() => Ui.Find<TextBox>(again, "txtDescription").Text));
            Assert.Equal("A-Active", Ui.Run(() => Ui.Find<ComboBox>(again, "cmbStatus").Text));
            Assert.Equal(10, Ui.Run(() => System.Convert.ToDouble(Row(again, "DITEM1").Cells[3].Value)));
            // DITEM2 was never given a discount, yet it reads back as 0 rather than empty, because
            // the save writes a row for it too.
            Assert.Equal(0, Ui.Run(() => System.Convert.ToDouble(Row(again, "DITEM2").Cells[3].Value)));
            Ui.Close(again);
            Ui.Close(login);
        }

        [Fact]
        public void An_item_scheme_saved_as_Open_without_a_range_keeps_its_rows()
        {
            var login = db.NewLogin();
            var dm = Open(login, "DSCOPEN");
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(dm, "txtDescription").Text = "Open range";
                Ui.Find<ComboBox>(dm, "cmbStatus").Text = "A-Active";
                Row(dm, "DITEM1").Cells[3].Value = "5";
                Ui.Find<Button>(dm, "btnSave").PerformClick();
            });
            Assert.Contains("Discount Code Created Successfully", Ui.TakeMessages());
            Ui.Close(dm);
            // Two rows, one per grid item: DITEM1 at 5 and DITEM2 with nothing typed.
            Assert.Equal(2, db.Query("select Code from APOS_Discount_Master where Discount_Code='DSCOPEN' and POS_Code=@p0", Pos).Rows.Count);

            var again = Open(login, "DSCOPEN");
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                // On the reopened scheme, radioButton12 and rbtnOpen are checked and both range
                // boxes are emptied before saving.
                Ui.Find<RadioButton>(again, "radioButton12").Checked = true;
                Ui.Find<RadioButton>(again, "rbtnOpen").Checked = true;
                Ui.Find<TextBox>(again, "txtFrom").Text = "";
                Ui.Find<TextBox>(again, "txtTo").Text = "";
                Ui.Find<TextBox>(again, "txtDescription").Text = "Open range";
                Ui.Find<ComboBox>(again, "cmbStatus").Text = "A-Active";
                Ui.Find<Button>(again, "btnSave").PerformClick();
            });
            // Only the absence of the success message is checked; the refusal text itself is not
            // asserted.
            Assert.DoesNotContain("Discount Code Created Successfully", Ui.TakeMessages());
            // Still two rows: the refused save neither removed nor added any of the saved item
            // rows.
            Assert.Equal(2, db.Query("select Code from APOS_Discount_Master where Discount_Code='DSCOPEN' and POS_Code=@p0", Pos).Rows.Count);
            Ui.Close(again);
            Ui.Close(login);
        }

        /// <summary>A firm of its own: POS FPOS with groups GA, GB, categories CATA, CATB and three items.</summary>
        DiscountMaster OpenDiscFirm()
        {
            // Every table it seeds is cleared for this firm first, because two tests call this
            // helper against the same database.
            const string F = "DISC FIRM";
            foreach (var t in new[] { "APOS_SaleInfo", "APOS_Item_Master", "APOS_Group_Master", "APOS_Item_Category_Master" }) db.Execute("delete from " + t + " where Firm=@p0", Fixture.Db, F);
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values('FPOS',@p0)", Fixture.Db, F);
            db.Execute("insert into APOS_Group_Master(GroupCode,POS_Code,Firm) values('GA','FPOS',@p0)", Fixture.Db, F);
            db.Execute("insert into APOS_Group_Master(GroupCode,POS_Code,Firm) values('GB','FPOS',@p0)", Fixture.Db, F);
            // The category code (C1) and its description (CATA) differ. The items below refer to
            // the category by its description.
            db.Execute("insert into APOS_Item_Category_Master(Item_Code,Item_Description,Firm) values('C1','CATA',@p0)", Fixture.Db, F);
            db.Execute("insert into APOS_Item_Category_Master(Item_Code,Item_Description,Firm) values('C2','CATB',@p0)", Fixture.Db, F);
            // F1 is in GA/CATA, F2 in GB/CATB and F3 in GA/CATB. So CATB gives F2,F3 and GA gives
            // F1,F3, as the next test expects.
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,Rate,POS_Code,Firm,Item_Group,Item_Category) values('F1','One',10,'FPOS',@p0,'GA','CATA')", Fixture.Db, F);
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,Rate,POS_Code,Firm,Item_Group,Item_Category) values('F2','Two',20,'FPOS',@p0,'GB','CATB')", Fixture.Db, F);
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,Rate,POS_Code,Firm,Item_Group,Item_Category) values('F3','Three',30,'FPOS',@p0,'GA','CATB')", Fixture.Db, F);
            var login = db.NewLogin(F);
            // No POS or discount code is set here; each test sets its own code.
            return Ui.Run(() => { var f = new DiscountMaster(); f.Owner = login; f.Show(); return f; });
        }

        [Fact]
        public void An_auto_scheme_lists_the_items_of_the_category_or_group_chosen()
        {
            var dm = OpenDiscFirm();
            // Reads the first cell of every grid line in grid order and joins them with commas.
            // Adding "" turns a null cell into an empty string instead of throwing.
            System.Func<string> grid = () => Ui.Run(() => string.Join(",", Ui.Find<DataGridView>(dm, "dgvDISCOUNT").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "")));
            // With code AUTO1 and radioButton14 checked, the grid lists all three items of the
            // firm.
            Ui.Run(() => { Ui.Find<ComboBox>(dm, "cmbDisc").Text = "AUTO1"; Ui.Find<RadioButton>(dm, "radioButton14").Checked = true; });
            Assert.Equal("F1,F2,F3", grid());

            // The category list is still there to pick from.
            Ui.Run(() => { var c = Ui.Find<ComboBox>(dm, "cmbCat"); c.SelectedIndex = c.FindStringExact("CATB"); });
            Assert.Equal("F2,F3", grid());
            // With a group chosen and the category cleared, the group filters the items.
            Ui.Run(() => { var g = Ui.Find<ComboBox>(dm, "cmbGrp"); g.SelectedIndex = g.FindStringExact("GA"); Ui.Find<ComboBox>(dm, "cmbCat").Text = ""; });
            Assert.Equal("F1,F3", grid());
            // None of these switches raised a message box.
            Assert.Empty(Ui.TakeMessages());
            Ui.Close(dm);
        }

        [Fact]
        public void An_auto_group_scheme_with_an_open_range_saves_its_groups()
        {
            var dm = OpenDiscFirm();
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(dm, "cmbDisc").Text = "GRPOPEN";
                Ui.Find<RadioButton>(dm, "radioButton14").Checked = true;
                // radioButton10 turns the grid into group lines; the GA line is found by its first
                // cell below.
                Ui.Find<RadioButton>(dm, "radioButton10").Checked = true;
                Ui.Find<RadioButton>(dm, "rbtnOpen").Checked = true;
                Ui.Find<TextBox>(dm, "txtFrom").Text = "0";
                Ui.Find<TextBox>(dm, "txtTo").Text = "50";
                // On group lines the discount sits in cell 1, not cell 3 as on item lines.
                Ui.Find<DataGridView>(dm, "dgvDISCOUNT").Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "GA").Cells[1].Value = "5";
                Ui.Find<TextBox>(dm, "txtDescription").Text = "Group open";
                Ui.Find<ComboBox>(dm, "cmbStatus").Text = "A-Active";
                Ui.Find<Button>(dm, "btnSave").PerformClick();
            });
            // An exact array: the save raised the success message and nothing else.
            Assert.Equal(new[] { "Discount Code Created Successfully" }, Ui.TakeMessages());
            var rows = db.Query("select Code,Discount,Type,Discount_Type from APOS_Discount_Master where Discount_Code='GRPOPEN' order by Code").Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r["Code"], System.Convert.ToDouble(r["Discount"]), r["Type"], r["Discount_Type"])).ToArray();
            // Ordered by Code. GB is saved at 0 although nothing was typed for it. Both rows carry
            // Type "Auto" and Discount_Type "Open".
            Assert.Equal(new[] { "GA 5 Auto Open", "GB 0 Auto Open" }, rows);
            Ui.Close(dm);
        }

        [Fact]
        public void A_discount_without_description_is_refused()
        {
            var login = db.NewLogin();
            var dm = Open(login, "DSCNODESC");
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(dm, "cmbStatus").Text = "A-Active";
                // Save is clicked with a status but with the description left empty.
                Ui.Find<Button>(dm, "btnSave").PerformClick();
            });
            Assert.Contains("DESCRIPTION SHOULDN'T EMPTY", Ui.TakeMessages());
            // The refusal wrote no row at all for the code.
            Assert.Equal(0, db.Query("select Code from APOS_Discount_Master where Discount_Code='DSCNODESC'").Rows.Count);
            Ui.Close(dm);
            Ui.Close(login);
        }
    }
}
