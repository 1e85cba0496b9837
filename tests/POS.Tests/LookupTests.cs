/*
 * Drives the ListofUser help list from three screens and checks what it lists and what it hands
 * back. Each test seeds rows under its own code prefix and opens the calling form. It then opens
 * the list, either through the form's help image or by building it with TXTData tied to a target
 * combo. A row is picked by selecting it or by moving the current cell, and is confirmed with
 * Select or Enter. The assertions then read the caller's boxes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The lookup list (ListofUser) as Item Master opens it for the supplier code: it lists the
    /// suppliers, the search box narrows them, and the picked row lands in Item Master's fields.
    /// </summary>
    [Collection("db")]
    public class LookupTests
    {
        readonly Fixture db;
        public LookupTests(Fixture db) { this.db = db; }

        /// <summary>
        /// Raises Click through the protected Control.OnClick, because PictureBox has no
        /// PerformClick and Button.PerformClick does nothing while the button cannot be selected.
        /// </summary>
        static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Reads the Code cell of each row in grid order; a grid without a Code column throws.
        /// </summary>
        static string[] Codes(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Code"].Value.ToString()).ToArray();
        }

        void AddSuppliers()
        {
            // Removing earlier LKP rows first means each of the three codes exists once, so the
            // lookups below see exactly LKP01 to LKP03.
            db.Execute("delete from APOS_Supplier_Master where Supplier_Code like 'LKP%'");
            db.Execute("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name) values(@p0,@p1)", Fixture.Db, "LKP01", "ACME TRADERS");
            db.Execute("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name) values(@p0,@p1)", Fixture.Db, "LKP02", "BHARAT AGENCIES");
            db.Execute("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name) values(@p0,@p1)", Fixture.Db, "LKP03", "CITY STORES");
        }

        ItemMaster OpenItemMaster()
        {
            AddSuppliers();
            var login = db.NewLogin();
            // Item Master is shown as an MDI child of a fresh login window after the suppliers are
            // seeded.
            var im = Ui.Run(() => { var f = new ItemMaster(); f.MdiParent = login; f.Show(); return f; });
            // Messages taken here are dropped, so later assertions on taken messages cover only
            // their own steps.
            Ui.TakeMessages();
            return im;
        }

        ListofUser OpenSupplierHelp(ItemMaster im)
        {
            // Single throws if no list or more than one is open, so each test must close the lists
            // it leaves open.
            Ui.Run(() => Click(Ui.Find<PictureBox>(im, "phelpSUPP")));
            return Ui.Run(() => Application.OpenForms.OfType<ListofUser>().Single());
        }

        [Fact]
        public void Supplier_help_lists_the_suppliers_a_search_narrows_them_and_the_pick_lands_in_Item_Master()
        {
            var im = OpenItemMaster();
            var list = OpenSupplierHelp(im);
            var grid = Ui.Find<DataGridView>(list, "dgvHELP");
            // Only LKP codes are compared, because the shared database may list other suppliers
            // too.
            Assert.Equal(new[] { "LKP01", "LKP02", "LKP03" }, Ui.Run(() => Codes(grid).Where(c => c.StartsWith("LKP")).ToArray()));

            // Typing into the search box narrows the grid without any key or button press.
            Ui.Run(() => Ui.Find<TextBox>(list, "txtSearch").Text = "LKP02");
            Assert.Equal(new[] { "LKP02" }, Ui.Run(() => Codes(grid)));

            // Row 0 is the only row left; Select must dispose the list and fill both Item Master's
            // code and name.
            Ui.Run(() => grid.Rows[0].Selected = true);
            Ui.Run(() => Click(Ui.Find<Button>(list, "btnSelect")));
            Assert.True(list.IsDisposed);
            Assert.Equal("LKP02", Ui.Run(() => Ui.Find<TextBox>(im, "txtSUPPCODE").Text));
            Assert.Equal("BHARAT AGENCIES", Ui.Run(() => Ui.Find<TextBox>(im, "txtSUPPNAME").Text));
            Ui.Close(im);
        }

        [Fact]
        public void A_search_that_finds_nothing_hands_nothing_back()
        {
            var im = OpenItemMaster();
            // A code already in the box shows that a failed pick leaves it untouched.
            Ui.Run(() => Ui.Find<TextBox>(im, "txtSUPPCODE").Text = "LKP03");
            var list = OpenSupplierHelp(im);
            var grid = Ui.Find<DataGridView>(list, "dgvHELP");

            Ui.Run(() => Ui.Find<TextBox>(list, "txtSearch").Text = "NOSUCH");
            Assert.Empty(Ui.Run(() => Codes(grid)));
            // With no rows, Select shows a message instead of closing, so the list is closed
            // explicitly below.
            Ui.Run(() => Click(Ui.Find<Button>(list, "btnSelect")));
            Assert.Contains("Please Select Code", Ui.TakeMessages());
            Assert.Equal("LKP03", Ui.Run(() => Ui.Find<TextBox>(im, "txtSUPPCODE").Text));
            Ui.Close(list);
            Ui.Close(im);
        }

        [Fact]
        public void The_to_code_picked_for_a_report_range_lands_in_the_to_box()
        {
            AddSuppliers();
            var swi = Ui.Run(() => { var f = new SupplierWiseItems(); f.Owner = db.NewLogin(); f.Show(); return f; });
            Ui.TakeMessages();
            // From is set first so the loop can show that a pick for To leaves it alone.
            Ui.Run(() => swi.cmbFSupp.Text = "LKP01");
            // Picked with the Select button, then with Enter on the list.
            foreach (var enter in new[] { false, true })
            {
                // A fresh list is built on each pass, tied to the To combo and owned by the
                // screen.
                var list = Ui.Run(() => { var f = new ListofUser(swi); f.TXTData("Help on To Supplier Wise Code", swi.cmbTSupp, Fixture.Firm); f.Owner = swi; f.Show(); return f; });
                var grid = Ui.Find<DataGridView>(list, "dgvHELP");
                // The pick moves the current cell to the wanted row instead of selecting the row;
                // Single needs the code to appear exactly once.
                Ui.Run(() => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Code"].Value.ToString() == (enter ? "LKP03" : "LKP02")).Cells[0]);
                // Enter is simulated by invoking the private dgvHELP_KeyDown handler with the grid
                // as sender.
                if (enter) Ui.Run(() => typeof(ListofUser).GetMethod("dgvHELP_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { grid, new KeyEventArgs(Keys.Return) }));
                else Ui.Run(() => Click(Ui.Find<Button>(list, "btnSelect")));
                Assert.True(list.IsDisposed);
                Assert.Equal(new[] { "LKP01", enter ? "LKP03" : "LKP02" }, Ui.Run(() => new[] { swi.cmbFSupp.Text, swi.cmbTSupp.Text }));
            }
            Assert.Empty(Ui.TakeMessages());
            Ui.Close(swi);

            // The stock status on date screen's To help, picked with the Select button.
            db.Execute("delete from APOS_Item_Master where Item_Code like 'LKI%'");
            foreach (var c in new[] { "LKI01", "LKI02" })
                db.Execute("insert into APOS_Item_Master(Item_Code,Description,Active,Firm) values(@p0,@p0,'Y',@p1)", Fixture.Db, c, Fixture.Firm);
            var ssd = Ui.Run(() => { var f = new StockStatusOnDate(); f.Owner = db.NewLogin(); f.Show(); return f; });
            Ui.TakeMessages();
            Ui.Run(() => ssd.cmbFrmCode.Text = "LKI01");
            var help = Ui.Run(() => { var f = new ListofUser(ssd); f.TXTData("To Code Help for Stock Status on Date", ssd.cmbtoCode, Fixture.Firm); f.Owner = ssd; f.Show(); return f; });
            var items = Ui.Find<DataGridView>(help, "dgvHELP");
            Ui.Run(() => items.CurrentCell = items.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Code"].Value.ToString() == "LKI02").Cells[0]);
            Ui.Run(() => Click(Ui.Find<Button>(help, "btnSelect")));
            Assert.Equal(new[] { "LKI01", "LKI02" }, Ui.Run(() => new[] { ssd.cmbFrmCode.Text, ssd.cmbtoCode.Text }));
            Ui.Close(ssd);
        }

        [Fact]
        public void Going_back_from_the_identifier_sort_to_the_name_sort_shows_the_names_again()
        {
            // The attribute row turns on identifier-wise customer search for this machine. Finally
            // deletes it, because the database is shared with the collection's other tests.
            db.Execute("insert into APOS_Attributes(Attributes,Active,Machine_Name) values('Search Cust. Identifier Wise','True',@p0)", Fixture.Db, Environment.MachineName);
            var login = db.NewLogin();
            var cp = Ui.Run(() => { var f = new CustomerProfile(); f.SNMDATA("Admin", "Admin"); f.MdiParent = login; f.Show(); return f; });
            Ui.TakeMessages();
            var list = Ui.Run(() => { var f = new ListofUser(cp); f.TXTData("Customer Profile", cp.cmbCustCode, Fixture.Firm); f.Owner = cp; f.Show(); return f; });
            try
            {
                var grid = Ui.Find<DataGridView>(list, "dgvHELP");
                Ui.Run(() => Ui.Find<RadioButton>(list, "rbtnCustId").Checked = true);
                // Switching to the identifier sort and back must restore the name-first layout.
                Ui.Run(() => Ui.Find<RadioButton>(list, "rbtnDesc").Checked = true);
                Assert.Equal(new[] { "Cust_Name", "Cust_Code", "Cust_Identifier" }, Ui.Run(() => grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray()));
            }
            finally
            {
                Ui.Close(list);
                Ui.Close(cp);
                db.Execute("delete from APOS_Attributes where Attributes='Search Cust. Identifier Wise'");
            }
        }
    }
}
