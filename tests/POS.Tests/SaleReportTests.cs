/*
 * Checks the report criteria screens against bills written for each test. Each test first calls
 * Seed with a distinct POS code, so its customers, items and bill numbers carry that prefix. It
 * then writes bills and returns through Bill and Return. Open shows a screen, Set fills its
 * controls by name, and Show presses btnOk and takes the data tables of the newest viewer of the
 * expected type. Rows reduces the first table to a sorted column, so the assertions ignore row
 * order but keep duplicates.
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
    /// The report criteria screens of sales, bills, customers and tax: each test writes bills for
    /// given dates, opens the screen with the main window as its owner, sets the criteria, presses
    /// its button and reads the rows the viewer's report was given.
    /// </summary>
    [Collection("db")]
    public class SaleReportTests
    {
        readonly Fixture db;
        public SaleReportTests(Fixture db) { this.db = db; }

        /// <summary>
        /// Three consecutive days: the daily cases pick one of them, and the period cases take a
        /// span that leaves another outside.
        /// </summary>
        static readonly DateTime Day1 = new DateTime(2026, 4, 5), Day2 = new DateTime(2026, 4, 6), Day3 = new DateTime(2026, 4, 7);

        /// <summary>
        /// Raises Click through the protected OnClick, which fires even where PerformClick would
        /// not.
        /// </summary>
        static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// A POS of the firm with two customers (pos+"C1", pos+"C2") and two items: pos+"I1" (group G1,
        /// category CAT1, brand B1, HSN 1001) and pos+"I2" (G2, CAT2, B2, HSN 1002).
        /// </summary>
        void Seed(string pos)
        {
            // Company_Name repeats the firm, because @p1 fills both columns.
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm,Company_Name,Company_Code) values(@p0,@p1,@p1,'CC')", Fixture.Db, pos, Fixture.Firm);
            // The state row is written only when the table is empty, since the database is shared
            // across tests.
            if (db.Query("select State from APOS_ChooseState").Rows.Count == 0)
                db.Execute("insert into APOS_ChooseState(State,StateCode,Firm) values('UP-UTTAR PRADESH','09',@p0)", Fixture.Db, Fixture.Firm);
            foreach (var c in new[] { "C1", "C2" })
                db.Execute("insert into APOS_Customer(Cust_Code,Cust_Name,title,Cust_TINNO,POS_Code,Cust_Status,Cust_Identifier) values(@p0,@p1,'Mr','',@p2,'Active','')", Fixture.Db, pos + c, "CUST " + pos + c, pos);
            // Each entry is code suffix, group, category, brand and HSN; the category carries the
            // POS prefix so each test has its own.
            foreach (var i in new[] { new[] { "I1", "G1", pos + "CAT1", "B1", "1001" }, new[] { "I2", "G2", pos + "CAT2", "B2", "1002" } })
            {
                db.Execute("insert into APOS_Item_Master(Item_Code,Description,Item_Group,Item_Category,Brand,Rate,POS_Code,Firm,Active,HSN) values(@p0,@p1,@p2,@p3,@p4,10,@p5,@p6,'Y',@p7)", Fixture.Db,
                    pos + i[0], "ITEM " + pos + i[0], i[1], i[2], i[3], pos, Fixture.Firm, i[4]);
                // The purchase master swaps the order: Category takes i[2] and Item_Group takes
                // i[1], so both tables agree on group and category. Cost is 5, MRP 12 and the item
                // rate 10.
                db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,Category,Item_Group,Brand,HSN,Location,Firm,UOM,Purchase_Cost,MRP) values(@p0,@p1,@p2,@p3,@p4,@p5,'MAIN',@p6,'PCS',5,12)", Fixture.Db,
                    pos + i[0], "ITEM " + pos + i[0], i[2], i[1], i[3], i[4], Fixture.Firm);
            }
        }

        /// <summary>A sale return of one line (bill number pos+no): APOS_Credit and APOS_CreditPrint.</summary>
        void Return(string pos, string no, DateTime date, string item, decimal qty, string status = "Paid")
        {
            // Rate is fixed at 10, so SubTotal and NetAmount are qty × 10; a return of 2 carries
            // 20.
            db.Execute("insert into APOS_Credit(Bill_No,POS_Code,Date,Bill_Status,Session,Firm,Cust_Code,Item_Code,Item_Description,Quantity,Rate,Item_Rate,SubTotal,NetAmount,Location) " +
                "values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,10,10,@p10,@p10,'MAIN')", Fixture.Db,
                pos + no, pos, date, status, Fixture.Session, Fixture.Firm, pos + "C1", pos + item, "ITEM " + pos + item, qty, qty * 10);
            // The print row holds the same total in SubTotal and Amount, and the customer is
            // always C1.
            db.Execute("insert into APOS_CreditPrint(Bill_No,POS_Code,Date,Bill_Status,Session,Firm,Cust_Code,SubTotal,Amount) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p7)", Fixture.Db,
                pos + no, pos, date, status, Fixture.Session, Fixture.Firm, pos + "C1", qty * 10);
        }

        /// <summary>A bill of one line (bill number pos+no): the item row in APOS_Billing and the bill row in APOS_BillPrint.</summary>
        void Bill(string pos, string no, DateTime date, string item, decimal qty, string status = "Paid", string cust = "C1", string person = "SP1", decimal rate = 10, string session = Fixture.Session)
        {
            // amount feeds every money column; for example qty 3 at rate 10 gives 30 in SubTotal,
            // NetAmount and Taxable_Amt.
            decimal amount = qty * rate;
            // The line is taxed GST5 at 5 percent with VAT 0; actqty repeats Quantity through @p3.
            db.Execute("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,Rate,Item_Rate,MRP,SubTotal,NetAmount,POS_Code,Date,Bill_Status,Session,Firm,Cust_Code,ITYPE,Location,Group_Name,Tax_Code,Discount,VAT,VAT_Percentage,Taxable_Amt,NonTax_Amt,actqty) " +
                "values('1',@p0,@p1,@p2,@p3,@p4,@p4,@p4,@p5,@p5,@p6,@p7,@p8,@p9,@p10,@p11,'I','MAIN','GRP','GST5',0,0,5,@p5,0,@p3)", Fixture.Db,
                pos + no, pos + item, "ITEM " + pos + item, qty, rate, amount, pos, date, status, session, Fixture.Firm, pos + cust);
            // A Pending bill is all credit, so Cash is 0 and Cust_Credit holds the amount; any
            // other status is paid in cash, so a paid bill of 30 has Cash 30 and Cust_Credit 0.
            db.Execute("insert into APOS_BillPrint(Bill_No,SubTotal,Amount,Discount,VAT,POS_Code,Date,Taxable_Amt,NonTax_Amt,Cash,Cust_Credit,Bill_Status,Session,Firm,Cust_Code,Sale_Person,Billing_Time,Sett_Type) " +
                "values(@p0,@p1,@p1,0,0,@p2,@p3,@p1,0,@p4,@p5,@p6,@p7,@p8,@p9,@p10,'10:00','Bill')", Fixture.Db,
                pos + no, amount, pos, date, status == "Pending" ? 0 : amount, status == "Pending" ? amount : 0, status, session, Fixture.Firm, pos + cust, person);
            // The APOS_CustBill row ties the bill number to the customer code and name for the
            // customer reports.
            db.Execute("insert into APOS_CustBill(POS_Code,Bill_No,Cust_Code,Cust_Name,Session,Firm) values(@p0,@p1,@p2,@p3,@p4,@p5)", Fixture.Db,
                pos, pos + no, pos + cust, "CUST " + pos + cust, session, Fixture.Firm);
        }

        /// <summary>
        /// The new() constraint lets each test open any screen by type, owned by a fresh login
        /// window; messages from opening are taken and dropped.
        /// </summary>
        T Open<T>() where T : Form, new()
        {
            var login = db.NewLogin();
            var f = Ui.Run(() => { var s = new T(); s.Owner = login; s.Show(); return s; });
            Ui.TakeMessages();
            return f;
        }

        static void Set(Form f, string name, object value)
        {
            Ui.Run(() =>
            {
                // Controls.Find searches nested containers too; First throws if no control has
                // that name.
                Control c = f.Controls.Find(name, true).First();
                // The branch follows the control type. A date picker takes a DateTime. A radio
                // button is checked whatever value is passed, so true is only a marker. A
                // DropDownList combo takes SelectedItem, which has to match one of its items. Any
                // other control takes the value as text, and a non-string value throws.
                if (c is DateTimePicker) ((DateTimePicker)c).Value = (DateTime)value;
                else if (c is RadioButton) ((RadioButton)c).Checked = true;
                else if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList) ((ComboBox)c).SelectedItem = value;
                else c.Text = (string)value;
            });
        }

        /// <summary>Presses the screen's button and returns the data tables of the report the viewer of that type shows.</summary>
        static List<DataTable> Show<V>(Form screen) where V : Form
        {
            // Show must be called once the criteria are set, because it presses OK; the pump lets
            // the viewer open before it is looked up.
            Ui.Run(() => Click(Ui.Find<Button>(screen, "btnOk")));
            Ui.Pump();
            var tables = Ui.Run(() =>
            {
                V viewer = Application.OpenForms.OfType<V>().Last();
                var crv = (CrystalReportViewer)viewer.Controls.Find("crystalReportViewer1", true).First();
                var doc = (ReportDocument)crv.ReportSource;
                // A viewer with no report document yields an empty list, which the check below
                // turns into a failure.
                var t = doc == null ? new List<DataTable>() : (List<DataTable>)typeof(ReportDocument).GetField("Tables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc);
                viewer.Close();
                return t;
            });
            // The exception text joins the pending messages with " | ", so a validation message
            // explains the missing report.
            if (tables.Count == 0) throw new Exception("no report: " + string.Join(" | ", Ui.TakeMessages()));
            return tables;
        }

        static string[] Rows(List<DataTable> tables, string column)
        {
            // Only the first table is read; values are sorted as text and duplicates stay, so
            // "BH12" sorts before "BH2".
            return tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(v => v).ToArray();
        }

        [Fact]
        public void Sale_report_shows_the_bills_of_the_day_or_the_period()
        {
            Seed("SR");
            Bill("SR", "1", Day1, "I1", 2);
            Bill("SR", "2", Day2, "I2", 1);
            // SR3 shares Day2 with SR2 but is cancelled, and SR4 falls on Day3; the daily report
            // on Day2 must show SR2 alone.
            Bill("SR", "3", Day2, "I1", 1, "Cancelled");
            Bill("SR", "4", Day3, "I1", 1);
            var f = Open<DailySaleReport>();
            Set(f, "cmbPOS", "SR");
            Set(f, "dateFRM", Day2);
            Assert.Equal(new[] { "SR2" }, Rows(Show<Report.SaleReportForm>(f), "Bill_No"));

            Set(f, "rbtnPeriodically", true);
            Set(f, "dateFRM", Day1);
            Set(f, "dateTO", Day2);
            Set(f, "cmbCustomer", "Without Customer");
            // The period screen opens a different viewer type; Day1 to Day2 without customer takes
            // SR1 and SR2 and still drops the cancelled SR3.
            Assert.Equal(new[] { "SR1", "SR2" }, Rows(Show<Report.SaleReportFormPD>(f), "Bill_No"));
            Ui.Close(f);
        }

        [Fact]
        public void Cash_credit_sale_report_takes_the_paid_or_pending_bills()
        {
            Seed("CC");
            Bill("CC", "1", Day1, "I1", 1);
            Bill("CC", "2", Day1, "I2", 1, "Pending");
            Bill("CC", "3", Day2, "I1", 2, "Pending");
            Bill("CC", "4", Day1, "I1", 1, "Cancelled");
            var f = Open<CashCreditSaleReport>();
            Set(f, "cmbPOS", "CC");
            Set(f, "dateFRM", Day1);
            // The cash report on Day1 keeps the paid CC1 only: CC2 is pending and CC4 cancelled.
            Assert.Equal(new[] { "CC1" }, Rows(Show<Report.CashSaleForm>(f), "Bill_No"));
            Set(f, "cmbSale", "Cash/Credit");
            // Cash/Credit adds the pending CC2, while CC3 lies on Day2 outside the daily range.
            Assert.Equal(new[] { "CC1", "CC2" }, Rows(Show<Report.CashCreditSaleForm>(f), "Bill_No"));
            Set(f, "rbtnPeriodically", true);
            Set(f, "dateTO", Day2);
            Set(f, "cmbSale", "Credit");
            // Credit over Day1 to Day2 keeps the pending bills, CC2 and CC3, and drops the paid
            // CC1.
            Assert.Equal(new[] { "CC2", "CC3" }, Rows(Show<Report.CreditSaleFormPD>(f), "Bill_No"));
            Ui.Close(f);
        }

        [Fact]
        public void Sale_register_and_its_tax_register_list_the_bills_in_range()
        {
            Seed("RG");
            Bill("RG", "1", Day1, "I1", 1);
            Bill("RG", "2", Day1, "I2", 1);
            Bill("RG", "3", Day1, "I1", 1);
            Bill("RG", "4", Day2, "I1", 1, "Finished");
            Bill("RG", "5", Day2, "I2", 3);
            var f = Open<SaleRegister>();
            Set(f, "cmbPOS", "RG");
            Set(f, "dateFRM", Day1);
            Set(f, "cmbFrmBill", "RG1");
            Set(f, "cmbToBill", "RG2");
            // The bill range RG1 to RG2 drops RG3, though RG3 is on the same day.
            Assert.Equal(new[] { "RG1", "RG2" }, Rows(Show<Report.SaleRegisterForm>(f), "Bill_No"));
            Ui.Close(f);

            var t = Open<SaleRegisterTaxReport>();
            Set(t, "cmbPOS", "RG");
            Set(t, "rbtnPeriodically", true);
            Set(t, "dateFRM", Day1);
            Set(t, "dateTO", Day2);
            // Over both days the tax register lists every bill except RG4, whose status is
            // Finished.
            Assert.Equal(new[] { "RG1", "RG2", "RG3", "RG5" }, Rows(Show<Report.SaleRegisterTaxFrom>(t), "Bill_No"));
            Ui.Close(t);
        }

        [Fact]
        public void Cancelled_bills_of_the_day_or_the_period()
        {
            Seed("CB");
            Bill("CB", "1", Day1, "I1", 1, "Cancelled");
            Bill("CB", "2", Day2, "I2", 1, "Cancelled");
            Bill("CB", "3", Day2, "I1", 1);
            var f = Open<DailyCancelledBillReport>();
            Set(f, "cmbPOS", "CB");
            Set(f, "dateFRM", Day2);
            // CB3 on Day2 is paid, so only the cancelled CB2 appears.
            Assert.Equal(new[] { "CB2" }, Rows(Show<Report.DCancelledBillForm>(f), "Bill_No"));
            Set(f, "rbtnPeriodically", true);
            Set(f, "dateFRM", Day1);
            Set(f, "dateTO", Day2);
            // The period report takes both cancelled bills.
            Assert.Equal(new[] { "CB1", "CB2" }, Rows(Show<Report.DCancelledBillFormPD>(f), "Bill_No"));
            Ui.Close(f);
        }

        [Fact]
        public void Sale_person_report_takes_the_persons_in_range()
        {
            Seed("SP");
            Bill("SP", "1", Day1, "I1", 1, person: "ANIL");
            Bill("SP", "2", Day1, "I2", 1, person: "BINA");
            Bill("SP", "3", Day1, "I1", 1, person: "CHAND");
            var f = Open<SalePersonWiseSaleReport>();
            Set(f, "cmbPOS", "SP");
            Set(f, "dateFRM", Day1);
            Set(f, "dateTO", Day1);
            Set(f, "cmbFrmPerson", "ANIL");
            Set(f, "cmbToPerson", "BINA");
            // The person range ANIL to BINA leaves out CHAND's bill.
            Assert.Equal(new[] { "SP1", "SP2" }, Rows(Show<Report.SALEPERSONFORM>(f), "Bill_No"));
            Ui.Close(f);
        }

        [Fact]
        public void Group_and_brand_reports_take_the_items_of_the_group_or_brand()
        {
            Seed("GB");
            Bill("GB", "1", Day1, "I1", 1);
            Bill("GB", "2", Day1, "I2", 2);
            Bill("GB", "3", Day2, "I2", 4);
            var g = Open<GroupWiseSale>();
            Set(g, "cmbPOS", "GB");
            Set(g, "rbtnPeriodically", true);
            Set(g, "dateFRM", Day1);
            Set(g, "dateTO", Day2);
            Set(g, "cmbFrmGroup", "G2");
            Set(g, "cmbToGroup", "G2");
            // Only item I2 belongs to G2; its lines of 2 and 4 appear with three decimals.
            Assert.Equal(new[] { "2.000", "4.000" }, Rows(Show<Report.GroupSaleForm>(g), "Quantity"));
            Ui.Close(g);

            var r = Open<GroupSetNonSetSale>();
            Set(r, "cmbPOS", "GB");
            Set(r, "dateFRM", Day1);
            Set(r, "cmbGroup", "G1");
            // The daily report on Day1 for group G1 keeps the line of item I1 only.
            Assert.Equal(new[] { "GBI1" }, Rows(Show<Report.GroupSellForm>(r), "Item_Code"));
            Ui.Close(r);

            var b = Open<BrandGroupSale>();
            Set(b, "cmbPOS", "GB");
            Set(b, "dateFRM", Day1);
            Set(b, "cmbGroup", "G2");
            Set(b, "cmbBrand", "B2");
            // Group G2 with brand B2 on Day1 gives item I2's line; its Day2 line lies outside the
            // daily range.
            Assert.Equal(new[] { "GBI2" }, Rows(Show<Report.BrandGroupForm>(b), "Item_Code"));
            Ui.Close(b);

            var p = Open<PUBLISHERWISE>();
            Set(p, "cmbPOS", "GB");
            Set(p, "rbtnPeriodically", true);
            Set(p, "dateFRM", Day1);
            Set(p, "dateTO", Day2);
            Set(p, "cmbFrmBrand", "B2");
            Set(p, "cmbRate", "10");
            // Brand B2 at rate 10 over both days gives item I2's two lines.
            Assert.Equal(new[] { "2.000", "4.000" }, Rows(Show<Report.BrandSaleForm>(p), "Quantity"));
            Set(p, "cmbReport", "Publisher Wise");
            Set(p, "cmbType", "MI");
            Set(p, "cmbFrmBrand", "B1");
            Set(p, "cmbToBrand", "B1");
            // Publisher Wise with type MI, for brand B1 alone, gives item I1.
            Assert.Equal(new[] { "GBI1" }, Rows(Show<Report.PUBLISHERFORM>(p), "Item_Code"));
            Ui.Close(p);
        }

        [Fact]
        public void Customer_reports_take_the_bills_of_the_customers_in_range()
        {
            Seed("CU");
            Bill("CU", "1", Day1, "I1", 1, cust: "C1");
            Bill("CU", "2", Day1, "I2", 1, cust: "C2");
            Bill("CU", "3", Day3, "I1", 1, cust: "C1");
            var w = Open<CustomerWiseSale>();
            Set(w, "cmbPOS", "CU");
            Set(w, "dateFRM", Day1);
            Set(w, "dateTO", Day2);
            Set(w, "txtFCust", "CUC2");
            Set(w, "txtTCust", "CUC2");
            // The range CUC2 to CUC2 keeps CU2; CU3 on Day3 is outside anyway.
            Assert.Equal(new[] { "CU2" }, Rows(Show<Report.CustomerWiseSaleForm>(w), "Bill_No"));
            Ui.Close(w);

            var a = Open<CustomerAmount>();
            Set(a, "cmbFrmCust", "CUC1");
            Set(a, "cmbToCust", "CUC1");
            Set(a, "dateFRM", Day1);
            Set(a, "dateTO", Day3);
            // No POS is set here. CUC1's bills CU1 and CU3 each come to 1 × 10, shown as 10.00,
            // and Day3 is inside this range.
            Assert.Equal(new[] { "10.00", "10.00" }, Rows(Show<Report.CustomerBillForm>(a), "Amount"));
            Ui.Close(a);

            var gc = Open<CustomerGC>();
            Set(gc, "cmbPOS", "CU");
            Set(gc, "cmbGC", "G1");
            Set(gc, "cmbCustomer", "CUC1");
            Set(gc, "cmbToCust", "CUC2");
            Set(gc, "dateFRM", Day1);
            Set(gc, "dateTO", Day3);
            // Group G1 holds item I1 only, so CU1 and CU3 appear and CU2, an I2 bill, does not.
            Assert.Equal(new[] { "CU1", "CU3" }, Rows(Show<Report.CustomerGroupForm>(gc), "Bill_No"));
            Ui.Close(gc);
        }

        [Fact]
        public void Item_sale_reports_take_the_items_sold()
        {
            Seed("IS");
            Bill("IS", "1", Day1, "I1", 1);
            Bill("IS", "2", Day1, "I2", 5);
            Bill("IS", "3", Day2, "I2", 2);
            var f = Open<ItemSale>();
            Set(f, "cmbPOS", "IS");
            Set(f, "rbtnPeriodically", true);
            Set(f, "dateFRM", Day1);
            Set(f, "dateTO", Day2);
            Set(f, "cmbFICode", "ISI2");
            Set(f, "cmbTICode", "ISI2");
            // Item ISI2 over both days gives its lines of 5 and 2, sorted as "2.000" and "5.000".
            Assert.Equal(new[] { "2.000", "5.000" }, Rows(Show<Report.ItemSalePDForm>(f), "Quantity"));
            Set(f, "cmbReport", "Top Sale");
            // Top Sale lists one row per line, so ISI2 appears twice.
            Assert.Equal(new[] { "ISI1", "ISI2", "ISI2" }, Rows(Show<Report.TopSalePDForm>(f), "Item_Code"));
            Set(f, "rbtnDaily", true);
            Set(f, "cmbReport", "Bottom Sale");
            // Back to daily on Day1: Bottom Sale gives one row per item sold that day.
            Assert.Equal(new[] { "ISI1", "ISI2" }, Rows(Show<Report.BottomSaleForm>(f), "Item_Code"));
            Set(f, "cmbReport", "Item Sale");
            // The ISI2 range is still set, so the daily Item Sale shows the Day1 line of 5 alone.
            Assert.Equal(new[] { "5.000" }, Rows(Show<Report.ItemSaleForm>(f), "Quantity"));
            Ui.Close(f);
        }

        [Fact]
        public void Bill_history_lists_the_bills_of_the_item_codes()
        {
            Seed("BH");
            Bill("BH", "1", Day1, "I1", 1);
            Bill("BH", "2", Day1, "I2", 1);
            Bill("BH", "3", Day2, "I1", 1);
            Bill("BH", "12", Day2, "I2", 1);
            var f = Open<BillHistory>();
            Set(f, "cmbPOS", "BH");
            Set(f, "dateFRM", Day1);
            Set(f, "dateTO", Day2);
            Set(f, "cmbFrmCode", "BHI1");
            Set(f, "cmbToCode", "BHI1");
            // Only I1's bills, BH1 and BH3, fall in the code range.
            Assert.Equal(new[] { "BH1", "BH3" }, Rows(Show<Report.BillHistoryForm>(f), "Bill_No"));
            Ui.Close(f);

            // The item utilization bill range runs by bill number: BH2 to BH12.
            var u = Open<ItemUtilization>();
            Set(u, "cmbPOS", "BH");
            Set(u, "dateFRM", Day1);
            Set(u, "dateTO", Day2);
            Set(u, "cmbFrmBill", "BH2");
            Set(u, "cmbToBill", "BH12");
            // BH1 is below bill 2 and stays out; BH12 is in range, and the text sort places it
            // before BH2.
            Assert.Equal(new[] { "BH12", "BH2", "BH3" }, Rows(Show<Report.ItemUtilizationForm>(u), "Bill_No"));
            Ui.Close(u);
        }

        [Fact]
        public void Margin_and_vat_reports_take_the_bills_of_the_period()
        {
            Seed("MV");
            Bill("MV", "1", Day1, "I1", 1);
            Bill("MV", "2", Day2, "I2", 1);
            Bill("MV", "3", Day3, "I2", 1);
            var m = Open<BillWiseMargin>();
            Set(m, "cmbPOS", "MV");
            Set(m, "rbtnPeriodically", true);
            Set(m, "dateFRM", Day1);
            Set(m, "dateTO", Day2);
            // Bills over Day1 and Day2 bring items I1 and I2, and MV3 on Day3 stays out.
            Assert.Equal(new[] { "MVI1", "MVI2" }, Rows(Show<Report.MarginAnalysisForm>(m), "Item_Code"));
            Ui.Close(m);

            // The temporary item row gives MVI2 a cost of 6 and a rate of 10; the lot report is
            // run with no criteria set.
            db.Execute("insert into APOS_Temp_ItemMaster(Item_Code,Item_Description,Purchase_Cost,Rate) values('MVI2','ITEM MVI2',6,10)");
            var lot = Open<BillWiseLOTMargin>();
            // Contains is used because the temporary table may hold rows from elsewhere.
            Assert.Contains("MVI2", Rows(Show<Report.ItemMarginForm>(lot), "Expr1"));
            Ui.Close(lot);

            var v = Open<VSSUMMARY>();
            Set(v, "cmbPOS", "MV");
            Set(v, "dateFRM", Day2);
            Set(v, "dateTO", Day3);
            // Day2 to Day3 drops MV1, and Group VS returns the same two bills.
            Assert.Equal(new[] { "MV2", "MV3" }, Rows(Show<Report.VSFORM>(v), "Bill_No"));
            Set(v, "cmbReport", "Group VS");
            Assert.Equal(new[] { "MV2", "MV3" }, Rows(Show<Report.GVSForm>(v), "Bill_No"));
            Ui.Close(v);
        }

        [Fact]
        public void Bill_reprint_shows_the_bill_or_the_range()
        {
            Seed("BP");
            Bill("BP", "1", Day1, "I1", 1);
            Bill("BP", "2", Day1, "I2", 2);
            Bill("BP", "3", Day1, "I2", 3);
            // The same number in the last session, and an item code that another POS lists too.
            Bill("BP", "2", Day2, "I1", 4, session: "2025-2026");
            // The duplicate item row sits under POS BQ in the same firm.
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,POS_Code,Firm) values('BPI2','ITEM BPI2','BQ',@p0)", Fixture.Db, Fixture.Firm);
            var f = Open<RePrintBill>();
            Set(f, "cmbPOS", "BP");
            Set(f, "dateFRM", Day1);
            Set(f, "cmbReport", "Bill (Format 1)");
            Set(f, "cmbBillNo", "BP2");
            // Format 1 for BP2 must yield one row, so neither the other-session BP2 nor the
            // duplicate item master row adds a row.
            Assert.Equal(new[] { "BP2" }, Rows(Show<Report.ReprintBillReport1>(f), "Bill_No"));
            Set(f, "cmbReport", "Bill Range");
            Set(f, "cmbToBill", "BP3");
            // Bill Range from BP2 to BP3 keeps each bill once.
            Assert.Equal(new[] { "BP2", "BP3" }, Rows(Show<Report.ReprintBillReportRange>(f), "Bill_No"));
            Ui.Close(f);
        }

        [Fact]
        public void Tax_collection_of_the_day_or_the_period()
        {
            Seed("TX");
            // The tax test uses its own pair of days rather than the shared ones.
            DateTime d1 = new DateTime(2026, 5, 10), d2 = new DateTime(2026, 5, 11);
            Bill("TX", "1", d1, "I1", 1);
            Bill("TX", "2", d2, "I2", 1);
            Bill("TX", "3", d2, "I2", 1, "Cancelled");
            var f = Open<DailyTaxCollection>();
            Set(f, "cmbPOS", "TX");
            Set(f, "dateFRM", d1);
            // TX3 is cancelled, so each report shows only the paid bills of its range.
            Assert.Equal(new[] { "TX1" }, Rows(Show<Report.TaxCollectionDailyForm>(f), "Bill_No"));
            Set(f, "rbtnPeriodically", true);
            Set(f, "dateTO", d2);
            Assert.Equal(new[] { "TX1", "TX2" }, Rows(Show<Report.TaxCollectionPDForm>(f), "Bill_No"));
            Ui.Close(f);
        }

        [Fact]
        public void Customer_ledger_summary_and_list()
        {
            Seed("CL");
            Bill("CL", "1", Day1, "I1", 1, cust: "C1");
            Bill("CL", "2", Day2, "I2", 1, cust: "C2");
            db.Execute("insert into APOS_AR_CustSettlement(AR_ReceiptNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt) values('R1','CLC1','CUST CLC1','Cash',@p0,5)", Fixture.Db, Day1);
            db.Execute("insert into APOS_AR_CustSettlement(AR_ReceiptNo,Cust_Code,Cust_Name,Settlement_Mode,Received_Date,Cash_Amt) values('R2','CLC1','CUST CLC1','Cash',@p0,5)", Fixture.Db, Day3);
            var l = Open<CustomerLedger>();
            // OK is clicked directly rather than through Show, because no report is expected
            // without a customer code.
            Ui.Run(() => Click(Ui.Find<Button>(l, "btnOk")));
            Assert.Contains("Please Select Customer Code", Ui.TakeMessages());
            Set(l, "txtCustCode", "CLC1");
            Set(l, "dateFRM", Day1);
            Set(l, "dateTO", Day2);
            // R2 is dated Day3, outside the range, so only R1 is listed.
            Assert.Equal(new[] { "R1" }, Rows(Show<Report.CustomerLedgerForm>(l), "AR_ReceiptNo"));
            Ui.Close(l);

            // Given no customer code, the ledger lists every customer's receipts of the period.
            var all = Ui.Run(() =>
            {
                var v = new Report.CustomerLedgerForm();
                // The viewer is fed directly: dates as "dd MMMM yyyy" text and an empty customer
                // code.
                v.Data(Day1.ToString("dd MMMM yyyy"), Day2.ToString("dd MMMM yyyy"), "", Fixture.Session, Fixture.Firm);
                v.Show();
                var doc = (ReportDocument)((CrystalReportViewer)v.Controls.Find("crystalReportViewer1", true).First()).ReportSource;
                v.Close();
                return Rows((List<DataTable>)typeof(ReportDocument).GetField("Tables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc), "AR_ReceiptNo");
            });
            // Contains is used because other customers' receipts may share the period; R2 still
            // falls outside it.
            Assert.Contains("R1", all);
            Assert.DoesNotContain("R2", all);

            var gc = Open<CustomerGC>();
            Set(gc, "cmbPOS", "CL");
            Set(gc, "cmbType", "Category");
            Set(gc, "cmbGC", "CLCAT2");
            Set(gc, "cmbCustomer", "CLC1");
            Set(gc, "cmbToCust", "CLC2");
            Set(gc, "dateFRM", Day1);
            Set(gc, "dateTO", Day2);
            Set(gc, "cmbReport", "Summary");
            // The category CLCAT2 holds item I2 only, so the summary lists CL2.
            Assert.Equal(new[] { "CL2" }, Rows(Show<Report.CustomerSummaryForm>(gc), "Bill_No"));
            Ui.Close(gc);

            var a = Open<CustomerAmount>();
            Set(a, "cmbReport", "Customer List");
            // Subset checks that both seeded customer codes are among the listed ones; other
            // customers may also appear.
            Assert.Subset(new HashSet<string>(Rows(Show<Report.CustomerReportForm>(a), "Cust_Code")), new HashSet<string> { "CLC1", "CLC2" });
            Ui.Close(a);
        }

        [Fact]
        public void Item_category_hsn_product_group_and_set_sale()
        {
            Seed("IC");
            // Category master rows map K1 to ICCAT1 and K2 to ICCAT2, and the report shows the K
            // codes.
            db.Execute("insert into APOS_Item_Category_Master(Item_Code,Item_Description,Firm) values('K1','ICCAT1',@p0)", Fixture.Db, Fixture.Firm);
            db.Execute("insert into APOS_Item_Category_Master(Item_Code,Item_Description,Firm) values('K2','ICCAT2',@p0)", Fixture.Db, Fixture.Firm);
            Bill("IC", "1", Day1, "I1", 1);
            Bill("IC", "2", Day1, "I2", 2);
            Bill("IC", "3", Day2, "I2", 3);
            var f = Open<ItemSale>();
            Set(f, "cmbPOS", "IC");
            Set(f, "cmbReport", "Item Category Wise Sale");
            Set(f, "dateFRM", Day1);
            Set(f, "cmbFICode", "ICCAT2");
            Set(f, "cmbTICode", "ICCAT2");
            // On Day1, category ICCAT2 matches the I2 line of IC2, giving K2.
            Assert.Equal(new[] { "K2" }, Rows(Show<Report.ItemCategoryWiseSaleForm>(f), "Item_Code"));
            Set(f, "rbtnPeriodically", true);
            Set(f, "dateTO", Day2);
            // Over both days there is one row per line: IC1 gives K1, and IC2 and IC3 give K2
            // each.
            Assert.Equal(new[] { "K1", "K2", "K2" }, Rows(Show<Report.ItemCategoryWiseSalePDForm>(f), "Item_Code"));
            Ui.Close(f);

            var h = Open<SaleReport_HSN_>();
            Set(h, "cmbPOS", "IC");
            Set(h, "dateFRM", Day2);
            Set(h, "dateTO", Day2);
            Set(h, "cmbType", "MI");
            // On Day2 only IC3 is sold, an I2 line with HSN 1002.
            Assert.Equal(new[] { "1002" }, Rows(Show<Report.HSNSALEREPORTFORM>(h), "HSN"));
            Ui.Close(h);

            var p = Open<PRODUCTGROUPSALE>();
            Set(p, "cmbPOS", "IC");
            Set(p, "dateFRM", Day1);
            Set(p, "dateTO", Day1);
            // Day1 alone holds IC1 and IC2.
            Assert.Equal(new[] { "IC1", "IC2" }, Rows(Show<Report.PRODUCTGROUPSALEFORM>(p), "Bill_No"));
            Ui.Close(p);

            var c = Open<CustomerWiseSetSaleReport>();
            Set(c, "cmbPOS", "IC");
            Set(c, "dateFRM", Day2);
            Set(c, "dateTO", Day2);
            // This report names its bill column BPBillNo; Day2 holds IC3 only.
            Assert.Equal(new[] { "IC3" }, Rows(Show<Report.CustomerWiseSetSaleForm>(c), "BPBillNo"));
            Ui.Close(c);
        }

        [Fact]
        public void Sale_returns_in_the_register_the_tax_register_and_by_item()
        {
            Seed("RT");
            Return("RT", "R1", Day1, "I1", 1);
            Return("RT", "R2", Day1, "I2", 2, "Cancelled");
            Return("RT", "R3", Day2, "I2", 4);
            // A return of the last session under the same number: its line is not the cancelled one's.
            db.Execute("insert into APOS_Credit(Bill_No,POS_Code,Date,Bill_Status,Session,Firm,Item_Code,Quantity) values('RTR2','RT',@p0,'Paid','2025-2026',@p1,'RTI1',1)", Fixture.Db, Day1, Fixture.Firm);
            var r = Open<SaleRegister>();
            Set(r, "cmbPOS", "RT");
            Set(r, "cmbReport", "Sale Return");
            Set(r, "rbtnPeriodically", true);
            Set(r, "dateFRM", Day1);
            Set(r, "dateTO", Day2);
            // The cancelled RTR2 and the other-session RTR2 line both stay out.
            Assert.Equal(new[] { "RTR1", "RTR3" }, Rows(Show<Report.ReturnSalePDForm>(r), "Bill_No"));
            Ui.Close(r);

            var t = Open<SaleRegisterTaxReport>();
            Set(t, "cmbPOS", "RT");
            Set(t, "cmbReport", "Sale Return Cancelled");
            Set(t, "dateFRM", Day1);
            // The other-session RTR2 line, which is paid, adds no second row.
            Assert.Equal(new[] { "RTR2" }, Rows(Show<Report.SaleReturnCancelFrom>(t), "Bill_No"));
            Ui.Close(t);

            var i = Open<ItemSaleReturn>();
            Set(i, "cmbPOS", "RT");
            Set(i, "dateFRM", Day1);
            Set(i, "dateTO", Day2);
            Set(i, "cmbFICode", "RTI2");
            Set(i, "cmbTICode", "RTI2");
            // The cancelled return of 2 is left out, so RTI2 shows only RTR3's 4.
            Assert.Equal(new[] { "4.000" }, Rows(Show<Report.ItemSaleReturnForm>(i), "Quantity"));
            Ui.Close(i);
        }

        [Fact]
        public void Other_reports_day_book_school_sale_and_return_bill()
        {
            Seed("OR");
            Bill("OR", "1", Day1, "I1", 1);
            Return("OR", "R1", Day1, "I2", 2);
            // One receipt and one payment on the same day, so the type choice decides which
            // appears.
            db.Execute("insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,DayBook_Head,Cash,Amount,Status,Session,Firm) values(@p0,'OR','Receipt','D1','RENT',100,100,'Active',@p1,@p2)", Fixture.Db, Day1, Fixture.Session, Fixture.Firm);
            db.Execute("insert into APOS_DayBook_Management(Date,POS_Code,DayBook_Type,Reference_No,DayBook_Head,Cash,Amount,Status,Session,Firm) values(@p0,'OR','Payment','D2','SALARY',50,50,'Active',@p1,@p2)", Fixture.Db, Day1, Fixture.Session, Fixture.Firm);
            var f = Open<OtherReports>();
            Set(f, "cmbPOS", "OR");
            Set(f, "dateFRM", Day1);
            Set(f, "dateTO", Day1);
            Set(f, "cmbType", "Payment");
            Assert.Equal(new[] { "D2" }, Rows(Show<Report.DayBookForm>(f), "Reference_No"));

            Set(f, "cmbReport", "School/Class/Section Sale");
            Set(f, "cmbType", "NDIC");
            // The School/Class/Section report with type NDIC lists the Day1 bill OR1.
            Assert.Equal(new[] { "OR1" }, Rows(Show<Report.SCSWiseSaleForm>(f), "Bill_No"));

            Set(f, "cmbReport", "Sale Return Bill");
            // Without a bill number, OK shows a message instead of a report.
            Ui.Run(() => Click(Ui.Find<Button>(f, "btnOk")));
            Assert.Contains("Please Enter Bill No", Ui.TakeMessages());
            Set(f, "txtNo", "ORR1");
            Assert.Equal(new[] { "ORR1" }, Rows(Show<Report.SALERETURNFORM>(f), "Bill_No"));
            Ui.Close(f);
        }

        [Fact]
        public void Bill_format_reprint_modified_bills_and_child_item_history()
        {
            Seed("BM");
            // A bill type row is added only when the firm has none.
            if (db.Query("select BillType from AUTO_BILLTYPE where Firm=@p0", Fixture.Firm).Rows.Count == 0)
                db.Execute("insert into AUTO_BILLTYPE(BillType,Firm) values('GT3-B1',@p0)", Fixture.Db, Fixture.Firm);
            Bill("BM", "1", Day1, "I1", 1);
            Bill("BM", "2", Day2, "I2", 2);
            // Bill BM2 is marked as modified, with a modify print amount of 30 and a modify line
            // of 3 × BMI2.
            db.Execute("update APOS_BillPrint set BillModify_Date=@p0 where Bill_No='BM2'", Fixture.Db, Day2);
            db.Execute("insert into APOS_BillModifyPrint(Bill_No,POS_Code,Session,Firm,Date,Amount) values('BM2','BM',@p0,@p1,@p2,30)", Fixture.Db, Fixture.Session, Fixture.Firm, Day2);
            db.Execute("insert into APOS_BillModify(Bill_No,POS_Code,Session,Firm,Item_Code,Quantity) values('BM2','BM',@p0,@p1,'BMI2',3)", Fixture.Db, Fixture.Session, Fixture.Firm);
            // BMI1 is registered as a child item of POS BM, so the child history can find bill
            // BM1.
            db.Execute("insert into AUTO_CHILDITEM(Child_ItemCode,Child_Item,Child_HSN,POS_Code,Location,Firm) values('BMI1','ITEM BMI1','2001','BM','MAIN',@p0)", Fixture.Db, Fixture.Firm);

            var r = Open<RePrintBill>();
            Set(r, "cmbPOS", "BM");
            Set(r, "dateFRM", Day2);
            Set(r, "cmbBillNo", "BM2");
            Assert.Equal(new[] { "BM2" }, Rows(Show<Report.ReprintBillReport>(r), "Bill_No"));
            Ui.Close(r);

            var m = Open<BillModifiedReport>();
            Set(m, "cmbPOS", "BM");
            Set(m, "dateFRM", Day1);
            Set(m, "dateTO", Day2);
            var modified = Show<Report.BillModifyForm>(m);
            // Only BM2 has a modification.
            Assert.Equal(new[] { "BM2" }, Rows(modified, "Bill_No"));
            Ui.Close(m);

            var c = Open<ChildItemHistory>();
            Set(c, "cmbPOS", "BM");
            Set(c, "dateFRM", Day1);
            Set(c, "dateTO", Day2);
            Set(c, "cmbItemCode", "BMI1");
            Set(c, "cmbChildItem", "ITEM BMI1");
            // Child BMI1 was sold on BM1 only.
            Assert.Equal(new[] { "BM1" }, Rows(Show<Report.ChildItemBillHistoryForm>(c), "Bill_No"));
            Ui.Close(c);
        }

        [Fact]
        public void F1_on_the_customer_ledger_lists_the_customers_and_the_pick_lands_in_its_code()
        {
            Seed("HL");
            var l = Open<CustomerLedger>();
            // F1 is sent by invoking the form's protected OnKeyDown, which raises its KeyDown
            // event.
            Ui.Run(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l, new object[] { new KeyEventArgs(Keys.F1) }));
            var list = Ui.Run(() => Application.OpenForms.OfType<ListofUser>().Single());
            Assert.Equal("Customer Ledger Help", Ui.Run(() => list.Text));
            var grid = Ui.Find<DataGridView>(list, "dgvHELP");
            Ui.Run(() => Ui.Find<TextBox>(list, "txtSearch").Text = "HLC2");
            // Any cell equal to HLC2 marks the row, so the code column's name does not matter.
            Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => "HLC2".Equals(c.Value))).Selected = true);
            Ui.Run(() => Click(Ui.Find<Button>(list, "btnSelect")));
            // The chosen code lands in the ledger's customer code box.
            Assert.Equal("HLC2", Ui.Run(() => Ui.Find<TextBox>(l, "txtCustCode").Text));
            Ui.Close(l);
        }
    }
}
