/*
 * Runs three sales screens, sale return, bill modify and goods order, against a firm, till and
 * location of their own. The constructor clears every table those screens use for that firm. It
 * then seeds four items with 20 on hand, an inclusive tax structure, a customer, the screens'
 * number series and an admin user. Bill writes a finished two-line bill straight into the billing
 * tables for the return and modify screens to load. Open passes through the Sales menu and the
 * AdminLogin child window, Add and Click drive controls by name, and Report presses a report
 * screen's button and reads the data tables given to its Crystal report by reflection. Each test
 * first checks that an empty save is refused, then enters lines and saves, and then checks rows,
 * stock, series numbers and report data.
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
    /// Sale Return, Bill Modify and Goods Order, each opened from Login's Sales menu through the
    /// admin password (AdminLogin), two lines entered and saved, then read back by the report that
    /// reads them; an empty entry is refused. One till SE1 at location SELOC in a firm of its own.
    /// </summary>
    [Collection("db")]
    public class SaleEntryTests
    {
        const string Firm = "SALE ENTRY FIRM", Pos = "SE1", Loc = "SELOC";
        readonly Fixture db;

        /// <summary>Items SE-01 (100, GST5), SE-02 (50, GST12), SE-03 (10, no tax), SE-04 (224, 12 % inclusive), 20 of each in stock; customer SEC1; the series of the three screens.</summary>
        public SaleEntryTests(Fixture db)
        {
            this.db = db;
            // Every table listed here is cleared by firm.
            foreach (var t in new[] { "APOS_SaleInfo", "APOS_LocationAssign", "APOS_Item_Master", "APOS_PurchaseMaster", "APOS_TempRate", "APOS_Series_Master", "APOS_Transaction_Type", "APOS_Billing", "APOS_BillPrint",
                "APOS_CustBill", "APOS_Credit", "APOS_CreditPrint", "APOS_BillModify", "APOS_BillModifyPrint", "APOS_OrderBooking", "APOS_OrderPrint", "AUTO_Stock" })
                db.Execute("delete from " + t + " where Firm=@p0", Fixture.Db, Firm);
            // The customer order table is cleared by till code, the same key the order test reads
            // it back by.
            db.Execute("delete from APOS_CustOrder where POS_Code=@p0", Fixture.Db, Pos);
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm,Company_Name) values(@p0,@p1,@p1)", Fixture.Db, Pos, Firm);
            db.Execute("insert into APOS_LocationAssign(POS_Code,Location,Firm) values(@p0,@p1,@p2)", Fixture.Db, Pos, Loc, Firm);
            // Each entry is an item code, a price used as both Rate and MRP, and a tax code.
            foreach (var i in new[] { new object[] { "SE-01", 100m, "GST5" }, new object[] { "SE-02", 50m, "GST12" }, new object[] { "SE-03", 10m, "NONTAX" }, new object[] { "SE-04", 224m, "SEIN12" } })
            {
                db.Execute("insert into APOS_Item_Master(Item_Code,Description,UOM,Rate,MRP,tax,QOH,FQOH,Active,POS_Code,Location,Firm) values(@p0,@p1,'PCS',@p2,@p2,@p3,20,20,'Y',@p4,@p5,@p6)", Fixture.Db, i[0], "ITEM " + i[0], i[1], i[2], Pos, Loc, Firm);
                db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,MRP,QOH,FQOH,Free_Qty,Location,Firm) values(@p0,@p1,'PCS',@p2,20,20,0,@p3,@p4)", Fixture.Db, i[0], "ITEM " + i[0], i[1], Loc, Firm);
                db.Execute("insert into APOS_TempRate(Item_Code,Item_Description,MRP,QOH,Free_Qty,POS_Code,Location,Firm) values(@p0,@p1,@p2,20,0,@p3,@p4,@p5)", Fixture.Db, i[0], "ITEM " + i[0], i[1], Pos, Loc, Firm);
            }
            // Only SEIN12 is created here, with Tax_Calc 'Inclusive'. GST5, GST12 and NONTAX are
            // used as the database already holds them.
            db.Execute("delete from APOS_Tax_Structure where Tax_Structure_Code='SEIN12'");
            db.Execute("insert into APOS_Tax_Structure(Status,Tax_Code,Tax_Structure_Code,Tax_Type,Tax_Calc) values('A-Active','SEIN12','SEIN12','T-Taxable','Inclusive')");
            db.Execute("delete from APOS_Customer where Cust_Code='SEC1'");
            db.Execute("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_Address,Cust_MobileNo,title,Cust_Status) values('SEC1','SALE CUSTOMER','1 MAIN ROAD','9876543210','Mr','Active')");
            // The series start at SR0001 and OB0001. The first save of each screen is expected to
            // take that number, and the return series is then expected to read SR0002.
            db.Execute("insert into APOS_Series_Master(POS_Code,OrderBill,Current_No,Session,Firm) values(@p0,'S-Sale Return','SR0001',@p1,@p2)", Fixture.Db, Pos, Fixture.Session, Firm);
            db.Execute("insert into APOS_Series_Master(POS_Code,OrderBill,Current_No,Session,Firm) values(@p0,'O-Order Booking','OB0001',@p1,@p2)", Fixture.Db, Pos, Fixture.Session, Firm);
            // The bill modify series belongs to the till, with prefix BM and reference 0001, and
            // the first voucher is expected to be BM0001.
            db.Execute("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,Firm) values('BM','Bill Modify','0001',@p0,'BM','1',@p1,@p2)", Fixture.Db, Pos, Fixture.Session, Firm);
            db.Execute("delete from AUTO_Login where User_Id='SEADMIN'");
            db.Execute("insert into AUTO_Login(Company_Code,User_Id,User_Level,User_Password,Status) values('SEC','SEADMIN','Admin',@p0,'A')", Fixture.Db, POS.Class.EDPassword.Encrypt("se-pw"));
        }

        /// <summary>A bill of the running date as the billing screen keeps it: 3 x SE-01 and 2 x SE-02, tax on top, customer SEC1.</summary>
        void Bill(string no, string status)
        {
            // Each line holds a serial number, an item, a quantity, a rate and a tax percentage.
            foreach (var l in new[] { new object[] { "1", "SE-01", 3m, 100m, 5m }, new object[] { "2", "SE-02", 2m, 50m, 12m } })
            {
                // SE-01 comes to 3 × 100 = 300 with 5 % tax of 15, and SE-02 to 2 × 50 = 100 with
                // 12 % tax of 12. Together that is 400 plus 27 tax.
                decimal sub = (decimal)l[2] * (decimal)l[3], tax = sub * (decimal)l[4] / 100;
                db.Execute("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,actqty,Rate,Item_Rate,MRP,SubTotal,Discount_Percentage,Discount,VAT_Percentage,VAT,Taxable_Amt,NonTax_Amt,NetAmount,Tax_Code,Type,POS_Code,Date,Bill_Status,Location,Session,Firm) " +
                    "values(@p0,@p1,@p2,@p3,@p4,@p4,@p5,@p5,@p5,@p6,0,0,@p7,@p8,@p6,0,@p9,'GST','Billed',@p10,@p11,@p12,@p13,@p14,@p15)", Fixture.Db,
                    l[0], no, l[1], "ITEM " + l[1], l[2], l[3], sub, l[4], tax, sub + tax, Pos, new DateTime(2026, 4, 1), status, Loc, Fixture.Session, Firm);
            }
            // The header totals 400, 27 and 427 are written as constants equal to the line sums
            // above, so changing a line means changing them too.
            db.Execute("insert into APOS_BillPrint(Bill_No,SubTotal,Amount,Discount,VAT,Taxable_Amt,NonTax_Amt,POS_Code,Date,Sett_Mode,Bill_Status,Sale_Person,Location,Session,Firm) values(@p0,400,427,0,27,400,0,@p1,@p2,'Cash',@p3,'SP1',@p4,@p5,@p6)",
                Fixture.Db, no, Pos, new DateTime(2026, 4, 1), status, Loc, Fixture.Session, Firm);
            // This customer row links the bill to SEC1, which the sale return screen shows when
            // the bill is picked.
            db.Execute("insert into APOS_CustBill(POS_Code,Bill_No,Cust_Code,Cust_Name,Location,Session,Firm) values(@p0,@p1,'SEC1','SALE CUSTOMER',@p2,@p3,@p4)", Fixture.Db, Pos, no, Loc, Fixture.Session, Firm);
        }

        static void Click(Form f, string button)
        {
            // Calls Control's protected OnClick through reflection on the first control of that
            // name anywhere in the form. This clicks picture boxes the same way as buttons.
            Ui.Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.Controls.Find(button, true).First(), new object[] { EventArgs.Empty }));
        }

        static string Text(Form f, string name) { return Ui.Run(() => f.Controls.Find(name, true).First().Text); }

        static void Add(Form f, string code, decimal qty)
        {
            // The code and quantity are set in one UI call, and then Add is clicked.
            Ui.Run(() => { Ui.Find<TextBox>(f, "txtCode").Text = code; Ui.Find<NumericUpDown>(f, "numericUpDown3").Value = qty; });
            Click(f, "btnAdd");
        }

        /// <summary>
        /// Reads the item's quantity from the purchase master, expecting a decimal in the first row
        /// for this firm.
        /// </summary>
        decimal Qoh(string code) { return (decimal)db.Query("select QOH from APOS_PurchaseMaster where Item_Code=@p0 and Firm=@p1", code, Firm).Rows[0][0]; }

        /// <summary>The Sales menu item on the main window (after the running date), then the admin's password on AdminLogin.</summary>
        T Open<T>(Func<Login, ToolStripMenuItem> menu, out Login login) where T : Form
        {
            // ShownLogin supplies the main window for this firm, which is also handed back to the
            // caller through login.
            var main = login = db.ShownLogin(Firm);
            // User fields are set directly and the menu strip is enabled before the menu item is
            // clicked.
            Ui.Run(() => { main.userid = "SEADMIN"; main.userlevel = "Admin"; main.ccode = "SEC"; main.MainMenuStrip.Enabled = true; menu(main).PerformClick(); });
            // The admin password form and the screen it opens are looked for among the main
            // window's MDI children.
            var al = Ui.Run(() => main.MdiChildren.OfType<AdminLogin>().Single());
            Ui.Run(() => { Ui.Find<TextBox>(al, "txtUserID").Text = "SEADMIN"; Ui.Find<TextBox>(al, "txtPassword").Text = "se-pw"; });
            Click(al, "button1");
            var f = Ui.Run(() => main.MdiChildren.OfType<T>().Single());
            Assert.Empty(Ui.TakeMessages());
            return f;
        }

        /// <summary>The criteria screen (owned by the main window) set up and its button pressed: the data tables its viewer's report was given.</summary>
        static List<DataTable> Report<V>(Form screen, string button, Action set) where V : Form
        {
            // The criteria are set first, and only then is the button clicked.
            Ui.Run(set);
            Click(screen, button);
            return Ui.Run(() =>
            {
                // If several viewers of this type are open, the last one listed is taken.
                V viewer = Application.OpenForms.OfType<V>().Last();
                var doc = (ReportDocument)((CrystalReportViewer)viewer.Controls.Find("crystalReportViewer1", true).First()).ReportSource;
                // The non-public Tables field is read from the report and from its first
                // subreport, and the two lists are joined main-report first. A viewer with no
                // report source gives an empty list.
                var field = typeof(ReportDocument).GetField("Tables", BindingFlags.NonPublic | BindingFlags.Instance);
                var tables = doc == null ? new List<DataTable>() : ((List<DataTable>)field.GetValue(doc)).Concat((List<DataTable>)field.GetValue(doc.Subreports[0])).ToList();
                viewer.Close();
                // The viewer and the criteria screen are both closed before the tables are
                // returned.
                screen.Close();
                return tables;
            });
        }

        static string[] Lines(DataTable t, string code = "Item_Code", string qty = "Quantity")
        {
            // Each row becomes "code x quantity" with no decimals, so 2.000 becomes "SE-01 x 2".
            // The lines are sorted so the comparison does not depend on row order.
            return t.Rows.Cast<DataRow>().Select(r => r[code] + " x " + Convert.ToDecimal(r[qty]).ToString("0")).OrderBy(l => l).ToArray();
        }

        [Fact]
        public void A_sale_return_of_two_lines_is_a_credit_note_whose_goods_come_back_into_stock()
        {
            // A Paid bill SEB1 is written for the return to be made against.
            Bill("SEB1", "Paid");
            Login login;
            var f = Open<SALERETURN>(l => l.saleReturnToolStripMenuItem, out login);
            try
            {
                // Saving before any line is entered is refused.
                Click(f, "btnSave");
                Assert.Equal(new[] { "Must be one item in data grid" }, Ui.TakeMessages());
                // Choosing the bill fills in its customer from the customer link seeded by Bill.
                Ui.Run(() => Ui.Find<ComboBox>(f, "cmbBillNo").SelectedItem = "SEB1");
                Assert.Equal("SEC1", Text(f, "txtCustCode"));
                Add(f, "SE-01", 2);
                Add(f, "SE-02", 1);
                // 2 × 100 plus 5 % is 210, and 1 × 50 plus 12 % is 56, giving 266.
                Assert.Equal("266.00", Text(f, "txtNAmount"));
                Click(f, "btnSave");
                Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
                // After the save, the bill box shows the return's own number from the series.
                Assert.Equal("SR0001", Text(f, "txtBillNo"));
            }
            finally { Ui.Close(f); }

            Assert.Equal(new[] { "SE-01 x 2", "SE-02 x 1" }, Lines(db.Query("select Item_Code,Quantity from APOS_Credit where Bill_No='SR0001' and Cust_Code='SEC1' and Location=@p0 and Firm=@p1", Loc, Firm)));
            Assert.Equal(266m, db.Query("select Amount from APOS_CreditPrint where Bill_No='SR0001' and OInvoice='SEB1' and Firm=@p0", Firm).Rows[0][0]);
            // Returned goods are added back: 20 + 2 = 22 and 20 + 1 = 21.
            Assert.Equal(22m, Qoh("SE-01"));
            Assert.Equal(21m, Qoh("SE-02"));
            Assert.Equal("SR0002", db.Query("select Current_No from APOS_Series_Master where OrderBill='S-Sale Return' and Firm=@p0", Firm).Rows[0][0]);
            // The ASCREDIT procedure is run for the running date, and the return then shows as 2
            // units in for SE-01.
            db.Execute("exec ASCREDIT @Location=@p0, @Session=@p1, @Firm=@p2, @Date=@p3", Fixture.Db, Loc, Fixture.Session, Firm, new DateTime(2026, 4, 1));
            Assert.Equal(2m, db.Query("select InQty from AUTO_Stock where Type='Credit' and Item_Code='SE-01' and Firm=@p0", Firm).Rows[0][0]);

            var report = Ui.Run(() => { var r = new OtherReports(); r.Owner = login; r.Show(); return r; });
            // Report index 4 is chosen on the other reports screen, with the return number in the
            // number box.
            var bill = Report<Report.SALERETURNFORM>(report, "btnOk", () => { Ui.Find<ComboBox>(report, "cmbReport").SelectedIndex = 4; Ui.Find<TextBox>(report, "txtNo").Text = "SR0001"; });
            Assert.Equal(new[] { "SE-01 x 2", "SE-02 x 1" }, Lines(bill[0]));
        }

        [Fact]
        public void A_bill_modified_keeps_its_first_lines_and_moves_the_stock_to_the_new_ones()
        {
            // A Pending bill SEB2 is written for the screen to modify.
            Bill("SEB2", "Pending");
            Login login;
            var f = Open<BillModify>(l => l.billModifyToolStripMenuItem, out login);
            try
            {
                Click(f, "btnSave");
                Assert.Equal(new[] { "Must be one item in data grid" }, Ui.TakeMessages());
                Ui.Run(() => Ui.Find<ComboBox>(f, "cmbBillNo").SelectedItem = "SEB2");
                // Loading the bill shows its seeded amount of 427.
                Assert.Equal("427.00", Text(f, "txtNAmount"));
                // Adding an item already on the bill sets its line to the new quantity, so SE-01
                // goes from 3 to 1, as the saved lines below show.
                Add(f, "SE-01", 1);
                // The new item through the item help, as the screen hands it back.
                Click(f, "pbItemHelp");
                var list = Ui.Run(() => Application.OpenForms.OfType<ListofUser>().Single());
                // SE-03 is picked from the item help by its Code column, and the help hands the
                // code back to the screen.
                Ui.Run(() => { var g = Ui.Find<DataGridView>(list, "dgvHELP"); g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Code"].Value.ToString() == "SE-03").Selected = true; });
                Click(list, "btnSelect");
                Assert.Equal("SE-03", Text(f, "txtCode"));
                Add(f, "SE-03", 4);
                // SE-01 is 100 plus 5 % = 105, SE-02 is 2 × 50 plus 12 % = 112, and SE-03 is 4 ×
                // 10 untaxed = 40, giving 257.
                Assert.Equal("257.00", Text(f, "txtNAmount"));
                Click(f, "btnSave");
                Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
            }
            finally { Ui.Close(f); }

            // The billing rows now hold the new lines under the same bill number, still Pending.
            Assert.Equal(new[] { "SE-01 x 1", "SE-02 x 2", "SE-03 x 4" }, Lines(db.Query("select Item_Code,Quantity from APOS_Billing where Bill_No='SEB2' and Bill_Status='Pending' and Firm=@p0", Firm)));
            // The first lines are copied under voucher BM0001.
            Assert.Equal(new[] { "SE-01 x 3", "SE-02 x 2" }, Lines(db.Query("select Item_Code,Quantity from APOS_BillModify where Bill_No='SEB2' and BMVoucher='BM0001' and Firm=@p0", Firm)));
            Assert.Equal(427m, db.Query("select Amount from APOS_BillModifyPrint where Bill_No='SEB2' and BPMVoucher='BM0001' and Firm=@p0", Firm).Rows[0][0]);
            // The old amount 427 is kept with the voucher, while the bill's own header now carries
            // 257 and the modifying user level.
            Assert.Equal(257m, db.Query("select Amount from APOS_BillPrint where Bill_No='SEB2' and BillModify_Person='Admin' and Firm=@p0", Firm).Rows[0][0]);
            // The bill was written straight to the tables without reducing stock. SE-01 gets back
            // 3 and loses 1, giving 22, SE-02 stays at 20, and SE-03 loses 4, giving 16.
            Assert.Equal(new[] { 22m, 20m, 16m }, new[] { "SE-01", "SE-02", "SE-03" }.Select(Qoh).ToArray());

            var report = Ui.Run(() => { var r = new BillModifiedReport(); r.Owner = login; r.Show(); return r; });
            // The bill modified report is run with no criteria set.
            var tables = Report<Report.BillModifyForm>(report, "btnOk", () => { });
            Assert.Equal(new[] { "SE-01 x 1", "SE-02 x 2", "SE-03 x 4" }, Lines(tables[0]));
            // The first subreport's tables follow the main ones, so tables[1] holds the first
            // lines, with columns BMICODE and BMQTY.
            Assert.Equal(new[] { "SE-01 x 3", "SE-02 x 2" }, Lines(tables[1], "BMICODE", "BMQTY"));
        }

        [Fact]
        public void A_goods_order_of_two_items_for_a_customer_prints_as_an_order()
        {
            Login login;
            var f = Open<Order_Booking>(l => l.goodsOrderToolStripMenuItem, out login);
            try
            {
                Click(f, "btnSave");
                Assert.Equal(new[] { "Must be one item in data grid" }, Ui.TakeMessages());
                // The customer, an advance of 100 and a delivery message are entered before any
                // line.
                Ui.Run(() => { Ui.Find<TextBox>(f, "txtCustCode").Text = "SEC1"; Ui.Find<TextBox>(f, "txtAdvance").Text = "100"; Ui.Find<TextBox>(f, "txtDelivery").Text = "DELIVER BY NOON"; });
                Add(f, "SE-01", 2);
                Add(f, "SE-02", 3);
                Add(f, "SE-04", 1);
                // SE-01 is 2 × 100 plus 5 % = 210, SE-02 is 3 × 50 plus 12 % = 168, and SE-04 is
                // 224 with its tax already inside, giving 602.
                Assert.Equal("602.00", Text(f, "txtNAmount"));
                Click(f, "btnSave");
                Assert.Equal(new[] { "Record Saved Successfully" }, Ui.TakeMessages());
                Assert.Equal("OB0001", Text(f, "txtOrderNo"));
            }
            finally { Ui.Close(f); }

            Assert.Equal(new[] { "SE-01 x 2", "SE-02 x 3", "SE-04 x 1" }, Lines(db.Query("select Item_Code,Quantity from APOS_OrderBooking where Order_No='OB0001' and POS_Code=@p0 and Firm=@p1", Pos, Firm)));
            // Tax inside the rate, as Sale of Goods charges it: 224 at 12 % inclusive is 200 taxable and 24 tax.
            Assert.Equal(new object[] { 200m, 24m, 224m }, db.Query("select Taxable_Amt,VAT,NetAmount from APOS_OrderBooking where Order_No='OB0001' and Item_Code='SE-04' and Firm=@p0", Firm).Rows[0].ItemArray);
            var print = db.Query("select Order_Type,Amount,Advance_Amt,Delivery_Message from APOS_OrderPrint where Order_No='OB0001' and Firm=@p0", Firm).Rows[0];
            // The order header keeps the order type, the 602 total, the 100 advance and the
            // delivery message.
            Assert.Equal(new object[] { "O-Order", 602m, 100m, "DELIVER BY NOON" }, print.ItemArray);
            Assert.Equal("SALE CUSTOMER", db.Query("select Cust_Name from APOS_CustOrder where Order_No='OB0001' and POS_Code=@p0", Pos).Rows[0][0]);
            // Booking an order leaves stock untouched, so SE-01 is still at 20.
            Assert.Equal(20m, Qoh("SE-01"));

            var report = Ui.Run(() => { var r = new StockReportCriteria(); r.Owner = login; r.Show(); return r; });
            // The stock report criteria screen's order button is given the till and the order
            // number.
            var order = Report<Report.ReOrderForm>(report, "btnOrder", () => { Ui.Find<ComboBox>(report, "cmbPOS").Text = Pos; Ui.Find<ComboBox>(report, "cmbOrderNo").Text = "OB0001"; });
            Assert.Equal(new[] { "SE-01 x 2", "SE-02 x 3", "SE-04 x 1" }, Lines(order[0]));
        }
    }
}
