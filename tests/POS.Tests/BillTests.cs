/*
 * Drives the till's refund, bill operation, billing, hold and payment QR screens against the
 * shared database, and checks both what they show and the rows they leave behind. The constructor
 * runs again for each test and resets till BP1's bills, day book, series, items, stock, customer,
 * hold type, admin user and GST5 tax. So every test starts from RF0001, BL0001 and H0001, with
 * stock of 20 and 10. Bills are either written straight into the tables by WriteBill and
 * AddBillLine or made through Sale of Goods. A helper then shows the screen, raises its Load, and
 * acts on it by calling its protected or private event methods through reflection inside Ui.Run.
 * Each step is checked against the messages Ui.TakeMessages has gathered since its last call, then
 * against the tables through Value and db.Query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// Bills of one till BP1 at location BLOC, saved by Sale of Goods (POSBilling) or written by the
    /// tests themselves: settled, refunded, cancelled, held and paid by QR code through the
    /// project's screens.
    /// </summary>
    [Collection("db")]
    public class BillTests
    {
        /// <summary>
        /// Till, location and item that the seeded rows and the screens' combos share. Item is
        /// rated 100 under GST5, so one unit nets 105 and a line of n units nets n × 105.
        /// </summary>
        const string Pos = "BP1", Loc = "BLOC", Item = "BI-01", Desc = "BILL TEST SOAP";
        /// <summary>
        /// The fixture shared by the "db" collection. xUnit runs the tests of one collection one at
        /// a time, not in parallel with each other.
        /// </summary>
        readonly Fixture db;

        /// <summary>
        /// xUnit makes a new instance for each test, so this reset runs before every test and each
        /// one starts from the same rows, whatever an earlier test saved.
        /// </summary>
        public BillTests(Fixture db)
        {
            this.db = db;
            // Only refund (RF) and bill (BL) numbers of this till are cleared here, which are the
            // numbers the screens save under. The BR and BC bills the tests write are cleared by
            // WriteBill before it writes them.
            foreach (var t in new[] { "APOS_Billing", "APOS_BillPrint", "APOS_CustBill" })
                db.Execute("delete from " + t + " where POS_Code=@p0 and (Bill_No like 'RF%' or Bill_No like 'BL%')", Fixture.Db, Pos);
            // With no day book rows, a settlement starts its cash in hand from nothing, so the
            // full sale test expects CashIn_Hand to equal the bill's 465. Tests that need a
            // balance insert one of 1000 themselves.
            db.Execute("delete from APOS_DayBook_Management where POS_Code=@p0", Fixture.Db, Pos);
            db.Execute("delete from APOS_DayBook_CashHand where POS_Code=@p0", Fixture.Db, Pos);
            db.Execute("delete from APOS_SaleInfo where POS_Code=@p0", Fixture.Db, Pos);
            // One sale setup row for the till, with cash as its default settlement mode.
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm,Default_SettlementMode) values(@p0,@p1,'Cash')", Fixture.Db, Pos, Fixture.Firm);
            db.Execute("delete from APOS_LocationAssign where POS_Code=@p0", Fixture.Db, Pos);
            // Assigns the till to location BLOC under the fixture's firm. The item, stock and bill
            // rows below all use that location.
            db.Execute("insert into APOS_LocationAssign(POS_Code,Location,Firm) values(@p0,@p1,@p2)", Fixture.Db, Pos, Loc, Fixture.Firm);
            // The Cash settlement row is shared by all tills. It is deleted by description, so a
            // Cash row under any code is replaced by the one with code CS.
            db.Execute("delete from APOS_Settlement_Master where Description='Cash'");
            db.Execute("insert into APOS_Settlement_Master(Settlement_Code,Description,Settlement_Mode) values('CS','Cash','Cash')");
            db.Execute("delete from APOS_Series_Master where POS_Code=@p0", Fixture.Db, Pos);
            // Refund numbers start at RF0001 and bill numbers at BL0001. The tests expect a save
            // to use Current_No and move it on by one, e.g. RF0001 to RF0002.
            db.Execute("insert into APOS_Series_Master(POS_Code,OrderBill,Current_No,Session,Firm) values(@p0,'R-Refund Bill','RF0001',@p1,@p2)", Fixture.Db, Pos, Fixture.Session, Fixture.Firm);
            db.Execute("insert into APOS_Series_Master(POS_Code,OrderBill,Current_No,Session,Firm) values(@p0,'B-Bill','BL0001',@p1,@p2)", Fixture.Db, Pos, Fixture.Session, Fixture.Firm);
            db.Execute("delete from APOS_Item_Master where Item_Code=@p0", Fixture.Db, Item);
            // BI-01 sells at 100 under GST5, active for this till and location.
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,POS_Code,Active,Rate,tax,Location,Firm) values(@p0,@p1,@p2,'Y',100,'GST5',@p3,@p4)", Fixture.Db, Item, Desc, Pos, Loc, Fixture.Firm);
            db.Execute("delete from APOS_PurchaseMaster where Item_Code=@p0", Fixture.Db, Item);
            // 20 in stock, none of it free. Refunds add to QOH and sales take from it, e.g.
            // refunding 2 gives 22.
            db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,QOH,FQOH,Free_Qty,Location,Firm) values(@p0,@p1,20,20,0,@p2,@p3)", Fixture.Db, Item, Desc, Loc, Fixture.Firm);
            db.Execute("delete from APOS_Item_Master where Item_Code='BI-02'");
            // A second item at 50 under NT, so its lines carry no tax: 3 units net 150.
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,POS_Code,Active,Rate,tax,Location,Firm) values('BI-02','BILL TEST TOWEL',@p0,'Y',50,'NT',@p1,@p2)", Fixture.Db, Pos, Loc, Fixture.Firm);
            db.Execute("delete from APOS_PurchaseMaster where Item_Code='BI-02'");
            // 10 in stock for BI-02. The tests check it after a sale (7), a refund (11) and a
            // free-line refund (QOH stays 10, Free_Qty 1).
            db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,QOH,FQOH,Free_Qty,Location,Firm) values('BI-02','BILL TEST TOWEL',10,10,0,@p0,@p1)", Fixture.Db, Loc, Fixture.Firm);
            db.Execute("delete from APOS_Customer where Cust_Code='BC01'");
            // DefCust 'Y' makes this the customer Sale of Goods fills in by default. Value starts
            // at 0, and the unsettle test raises it to 50 as the card's balance.
            db.Execute("insert into APOS_Customer(Cust_Code,Cust_Name,Cust_MobileNo,Cust_Status,Value,Cust_TINNO,DefCust) values('BC01','BILL TEST CUSTOMER','9800000001','Active',0,'','Y')");
            db.Execute("delete from APOS_Transaction_Type where Transaction_Description='HOLD' and Transaction_Location=@p0", Fixture.Db, Pos);
            // Hold numbers come from this row: prefix H with reference 0001, which the hold test
            // expects as H0001.
            db.Execute("insert into APOS_Transaction_Type(Transaction_Type,Transaction_Description,Reference_No,Transaction_Location,Prefix,Session,Firm) values('H','HOLD','0001',@p0,'H',@p1,@p2)", Fixture.Db, Pos, Fixture.Session, Fixture.Firm);
            db.Execute("delete from AUTO_Login where User_Id='BILLADMIN'");
            // The admin that AdminLogin asks for before opening the guarded screens. The password
            // is stored through EDPassword.Encrypt and typed in plain as "secret".
            db.Execute("insert into AUTO_Login(User_Id,User_Password,User_Level,Company_Code,Status) values('BILLADMIN',@p0,'Admin','','Active')", Fixture.Db, POS.Class.EDPassword.Encrypt("secret"));
            db.Execute("delete from APOS_Tax_Structure where Tax_Structure_Code='GST5'");
            // GST5 adds its 5% on top of the discounted value (Tax_Calc 'Extra'). One refund test
            // switches it to an inclusive flat amount.
            db.Execute("insert into APOS_Tax_Structure(Status,Tax_Code,Tax_Structure_Code,Tax_Type,Tax_Calc,Tax_On,Cum_Type,Round_Type,Round_Tax) values('A-Active','GST5','GST5','T-Taxable','Extra','On Discounted Value','Percentage','',0)");
        }

        /// <summary>A bill of one line: qty × 100 with 5% tax on top, as the billing screen stores it.</summary>
        void WriteBill(string billNo, int qty, string status)
        {
            // The three deletes let a bill number be written again without leaving a second copy
            // of its rows.
            db.Execute("delete from APOS_Billing where Bill_No=@p0", Fixture.Db, billNo);
            db.Execute("delete from APOS_BillPrint where Bill_No=@p0", Fixture.Db, billNo);
            db.Execute("delete from APOS_CustBill where Bill_No=@p0", Fixture.Db, billNo);
            // Worked for qty 5: sub = 500, tax = 500 × 5 / 100 = 25, net = 525. The decimal
            // arithmetic keeps the tax exact.
            decimal sub = qty * 100m, tax = sub * 5 / 100;
            // The line row has rate 100, VAT 5%, a taxable amount equal to the subtotal, no
            // discount, Type 'Billed' and the caller's status. @p3 fills both Quantity and ActQty.
            db.Execute("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,ActQty,SubTotal,Discount_Percentage,Rate,Item_Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,POS_Code,Date,Bill_Status,Type,FreeWith,RoundOff,Tax_Code,ST,ST_Value,VT,VT_Value,MRP,Group_Name,Location,Session,Firm) " +
                "values('1',@p0,@p1,@p2,@p3,@p3,@p4,0,100,100,5,0,@p5,@p4,0,@p6,@p7,'2026-04-01',@p8,'Billed','','','GST5','NT',0,'NT',0,120,'SOAPS',@p9,@p10,@p11)",
                Fixture.Db, billNo, Item, Desc, qty, sub, tax, sub + tax, Pos, status, Loc, Fixture.Session, Fixture.Firm);
            // The bill's header holds Amount = sub + tax, the same sum as Cash, settlement mode
            // Cash, and the caller's status copied from the line.
            db.Execute("insert into APOS_BillPrint(Bill_No,SubTotal,Amount,Discount,VAT,Taxable_Amt,NonTax_Amt,POS_Code,Date,Sett_Mode,Cash,Bill_Status,TypeSet,Location,Session,Firm) " +
                "values(@p0,@p1,@p2,0,@p3,@p1,0,@p4,'2026-04-01','Cash',@p2,@p5,'',@p6,@p7,@p8)",
                Fixture.Db, billNo, sub, sub + tax, tax, Pos, status, Loc, Fixture.Session, Fixture.Firm);
            // A walk-in customer row C01 for the bill with empty Comments. The cancellation writes
            // its comment into this row.
            db.Execute("insert into APOS_CustBill(POS_Code,Bill_No,Cust_Code,Cust_Name,Address,EmailId,Mobile_No,Credit_Limit,LO_Date,Comments,Location,Session,Firm) values(@p0,@p1,'C01','WALK IN','','','',0,'2026-04-01','',@p2,@p3,@p4)",
                Fixture.Db, Pos, billNo, Loc, Fixture.Session, Fixture.Firm);
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query finds nothing. The
        /// value is compared boxed, so a QOH read back as 22.000 still equals 22m.
        /// </summary>
        object Value(string sql, params object[] args)
        {
            var t = db.Query(sql, args);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        /// <summary>
        /// Chooses the item whose display text matches exactly, setting SelectedIndex as a pick
        /// would. A text that is absent throws and names the combo, rather than leaving the old
        /// selection in place.
        /// </summary>
        static void Select(ComboBox combo, string text)
        {
            for (int i = 0; i < combo.Items.Count; i++)
                if (combo.GetItemText(combo.Items[i]) == text) { combo.SelectedIndex = i; return; }
            throw new InvalidOperationException(text + " is not in " + combo.Name);
        }

        /// <summary>A click as the button raises it (PerformClick needs a visible, created window).</summary>
        static void Click(Control c)
        {
            // OnClick raises the control's Click event, so the screen's handler runs without the
            // window having to exist.
            Invoke(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Types into a combo box: Mono raises TextChanged of a combo in a window that was never
        /// created only sometimes, so it is raised here as the typing raises it.
        /// </summary>
        static void Type(ComboBox combo, string text)
        {
            // Text is set before the event is raised, so the handler reads the new value. The
            // refund screen, for one, fills its bill grid from the number typed.
            combo.Text = text;
            Invoke(combo, "OnTextChanged", EventArgs.Empty);
        }

        /// <summary>
        /// Walks from the object's own class up through its bases, asking each one only for a
        /// non-public instance method declared there. This finds both private handlers such as
        /// PAYMENTQRCODE_KeyDown and the protected On… methods of WinForms bases. If no class
        /// declares the method, t ends as null and the next lookup throws.
        /// </summary>
        static void Invoke(object target, string method, params object[] args)
        {
            var t = target.GetType();
            MethodInfo m;
            while ((m = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)) == null) t = t.BaseType;
            // The arguments are passed unchanged, so they must fit the method found, e.g. sender
            // and KeyEventArgs for a KeyDown handler.
            m.Invoke(target, args);
        }

        /// <summary>
        /// Under Mono an MDI child of a Login that was never shown is not created, so its Load
        /// event is raised here as showing it would.
        /// </summary>
        static void Load(Form f)
        {
            // Invoking Form's OnLoad through reflection still dispatches to the form's override if
            // it has one, and raises the form's Load handlers.
            Ui.Run(() => typeof(Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty }));
        }

        /// <summary>
        /// Opens Bill Refund as a child of a fresh login, picks till BP1 and types the bill number.
        /// It fails at once if any of these steps shows a message.
        /// </summary>
        Bill_Refund OpenRefund(string billNo)
        {
            var login = db.NewLogin();
            var f = Ui.Run(() => { var r = new Bill_Refund(); r.MdiParent = login; r.Show(); return r; });
            Load(f);
            Ui.Run(() => Select(Ui.Find<ComboBox>(f, "cmbPOS"), Pos));
            Ui.Run(() => Type(Ui.Find<ComboBox>(f, "cmbBillNo"), billNo));
            // An unknown bill number opens without a message too; its grid just stays empty.
            Assert.Empty(Ui.TakeMessages());
            return f;
        }

        /// <summary>
        /// Bill BR1001 is 5 × 105 = 525. Refunding 2 shows -210, leaves 3 on the bill (3 × 105 =
        /// 315 in its header) and returns 2 to stock: 20 + 2 = 22.
        /// </summary>
        [Fact]
        public void Refunding_part_of_a_bill_books_a_refund_bill_and_returns_the_quantity_to_stock()
        {
            WriteBill("BR1001", 5, "Paid");
            var f = OpenRefund("BR1001");
            var bill = Ui.Find<DataGridView>(f, "dataGridView1");
            Assert.Equal(1, Ui.Run(() => bill.Rows.Count));

            // Double-clicking the bill's line takes it into the entry boxes.
            Ui.Run(() => { bill.ClearSelection(); bill.Rows[0].Selected = true; });
            // Column 1, row 0 of the bill grid. The row is selected first, as a real double-click
            // would leave it.
            Ui.Run(() => Invoke(bill, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0)));
            Assert.Equal(Item, Ui.Run(() => Ui.Find<TextBox>(f, "txtCode").Text));
            Assert.Equal(Desc, Ui.Run(() => Ui.Find<TextBox>(f, "txtDescription").Text));
            // Refund quantity 2 of the 5 billed.
            Ui.Run(() => Ui.Find<NumericUpDown>(f, "numericUpDown3").Value = 2);
            Ui.Run(() => Click(Ui.Find<Button>(f, "btnAdd")));
            Assert.Empty(Ui.TakeMessages());
            // Adding the first refund line shows the number the refund series holds. The series
            // moves on to RF0002 with the save, as checked below.
            Assert.Equal("RF0001", Ui.Run(() => Ui.Find<TextBox>(f, "txtBillNo").Text));
            // Shown negative as money paid out: 2 × (100 + 5% of 100) = 210.
            Assert.Equal("-210.00", Ui.Run(() => Ui.Find<TextBox>(f, "txtNAmount").Text));
            // Cell 5 holds what is still refundable on the bill's line: 5 − 2 = 3.
            Assert.Equal("3", Ui.Run(() => bill.Rows[0].Cells[5].Value.ToString()));

            // The settlement mode is given as text, matching the Cash row seeded in the
            // constructor.
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSMode").Text = "Cash");
            Ui.Run(() => Click(Ui.Find<Button>(f, "btnSave")));
            Assert.Equal(new[] { "Item Refund Successfully" }, Ui.TakeMessages());

            // The refund is stored as a bill of its own, RF0001, with positive quantity and amount
            // and status Refund. The minus sign appears only on screen.
            var refund = db.Query("select Quantity,NetAmount,Bill_Status from APOS_Billing where Bill_No='RF0001' and POS_Code=@p0", Pos);
            Assert.Equal(1, refund.Rows.Count);
            Assert.Equal(2m, refund.Rows[0]["Quantity"]);
            Assert.Equal(210m, refund.Rows[0]["NetAmount"]);
            Assert.Equal("Refund", refund.Rows[0]["Bill_Status"]);
            // The original bill is reduced in place: its line drops to 3 and its header to 3 ×
            // 105, and the refund's header holds the 210 as cash.
            Assert.Equal(3m, Value("select Quantity from APOS_Billing where Bill_No='BR1001'"));
            Assert.Equal(315m, Value("select Amount from APOS_BillPrint where Bill_No='BR1001'"));
            Assert.Equal(210m, Value("select Cash from APOS_BillPrint where Bill_No='RF0001' and Bill_Status='Refund'"));
            // Stock gains the 2 refunded units, and the refund series has moved on by one.
            Assert.Equal(22m, Value("select QOH from APOS_PurchaseMaster where Item_Code=@p0", Item));
            Assert.Equal("RF0002", Value("select Current_No from APOS_Series_Master where POS_Code=@p0 and OrderBill='R-Refund Bill'", Pos));
            Ui.Close(f);
        }

        /// <summary>
        /// A whole-bill refund needs no line picked. Ticking the bill option alone fills the
        /// refund: 4 × 105 = 420.
        /// </summary>
        [Fact]
        public void Refunding_a_whole_bill_marks_it_finished_and_returns_all_its_stock()
        {
            WriteBill("BR1002", 4, "Paid");
            var f = OpenRefund("BR1002");
            Ui.Run(() => Ui.Find<RadioButton>(f, "rbtnBillRefund").Checked = true);
            Assert.Equal("RF0001", Ui.Run(() => Ui.Find<TextBox>(f, "txtBillNo").Text));
            Assert.Equal("-420.00", Ui.Run(() => Ui.Find<TextBox>(f, "txtNAmount").Text));
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSMode").Text = "Cash");
            Ui.Run(() => Click(Ui.Find<Button>(f, "btnSave")));
            Assert.Equal(new[] { "Bill Refund Successfully" }, Ui.TakeMessages());

            // The refunded bill's header and line both end as Finished. The refund carries all 4
            // units, and stock rises 20 + 4 = 24.
            Assert.Equal("Finished", Value("select Bill_Status from APOS_BillPrint where Bill_No='BR1002'"));
            Assert.Equal("Finished", Value("select Bill_Status from APOS_Billing where Bill_No='BR1002'"));
            Assert.Equal(4m, Value("select Quantity from APOS_Billing where Bill_No='RF0001' and Bill_Status='Refund'"));
            Assert.Equal(24m, Value("select QOH from APOS_PurchaseMaster where Item_Code=@p0", Item));
            Ui.Close(f);
        }

        /// <summary>
        /// With GST5 switched to an inclusive flat amount, the 5% stored on the bill's line is not
        /// added again. Refunding 2 units gives 2 × 100 = 200, not 210.
        /// </summary>
        [Fact]
        public void A_refund_under_a_flat_tax_included_in_the_rate_counts_the_tax_once()
        {
            db.Execute("update APOS_Tax_Structure set Tax_Calc='Inclusive',Tax_On='On Value',Cum_Type='Amount' where Tax_Structure_Code='GST5'");
            WriteBill("BR1004", 5, "Paid");
            var f = OpenRefund("BR1004");
            var bill = Ui.Find<DataGridView>(f, "dataGridView1");
            Ui.Run(() => { bill.ClearSelection(); bill.Rows[0].Selected = true; });
            Ui.Run(() => Invoke(bill, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0)));
            Ui.Run(() => Ui.Find<NumericUpDown>(f, "numericUpDown3").Value = 2);
            Ui.Run(() => Click(Ui.Find<Button>(f, "btnAdd")));
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal("-200.00", Ui.Run(() => Ui.Find<TextBox>(f, "txtNAmount").Text));
            Ui.Close(f);
        }

        /// <summary>
        /// NOSUCHBILL shows no lines. The item entered by hand is then refused on Add, and
        /// dataGridView2, which holds the refund lines, stays empty.
        /// </summary>
        [Fact]
        public void A_refund_from_a_bill_number_that_does_not_exist_is_refused()
        {
            var f = OpenRefund("NOSUCHBILL");
            Assert.Equal(0, Ui.Run(() => Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count));
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(f, "txtCode").Text = Item;
                Ui.Find<TextBox>(f, "txtDescription").Text = Desc;
                Ui.Find<TextBox>(f, "txtRate").Text = "100";
                Click(Ui.Find<Button>(f, "btnAdd"));
            });
            Assert.Equal(new[] { "Item Code not found in Selected Bill No." }, Ui.TakeMessages());
            Assert.Equal(0, Ui.Run(() => Ui.Find<DataGridView>(f, "dataGridView2").Rows.Count));
            Ui.Close(f);
        }

        /// <summary>
        /// BR1003 has 3 units, so asking to refund 4 is refused and adds no line. Saving with no
        /// refund line at all is refused as well.
        /// </summary>
        [Fact]
        public void Refunding_more_than_the_bill_holds_or_saving_no_refund_line_is_refused()
        {
            WriteBill("BR1003", 3, "Paid");
            var f = OpenRefund("BR1003");
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(f, "txtCode").Text = Item;
                Ui.Find<TextBox>(f, "txtDescription").Text = Desc;
                Ui.Find<TextBox>(f, "txtRate").Text = "100";
                Ui.Find<NumericUpDown>(f, "numericUpDown3").Value = 4;
                Click(Ui.Find<Button>(f, "btnAdd"));
            });
            Assert.Equal(new[] { "Quantity should be less than or equal to refundable item quantity" }, Ui.TakeMessages());
            Assert.Equal(0, Ui.Run(() => Ui.Find<DataGridView>(f, "dataGridView2").Rows.Count));
            Ui.Run(() => Click(Ui.Find<Button>(f, "btnSave")));
            Assert.Equal(new[] { "Refund Bill No. Should not empty" }, Ui.TakeMessages());
            Ui.Close(f);
        }

        /// <summary>A second line on a bill that WriteBill wrote: qty × 50 of BI-02, untaxed, of the given Type.</summary>
        void AddBillLine(string billNo, int qty, string type)
        {
            // Net = qty × 50 with no tax (VAT 0, Tax_Code NT), and the whole amount goes in
            // NonTax_Amt. S_No '2' puts it after WriteBill's line '1'. The header is not updated,
            // so its Amount still covers only the first line.
            db.Execute("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,ActQty,SubTotal,Discount_Percentage,Rate,Item_Rate,VAT_Percentage,Discount,VAT,Taxable_Amt,NonTax_Amt,NetAmount,POS_Code,Date,Bill_Status,Type,FreeWith,RoundOff,Tax_Code,ST,ST_Value,VT,VT_Value,MRP,Group_Name,Location,Session,Firm) " +
                "values('2',@p0,'BI-02','BILL TEST TOWEL',@p1,@p1,@p2,0,50,50,0,0,0,0,@p2,@p2,@p3,'2026-04-01','Paid',@p4,'','','NT','NT',0,'NT',0,60,'TOWELS',@p5,@p6,@p7)",
                Fixture.Db, billNo, qty, qty * 50m, Pos, type, Loc, Fixture.Session, Fixture.Firm);
        }

        /// <summary>Takes each (row, quantity) of the bill into the refund lines, then saves the refund settled in cash.</summary>
        void SaveItemRefund(Bill_Refund f, params (int row, int qty)[] lines)
        {
            var bill = Ui.Find<DataGridView>(f, "dataGridView1");
            // Lines are taken in the order given. Each one gets the same select, double-click,
            // quantity and Add steps as a single refund.
            foreach (var (row, qty) in lines)
            {
                Ui.Run(() => { bill.ClearSelection(); bill.Rows[row].Selected = true; });
                Ui.Run(() => Invoke(bill, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, row)));
                Ui.Run(() => Ui.Find<NumericUpDown>(f, "numericUpDown3").Value = qty);
                Ui.Run(() => Click(Ui.Find<Button>(f, "btnAdd")));
            }
            // A refusal while adding any line fails the test here. The save's own message is left
            // for the caller to check.
            Assert.Empty(Ui.TakeMessages());
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSMode").Text = "Cash");
            Ui.Run(() => Click(Ui.Find<Button>(f, "btnSave")));
        }

        /// <summary>
        /// Both lines are refunded in full. The bill loses every line and RF0001 gets two, while
        /// stock rises 20 + 2 = 22 for BI-01 and 10 + 1 = 11 for BI-02.
        /// </summary>
        [Fact]
        public void Refunding_two_adjacent_lines_in_full_takes_both_off_the_bill()
        {
            WriteBill("BR1005", 2, "Paid");
            AddBillLine("BR1005", 1, "Billed");
            var f = OpenRefund("BR1005");
            SaveItemRefund(f, (0, 2), (1, 1));
            Assert.Equal(new[] { "Item Refund Successfully" }, Ui.TakeMessages());

            Assert.Equal(0, db.Query("select Item_Code from APOS_Billing where Bill_No='BR1005'").Rows.Count);
            Assert.Equal(2, db.Query("select Item_Code from APOS_Billing where Bill_No='RF0001' and POS_Code=@p0", Pos).Rows.Count);
            Assert.Equal(22m, Value("select QOH from APOS_PurchaseMaster where Item_Code=@p0", Item));
            Assert.Equal(11m, Value("select QOH from APOS_PurchaseMaster where Item_Code='BI-02'"));
            Ui.Close(f);
        }

        /// <summary>
        /// BI-02 leaves the item master after its line is written, so the second refund line fails
        /// at save. Nothing of the save stays: both bill lines keep 5 and 1, RF0001 has no rows,
        /// BI-01 stays at 20 though its line came first, and the series stays at RF0001.
        /// </summary>
        [Fact]
        public void Refunding_an_item_missing_from_the_item_master_says_so_and_writes_nothing()
        {
            WriteBill("BR1007", 5, "Paid");
            AddBillLine("BR1007", 1, "Billed");
            db.Execute("delete from APOS_Item_Master where Item_Code='BI-02'");
            var f = OpenRefund("BR1007");
            SaveItemRefund(f, (0, 2), (1, 1));
            Assert.Equal(new[] { "Item Code BI-02 not found in Item Master" }, Ui.TakeMessages());

            // Quantities come back with three decimals, hence "5.000 1.000", in S_No order.
            Assert.Equal("5.000 1.000", string.Join(" ", db.Query("select Quantity from APOS_Billing where Bill_No='BR1007' order by S_No").Rows.Cast<DataRow>().Select(r => r[0])));
            Assert.Equal(0, db.Query("select Item_Code from APOS_Billing where Bill_No='RF0001' and POS_Code=@p0", Pos).Rows.Count);
            Assert.Equal(20m, Value("select QOH from APOS_PurchaseMaster where Item_Code=@p0", Item));
            Assert.Equal("RF0001", Value("select Current_No from APOS_Series_Master where POS_Code=@p0 and OrderBill='R-Refund Bill'", Pos));
            Ui.Close(f);
        }

        /// <summary>
        /// A whole refund of a bill with a Free line returns BI-01 to QOH (20 + 4 = 24). BI-02's
        /// unit goes to Free_Qty (0 + 1) instead, and its QOH stays 10.
        /// </summary>
        [Fact]
        public void Refunding_a_whole_bill_returns_a_line_not_billed_to_free_stock_and_leaves_its_QOH()
        {
            WriteBill("BR1006", 4, "Paid");
            AddBillLine("BR1006", 1, "Free");
            var f = OpenRefund("BR1006");
            Ui.Run(() => Ui.Find<RadioButton>(f, "rbtnBillRefund").Checked = true);
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbSMode").Text = "Cash");
            Ui.Run(() => Click(Ui.Find<Button>(f, "btnSave")));
            Assert.Equal(new[] { "Bill Refund Successfully" }, Ui.TakeMessages());

            Assert.Equal(24m, Value("select QOH from APOS_PurchaseMaster where Item_Code=@p0", Item));
            Assert.Equal(10m, Value("select QOH from APOS_PurchaseMaster where Item_Code='BI-02'"));
            Assert.Equal(1m, Value("select Free_Qty from APOS_PurchaseMaster where Item_Code='BI-02'"));
            Ui.Close(f);
        }

        [Fact]
        public void Bill_Refund_and_Bill_Operation_open_from_the_menus_through_the_admin_sign_in()
        {
            var login = db.NewLogin();
            // Each menu item first opens AdminLogin. Last takes the sign-in screen this click
            // opened, the newest child of its type.
            foreach (var item in new ToolStripItem[] { login.billRefundToolStripMenuItem2, login.toolStripBillOperate })
            {
                Ui.Run(() => item.PerformClick());
                var al = Ui.Run(() => login.MdiChildren.OfType<AdminLogin>().Last());
                Load(al);
                Ui.Run(() =>
                {
                    Ui.Find<TextBox>(al, "txtUserID").Text = "BILLADMIN";
                    Ui.Find<TextBox>(al, "txtPassword").Text = "secret";
                    Click(Ui.Find<Button>(al, "button1"));
                });
            }
            Assert.Empty(Ui.TakeMessages());
            // Each sign-in opened exactly one screen of its kind.
            Assert.Single(Ui.Run(() => login.MdiChildren.OfType<Bill_Refund>().ToList()));
            Assert.Single(Ui.Run(() => login.MdiChildren.OfType<BillOperation>().ToList()));
            // Closes every child the two clicks and sign-ins opened.
            Ui.Run(() => { foreach (var c in login.MdiChildren) c.Close(); });
        }

        /// <summary>Bill Operation on one of its tabs (2 cancel, 3 undo a cancellation) with a bill typed in.</summary>
        BillOperation OpenBillOperation(int tab, string posCombo, string billCombo, string billNo)
        {
            // Besides tabs 2 and 3, the tests open tab 0 to settle a bill and tab 1 to unsettle
            // one. Each tab has its own till and bill combos, which the caller names.
            var login = db.NewLogin();
            // Shown as an MDI child and then loaded by hand, as OpenRefund does.
            var f = Ui.Run(() => { var b = new BillOperation(); b.MdiParent = login; b.Show(); return b; });
            Load(f);
            // The tab's handler as a click on it runs it (Mono raises it only for a created control).
            Ui.Run(() => { var tabs = Ui.Find<TabControl>(f, "tabControl1"); tabs.SelectedIndex = tab; Invoke(tabs, "OnSelectedIndexChanged", EventArgs.Empty); });
            // The tab's till list answers its TextChanged, which Mono leaves out here as for Type.
            Ui.Run(() => { var pos = Ui.Find<ComboBox>(f, posCombo); Select(pos, Pos); Invoke(pos, "OnTextChanged", EventArgs.Empty); });
            // The bill number is typed last, once the tab's till list has been filled for BP1.
            Ui.Run(() => Type(Ui.Find<ComboBox>(f, billCombo), billNo));
            Assert.Empty(Ui.TakeMessages());
            return f;
        }

        BillOperation OpenCancellation(string billNo)
        {
            // The cancellation tab with its own till and bill combos.
            return OpenBillOperation(2, "cmbBPOS", "cmbBBillNo", billNo);
        }

        /// <summary>
        /// Undoing the cancellation of BC1003 (4 units) sets its header and line to Pending and
        /// takes the 4 units out of stock again: 20 − 4 = 16.
        /// </summary>
        [Fact]
        public void Undoing_a_cancellation_makes_the_bill_pending_and_takes_its_stock_again()
        {
            WriteBill("BC1003", 4, "Cancelled");
            var f = OpenBillOperation(3, "cmbUBPOS", "cmbUBBillNo", "BC1003");
            Assert.Equal("Undo Bill Cancellation", Ui.Run(() => Ui.Find<TabControl>(f, "tabControl1").SelectedTab.Text));
            Assert.Equal(1, Ui.Run(() => Ui.Find<DataGridView>(f, "dgvUBC").Rows.Count));
            Ui.Run(() => Ui.Find<ComboBox>(f, "cmbUBComments").Text = "CANCELLED BY MISTAKE");
            Ui.Run(() => Click(Ui.Find<Button>(f, "btnUBOk")));
            Assert.Equal(new[] { "Bill Undo Successfully" }, Ui.TakeMessages());

            Assert.Equal("Pending", Value("select Bill_Status from APOS_Billing where Bill_No='BC1003'"));
            Assert.Equal("Pending", Value("select Bill_Status from APOS_BillPrint where Bill_No='BC1003'"));
            Assert.Equal(16m, Value("select QOH from APOS_PurchaseMaster where Item_Code=@p0", Item));
            Ui.Close(f);
        }

        [Fact]
        public void Undoing_a_cancellation_that_fails_at_its_last_step_changes_nothing_and_a_retry_takes_the_stock_once()
        {
            WriteBill("BC1005", 4, "Cancelled");
            var f = OpenBillOperation(3, "cmbUBPOS", "cmbUBBillNo", "BC1005");
            // Stock and both statuses are joined into one string, so a partial change in any of
            // them shows up in a single comparison.
            Func<string> state = () => string.Join(" ", Value("select QOH from APOS_PurchaseMaster where Item_Code=@p0", Item),
                Value("select Bill_Status from APOS_BillPrint where Bill_No='BC1005'"), Value("select Bill_Status from APOS_Billing where Bill_No='BC1005'"));

            // A comment longer than the bill's comment column fails the last update.
            Ui.Run(() => { Ui.Find<ComboBox>(f, "cmbUBComments").Text = new string('X', 201); Click(Ui.Find<Button>(f, "btnUBOk")); });
            // Exactly one message reports the failure.
            Assert.Single(Ui.TakeMessages());
            // After the failure nothing of the undo is applied, stock included. QOH reads back
            // with three decimals.
            Assert.Equal("20.000 Cancelled Cancelled", state());

            Ui.Run(() => { Ui.Find<ComboBox>(f, "cmbUBComments").Text = "CANCELLED BY MISTAKE"; Click(Ui.Find<Button>(f, "btnUBOk")); });
            Assert.Equal(new[] { "Bill Undo Successfully" }, Ui.TakeMessages());
            // The retry takes the 4 units only once: 16, not 12.
            Assert.Equal("16.000 Pending Pending", state());
            Ui.Close(f);
        }

        /// <summary>
        /// BC1001 is 3 units at 105, so the screen shows 315. Cancelling marks both tables
        /// Cancelled, stores the comment in APOS_CustBill and returns the 3 units: 20 + 3 = 23.
        /// </summary>
        [Fact]
        public void Cancelling_a_pending_bill_marks_it_cancelled_and_returns_its_stock()
        {
            WriteBill("BC1001", 3, "Pending");
            var f = OpenCancellation("BC1001");
            Assert.Equal("Bill Cancellation", Ui.Run(() => Ui.Find<TabControl>(f, "tabControl1").SelectedTab.Text));
            Assert.Equal(1, Ui.Run(() => Ui.Find<DataGridView>(f, "dgvBC").Rows.Count));
            Assert.Equal("315.00", Ui.Run(() => Ui.Find<TextBox>(f, "txtNAmt").Text));
            Ui.Run(() => Ui.Find<TextBox>(f, "txtComment").Text = "WRONG ITEM");
            Ui.Run(() => Click(Ui.Find<Button>(f, "btrnBOk")));
            Assert.Equal(new[] { "Bill Cancelled Successfully" }, Ui.TakeMessages());

            Assert.Equal("Cancelled", Value("select Bill_Status from APOS_Billing where Bill_No='BC1001'"));
            Assert.Equal("Cancelled", Value("select Bill_Status from APOS_BillPrint where Bill_No='BC1001'"));
            Assert.Equal("WRONG ITEM", Value("select Comments from APOS_CustBill where Bill_No='BC1001'"));
            Assert.Equal(23m, Value("select QOH from APOS_PurchaseMaster where Item_Code=@p0", Item));
            Ui.Close(f);
        }

        /// <summary>
        /// The paid bill of 315 was settled as 215 in cash plus 100 on loyalty card BLC1. The
        /// card's customer holds 50, and cash in hand is 1000.
        /// </summary>
        [Fact]
        public void An_unsettle_failing_at_its_last_step_changes_nothing_and_a_retry_credits_the_loyalty_card_once()
        {
            WriteBill("BL0903", 3, "Paid");
            db.Execute("update APOS_BillPrint set Cash=215,Loyality_Card=100,Card_No='BLC1' where Bill_No='BL0903'");
            db.Execute("update APOS_Customer set Cust_Identifier='BLC1',Value=50 where Cust_Code='BC01'");
            db.Execute("insert into APOS_DayBook_CashHand(CashIn_Hand,Date,Firm,Location,POS_Code,Session) values(1000,'2026-04-01',@p0,@p1,@p2,@p3)", Fixture.Db, Fixture.Firm, Loc, Pos, Fixture.Session);
            var f = OpenBillOperation(1, "cmbUPOS", "cmbUBillNo", "BL0903");
            Func<string> state = () => string.Join(" ", Value("select Value from APOS_Customer where Cust_Code='BC01'"), Value("select CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@p0", Pos),
                Value("select Bill_Status from APOS_BillPrint where Bill_No='BL0903'"), Value("select Bill_Status from APOS_Billing where Bill_No='BL0903'"));

            // A comment longer than the bill's comment column fails the last update.
            Ui.Run(() => { Ui.Find<ComboBox>(f, "cmbComment").Text = new string('X', 201); Click(Ui.Find<Button>(f, "btnOk")); });
            // The failed save shows this single message.
            Assert.Equal(new[] { "RunTime Error 40043" }, Ui.TakeMessages());
            // Customer value, cash in hand and both statuses are all as they were before the
            // attempt.
            Assert.Equal("50.00 1000.00 Paid Paid", state());

            Ui.Run(() => { Ui.Find<ComboBox>(f, "cmbComment").Text = "SETTLED BY MISTAKE"; Click(Ui.Find<Button>(f, "btnOk")); });
            Assert.Equal(new[] { "Bill Unsettled Successfully" }, Ui.TakeMessages());
            // Unsettling credits the card's 100 back (50 + 100 = 150), takes the 215 cash out of
            // hand (1000 − 215 = 785) and returns the bill to Pending. The earlier failure added
            // nothing to either.
            Assert.Equal("150.00 785.00 Pending Pending", state());
            Ui.Close(f);
        }

        [Fact]
        public void Cancelling_the_last_pending_bill_takes_it_off_the_bill_list()
        {
            // Removes every other pending bill of the till, so BC1004 is the only one the
            // cancellation list can show. An empty list after the cancel then shows the list was
            // reloaded.
            db.Execute("delete from APOS_BillPrint where POS_Code=@p0 and Bill_Status='Pending'", Fixture.Db, Pos);
            WriteBill("BC1004", 3, "Pending");
            var f = OpenCancellation("BC1004");
            // No comment is typed; the cancellation still goes through.
            Ui.Run(() => Click(Ui.Find<Button>(f, "btrnBOk")));
            Assert.Equal(new[] { "Bill Cancelled Successfully" }, Ui.TakeMessages());
            var bills = Ui.Find<ComboBox>(f, "cmbBBillNo");
            Assert.Empty(Ui.Run(() => bills.Items.Cast<object>().Select(bills.GetItemText).ToList()));
            Ui.Close(f);
        }

        /// <summary>
        /// With no bill number, OK does nothing: no message, BC1002 still Pending and stock still
        /// 20.
        /// </summary>
        [Fact]
        public void Cancelling_without_a_bill_number_is_refused()
        {
            WriteBill("BC1002", 2, "Pending");
            var f = OpenCancellation("");
            Ui.Run(() => Click(Ui.Find<Button>(f, "btrnBOk")));
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal("Pending", Value("select Bill_Status from APOS_BillPrint where Bill_No='BC1002'"));
            Assert.Equal(20m, Value("select QOH from APOS_PurchaseMaster where Item_Code=@p0", Item));
            Ui.Close(f);
        }

        void WriteHold(string holdNo, string remark)
        {
            // One held line of BI-01 under the given hold number and remark, cleared first so a
            // rerun leaves a single row.
            db.Execute("delete from AUTO_SAVEITEM where Hold_No=@p0", Fixture.Db, holdNo);
            db.Execute("insert into AUTO_SAVEITEM(Hold_No,HoldRemark,Item_Code,POS_Code,Session,Firm) values(@p0,@p1,@p2,@p3,@p4,@p5)", Fixture.Db, holdNo, remark, Item, Pos, Fixture.Session, Fixture.Firm);
        }

        [Fact]
        public void Deleting_a_hold_removes_it_and_a_hold_that_does_not_exist_is_refused()
        {
            WriteHold("HB02", "PARCEL");
            var pb = Ui.Run(() => new POSBilling());
            // HOLDBILL is opened on a billing screen and filled through DATA with the till,
            // session and firm.
            var hb = Ui.Run(() => { var h = new HOLDBILL(pb); h.DATA(Pos, Fixture.Session, Fixture.Firm); h.Owner = pb; h.Show(); return h; });
            var combo = Ui.Find<ComboBox>(hb, "cmbBillNo");

            // HB99 is typed but does not exist, so the delete is refused and nothing is removed.
            Ui.Run(() => { combo.Text = "HB99"; Click(Ui.Find<Button>(hb, "btnDELETE")); });
            Assert.Equal(new[] { "HOLD BILL DOESN'T EXIST" }, Ui.TakeMessages());

            Ui.Run(() => { Select(combo, "HB02"); Click(Ui.Find<Button>(hb, "btnDELETE")); });
            // The confirmation question is captured as a message before the success message, and
            // the delete goes ahead.
            Assert.Equal(new[] { "Are You Sure About to delete ?", "HOLD BILL DELETED SUCCESSFULLY" }, Ui.TakeMessages());
            Assert.Equal(0, db.Query("select Hold_No from AUTO_SAVEITEM where Hold_No='HB02'").Rows.Count);
            // The combo is reloaded without HB02.
            Assert.DoesNotContain("HB02", Ui.Run(() => combo.Items.Cast<object>().Select(combo.GetItemText).ToList()));
            Ui.Close(hb);
            Ui.Close(pb);
        }

        PAYMENTQRCODE OpenQr(POSBilling pb, string amount)
        {
            return Ui.Run(() =>
            {
                var q = new PAYMENTQRCODE(pb);
                // FMSSNDATA gets "PB", then boxes holding the amount, a bill number and a mobile
                // number, then the firm and session. The amount text is what the code carries as
                // am.
                q.FMSSNDATA("PB", new TextBox { Text = amount }, new TextBox { Text = "B0001" }, new TextBox { Text = "9800000000" }, Fixture.Firm, Fixture.Session);
                q.Owner = pb;
                q.Show();
                return q;
            });
        }

        /// <summary>Reads the code as the picture box shows it, enlarged (one pixel a module at 70 pixels).</summary>
        static string Read(Image image)
        {
            // Scaling by 4 with nearest-neighbour keeps each module a solid block of pixels
            // instead of blurred edges.
            var big = new Bitmap(image.Width * 4, image.Height * 4);
            using (var g = Graphics.FromImage(big))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                // Half offsets pixel centres, so the first row and column are not drawn at half
                // width.
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g.DrawImage(image, 0, 0, big.Width, big.Height);
            }
            // Only QR codes are tried, and TryHarder searches longer. Decode gives null when it
            // finds nothing, so a missing code fails on .Text.
            var reader = new ZXing.BarcodeReader { Options = { TryHarder = true, PossibleFormats = new[] { ZXing.BarcodeFormat.QR_CODE } } };
            return reader.Decode(big).Text;
        }

        [Fact]
        public void The_payment_QR_code_carries_the_amount_to_the_default_bank()
        {
            db.Execute("delete from AUTO_Bank");
            // The default bank (DefBank 1) with UPI QR chosen. The code pays its UPI address the
            // given amount, with remark NO REMARK, in INR.
            db.Execute("insert into AUTO_Bank(Bank_Name,AccountName,AccountNo,UPI,IFSCCode,DefQR,DefBank) values('TEST BANK','BILL TEST SHOP','001122334455','shop@testbank','TEST0001234','UPI QR',1)");
            var pb = Ui.Run(() => new POSBilling());
            var q = OpenQr(pb, "250.00");
            Assert.Empty(Ui.TakeMessages());
            var pic = Ui.Find<PictureBox>(q, "pbPAYMENTQRCODE");
            Assert.Equal("upi://pay?pa=shop@testbank&pn=BILL TEST SHOP&am=250.00&tn=NO REMARK&cu=INR", Ui.Run(() => Read(pic.Image)));

            // The account QR pays the account through its IFSC address instead.
            Ui.Run(() => Ui.Find<CheckBox>(q, "chkACCOUNTQR").Checked = true);
            // The two QR choices exclude each other: ticking one unticks the other.
            Assert.False(Ui.Run(() => Ui.Find<CheckBox>(q, "chkUPIQR").Checked));
            Assert.Equal("upi://pay?pa=001122334455@TEST0001234.ifsc.npci&pn=BILL TEST SHOP&am=250.00&tn=NO REMARK&cu=INR", Ui.Run(() => Read(pic.Image)));

            // Escape closes it and unticks the billing screen's Payment QR box.
            Ui.Run(() => pb.chkPaymentQR.Checked = true);
            Ui.Run(() => Invoke(q, "PAYMENTQRCODE_KeyDown", q, new KeyEventArgs(Keys.Escape)));
            Assert.True(q.IsDisposed);
            Assert.False(Ui.Run(() => pb.chkPaymentQR.Checked));
            Ui.Close(pb);
        }

        [Fact]
        public void Without_a_default_bank_no_QR_code_is_drawn()
        {
            // The only bank has DefBank 0, so there is no default. The picture stays empty and
            // neither QR choice is ticked.
            db.Execute("delete from AUTO_Bank");
            db.Execute("insert into AUTO_Bank(Bank_Name,AccountName,AccountNo,UPI,IFSCCode,DefQR,DefBank) values('OTHER BANK','X','1','x@y','Y0001','UPI QR',0)");
            var pb = Ui.Run(() => new POSBilling());
            var q = OpenQr(pb, "99.00");
            Assert.Null(Ui.Run(() => Ui.Find<PictureBox>(q, "pbPAYMENTQRCODE").Image));
            Assert.False(Ui.Run(() => Ui.Find<CheckBox>(q, "chkUPIQR").Checked || Ui.Find<CheckBox>(q, "chkACCOUNTQR").Checked));
            Ui.Close(q);
            Ui.Close(pb);
        }

        /// <summary>Sales > Sale of Goods (or another entry of the menu) and the admin's sign-in on AdminLogin, as the program opens its screens.</summary>
        T FromMenu<T>(Login login, ToolStripItem item) where T : Form
        {
            Ui.Run(() => item.PerformClick());
            // Last takes the sign-in screen this click opened.
            var al = Ui.Run(() => login.MdiChildren.OfType<AdminLogin>().Last());
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(al, "txtUserID").Text = "BILLADMIN";
                Ui.Find<TextBox>(al, "txtPassword").Text = "secret";
                Click(Ui.Find<Button>(al, "button1"));
            });
            // Single fails if the sign-in opened no screen of type T, or more than one.
            var f = Ui.Run(() => login.MdiChildren.OfType<T>().Single());
            // Any message shown during the sign-in fails the test here.
            Assert.Empty(Ui.TakeMessages());
            return f;
        }

        POSBilling OpenBilling(Login login)
        {
            var pb = FromMenu<POSBilling>(login, login.saleOfGoodsToolStripMenuItem);
            Ui.Run(() => Select(Ui.Find<ComboBox>(pb, "cmbPOS"), Pos));
            // Picking BP1 fills the bill number from its series, which is BL0001 after the reset.
            Assert.Equal("BL0001", Ui.Run(() => Ui.Find<TextBox>(pb, "txtBillNo").Text));
            return pb;
        }

        static void Add(POSBilling pb, string code, int qty)
        {
            // Code and quantity are set as typed, then Add puts them on the bill. A code already
            // on the bill merges into its line, as the sale test shows (2 + 1 = 3).
            Ui.Run(() =>
            {
                pb.txtCode.Text = code;
                pb.numericUpDown1.Value = qty;
                Click(Ui.Find<Button>(pb, "btnAdd"));
            });
        }

        static string[] Lines(POSBilling pb)
        {
            // Each line reads as code x quantity = net, from cells 1, 4 and 8 of dgvBill, e.g.
            // "BI-02 x3 = 150.00".
            return Ui.Run(() => Ui.Find<DataGridView>(pb, "dgvBill").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[1].Value + " x" + r.Cells[4].Value + " = " + r.Cells[8].Value).ToArray());
        }

        /// <summary>The report's rows as the viewer's first grid shows them.</summary>
        static string[] Shown<V>(string column) where V : Form
        {
            Ui.Pump();
            return Ui.Run(() =>
            {
                // The newest open viewer of type V is the one the last button opened.
                V viewer = Application.OpenForms.OfType<V>().Last();
                // Searches the viewer's controls at any depth for crystalReportViewer1, then takes
                // the first grid on its first tab page. The grid's DataSource must be a DataTable,
                // or the cast throws.
                var grid = viewer.Controls.Find("crystalReportViewer1", true).First().Controls.OfType<TabControl>().First().TabPages[0].Controls.OfType<DataGridView>().First();
                var rows = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
                // The viewer is closed after reading, so the next call's Last finds a new one.
                viewer.Close();
                return rows;
            });
        }

        [Fact]
        public void A_bill_of_two_items_from_Sale_of_Goods_is_saved_pending_settled_in_Bill_Operation_reprinted_and_in_the_sale_report()
        {
            db.Execute("delete from AUTO_Bank");
            db.Execute("insert into AUTO_Bank(Bank_Name,AccountName,AccountNo,UPI,IFSCCode,DefQR,DefBank) values('TEST BANK','BILL TEST SHOP','001122334455','shop@testbank','TEST0001234','UPI QR',1)");
            var login = db.ShownLogin();
            var pb = OpenBilling(login);
            // An empty bill is refused before anything else.
            Ui.Run(() => Click(Ui.Find<Button>(pb, "btnSave")));
            Assert.Equal(new[] { "Must be one Item in a Bill" }, Ui.TakeMessages());
            // An unknown code is refused and adds no line.
            Add(pb, "NOSUCH", 1);
            Assert.Equal(new[] { "Item doesn't Exist" }, Ui.TakeMessages());

            // The bill is for the default customer unless another is picked.
            Assert.Equal("BC01", Ui.Run(() => pb.txtCustCode.Text));
            Assert.Equal("BILL TEST CUSTOMER", Ui.Run(() => Ui.Find<TextBox>(pb, "txtCustName").Text));
            // F1 on the code box lists the till's items; the one picked shows with its rate.
            Ui.Run(() => Invoke(pb, "OnKeyDown", new KeyEventArgs(Keys.F1)));
            // Exactly one item list must be open.
            var list = Ui.Run(() => Application.OpenForms.OfType<ListofUser>().Single());
            Ui.Run(() =>
            {
                var grid = Ui.Find<DataGridView>(list, "dgvHELP");
                grid.ClearSelection();
                // Picks BI-01's row by its Code cell, whatever order the list shows.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Code"].Value.ToString() == Item).Selected = true;
                Click(Ui.Find<Button>(list, "btnSelect"));
            });
            Assert.Equal(Item, Ui.Run(() => pb.txtCode.Text));
            Assert.Equal(Desc, Ui.Run(() => Ui.Find<TextBox>(pb, "txtDescription").Text));
            Assert.Equal("100.00", Ui.Run(() => Ui.Find<TextBox>(pb, "txtRate").Text));
            // BI-01 is added twice and BI-02 once in between. The later BI-01 unit joins the first
            // line, making 3.
            Add(pb, Item, 2);
            Add(pb, "BI-02", 3);
            Add(pb, Item, 1);
            Assert.Empty(Ui.TakeMessages());
            // GST5 adds 5% to 3 x 100; NT adds nothing to 3 x 50.
            Assert.Equal(new[] { Item + " x3 = 315.00", "BI-02 x3 = 150.00" }, Lines(pb));
            // Subtotal 300 + 150 = 450, tax 5% of 300 = 15, net 465.
            Assert.Equal(new[] { "450.00", "15.00", "465.00" }, Ui.Run(() => new[] { "txtSTotal", "txtVAT", "txtNAmount" }.Select(n => Ui.Find<TextBox>(pb, n).Text).ToArray()));

            // Payment QR shows the code of the bill's amount; Escape unticks it.
            Ui.Run(() => pb.chkPaymentQR.Checked = true);
            // Ticking Payment QR opens exactly one QR screen, whose code carries the bill's net of
            // 465.00.
            var qr = Ui.Run(() => Application.OpenForms.OfType<PAYMENTQRCODE>().Single());
            Assert.Equal("upi://pay?pa=shop@testbank&pn=BILL TEST SHOP&am=465.00&tn=NO REMARK&cu=INR", Ui.Run(() => Read(Ui.Find<PictureBox>(qr, "pbPAYMENTQRCODE").Image)));
            Ui.Run(() => Invoke(qr, "PAYMENTQRCODE_KeyDown", qr, new KeyEventArgs(Keys.Escape)));
            Assert.False(Ui.Run(() => pb.chkPaymentQR.Checked));

            Ui.Run(() => Click(Ui.Find<Button>(pb, "btnSave")));
            // The save reports the number it used and moves the screen on to BL0002 with an empty
            // grid.
            Assert.Equal(new[] { "Bill Saved Successfully. Bill No. BL0001" }, Ui.TakeMessages());
            Assert.Equal("BL0002", Ui.Run(() => Ui.Find<TextBox>(pb, "txtBillNo").Text));
            Assert.Empty(Lines(pb));
            // Read in S_No order, so BI-01's merged line comes before BI-02. Only the first seven
            // columns are joined; Date is checked on its own.
            var lines = db.Query("select Item_Code,Quantity,Rate,VAT,NetAmount,Bill_Status,Cust_Code,Date from APOS_Billing where Bill_No='BL0001' and POS_Code=@p0 and Location=@p1 order by S_No", Pos, Loc);
            Assert.Equal(new[] { Item + " 3.000 100.00 15.00 315.00 Pending BC01", "BI-02 3.000 50.00 0.00 150.00 Pending BC01" },
                lines.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Take(7))));
            Assert.Equal(new DateTime(2026, 4, 1), lines.Rows[0]["Date"]);
            var print = db.Query("select Amount,Bill_Status,Sett_Mode,TypeSet,Sale_Person,Cust_Code from APOS_BillPrint where Bill_No='BL0001'").Rows[0];
            // Sett_Mode and TypeSet are empty while the bill is pending, hence the extra spaces.
            // The sale person is the signed-in Admin.
            Assert.Equal("465.00 Pending   Admin BC01", string.Join(" ", print.ItemArray));
            Assert.Equal("BILL TEST CUSTOMER", Value("select Cust_Name from APOS_CustBill where Bill_No='BL0001'"));
            // The day book gets a Pending entry with the bill number as its narration.
            Assert.Equal("Pending", Value("select Status from APOS_DayBook_Management where Narration='BL0001' and POS_Code=@p0", Pos));
            // Stock is taken at save: 20 − 3 = 17 and 10 − 3 = 7.
            Assert.Equal(17m, Value("select QOH from APOS_PurchaseMaster where Item_Code=@p0", Item));
            Assert.Equal(7m, Value("select QOH from APOS_PurchaseMaster where Item_Code='BI-02'"));
            Assert.Equal("BL0002", Value("select Current_No from APOS_Series_Master where POS_Code=@p0 and OrderBill='B-Bill'", Pos));

            // Bill Operation lists the pending bill and settles it in cash.
            var bo = FromMenu<BillOperation>(login, login.billOperationToolStripMenuItem4);
            Ui.Run(() => Select(Ui.Find<ComboBox>(bo, "cmbPOS"), Pos));
            Assert.Contains("BL0001", Ui.Run(() => { var c = Ui.Find<ComboBox>(bo, "cmbBillNo"); return c.Items.Cast<object>().Select(c.GetItemText).ToList(); }));
            Ui.Run(() => Type(Ui.Find<ComboBox>(bo, "cmbBillNo"), "BL0001"));
            Assert.Equal("465.00", Ui.Run(() => Ui.Find<TextBox>(bo, "txtGrossPay").Text));
            // Cash is chosen, then Next Bill is clicked before Save, the order every settlement in
            // this class uses.
            Ui.Run(() => { Ui.Find<ComboBox>(bo, "cmbSMode").Text = "Cash"; Click(Ui.Find<Button>(bo, "btnNextBill")); Click(Ui.Find<Button>(bo, "btnSave")); });
            Assert.Equal(new[] { "Bill Settled Successfully" }, Ui.TakeMessages());
            Assert.Equal("Paid", Value("select Bill_Status from APOS_BillPrint where Bill_No='BL0001'"));
            Assert.Equal(465m, Value("select Cash from APOS_BillPrint where Bill_No='BL0001'"));
            Assert.Equal("Paid", Value("select Bill_Status from APOS_Billing where Bill_No='BL0001' and Item_Code='BI-02'"));
            // Settling books a Paid day book entry of 465 and puts 465 in cash in hand, which had
            // no row before.
            Assert.Equal(465m, Value("select Amount from APOS_DayBook_Management where Narration='BL0001' and Status='Paid'"));
            Assert.Equal(465m, Value("select CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@p0", Pos));
            Assert.Equal("BILL TEST CUSTOMER", Value("select Cust_Name from APOS_CustBill where Bill_No='BL0001'"));

            // Reprint Bill and the day's Sale Report show it.
            var rp = Ui.Run(() => { var f = new RePrintBill(); f.Owner = login; f.Show(); return f; });
            Ui.Run(() =>
            {
                Select(Ui.Find<ComboBox>(rp, "cmbPOS"), Pos);
                Ui.Find<ComboBox>(rp, "cmbBillNo").Text = "BL0001";
                Click(Ui.Find<Button>(rp, "btnOk"));
            });
            // The reprint shows one row per item line.
            Assert.Equal(new[] { Item, "BI-02" }, Shown<Report.ReprintBillReport>("Item_Code"));
            var sr = Ui.Run(() => { var f = new DailySaleReport(); f.Owner = login; f.Show(); return f; });
            Ui.Run(() => { Select(Ui.Find<ComboBox>(sr, "cmbPOS"), Pos); Click(Ui.Find<Button>(sr, "btnOk")); });
            // The day's sale report has one row per bill line, so BL0001 appears twice.
            Assert.Equal(new[] { "BL0001", "BL0001" }, Shown<Report.SaleReportForm>("Bill_No"));
            Assert.Empty(Ui.TakeMessages());
            Ui.Close(rp);
            Ui.Close(sr);
            Ui.Close(login);
        }

        [Fact]
        public void An_admin_picking_the_till_in_Bill_Operation_gets_its_pending_bills_of_the_chosen_day()
        {
            WriteBill("BL0901", 2, "Pending");
            var login = db.ShownLogin();
            // LData("Admin") sets the screen up for an admin before it is shown.
            var bo = Ui.Run(() => { var b = new BillOperation(); b.LData("Admin"); b.MdiParent = login; b.Show(); return b; });
            var bills = Ui.Find<ComboBox>(bo, "cmbBillNo");
            // Clearing the DataSource first means any bill listed afterwards came from the till's
            // SelectedIndexChanged handler, raised here by hand.
            Ui.Run(() => { bills.DataSource = null; var pos = Ui.Find<ComboBox>(bo, "cmbPOS"); Select(pos, Pos); Invoke(pos, "OnSelectedIndexChanged", EventArgs.Empty); });
            Assert.Empty(Ui.TakeMessages());
            Assert.Contains("BL0901", Ui.Run(() => bills.Items.Cast<object>().Select(bills.GetItemText).ToList()));
            Ui.Close(login);
        }

        [Fact]
        public void A_bill_settled_partly_in_cash_and_partly_on_customer_credit_is_settled_for_its_whole_amount()
        {
            // The bill's 315 is settled as 215 in cash plus 100 on customer credit, against 1000
            // already in hand.
            WriteBill("BL0902", 3, "Pending");
            db.Execute("insert into APOS_DayBook_CashHand(CashIn_Hand,Date,Firm,Location,POS_Code,Session) values(1000,'2026-04-01',@p0,@p1,@p2,@p3)", Fixture.Db, Fixture.Firm, Loc, Pos, Fixture.Session);
            var f = OpenBillOperation(0, "cmbPOS", "cmbBillNo", "BL0902");
            Ui.Run(() =>
            {
                // Multiple settlement is ticked and the single mode left blank.
                Ui.Find<CheckBox>(f, "chkMSMode").Checked = true;
                Ui.Find<ComboBox>(f, "cmbSMode").Text = "";
                Click(Ui.Find<Button>(f, "btnNextBill"));
                Ui.Find<TextBox>(f, "txtCash").Text = "215.00";
                Ui.Find<TextBox>(f, "txtCustCredit").Text = "100.00";
                Click(Ui.Find<Button>(f, "btnSave"));
            });
            Assert.Equal(new[] { "Bill Settled Successfully" }, Ui.TakeMessages());
            var print = db.Query("select Sett_Mode,Cash,Cust_Credit,Sett_BillAmt,Bill_Status from APOS_BillPrint where Bill_No='BL0902'").Rows[0];
            // The header holds Sett_Mode MS, both parts, and Sett_BillAmt 215 + 100 = 315.
            Assert.Equal("MS 215.00 100.00 315.00 Paid", string.Join(" ", print.ItemArray));
            // Only the cash part reaches cash in hand: 1000 + 215 = 1215.
            Assert.Equal(1215m, Value("select CashIn_Hand from APOS_DayBook_CashHand where POS_Code=@p0", Pos));
            Ui.Close(f);
        }

        [Fact]
        public void A_held_bill_keeps_its_lines_under_its_remark_and_is_recalled_into_the_bill()
        {
            var login = db.ShownLogin();
            var pb = OpenBilling(login);
            // The customer is set by code before any line is added.
            Ui.Run(() => pb.txtCustCode.Text = "BC01");
            Add(pb, Item, 1);
            Add(pb, "BI-02", 2);

            // Hold asks the remark; OK keeps the lines under the till's next HOLD number.
            Ui.Run(() => Click(Ui.Find<Button>(pb, "btnHold")));
            // Hold opens exactly one remark screen.
            var rm = Ui.Run(() => Application.OpenForms.OfType<HOLDREMARK>().Single());
            Ui.Run(() => { Ui.Find<TextBox>(rm, "txtHOLDREMARK").Text = "TABLE 4"; Click(Ui.Find<Button>(rm, "btnOK")); });
            // The first hold takes H0001 from the HOLD row seeded in the constructor, and the
            // bill's grid is emptied.
            Assert.Equal(new[] { "Bill Hold Successfully. Hold No. H0001" }, Ui.TakeMessages());
            Assert.Empty(Lines(pb));
            // Each held line is one AUTO_SAVEITEM row with the hold number and remark. Ordered by
            // code, BI-01 comes first.
            Assert.Equal(new[] { "H0001 TABLE 4 " + Item + " 1.000", "H0001 TABLE 4 BI-02 2.000" },
                db.Query("select Hold_No,HoldRemark,Item_Code,Quantity from AUTO_SAVEITEM where POS_Code=@p0 order by Item_Code", Pos).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));

            // Recall lists the hold with its remark; OK brings its lines back.
            Action recall = () =>
            {
                // Recall opens exactly one hold list. Picking H0001 shows its remark, and OK
                // brings both lines back: 1 × 105 + 2 × 50 = 205.
                Ui.Run(() => Click(Ui.Find<Button>(pb, "btnRecall")));
                var hb = Ui.Run(() => Application.OpenForms.OfType<HOLDBILL>().Single());
                Ui.Run(() => Select(Ui.Find<ComboBox>(hb, "cmbBillNo"), "H0001"));
                // Only the start of the box is checked, so text after the remark does not fail it.
                Assert.StartsWith("TABLE 4", Ui.Run(() => Ui.Find<TextBox>(hb, "txtHoldRemark").Text));
                Ui.Run(() => Click(Ui.Find<Button>(hb, "btnOK")));
                Assert.Equal(new[] { Item + " x1 = 105.00", "BI-02 x2 = 100.00" }, Lines(pb));
                Assert.Equal("205.00", Ui.Run(() => Ui.Find<TextBox>(pb, "txtNAmount").Text));
            };
            recall();

            // Held again, it keeps its number and shows its remark to edit.
            Ui.Run(() => Click(Ui.Find<Button>(pb, "btnHold")));
            rm = Ui.Run(() => Application.OpenForms.OfType<HOLDREMARK>().Single());
            Assert.Equal("TABLE 4", Ui.Run(() => Ui.Find<TextBox>(rm, "txtHOLDREMARK").Text));
            Ui.Run(() => { Ui.Find<TextBox>(rm, "txtHOLDREMARK").Text = "TABLE 4, NO ONION"; Click(Ui.Find<Button>(rm, "btnOK")); });
            Assert.Equal(new[] { "Bill Hold Successfully. Hold No. H0001" }, Ui.TakeMessages());
            // The edited remark lands on both held rows.
            Assert.Equal(new object[] { "TABLE 4, NO ONION", "TABLE 4, NO ONION" }, db.Query("select HoldRemark from AUTO_SAVEITEM where Hold_No='H0001'").Rows.Cast<DataRow>().Select(r => r[0]));

            // Saved as a bill for no customer, the recalled hold is no longer held; the bill settles.
            recall();
            // Clearing the customer code saves the bill for no customer.
            Ui.Run(() => pb.txtCustCode.Text = "");
            Ui.Run(() => Click(Ui.Find<Button>(pb, "btnSave")));
            Assert.Equal(new[] { "Bill Saved Successfully. Bill No. BL0001" }, Ui.TakeMessages());
            Assert.Equal(205m, Value("select Amount from APOS_BillPrint where Bill_No='BL0001'"));
            // Saving the recalled hold removes its held rows.
            Assert.Equal(0, db.Query("select Hold_No from AUTO_SAVEITEM where Hold_No='H0001'").Rows.Count);
            var bo = FromMenu<BillOperation>(login, login.billOperationToolStripMenuItem4);
            Ui.Run(() => Select(Ui.Find<ComboBox>(bo, "cmbPOS"), Pos));
            Ui.Run(() => Type(Ui.Find<ComboBox>(bo, "cmbBillNo"), "BL0001"));
            // Settled the same way as in the two-item test: Cash, Next Bill, Save.
            Ui.Run(() => { Ui.Find<ComboBox>(bo, "cmbSMode").Text = "Cash"; Click(Ui.Find<Button>(bo, "btnNextBill")); Click(Ui.Find<Button>(bo, "btnSave")); });
            Assert.Equal(new[] { "Bill Settled Successfully" }, Ui.TakeMessages());
            Ui.Close(login);
        }
    }
}
