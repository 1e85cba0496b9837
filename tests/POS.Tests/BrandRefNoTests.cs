using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Brands, added from Item Master's brand help, and reference series, set in RefNoSetup and
    /// given out by the purchase entry screen.
    /// </summary>
    [Collection("db")]
    public class BrandRefNoTests
    {
        readonly Fixture db;
        public BrandRefNoTests(Fixture db)
        {
            this.db = db;
        }

        static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void A_brand_is_added_from_Item_Master_and_picked_back()
        {
            var login = db.NewLogin();
            var im = Ui.Run(() => { var f = new ItemMaster(); f.MdiParent = login; f.Show(); return f; });
            Ui.Run(() => typeof(ItemMaster).GetMethod("pictureBox4_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(im, new object[] { null, EventArgs.Empty }));
            var brand = Ui.Run(() => Application.OpenForms.OfType<Brand>().Single());
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                Click(Ui.Find<Button>(brand, "btnNew"));
                Ui.Find<TextBox>(brand, "txtDescription").Text = "ZENITH BOOKS";
                Click(Ui.Find<Button>(brand, "btnSave"));
            });
            Assert.Contains("Brand/Publisher Saved Successfully", Ui.TakeMessages());
            Assert.Equal(1, db.Query("select Brand_Description from APOS_Brand where Brand_Description='ZENITH BOOKS'").Rows.Count);

            // The same brand again is refused.
            Ui.Run(() => { Ui.Find<TextBox>(brand, "txtDescription").Text = "ZENITH BOOKS"; Click(Ui.Find<Button>(brand, "btnSave")); });
            Assert.Contains("Brand/Publisher Description Already Exist", Ui.TakeMessages());
            Assert.Equal(1, db.Query("select Brand_Description from APOS_Brand where Brand_Description='ZENITH BOOKS'").Rows.Count);

            Ui.Run(() =>
            {
                var grid = Ui.Find<DataGridView>(brand, "dgvBP");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "ZENITH BOOKS");
                grid.CurrentCell = row.Cells[0];
                row.Selected = true;
                Click(Ui.Find<Button>(brand, "btnSelect"));
            });
            Assert.Equal("ZENITH BOOKS", Ui.Run(() => Ui.Find<ComboBox>(im, "cmbBrand").Text));
            Ui.Close(im);
            Ui.Close(login);
        }

        [Fact]
        public void A_reference_series_set_in_RefNoSetup_gives_the_purchase_entry_its_number()
        {
            const string loc = "RN STORE";
            db.Execute("insert into APOS_DefaultLocation(Location,Default_Set,Firm) values(@p0,'False',@p1)", Fixture.Db, loc, Fixture.Firm);
            var login = db.NewLogin();
            var rs = Ui.Run(() => { var f = new RefNoSetup(); f.Owner = login; f.Show(); return f; });
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(rs, "cmbTType").Text = "PE Purchase Entry";
                Ui.Find<ComboBox>(rs, "cmbLocation").Text = loc;
                Ui.Find<ComboBox>(rs, "cmbCodeType").Text = "1- By Reference no.";
                Ui.Find<TextBox>(rs, "txtCode").Text = "";
                Click(Ui.Find<Button>(rs, "btnSave"));
            });
            // A series needs its starting number.
            Assert.Equal(0, db.Query("select Prefix from APOS_Transaction_Type where Transaction_Description='Purchase Entry' and Transaction_Location=@p0", loc).Rows.Count);
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(rs, "txtCode").Text = "100";
                Click(Ui.Find<Button>(rs, "btnSave"));
            });
            Assert.Contains("Record Saved Successfully", Ui.TakeMessages());
            var row = db.Query("select Prefix,Reference_No from APOS_Transaction_Type where Transaction_Description='Purchase Entry' and Transaction_Location=@p0 and Firm=@p1", loc, Fixture.Firm).Rows[0];
            Assert.Equal("PE", row["Prefix"].ToString());
            Assert.Equal("100", row["Reference_No"].ToString());
            Ui.Close(rs);

            var pe = Ui.Run(() => { var f = new PurchaseEntry(); f.Owner = login; f.Show(); return f; });
            Ui.Run(() => Ui.Find<ComboBox>(pe, "cmbPOS").Text = loc);
            Assert.Matches("^PE10[01]$", Ui.Run(() => Ui.Find<TextBox>(pe, "txtPENo").Text));
            Ui.Close(pe);
            Ui.Close(login);
        }
    }
}
