/*
 * Checks three Goods menu screens, each behind an admin sign-in. Signed in as the seeded admin,
 * each test first makes a save with an empty grid, which must be refused. It then fills party and
 * item lines through the screens' PassValue methods and quantity controls, saves, and checks the
 * stored rows, the remaining stock and the report's data table. The constructor reseeds every
 * firm-scoped table before each test, so stock starts at 20 and 5 and every series at number 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The goods entry screens opened from Login's Goods menu: Wastage and Return through
    /// ADMINSUPERLOGIN, Purchase Order through AdminLogin. Each refuses an entry without lines,
    /// saves two lines under its series number, and its report shows them. A firm of their own.
    /// </summary>
    [Collection("db")]
    public class GoodsEntryTests
    {
        /// <summary>
        /// Every firm-scoped delete and insert here uses Firm; Loc serves as both the location and
        /// the POS code.
        /// </summary>
        const string Firm = "GOODS TESTS FIRM", Loc = "GDSTORE";
        readonly Fixture db;

        /// <summary>
        /// The default location GDSTORE (also the firm's POS code, which the return voucher lists),
        /// items GDPEN (20 on hand, MRP 10, cost 8, GST12) and GDINK (5 on hand, MRP 60, cost 50,
        /// untaxed), a supplier, an employee, an admin and the location's series.
        /// </summary>
        public GoodsEntryTests(Fixture db)
        {
            this.db = db;
            // xUnit builds a new instance for each test, so this clears what an earlier test saved
            // and resets stock before reseeding.
            foreach (string t in new[] { "APOS_DefaultLocation", "APOS_SaleInfo", "APOS_Item_Master", "APOS_PurchaseMaster", "APOS_TempRate", "APOS_Transaction_Type", "APOS_Wastage", "APOS_Return", "APOS_RTotal", "APOS_PurchaseOrder" })
                db.Execute("delete from " + t + " where Firm=@p0", Fixture.Db, Firm);
            db.Execute("insert into APOS_DefaultLocation(Location,Default_Set,Firm) values(@p0,'True',@p1)", Fixture.Db, Loc, Firm);
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values(@p0,@p1)", Fixture.Db, Loc, Firm);
            // Each array holds code, description, purchase cost, tax, MRP and quantity on hand,
            // bound in that order as @p0 to @p5.
            foreach (var i in new[] { new object[] { "GDPEN", "Goods pen", 8, "GST12", 10, 20 }, new object[] { "GDINK", "Goods ink", 50, "NT", 60, 5 } })
            {
                db.Execute("insert into APOS_Item_Master(Item_Code,Description,UOM,Purchase_Cost,Purchase_Tax,MRP,QOH,Active,POS_Code,Location,Firm) values(@p0,@p1,'PCS',@p2,@p3,@p4,@p5,'Y',@p6,@p6,@p7)", Fixture.Db, i[0], i[1], i[2], i[3], i[4], i[5], Loc, Firm);
                // FQOH starts equal to QOH.
                db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,Purchase_Cost,Tax,MRP,QOH,FQOH,Free_Qty,Active,Location,Firm) values(@p0,@p1,'PCS',@p2,@p3,@p4,@p5,@p5,0,'Y',@p6,@p7)", Fixture.Db, i[0], i[1], i[2], i[3], i[4], i[5], Loc, Firm);
                // @p4 is Loc here, filling both POS_Code and Location.
                db.Execute("insert into APOS_TempRate(Item_Code,Item_Description,MRP,QOH,Free_Qty,POS_Code,Location,Firm) values(@p0,@p1,@p2,@p3,0,@p4,@p4,@p5)", Fixture.Db, i[0], i[1], i[4], i[5], Loc, Firm);
            }
            // These rows are not kept per firm, so they are replaced by code.
            db.Execute("delete from APOS_Supplier_Master where Supplier_Code='GDSUP'");
            db.Execute("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name) values('GDSUP','Goods Supplier')");
            db.Execute("delete from AUTO_Employee where Employee_Id='GDEMP'");
            db.Execute("insert into AUTO_Employee(Employee_Id,Employee_Name) values('GDEMP','Goods Clerk')");
            db.Execute("delete from AUTO_Login where User_Id='GDADMIN'");
            // Stored through EDPassword.Encrypt, with goods-pw as the plain text that SignIn
            // types.
            db.Execute("insert into AUTO_Login(Company_Code,User_Id,User_Level,User_Password,Status) values('GDC','GDADMIN','Admin',@p0,'A')", Fixture.Db, POS.Class.EDPassword.Encrypt("goods-pw"));
            // Each series starts at reference 1 with its type code as prefix, giving W1, R1, POR1
            // and the order number PO1; a saved wastage moves the screen on to W2.
            foreach (var s in new[] { new[] { "W", "Wastage" }, new[] { "R", "Return" }, new[] { "POR", "PO Reference" }, new[] { "PO", "Purchase Order" } })
                db.Execute("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm) values(@p0,@p1,'Ssn','1',@p2,@p0,1,@p3,@p4)", Fixture.Db, s[0], s[1], Loc, Fixture.Session, Firm);
        }

        /// <summary>
        /// shown is passed where the gate opens as an MDI child of the main window; the user fields
        /// match the seeded admin row.
        /// </summary>
        Login Main(bool shown)
        {
            var login = shown ? db.ShownLogin(Firm) : db.NewLogin(Firm);
            Ui.Run(() => { login.userid = "GDADMIN"; login.userlevel = "Admin"; login.ccode = "GDC"; });
            return login;
        }

        /// <summary>The admin's password on the sign-in the menu item opened; the screen it opens.</summary>
        static T SignIn<T>(Form gate, string button) where T : Form
        {
            // The gate's button name is passed in because the two gates differ; Single then fails
            // unless exactly one screen of type T opened.
            Ui.Run(() => { Ui.Find<TextBox>(gate, "txtUserID").Text = "GDADMIN"; Ui.Find<TextBox>(gate, "txtPassword").Text = "goods-pw"; Ui.Find<Button>(gate, button).PerformClick(); });
            Assert.Empty(Ui.TakeMessages());
            return Ui.Run(() => Application.OpenForms.OfType<T>().Single());
        }

        static void Click(Form f, string button) { Ui.Run(() => Ui.Find<Button>(f, button).PerformClick()); }

        /// <summary>The rows the last open viewer of type V shows; the viewer is closed.</summary>
        static DataTable Report<V>() where V : Form
        {
            // The source is taken before the viewer closes; the assertion text joins pending
            // messages to show why no report was set.
            var viewer = Ui.Run(() => Application.OpenForms.OfType<V>().Last());
            var doc = (ReportDocument)Ui.Run(() => viewer.Controls.OfType<CrystalReportViewer>().Single().ReportSource);
            Assert.True(doc != null, "no report: " + string.Join(" | ", Ui.TakeMessages()));
            Ui.Close(viewer);
            // Reads the document's non-public instance field Tables by reflection as a
            // List<DataTable> and returns its first table.
            return ((List<DataTable>)typeof(ReportDocument).GetField("Tables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc)).First();
        }

        decimal Stock(string table, string code)
        {
            // The row must exist for the firm, and the unboxing cast needs QOH to arrive as a
            // decimal.
            return (decimal)db.Query("select QOH from " + table + " where Item_Code=@p0 and Firm=@p1", code, Firm).Rows[0][0];
        }

        [Fact]
        public void Wastage_takes_two_lines_out_of_stock_and_the_wastage_report_shows_them()
        {
            // This gate is a plain form, so the main window stays unshown.
            var login = Main(false);
            Ui.Run(() => login.goodsWastageToolStripMenuItem.PerformClick());
            var w = SignIn<Wastage>(Ui.Run(() => Application.OpenForms.OfType<ADMINSUPERLOGIN>().Single()), "btnLogin");
            Assert.Equal("W1", Ui.Run(() => w.txtRefNo.Text));
            Click(w, "btnSave");
            Assert.Equal(new[] { "Must be one item in data grid" }, Ui.TakeMessages());
            Ui.Run(() =>
            {
                // The employee is set first, then each item with its quantity and Add: GDPEN 2 and
                // GDINK 1.5.
                w.PassValue1("GDEMP", "Goods Clerk");
                w.PassValue("GDPEN", ""); w.numericUpDown1.Value = 2; Ui.Find<Button>(w, "btnAdd").PerformClick();
                w.PassValue("GDINK", ""); w.numericUpDown1.Value = 1.5m; Ui.Find<Button>(w, "btnAdd").PerformClick();
            });
            Click(w, "btnSave");
            Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
            Assert.Equal("W2", Ui.Run(() => w.txtRefNo.Text));
            // Ordering by code descending puts GDPEN in row 0 and GDINK in row 1.
            var rows = db.Query("select Item_Code,Quantity,MRP,POS_Code,Date,WSTATUS,Employee_Code,Session from APOS_Wastage where Reference_No='W1' and Firm=@p0 order by Item_Code desc", Firm).Rows;
            // The date is the running date 01/04/2026 read day first; MRP 10 is GDPEN's seeded
            // MRP.
            Assert.Equal(new object[] { "GDPEN", 2m, 10m, Loc, new DateTime(2026, 4, 1), "Completed", "GDEMP", Fixture.Session }, rows[0].ItemArray);
            Assert.Equal(1.5m, rows[1]["Quantity"]);
            // GDPEN drops to 20 − 2 = 18 in both tables, and GDINK to 5 − 1.5 = 3.5.
            Assert.Equal(new[] { 18m, 18m, 3.5m }, new[] { Stock("APOS_PurchaseMaster", "GDPEN"), Stock("APOS_TempRate", "GDPEN"), Stock("APOS_PurchaseMaster", "GDINK") });
            // The day end rolls the day's wastage into the stock movements.
            db.Execute("exec ASWASTAGE @p0, @p1, @p2, @p3", Fixture.Db, Loc, Fixture.Session, Firm, new DateTime(2026, 4, 1));
            // The 2 wasted GDPEN appear as an outgoing quantity of 2.
            Assert.Equal(2m, db.Query("select OutQty from AUTO_Stock where Type='Wastage' and Item_Code='GDPEN' and Firm=@p0", Firm).Rows[0][0]);

            // SSFDATA gives the report screen the session and firm, and the login owns it before
            // it is shown.
            var wr = Ui.Run(() => { var f = new WastageReport(); f.SSFDATA(Fixture.Session, Firm); f.Owner = login; f.Show(); return f; });
            Ui.Run(() => { Ui.Find<ComboBox>(wr, "cmbRefNo").Text = "W1"; Ui.Find<Button>(wr, "btnOk").PerformClick(); });
            // Codes are sorted, so the report's row order is not relied on.
            Assert.Equal(new[] { "GDINK", "GDPEN" }, Report<Report.WastageReportForm>().Rows.Cast<DataRow>().Select(r => r["Item_Code"].ToString()).OrderBy(s => s));
            Ui.Close(wr);
            Ui.Close(w);
        }

        [Fact]
        public void A_return_to_the_supplier_takes_two_lines_out_of_stock_and_the_return_voucher_shows_them()
        {
            var login = Main(false);
            Ui.Run(() => login.goodsReturnToolStripMenuItem1.PerformClick());
            var r = SignIn<ReturnForm>(Ui.Run(() => Application.OpenForms.OfType<ADMINSUPERLOGIN>().Single()), "btnLogin");
            // The supplier is set before the empty save, so the refusal is for the missing lines
            // alone.
            Ui.Run(() => r.PassValue1("GDSUP", "Goods Supplier"));
            Click(r, "btnSave");
            Assert.Equal(new[] { "Must be one item in data grid" }, Ui.TakeMessages());
            Ui.Run(() =>
            {
                r.PassValue("GDPEN", ""); r.numericUpDown1.Value = 4; Ui.Find<Button>(r, "btnAdd").PerformClick();
                r.PassValue("GDINK", ""); r.numericUpDown1.Value = 1; Ui.Find<Button>(r, "btnAdd").PerformClick();
            });
            Click(r, "btnSave");
            Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
            var rows = db.Query("select Item_Code,Quantity,Amount,Tax,Cal_Vat,VT_Value,Cal_Amt,NonTax_Amt,Supplier_Name,POS_Code,RISTATUS from APOS_Return where Reference_No='R1' and Firm=@p0 order by S_No", Firm).Rows;
            // GDPEN at cost 8 gives 4 × 8 = 32 at tax 12; Cal_Vat 3.84 is 12% of 32, VT_Value 1.92
            // is half of that, and Cal_Amt is 32 + 3.84 = 35.84.
            Assert.Equal(new object[] { "GDPEN", 4m, 32m, 12m, 3.84m, 1.92m, 35.84m, 0m, "Goods Supplier", Loc, "Completed" }, rows[0].ItemArray);
            // GDINK is untaxed, so its whole 50 is non-taxable.
            Assert.Equal(new object[] { "GDINK", 1m, 50m, 0m, 0m, 0m, 50m, 50m }, rows[1].ItemArray.Take(8));
            // The voucher total is 35.84 + 50 = 85.84.
            Assert.Equal(85.84m, db.Query("select Amount from APOS_RTotal where Reference_No='R1' and Location=@p0 and Firm=@p1", Loc, Firm).Rows[0][0]);
            // Stock left: GDPEN 20 − 4 = 16, GDINK 5 − 1 = 4.
            Assert.Equal(new[] { 16m, 4m }, new[] { Stock("APOS_PurchaseMaster", "GDPEN"), Stock("APOS_PurchaseMaster", "GDINK") });
            Ui.Close(r);

            var o = Ui.Run(() => { var f = new OtherReports(); f.Owner = login; f.Show(); return f; });
            // The fourth report, with the location as From and R1 as the number, opens the return
            // voucher.
            Ui.Run(() => { Ui.Find<ComboBox>(o, "cmbReport").SelectedIndex = 3; Ui.Find<ComboBox>(o, "cmbFrom").SelectedItem = Loc; Ui.Find<TextBox>(o, "txtNo").Text = "R1"; Ui.Find<Button>(o, "btnOk").PerformClick(); });
            // Here the rows are compared in entry order.
            Assert.Equal(new[] { "GDPEN", "GDINK" }, Report<Report.ReturnReportForm>().Rows.Cast<DataRow>().Select(x => x["Item_Code"].ToString()));
            Ui.Close(o);
        }

        [Fact]
        public void A_purchase_order_of_two_lines_is_saved_pending_and_its_report_shows_it()
        {
            // Shown, because the Purchase Order gate is found among the window's MDI children; the
            // finally block closes them and the window.
            var login = Main(true);
            try
            {
                Ui.Run(() => login.goodsPurchaseOrderToolStripMenuItem.PerformClick());
                // This gate's sign-in button is button1.
                var po = SignIn<PurchaseOrder>(Ui.Run(() => login.MdiChildren.OfType<AdminLogin>().Last()), "button1");
                Assert.Equal("POR1", Ui.Run(() => po.txtRefNo.Text));
                // On this screen PassValue takes the supplier, PassValue1 the employee and
                // PassValue2 each item.
                Ui.Run(() => po.PassValue("GDSUP", "Goods Supplier"));
                Click(po, "btnSave");
                Assert.Equal(new[] { "Must be one item in data grid" }, Ui.TakeMessages());
                Ui.Run(() =>
                {
                    po.PassValue1("GDEMP", "Goods Clerk");
                    // GDPEN's rate is left untyped and its cost 8 is expected, so 100 × 8 = 800;
                    // GDINK's rate is typed as 45 instead of its cost 50, so 10 × 45 = 450.
                    po.PassValue2("GDPEN", ""); Ui.Find<TextBox>(po, "txtQty").Text = "100"; Ui.Find<Button>(po, "btnAdd").PerformClick();
                    po.PassValue2("GDINK", ""); po.txtRate.Text = "45"; Ui.Find<TextBox>(po, "txtQty").Text = "10"; Ui.Find<Button>(po, "btnAdd").PerformClick();
                });
                Click(po, "btnSave");
                Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
                var rows = db.Query("select Item_Code,Rate,Quantity,Amount,Pur_OrderNo,Supplier_Name,Employee_Code,Status,Location from APOS_PurchaseOrder where Reference_No='POR1' and Firm=@p0 order by S_No", Firm).Rows;
                // The reference is POR1, while Pur_OrderNo takes PO1 from the PO series; a new
                // order is Pending.
                Assert.Equal(new object[] { "GDPEN", 8m, 100m, 800m, "PO1", "Goods Supplier", "GDEMP", "Pending", Loc }, rows[0].ItemArray);
                Assert.Equal(new object[] { "GDINK", 45m, 10m, 450m }, rows[1].ItemArray.Take(4));

                var rep = Ui.Run(() => { var f = new PurchaseOrderReport(); f.SSFDATA(Fixture.Session, Firm); f.Owner = login; f.Show(); return f; });
                Ui.Run(() => { Ui.Find<ComboBox>(rep, "cmbRefNo").Text = "POR1"; Ui.Find<Button>(rep, "btnOK").PerformClick(); });
                // Both saved lines reach the report.
                Assert.Equal(2, Report<Report.PurchaseOrderForm>().Rows.Count);
                Ui.Close(rep);
            }
            finally
            {
                Ui.Run(() => { foreach (var c in login.MdiChildren) c.Close(); login.Close(); });
            }
        }
    }
}
