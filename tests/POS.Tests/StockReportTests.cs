/*
 * Drives the report criteria screens from input to report. A test seeds rows for the fixture firm
 * with Item, Location, Purchase, Bill or plain inserts. Open shows a screen owned by a fresh main
 * window, sets its date pickers to Day, applies the fill action and clicks the named button.
 * Report then finds the viewers that click opened, reads the one DataTable behind the last
 * viewer's report, and closes the viewers and the screen. Assertions compare sorted column values,
 * so the report's row order does not matter but duplicate rows still count.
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
    /// The stock, purchase and bar code reports: each criteria screen, owned by the main
    /// window, opens its viewer, whose report holds the rows its query computed from what the test
    /// wrote.
    /// </summary>
    [Collection("db")]
    public class StockReportTests
    {
        /// <summary>
        /// Shared database fixture of the db collection; each test below seeds codes and locations
        /// with a prefix of its own, such as SS, QH or PE.
        /// </summary>
        readonly Fixture db;
        /// <summary>
        /// Every seeded Date and PEDATE uses this day, and Open sets each screen's period to this
        /// single day, so rows dated later (TR3, nine days on) fall outside it.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 4, 1);
        public StockReportTests(Fixture db) { this.db = db; }

        /// <summary>
        /// Raises the control's Click handlers by calling the protected Control.OnClick through
        /// reflection, with empty event args.
        /// </summary>
        static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Looks the control up by name through Ui.Find and sets its Text; a name that no longer
        /// exists on the screen makes the lookup fail.
        /// </summary>
        static void Set(Form f, string name, string text) { Ui.Find<Control>(f, name).Text = text; }

        /// <summary>
        /// Walks every nested control: pickers named dateFRM or dateTimePicker1 get the start of
        /// the period, and any other picker gets the end. For a screen with dateFRM and dateTO,
        /// Dates(f, Day, Day) therefore gives a one-day period.
        /// </summary>
        static void Dates(Form f, DateTime from, DateTime to)
        {
            foreach (var p in All(f).OfType<DateTimePicker>())
                p.Value = p.Name == "dateFRM" || p.Name == "dateTimePicker1" ? from : to;
        }

        /// <summary>Opens the screen as the menus do (owner: the main window), fills it, presses the button.</summary>
        T Open<T>(Action<T> fill, string button = "btnOk", Action<T> before = null) where T : Form, new()
        {
            // Each call builds a new main window through db.NewLogin and makes it the screen's
            // owner; the screen stays open after the click, and Report or the test closes it.
            var login = db.NewLogin();
            // The before action runs ahead of Show, so values such as the session and firm passed
            // to SSFDATA are set before the screen's Load handler runs on first display.
            var f = Ui.Run(() => { var x = new T(); x.Owner = login; if (before != null) before(x); x.Show(); return x; });
            // Dates runs before fill, so a fill action can still override a date the helper set.
            Ui.Run(() => { Dates(f, Day, Day); fill(f); });
            // The click goes through OnClick by reflection, so a screen that refuses the input
            // shows its message and opens no viewer.
            Ui.Run(() => Click(Ui.Find<Button>(f, button)));
            return f;
        }

        /// <summary>The data of the last viewer of type V the screen opened; the viewers are closed.</summary>
        static DataTable Report<V>(Form screen) where V : Form
        {
            // OpenForms lists forms in the order they opened, so Last picks the newest viewer of
            // type V. Assert.NotEmpty fails the test when the click opened no viewer of that type,
            // for example after a refusal message.
            var viewers = Ui.Run(() => Application.OpenForms.OfType<V>().ToList());
            Assert.NotEmpty(viewers);
            var data = Ui.Run(() => Data(viewers.Last()));
            // Every viewer of the type is closed, not just the one read, so a later call in the
            // same test for the same viewer type (the two StockStatusForm checks) finds only the
            // viewer its own click opened.
            foreach (var v in viewers) Ui.Close(v);
            Ui.Close(screen);
            return data;
        }

        /// <summary>
        /// Requires exactly one CrystalReportViewer anywhere inside the viewer form, and takes its
        /// ReportSource as a ReportDocument.
        /// </summary>
        static DataTable Data(Form viewer)
        {
            var crv = All(viewer).OfType<CrystalReportViewer>().Single();
            var doc = (ReportDocument)crv.ReportSource;
            // When no report was set, the failure text carries the messages gathered by
            // Ui.TakeMessages, which shows what the screen reported instead.
            Assert.True(doc != null, "no report: " + string.Join(" | ", Ui.TakeMessages()));
            // Reads the non-public instance field Tables of ReportDocument as a List<DataTable>;
            // Single below fails unless the report holds exactly one table.
            var tables = (List<DataTable>)typeof(ReportDocument).GetField("Tables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc);
            return tables.Single();
        }

        /// <summary>
        /// Depth first: each child is followed by all of its descendants, and the starting control
        /// itself is left out. A form holding a panel with a picker yields the panel, then the
        /// picker.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>
        /// Reads the column from every row as a string and sorts the results, keeping duplicates;
        /// the bar code test counts labels by those duplicates.
        /// </summary>
        static string[] Codes(DataTable t, string column = "Item_Code")
        {
            return t.Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(s => s).ToArray();
        }

        void Item(string code, string location, decimal qoh, string group = "G1", string category = "C1")
        {
            db.Execute("insert into APOS_PurchaseMaster(Item_Code,Item_Description,Item_Group,Category,UOM,Purchase_Cost,Opening_Balance,QOH,FQOH,Free_Qty,ReOrder_Level,Active,Location,Firm) values(@p0,@p1,@p2,@p3,'PCS',10,0,@p4,@p4,0,5,'Y',@p5,@p6)",
                Fixture.Db, code, "ITEM " + code, group, category, qoh, location, Fixture.Firm);
        }

        /// <summary>
        /// Registers a location for the fixture firm; SSL2, QHL2 and TRL2 are used by rows but
        /// never registered this way.
        /// </summary>
        void Location(string location) { db.Execute("insert into APOS_DefaultLocation(Location,Firm) values(@p0,@p1)", Fixture.Db, location, Fixture.Firm); }

        [Fact]
        public void Stock_status_screens_list_the_stock_of_the_location_and_code_range()
        {
            // SS03 sits at SSL2, so the SSL1 filter leaves it out of the first report.
            Location("SSL1");
            Item("SS01", "SSL1", 4); Item("SS02", "SSL1", 9); Item("SS03", "SSL2", 1);
            var f = Open<StockStatus>(s => Set(s, "cmbLocation", "SSL1"));
            Assert.Equal(new[] { "SS01", "SS02" }, Codes(Report<Report.StockStatusForm>(f)));

            // The code range SS02 to SS09 drops SS01, and the location drops SS03, which leaves
            // SS02 alone.
            var g = Open<StockStatusOnDate>(s => { Set(s, "cmbLocation", "SSL1"); Set(s, "cmbFrmCode", "SS02"); Set(s, "cmbtoCode", "SS09"); });
            Assert.Equal(new[] { "SS02" }, Codes(Report<Report.StockStatusForm>(g)));
        }

        [Fact]
        public void Quantity_on_hand_by_code_or_by_group_over_all_locations()
        {
            Location("QHL1");
            Item("QH01", "QHL1", 3, "QGA"); Item("QH02", "QHL1", 5, "QGB"); Item("QH03", "QHL2", 7, "QGB");
            // QH03 lies inside the code range but at QHL2, so filtering on QHL1 keeps QH01 and
            // QH02.
            var f = Open<QuantityonHand>(s => { Set(s, "cmbLocation", "QHL1"); Set(s, "cmbfrmcode", "QH01"); Set(s, "cmbtocode", "QH09"); });
            Assert.Equal(new[] { "QH01", "QH02" }, Codes(Report<Report.QOHCodeForm>(f)));

            // Reporting on Item Group with all locations ticked takes group QGB from both QHL1 and
            // QHL2 (QH02, QH03); QH01 in group QGA is outside the range. This report uses the
            // QOHGrpForm viewer instead of QOHCodeForm.
            var g = Open<QuantityonHand>(s => { Set(s, "cmbReportOn", "Item Group"); ((CheckBox)Ui.Find<Control>(s, "chkAllLocation")).Checked = true; Set(s, "cmbfrmcode", "QGB"); Set(s, "cmbtocode", "QGB"); });
            Assert.Equal(new[] { "QH02", "QH03" }, Codes(Report<Report.QOHGrpForm>(g)));
        }

        void Purchase(string location, string refno, string supplier, string code, decimal qty, string status = "Saved")
        {
            db.Execute("insert into APOS_PurchaseEntry(S_No,Location,Pur_EntryNo,Reference_No,Date,PEDATE,Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Supplier_Code,Supplier_Name,Free_Qty,PEType,PESTATUS,Session,Firm) values('1',@p0,@p1,@p1,@p2,@p2,@p3,@p4,'PCS',10,@p5,@p6,@p7,'SUPPLIER','0','PE',@p8,@p9,@p10)",
                Fixture.Db, location, refno, Day, code, "ITEM " + code, qty, qty * 10, supplier, status, Fixture.Session, Fixture.Firm);
            // Writes the matching entry total with the same amount (qty 4 gives 40) and a round
            // value of 0.
            db.Execute("insert into APOS_PETotal(Location,Reference_No,Amount,Round_Value,Session,Firm) values(@p0,@p1,@p2,0,@p3,@p4)", Fixture.Db, location, refno, qty * 10, Fixture.Session, Fixture.Firm);
        }

        [Fact]
        public void Purchase_screens_list_the_entries_of_the_period_and_leave_out_cancelled_ones()
        {
            Location("PEL1");
            // The supplier row is written without a Firm column.
            db.Execute("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name) values('PSUP1','SUPPLIER')");
            Item("PE01", "PEL1", 4); Item("PE02", "PEL1", 2);
            // PR3 carries PE02 with status Cancelled. Because Codes keeps duplicates, a report
            // that kept PR3 would list PE02 twice and fail the expectations below.
            Purchase("PEL1", "PR1", "PSUP1", "PE01", 4); Purchase("PEL1", "PR2", "PSUP1", "PE02", 2); Purchase("PEL1", "PR3", "PSUP1", "PE02", 9, "Cancelled");

            var f = Open<ItemWisePurchaseEntry>(s => Set(s, "cmbLocation", "PEL1"));
            Assert.Equal(new[] { "PE01", "PE02" }, Codes(Report<Report.PurchaseForm>(f)));
            // An item range of PE02 to PE02 keeps PR2 alone once PR3 is left out.
            var g = Open<ITEMPURCHASE>(s => { Set(s, "cmbLocation", "PEL1"); Set(s, "cmbFICode", "PE02"); Set(s, "cmbTICode", "PE02"); });
            Assert.Equal(new[] { "PE02" }, Codes(Report<Report.ITEMPURCHASEFORM>(g)));
            // The supplier range PSUP1 to PSUP1 covers both saved entries.
            var h = Open<PurchaseSupplier>(s => { Set(s, "cmbLocation", "PEL1"); Set(s, "txtFSCode", "PSUP1"); Set(s, "txtTSCode", "PSUP1"); });
            Assert.Equal(new[] { "PE01", "PE02" }, Codes(Report<Report.PurSWSummForm>(h)));
            // The reference PR2 selects the one entry line of PE02.
            var i = Open<PurchaseEntryReport>(s => { Set(s, "cmbLocation", "PEL1"); Set(s, "cmbRefNo", "PR2"); });
            Assert.Equal(new[] { "PE02" }, Codes(Report<Report.PurchaseEntryForm>(i)));
            // Both the supplier range and the item range PE01 to PE01 apply, which leaves PE01.
            var j = Open<SupplierWiseItems>(s => { Set(s, "cmbLocation", "PEL1"); Set(s, "cmbFSupp", "PSUP1"); Set(s, "cmbTSupp", "PSUP1"); Set(s, "txtFItem", "PE01"); Set(s, "txtTItem", "PE01"); });
            Assert.Equal(new[] { "PE01" }, Codes(Report<Report.SuplierWiseItemReportForm>(j)));
        }

        [Fact]
        public void Stock_ledger_lists_each_sale_against_each_purchase_of_the_item()
        {
            Location("SLL1");
            // The item has 6 on hand, bought in one purchase of 6 (SLR1) and sold in one bill of 2
            // (SLB1).
            Item("SL01", "SLL1", 6);
            Purchase("SLL1", "SLR1", "SSUP", "SL01", 6);
            // The sale is a saved bill line of quantity 2, net 20, dated Day, under POS code SLP.
            db.Execute("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,NetAmount,POS_Code,Date,Bill_Status,Session,Firm) values('1','SLB1','SL01','ITEM SL01',2,20,'SLP',@p0,'Saved',@p1,@p2)", Fixture.Db, Day, Fixture.Session, Fixture.Firm);
            var f = Open<StockLedger>(s => { Set(s, "cmbFrmItem", "SL01"); Set(s, "cmbToItem", "SL01"); });
            var rows = Report<Report.StockLedgerForm>(f);
            Assert.Equal(new[] { "SL01" }, Codes(rows));
            // The single ledger row carries the sale's bill number next to the purchased item.
            Assert.Equal("SLB1", rows.Rows[0]["Bill_No"].ToString());
        }

        [Fact]
        public void Bar_code_labels_repeat_each_item_of_the_range_as_often_as_asked()
        {
            // The POS code BCP and three items whose bar code and print code equal the item code;
            // BC03 lies outside the range used below.
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values('BCP',@p0)", Fixture.Db, Fixture.Firm);
            foreach (var c in new[] { "BC01", "BC02", "BC03" })
                db.Execute("insert into APOS_Item_Master(Item_Code,Description,BarCode,BarCode_Print,Rate,POS_Code,Firm) values(@p0,@p1,@p0,@p0,15,'BCP',@p2)", Fixture.Db, c, "ITEM " + c, Fixture.Firm);
            // With the range BC01 to BC02 and quantity 3, the Plain type opens Print_Barcodes
            // viewers, and the codes of all of them are pooled: 2 items × 3 labels gives six
            // entries.
            var f = Open<BarCodePrinting>(s => { Set(s, "cmbPOS", "BCP"); Set(s, "textBox1", "BC01"); Set(s, "textBox2", "BC02"); Set(s, "txtQty", "3"); Set(s, "cmbPrintType", "Plain"); });
            var viewers = Ui.Run(() => Application.OpenForms.OfType<Report.Print_Barcodes>().ToList());
            Assert.Equal(new[] { "BC01", "BC01", "BC01", "BC02", "BC02", "BC02" }, viewers.SelectMany(v => Codes(Ui.Run(() => Data(v)))).OrderBy(s => s).ToArray());
            // These viewers are closed by hand because Report is not used here, and the screen f
            // stays open for a second print.
            foreach (var v in viewers) Ui.Close(v);

            // The same screen is reused with the upper code cleared and print type L. That run
            // opens a PrintBarcodes viewer (no underscore) holding BC01 three times, and Report
            // then closes the screen as well.
            Ui.Run(() => { Set(f, "textBox2", ""); Set(f, "cmbPrintType", "L"); Click(Ui.Find<Button>(f, "btnOk")); });
            Assert.Equal(new[] { "BC01", "BC01", "BC01" }, Codes(Report<Report.PrintBarcodes>(f)));
        }

        [Fact]
        public void Two_column_labels_print_a_queued_label_that_has_no_partner()
        {
            // Sets up a POS code and one item, TC01, for a single label of print type T33X35A.
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values('TCP',@p0)", Fixture.Db, Fixture.Firm);
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,BarCode,BarCode_Print,Rate,POS_Code,Firm) values('TC01','ITEM TC01','TC01','TC01',15,'TCP',@p0)", Fixture.Db, Fixture.Firm);
            // One queued label with an odd ID: it starts a label row of its own.
            foreach (var c in new[] { "TCA", "TCB" })
                db.Execute("insert into AUTO_SUBITEM(Code,Description,BarCode,BarCode_Print,MRP,SaleRate,BBD,VPRINT,Firm) values(@p0,'ITEM',@p0,@p0,20,15,'','1',@p1)", Fixture.Db, c, Fixture.Firm);
            // Removes every queued label of the firm with an even ID, including any rows left by
            // earlier runs, so only odd-ID labels stay queued.
            db.Execute("delete from AUTO_SUBITEM where ID%2=0 and Firm=@p0", Fixture.Db, Fixture.Firm);
            var f = Open<BarCodePrinting>(s => { Set(s, "cmbPOS", "TCP"); Set(s, "textBox1", "TC01"); Set(s, "txtQty", "1"); Set(s, "cmbPrintType", "T33X35A"); });
            // Codes here reads the Column1 column, and Assert.Single requires the report table to
            // hold exactly one row.
            Assert.Single(Codes(Report<Report.PrintBarcodes>(f), "Column1"));
        }

        [Fact]
        public void Bar_code_printing_refuses_a_missing_quantity()
        {
            // Open clicks btnOk with an empty quantity; the refusal text is read back through
            // Ui.TakeMessages.
            var f = Open<BarCodePrinting>(s => { Set(s, "textBox1", "BC01"); Set(s, "txtQty", ""); });
            Assert.Contains("Enter the number of labels", Ui.TakeMessages());
            // No Print_Barcodes viewer may be open after the refusal.
            Assert.Empty(Ui.Run(() => Application.OpenForms.OfType<Report.Print_Barcodes>().ToList()));
            // Report is not called in this test, so the screen is closed here.
            Ui.Close(f);
        }

        [Fact]
        public void Wastage_and_purchase_order_prints_show_the_chosen_reference()
        {
            Location("WPL1");
            // Wastage rows name their location in POS_Code, and purchase orders in Location.
            db.Execute("insert into APOS_Wastage(POS_Code,Reference_No,Date,WSTATUS,Session,Firm) values('WPL1','W1',@p0,'Saved',@p1,@p2)", Fixture.Db, Day, Fixture.Session, Fixture.Firm);
            db.Execute("insert into APOS_PurchaseOrder(Location,Reference_No,Session,Firm) values('WPL1','PO1',@p0,@p1)", Fixture.Db, Fixture.Session, Fixture.Firm);
            // The before action passes session and firm through SSFDATA ahead of Show.
            var f = Open<WastageReport>(s => { Set(s, "cmbLocation", "WPL1"); Set(s, "cmbRefNo", "W1"); }, before: s => s.SSFDATA(Fixture.Session, Fixture.Firm));
            Assert.Equal(new[] { "W1" }, Codes(Report<Report.WastageReportForm>(f), "Reference_No"));
            // This screen's button is named btnOK, with a capital K, and it also takes session and
            // firm through SSFDATA before Show.
            var g = Open<PurchaseOrderReport>(s => { Set(s, "cmbLocation", "WPL1"); Set(s, "cmbRefNo", "PO1"); }, "btnOK", s => s.SSFDATA(Fixture.Session, Fixture.Firm));
            Assert.Equal(new[] { "PO1" }, Codes(Report<Report.PurchaseOrderForm>(g), "Reference_No"));

            // For a firm with one location, each screen lists that location's references on opening.
            db.Execute("insert into APOS_DefaultLocation(Location,Firm) values('WPL9','WP FIRM')");
            // WPL9 is the only location registered for WP FIRM, and each table gets one reference
            // there: W9 and PO9.
            db.Execute("insert into APOS_Wastage(POS_Code,Reference_No,Date,WSTATUS,Session,Firm) values('WPL9','W9',@p0,'Saved',@p1,'WP FIRM')", Fixture.Db, Day, Fixture.Session);
            db.Execute("insert into APOS_PurchaseOrder(Location,Reference_No,Session,Firm) values('WPL9','PO9',@p0,'WP FIRM')", Fixture.Db, Fixture.Session);
            // Only SSFDATA and Show run, with no owner and no click; whatever cmbRefNo holds comes
            // from opening the screen.
            var w = Ui.Run(() => { var x = new WastageReport(); x.SSFDATA(Fixture.Session, "WP FIRM"); x.Show(); return x; });
            var p = Ui.Run(() => { var x = new PurchaseOrderReport(); x.SSFDATA(Fixture.Session, "WP FIRM"); x.Show(); return x; });
            foreach (var t in new[] { Tuple.Create((Form)w, "W9"), Tuple.Create((Form)p, "PO9") })
            {
                var refs = Ui.Find<ComboBox>(t.Item1, "cmbRefNo");
                // GetItemText returns each item's displayed text, so the comparison works whether
                // the items are strings or bound rows; exactly one entry is expected per screen.
                Assert.Equal(new[] { t.Item2 }, Ui.Run(() => refs.Items.Cast<object>().Select(refs.GetItemText).ToArray()));
                Ui.Close(t.Item1);
            }
        }

        [Fact]
        public void Transfer_register_lists_the_transfers_of_the_period_and_the_slip_one_reference()
        {
            Location("TRL1");
            // TR1 and TR2 fall on Day, while TR3 is dated nine days later, outside the one-day
            // period.
            foreach (var t in new[] { Tuple.Create("TR1", "TI01", Day), Tuple.Create("TR2", "TI02", Day), Tuple.Create("TR3", "TI03", Day.AddDays(9)) })
                db.Execute("insert into APOS_Transfer_Internal(From_Location,To_Location,Reference_No,Date,Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Session,Firm) values('TRL1','TRL2',@p0,@p1,@p2,'ITEM','PCS',5,1,5,@p3,@p4)",
                    Fixture.Db, t.Item1, t.Item3, t.Item2, Fixture.Session, Fixture.Firm);
            var f = Open<TransactionRegister>(s => Set(s, "cmbLocation", "TRL1"));
            // TI03 belongs to TR3 and so falls outside the period.
            Assert.Equal(new[] { "TI01", "TI02" }, Codes(Report<Report.TIRegForm>(f)));
            // The same screen type is opened again; picking reference TR2 and pressing btnSlip
            // opens the TransferInternalForm slip instead of the register.
            var g = Open<TransactionRegister>(s => { Set(s, "cmbLocation", "TRL1"); Set(s, "cmbRefNo", "TR2"); }, "btnSlip");
            Assert.Equal(new[] { "TI02" }, Codes(Report<Report.TransferInternalForm>(g)));
        }

        /// <summary>
        /// Writes a bill line of quantity 2 at rate 25, net 50, for customer CU1 on Day, with the
        /// status given.
        /// </summary>
        void Bill(string bill, string code, string desc, string pos, string status)
        {
            db.Execute("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,Rate,NetAmount,POS_Code,Date,Bill_Status,Cust_Code,Session,Firm) values('1',@p0,@p1,@p2,2,25,50,@p3,@p4,@p5,'CU1',@p6,@p7)",
                Fixture.Db, bill, code, desc, pos, Day, status, Fixture.Session, Fixture.Firm);
        }

        [Fact]
        public void Group_category_and_set_item_sale_screens_show_the_days_sales()
        {
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm) values('GSP',@p0)", Fixture.Db, Fixture.Firm);
            // The purchase master row gives GS01 group GSG and category GSC at location GSL with
            // nothing on hand.
            Item("GS01", "GSL", 0, "GSG", "GSC");
            db.Execute("insert into APOS_Item_Master(Item_Code,Description,Item_Group,Item_Category,Rate,POS_Code,Firm) values('GS01','ITEM GS01','GSG','GSC',25,'GSP',@p0)", Fixture.Db, Fixture.Firm);
            // Ties set GSET to child code GC01, whose name equals the bills' description ITEM
            // GS01, while no bill carries the code GC01.
            db.Execute("insert into AUTO_CHILDITEM(CD,Type,Child_ItemCode,Child_Item,POS_Code,Firm) values('GSET','S','GC01','ITEM GS01','GSP',@p0)", Fixture.Db, Fixture.Firm);
            // GSB1 is saved and GSB2 cancelled, both for the same item and amount.
            Bill("GSB1", "GS01", "ITEM GS01", "GSP", "Saved"); Bill("GSB2", "GS01", "ITEM GS01", "GSP", "Cancelled");

            var f = Open<DailyGroupWiseItemReport>(s => { Set(s, "cmbPOS", "GSP"); Set(s, "cmbGroup", "GSG"); }, "btnOK");
            // Item codes come from column Expr1, and a single GS01 entry is expected although two
            // bills carry the item.
            Assert.Equal(new[] { "GS01" }, Codes(Report<Report.GroupWiseReportForm>(f), "Expr1"));
            // The category GSC and rate 25 both match the seeded item.
            var g = Open<CategorySale>(s => { Set(s, "cmbPOS", "GSP"); Set(s, "cmbCategory", "GSC"); Set(s, "cmbRate", "25"); });
            Assert.Equal(new[] { "GS01" }, Codes(Report<Report.CategorySaleForm>(g)));
            // A set range of GSET to GSET on StockReportCriteria, opened with btnSetSale.
            var h = Open<StockReportCriteria>(s => { Set(s, "cmbPOS", "GSP"); Set(s, "cmbFrmCode", "GSET"); Set(s, "cmbToCode", "GSET"); }, "btnSetSale");
            // The set item sale counts every bill line of the set's child items, whatever the bill's status.
            Assert.Equal(new[] { "GC01", "GC01" }, Codes(Report<Report.CHILDITEMSET>(h), "Child_ItemCode"));
        }

        [Fact]
        public void Item_lists_show_the_items_of_the_supplier_and_category_range()
        {
            Location("ILL1");
            db.Execute("insert into APOS_Supplier_Master(Supplier_Code,Supplier_Name) values('ISUP','SUPPLIER')");
            Item("IL01", "ILL1", 1, "G1", "ICA"); Item("IL02", "ILL1", 1, "G1", "ICB");
            // The update has no Firm condition, so it sets the supplier of IL01 rows in every
            // firm.
            db.Execute("update APOS_PurchaseMaster set Supplier_Code='ISUP' where Item_Code='IL01'");
            foreach (var c in new[] { Tuple.Create("IL01", "ICA"), Tuple.Create("IL02", "ICB") })
                db.Execute("insert into APOS_Item_Master(Item_Code,Description,Item_Category,Location,POS_Code,Firm) values(@p0,'ITEM',@p1,'ILL1','ILP',@p2)", Fixture.Db, c.Item1, c.Item2, Fixture.Firm);
            // DATAFM takes the firm first and the session second, the reverse of SSFDATA and
            // CATDATA.
            var f = Open<SupplierWiseItem>(s => { Set(s, "cmbLocation", "ILL1"); Set(s, "txtFromSupplier", "ISUP"); Set(s, "txtToSupplier", "ISUP"); }, before: s => s.DATAFM(Fixture.Firm, Fixture.Session));
            // This report names the item code column PMICode; IL02 has no supplier and drops out.
            Assert.Equal(new[] { "IL01" }, Codes(Report<Report.SupplierItemListForm>(f), "PMICode"));
            // The category range ICB to ICB keeps IL02 only.
            var g = Open<CATEGORYITEMLISTIMAGE>(s => { Set(s, "cmbLocation", "ILL1"); Set(s, "txtFromCategory", "ICB"); Set(s, "txtToCategory", "ICB"); }, before: s => s.CATDATA(Fixture.Session, Fixture.Firm));
            Assert.Equal(new[] { "IL02" }, Codes(Report<Report.CATEGORYITEMLISTIMAGEFORM>(g)));
        }
    }
}
