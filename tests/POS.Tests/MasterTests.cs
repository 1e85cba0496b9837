/*
 * Drives the Master menu's masters for groups, categories, units, suppliers and locations, then
 * checks the rows and the combos that offer them in Item Master and Purchase Entry. The
 * constructor clears this firm's rows and the MT-prefixed units and suppliers, and gives the firm
 * the till MTPOS, which saved groups take as their POS_Code. Main returns a login window with its
 * menu enabled. Menu clicks one Master drop-down item and returns the single form it opened,
 * checking that form is owned by the login. Save and Items work as in the other master tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The masters of the Master menu (groups, categories, units, suppliers, locations): two of each
    /// saved from the menu, a duplicate and an empty code refused, and the saved rows offered where
    /// the program uses them (Item Master, Purchase Entry). The tests keep to a firm of their own.
    /// </summary>
    [Collection("db")]
    public class MasterTests
    {
        const string Firm = "MASTER TESTS FIRM";
        readonly Fixture db;

        public MasterTests(Fixture db)
        {
            this.db = db;
            foreach (string t in new[] { "APOS_SaleInfo", "APOS_DefaultLocation", "APOS_Group_Master", "APOS_Item_Category_Master" })
                db.Execute("delete from " + t + " where Firm=@p0", Fixture.Db, Firm);
            // Units and suppliers are cleared by the MT code prefix, not by firm.
            db.Execute("delete from AUTO_UOM where UOM_Code like 'MT%'");
            db.Execute("delete from APOS_Supplier_Master where Supplier_Code like 'MT%'");
            // The firm's only till; group rows saved below carry its code.
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values('MTPOS',@p0)", Fixture.Db, Firm);
        }

        /// <summary>The main window with its menus on, as the running date leaves it.</summary>
        Login Main()
        {
            var login = db.ShownLogin(Firm);
            // Turned on so PerformClick on the Master items below reaches their handlers.
            Ui.Run(() => login.MainMenuStrip.Enabled = true);
            return login;
        }

        static T Menu<T>(Login login, string item) where T : Form
        {
            // The item is found by name inside the Master drop-down, so a renamed item fails here.
            Ui.Run(() => ((ToolStripMenuItem)login.MainMenuStrip.Items["masterToolStripMenuItem"]).DropDownItems[item].PerformClick());
            var f = Ui.Run(() => Application.OpenForms.OfType<T>().Single());
            // Menu forms must be owned by the login window.
            Assert.Same(login, Ui.Run(() => f.Owner));
            return f;
        }

        /// <summary>Types the values into the named boxes, presses Save and returns the messages shown.</summary>
        static List<string> Save(Form f, params string[] nameValues)
        {
            Ui.Run(() =>
            {
                for (int i = 0; i < nameValues.Length; i += 2) Ui.Find<Control>(f, nameValues[i]).Text = nameValues[i + 1];
                // Unlike the helper that raises OnClick, PerformClick goes through the button
                // itself.
                Ui.Find<Button>(f, "btnSave").PerformClick();
            });
            // A List is returned; xUnit compares it element by element with the expected arrays.
            return Ui.TakeMessages();
        }

        /// <summary>
        /// The message every successful first save shows.
        /// </summary>
        static readonly string[] Saved = { "Record Saved Successfully" };

        static string[] Items(Form f, string combo)
        {
            return Ui.Run(() => { var c = Ui.Find<ComboBox>(f, combo); return c.Items.Cast<object>().Select(c.GetItemText).ToArray(); });
        }

        ItemMaster OpenItemMaster(Login login)
        {
            // Item Master is opened as an MDI child, and its loading messages are discarded.
            var im = Ui.Run(() => { var f = new ItemMaster(); f.MdiParent = login; f.Show(); return f; });
            Ui.TakeMessages();
            return im;
        }

        static void Click(Control c)
        {
            // Control.OnClick is virtual, so invoking it by reflection still runs any override on
            // the control's own class.
            Ui.Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty }));
        }

        string[] Rows(string sql)
        {
            // Each row becomes its columns joined by "|". A null or empty column gives nothing, as
            // in "MTS02|Bharat Agencies|".
            return db.Query(sql, Firm).Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        [Fact]
        public void Groups_saved_from_the_menu_are_offered_by_Item_Master_and_one_saved_from_Item_Master_comes_back_to_it()
        {
            var login = Main();
            var gm = Menu<GroupMaster>(login, "createGroupToolStripMenuItem");
            Assert.Equal(Saved, Save(gm, "txtGroupCode", "MTGROCERY"));
            Assert.Equal(Saved, Save(gm, "txtGroupCode", "MTDAIRY"));
            Assert.Equal(new[] { "Group Code Already Exist" }, Save(gm, "txtGroupCode", "MTDAIRY"));
            // A single space is refused like an empty code.
            Assert.Equal(new[] { "Please Enter Group Code" }, Save(gm, "txtGroupCode", " "));
            // The grid lists only this firm's groups, which the constructor cleared, so exactly
            // the two saved here.
            Assert.Equal(2, Ui.Run(() => Ui.Find<DataGridView>(gm, "dgvGroup").Rows.Count));
            Ui.Close(gm);
            Assert.Equal(new[] { "MTDAIRY|MTPOS", "MTGROCERY|MTPOS" }, Rows("select GroupCode,POS_Code from APOS_Group_Master where Firm=@p0 order by GroupCode"));

            var im = OpenItemMaster(login);
            // Subset, because the combo may hold groups of other firms or earlier runs.
            Assert.Subset(new HashSet<string>(Items(im, "cmbIGroup")), new HashSet<string> { "MTDAIRY", "MTGROCERY" });
            // pictureBox2 on Item Master opens the Group Master from there.
            Click(Ui.Find<PictureBox>(im, "pictureBox2"));
            var igm = Ui.Run(() => Application.OpenForms.OfType<GroupMaster>().Single());
            Assert.Equal(Saved, Save(igm, "txtGroupCode", "MTBAKERY"));
            // Saving in that Group Master puts the new group into Item Master's combo as its text.
            Assert.Equal("MTBAKERY", Ui.Run(() => Ui.Find<ComboBox>(im, "cmbIGroup").Text));
            Ui.Close(igm);
            Ui.Close(im);
        }

        [Fact]
        public void Categories_saved_from_the_menu_are_offered_by_Item_Master_and_one_saved_from_Item_Master_comes_back_to_it()
        {
            var login = Main();
            var cm = Menu<ItemCategoryMaster>(login, "createCategoryToolStripMenuItem");
            Assert.Equal(Saved, Save(cm, "txtCode", "MTFOOD", "txtDescription", "MT Food"));
            Assert.Equal(Saved, Save(cm, "txtCode", "MTSOAP", "txtDescription", "MT Soaps"));
            Assert.Equal(new[] { "Category Code Already Exist" }, Save(cm, "txtCode", "MTSOAP", "txtDescription", "MT Other"));
            Assert.Equal(new[] { "Please Enter Category Code" }, Save(cm, "txtCode", "", "txtDescription", "MT Other"));
            Ui.Close(cm);
            Assert.Equal(new[] { "MTFOOD|MT Food", "MTSOAP|MT Soaps" }, Rows("select Item_Code,Item_Description from APOS_Item_Category_Master where Firm=@p0 order by Item_Code"));

            var im = OpenItemMaster(login);
            // The category combo shows descriptions, not codes.
            Assert.Subset(new HashSet<string>(Items(im, "cmbICategory")), new HashSet<string> { "MT Food", "MT Soaps" });
            Click(Ui.Find<PictureBox>(im, "pictureBox1"));
            var icm = Ui.Run(() => Application.OpenForms.OfType<ItemCategoryMaster>().Single());
            Assert.Equal(Saved, Save(icm, "txtCode", "MTTOYS", "txtDescription", "MT Toys"));
            Assert.Equal("MT Toys", Ui.Run(() => Ui.Find<ComboBox>(im, "cmbICategory").Text));
            Ui.Close(icm);
            Ui.Close(im);
        }

        [Fact]
        public void Units_saved_from_the_menu_are_offered_by_Item_Master_and_one_picked_from_the_UOM_help_is_updated_and_deleted()
        {
            var login = Main();
            var um = Menu<UnitofMeasurement>(login, "createUOMToolStripMenuItem");
            // The code box here is a combo, and typing into its text is enough for Save.
            Assert.Equal(Saved, Save(um, "cmbUOMCode", "MTPCS", "txtDescription", "Pieces"));
            Assert.Equal(Saved, Save(um, "cmbUOMCode", "MTKG", "txtDescription", "Kilogram"));
            Assert.Equal(new[] { "UOM Code Already Exist" }, Save(um, "cmbUOMCode", "MTKG", "txtDescription", "Kilo"));
            Assert.Equal(new[] { "Please Enter UOM Code" }, Save(um, "cmbUOMCode", "", "txtDescription", "Kilo"));
            // New units are stored with Status "Active".
            Assert.Equal(new[] { "MTKG|Kilogram|Active", "MTPCS|Pieces|Active" }, Rows("select UOM_Code,Description,Status from AUTO_UOM where UOM_Code like 'MT%' order by UOM_Code"));

            var im = OpenItemMaster(login);
            Assert.Subset(new HashSet<string>(Items(im, "cmbUOM")), new HashSet<string> { "MTPCS", "MTKG" });
            Ui.Close(im);

            // Calls the form's KeyDown handler with F1, which opens the UOM help list.
            Ui.Run(() => typeof(UnitofMeasurement).GetMethod("UnitofMeasurement_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(um, new object[] { um, new KeyEventArgs(Keys.F1) }));
            var help = Ui.Run(() => Application.OpenForms.OfType<ListofUser>().Single());
            // The search narrows the grid so row 0 is MTKG.
            Ui.Run(() => Ui.Find<TextBox>(help, "txtSearch").Text = "MTKG");
            Ui.Run(() => Ui.Find<DataGridView>(help, "dgvHELP").Rows[0].Selected = true);
            Ui.Run(() => Ui.Find<Button>(help, "btnSelect").PerformClick());
            Assert.Equal("MTKG", Ui.Run(() => Ui.Find<ComboBox>(um, "cmbUOMCode").Text));
            Assert.Equal("Kilogram", Ui.Run(() => Ui.Find<TextBox>(um, "txtDescription").Text));
            Assert.Equal(new[] { "Record Updated Successfully" }, Save(um, "txtDescription", "Kilograms"));
            // Deletion takes the code typed into the combo, here MTPCS.
            Ui.Run(() => { Ui.Find<ComboBox>(um, "cmbUOMCode").Text = "MTPCS"; Ui.Find<Button>(um, "btnDelete").PerformClick(); });
            Assert.Equal(new[] { "Record Deleted Successfully" }, Ui.TakeMessages());
            // Only the updated MTKG is left among the MT units.
            Assert.Equal(new[] { "MTKG|Kilograms" }, Rows("select UOM_Code,Description from AUTO_UOM where UOM_Code like 'MT%'"));
            Ui.Close(um);
        }

        [Fact]
        public void Suppliers_saved_from_the_menu_are_found_by_Purchase_Entry()
        {
            var login = Main();
            var sm = Menu<SupplierMaster>(login, "createSupplierToolStripMenuItem");
            // The text of txtItemCategory is stored in SuppType.
            Assert.Equal(Saved, Save(sm, "cmbSCode", "MTS01", "txtSName", "Acme Traders", "txtItemCategory", "WHOLESALE"));
            Assert.Equal(Saved, Save(sm, "cmbSCode", "MTS02", "txtSName", "Bharat Agencies", "txtItemCategory", ""));
            Assert.Equal(new[] { "Supplier Code Already Exist" }, Save(sm, "cmbSCode", "MTS01", "txtSName", "Other"));
            Assert.Equal(new[] { "Please Enter Supplier Code" }, Save(sm, "cmbSCode", " ", "txtSName", "Other"));
            Ui.Close(sm);
            Assert.Equal(new[] { "MTS01|Acme Traders|WHOLESALE", "MTS02|Bharat Agencies|" }, Rows("select Supplier_Code,Supplier_Name,SuppType from APOS_Supplier_Master where Supplier_Code like 'MT%' order by Supplier_Code"));

            // Purchase Entry is opened as an owned form of the login rather than an MDI child.
            var pe = Ui.Run(() => { var f = new PurchaseEntry(); f.Owner = login; f.Show(); return f; });
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                var code = Ui.Find<TextBox>(pe, "txtSupCode");
                code.Text = "MTS02";
                // Leaving the code box runs the lookup that fills the supplier name.
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(code, new object[] { EventArgs.Empty });
            });
            Assert.Equal("Bharat Agencies", Ui.Run(() => Ui.Find<TextBox>(pe, "txtSupName").Text));
            Ui.Close(pe);
        }

        [Fact]
        public void Locations_saved_through_the_admin_gate_are_offered_by_Purchase_Entry_the_default_first()
        {
            db.Execute("delete from AUTO_Login where User_Id='MTADMIN'");
            // An Admin user with its password stored through EDPassword.Encrypt, so the admin gate
            // can check it.
            db.Execute("insert into AUTO_Login(Company_Code,User_Id,User_Level,User_Password) values('MTC','MTADMIN','Admin',@p0)", Fixture.Db, POS.Class.EDPassword.Encrypt("loc-pw"));
            var login = Main();
            // The login window's current user fields are set to that admin.
            Ui.Run(() => { login.userid = "MTADMIN"; login.userlevel = "Admin"; login.ccode = "MTC"; });
            // The Location Master item first opens the ADMINSUPERLOGIN gate, and the Location
            // Master appears only after the gate's login.
            var asl = Menu<ADMINSUPERLOGIN>(login, "locationMasterToolStripMenuItem");
            Ui.Run(() => { Ui.Find<TextBox>(asl, "txtUserID").Text = "MTADMIN"; Ui.Find<TextBox>(asl, "txtPassword").Text = "loc-pw"; Ui.Find<Button>(asl, "btnLogin").PerformClick(); });
            var lm = Ui.Run(() => Application.OpenForms.OfType<LocationMaster>().Single());
            Ui.TakeMessages();

            Assert.Equal(Saved, Save(lm, "txtLocation", "MT GODOWN"));
            // Ticked before the second save, so MT SHOP is stored as default and MT GODOWN is not.
            Ui.Run(() => Ui.Find<CheckBox>(lm, "chkDefault").Checked = true);
            Assert.Equal(Saved, Save(lm, "txtLocation", "MT SHOP"));
            Assert.Equal(new[] { "Location Already Exist" }, Save(lm, "txtLocation", "MT GODOWN"));
            Assert.Equal(new[] { "Please Enter Location" }, Save(lm, "txtLocation", ""));
            Ui.Close(lm);
            Assert.Equal(new[] { "MT GODOWN|False", "MT SHOP|True" }, Rows("select Location,Default_Set from APOS_DefaultLocation where Firm=@p0 order by Location"));

            var pe = Ui.Run(() => { var f = new PurchaseEntry(); f.Owner = login; f.Show(); return f; });
            Ui.TakeMessages();
            // Purchase Entry's cmbPOS lists the firm's locations with the default first, ahead of
            // alphabetical order.
            Assert.Equal(new[] { "MT SHOP", "MT GODOWN" }, Items(pe, "cmbPOS"));
            Ui.Close(pe);
        }
    }
}
