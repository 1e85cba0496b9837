/*
 * Tests the purchase entry screen in the fixture's shared firm at a location of its own, PE STORE.
 * The constructor makes sure the firm has a default till, reseeds a supplier, a GST12 tax
 * structure and the test item with 10 on hand, and adds the location's reference, entry and
 * payment series where missing. Open builds the form directly, owned by a login window, and
 * selects the location. One test saves a five-unit line and checks stock, landed cost and totals,
 * then loads the entry back in modify mode through the reference help. The other shows that an
 * entry with no lines is refused. xUnit calls Dispose after each test, and it removes the item
 * again.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    [Collection("db")]
    public class PurchaseEntryTests : IDisposable
    {
        const string Loc = "PE STORE";
        readonly Fixture db;
        readonly string pos;

        /// <summary>
        /// A location, the firm's default POS, a supplier, an item taxed GST12 with 10 on hand, and
        /// the location's PE reference, PE number and payment series.
        /// </summary>
        public PurchaseEntryTests(Fixture db)
        {
            this.db = db;
            // A till named PEPOS is added only when the firm has no default till. Otherwise the
            // item is seeded under whichever till the firm already uses.
            if (db.Query("select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@p0", Fixture.Firm).Rows.Count == 0)
                db.Execute("insert into AUTO_CDPOS(POSNAME,PDEFAULT,Firm) values('PEPOS','Y',@p0)", Fixture.Db, Fixture.Firm);
            pos = db.Query("select POSNAME from AUTO_CDPOS where PDEFAULT='Y' and Firm=@p0", Fixture.Firm).Rows[0][0].ToString();
            // Dispose also runs first, clearing item rows left by an earlier run that stopped
            // before its own clean-up.
            Dispose();
            // The location row is matched by name across all firms and added back with Default_Set
            // False, so it does not become the firm's default.
            db.Execute("delete from APOS_DefaultLocation where Location=@p0", Fixture.Db, Loc);
            db.Execute("insert into APOS_DefaultLocation(Location,Default_Set,Firm) values(@p0,'False',@p1)", Fixture.Db, Loc, Fixture.Firm);
            // The supplier and tax structure are matched by code only, and each is removed before
            // it is inserted again.
            db.Execute("delete from APOS_Supplier_Master where Supplier_Code='PSUP1'");
            db.Execute("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name) values('PSUP1','Purchase Supplier')");
            db.Execute("delete from APOS_Tax_Structure where Tax_Structure_Code='GST12'");
            db.Execute("insert into APOS_Tax_Structure(Tax_Structure_Code,Status) values('GST12','A-Active')");
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,UOM,Purchase_Cost,Purchase_Tax,MRP,Rate,Expire,Item_Group,Item_Category,BarCode,BarCode_Print,POS_Code,Firm) values('PEITEM1','Purchase Item','PCS',90,'GST12',150,130,'N','G1','C1','PEITEM1','N',@p0,@p1)", Fixture.Db, pos, Fixture.Firm);
            // Cost 90 with a landed cost of 100.8, which is 90 plus 12 %. MRP is 150 and there are
            // 10 on hand at PE STORE.
            db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,Tax,Purchase_Cost,Purchase_CostLP,QOH,Free_Qty,FQOH,Expire,Expiry_Date,MRP,CESSPER,Active,Location,Firm) values('PEITEM1','Purchase Item','PCS','GST12',90,100.8,10,0,10,'N',@p0,150,0,'Y',@p1,@p2)", Fixture.Db, new DateTime(2026, 4, 1), Loc, Fixture.Firm);
            db.Execute("delete from APOS_Transaction_Type where Transaction_Location=@p0", Fixture.Db, Loc);
            // Each triple holds a type code, a description and its place. The reference and entry
            // series belong to the location and the payment series to the till. A series is added
            // only when missing, with its prefix equal to the type code and numbering from "1", so
            // numbers carry on from earlier runs.
            foreach (var s in new[] { new[] { "PR", "PE Reference", Loc }, new[] { "PE", "Purchase Entry", Loc }, new[] { "P", "Payment", pos } })
                if (db.Query("select Prefix from APOS_Transaction_Type where Transaction_Description=@p0 and Transaction_Location=@p1", s[1], s[2]).Rows.Count == 0)
                    db.Execute("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm) values(@p0,@p1,'Ssn','1',@p2,@p0,1,@p3,@p4)", Fixture.Db, s[0], s[1], s[2], Fixture.Session, Fixture.Firm);
        }

        /// <summary>The item leaves the shared database with the test (the item export lists every stocked item).</summary>
        public void Dispose()
        {
            // The item's rows are deleted by item code across every firm and location.
            foreach (var t in new[] { "APOS_Item_Master", "APOS_TempRate", "APOS_PurchaseMaster" })
                db.Execute("delete from " + t + " where Item_Code='PEITEM1'");
        }

        PurchaseEntry Open(Login login)
        {
            // The form is built and shown directly rather than reached from the menu, and its
            // owner is the login window.
            var pe = Ui.Run(() => { var f = new PurchaseEntry(); f.Owner = login; f.Show(); return f; });
            // The location is picked by setting the combo box's text.
            Ui.Run(() => Ui.Find<ComboBox>(pe, "cmbPOS").Text = Loc);
            return pe;
        }

        [Fact]
        public void A_purchase_entry_raises_quantity_on_hand_and_is_found_again()
        {
            var login = db.NewLogin();
            var pe = Open(login);
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                // The supplier and the item are handed in through the form's public PassValue
                // methods instead of through help lists. The item's second argument is empty.
                pe.PassValue("PSUP1", "Purchase Supplier");
                pe.PassValue2("PEITEM1", "");
                Ui.Find<TextBox>(pe, "txtRate").Text = "100";
                Ui.Find<TextBox>(pe, "txtQty").Text = "5";
                Ui.Find<Button>(pe, "btnAdd").PerformClick();
            });
            // 5 at a rate of 100 is 500, plus 12 % GST of 60, giving 560.
            Assert.Equal("560.00", Ui.Run(() => Ui.Find<TextBox>(pe, "txtTVALUE").Text));
            Ui.Run(() => Ui.Find<Button>(pe, "btnSave").PerformClick());
            Assert.Contains("Record Saved Successfully", Ui.TakeMessages());

            var stock = db.Query("select QOH,Purchase_CostLP,Supplier_Code from APOS_PurchaseMaster where Item_Code='PEITEM1' and Location=@p0", Loc).Rows[0];
            // The five bought are added to the seeded 10, giving 15.
            Assert.Equal(15, Convert.ToDouble(stock["QOH"]));
            // Landed cost: rate 100 plus GST12.
            Assert.Equal(112, Convert.ToDouble(stock["Purchase_CostLP"]));
            // The supplier of the last purchase is written onto the stock row.
            Assert.Equal("PSUP1", stock["Supplier_Code"].ToString());
            // The reference number is read from the saved line. It then finds the total row and
            // the entry in the help list.
            string refno = db.Query("select Reference_No from APOS_PurchaseEntry where Item_Code='PEITEM1' and Location=@p0", Loc).Rows[0][0].ToString();
            Assert.NotEqual("", refno);
            // The stored total matches the 560 shown on the screen.
            Assert.Equal(560, Convert.ToDouble(db.Query("select Amount from APOS_PETotal where Reference_No=@p0 and Location=@p1", refno, Loc).Rows[0][0]));
            Ui.Close(pe);

            // Modify: the reference number help lists the entry and picking it loads it back.
            var pe2 = Open(login);
            // Modify is checked before the reference help is opened, and the help lists saved
            // entries with the reference in the first column.
            Ui.Run(() => { Ui.Find<RadioButton>(pe2, "rbtnMODIFY").Checked = true; Ui.Find<Button>(pe2, "btnRefHelp").PerformClick(); });
            var list = Ui.Run(() => Application.OpenForms.OfType<ListofUser>().Single());
            Ui.Run(() =>
            {
                var grid = Ui.Find<DataGridView>(list, "dgvHELP");
                // Single fails if the reference is listed twice or not at all. The row is made
                // both current and selected before Select is pressed.
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == refno);
                grid.CurrentCell = row.Cells[0];
                row.Selected = true;
                Ui.Find<Button>(list, "btnSelect").PerformClick();
            });
            // Loading the entry back fills the reference, the supplier, one grid line and a total
            // quantity of "5.00".
            Assert.Equal(refno, Ui.Run(() => Ui.Find<TextBox>(pe2, "txtRefNo").Text));
            Assert.Equal("PSUP1", Ui.Run(() => Ui.Find<TextBox>(pe2, "txtSupCode").Text));
            Assert.Equal(1, Ui.Run(() => Ui.Find<DataGridView>(pe2, "dgvITEMENTRY").Rows.Count));
            Assert.Equal("5.00", Ui.Run(() => Ui.Find<TextBox>(pe2, "txtTQty").Text));
            Ui.Close(pe2);
            Ui.Close(login);
        }

        [Fact]
        public void An_entry_without_lines_is_refused_and_writes_nothing()
        {
            var login = db.NewLogin();
            var pe = Open(login);
            Ui.TakeMessages();
            Ui.Run(() =>
            {
                pe.PassValue("PSUP1", "Purchase Supplier");
                pe.PassValue2("PEITEM1", "");
                // A quantity of 0 is entered, and no grid line is added for it.
                Ui.Find<TextBox>(pe, "txtQty").Text = "0";
                Ui.Find<Button>(pe, "btnAdd").PerformClick();
            });
            // A line needs a quantity, and an entry needs a line.
            Assert.Equal(0, Ui.Run(() => Ui.Find<DataGridView>(pe, "dgvITEMENTRY").Rows.Count));
            // The count is taken before the save and compared after it, so entries already saved
            // at this location by other runs do not affect the check.
            int entries = db.Query("select Reference_No from APOS_PETotal where Location=@p0", Loc).Rows.Count;
            Ui.Run(() => Ui.Find<Button>(pe, "btnSave").PerformClick());
            // The refusal message is looked for among any messages shown, and the number of total
            // rows must stay the same.
            Assert.Contains("Must be one item in data grid", Ui.TakeMessages());
            Assert.Equal(entries, db.Query("select Reference_No from APOS_PETotal where Location=@p0", Loc).Rows.Count);
            Ui.Close(pe);
            Ui.Close(login);
        }
    }
}
