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

        static readonly DateTime Day1 = new DateTime(2026, 4, 5), Day2 = new DateTime(2026, 4, 6), Day3 = new DateTime(2026, 4, 7);

        static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>A bill of one line: the item row in APOS_Billing and the bill row in APOS_BillPrint.</summary>
        void Bill(string pos, string billNo, DateTime date, string item, decimal qty, decimal rate, string cust = "C001", string status = "Billed", decimal cash = -1)
        {
            decimal amount = qty * rate;
            db.Execute("insert into APOS_Billing(S_No,Bill_No,Item_Code,Item_Description,Quantity,Rate,Item_Rate,MRP,SubTotal,NetAmount,POS_Code,Date,Bill_Status,Session,Firm,Cust_Code,ITYPE,Location,Group_Name,Tax_Code,Discount,VAT,VAT_Percentage,Taxable_Amt,NonTax_Amt) " +
                "values('1',@p0,@p1,@p2,@p3,@p4,@p4,@p4,@p5,@p5,@p6,@p7,@p8,@p9,@p10,@p11,'I','MAIN','GRP','GST5',0,0,0,@p5,0)", Fixture.Db,
                billNo, item, "ITEM " + item, qty, rate, amount, pos, date, status, Fixture.Session, Fixture.Firm, cust);
            db.Execute("insert into APOS_BillPrint(Bill_No,SubTotal,Amount,Discount,VAT,POS_Code,Date,Taxable_Amt,NonTax_Amt,Cash,Cust_Credit,Bill_Status,Session,Firm,Cust_Code,Sale_Person,Billing_Time) " +
                "values(@p0,@p1,@p1,0,0,@p2,@p3,@p1,0,@p4,@p5,@p6,@p7,@p8,@p9,'SP1','10:00')", Fixture.Db,
                billNo, amount, pos, date, cash < 0 ? amount : cash, cash < 0 ? 0 : amount - cash, status, Fixture.Session, Fixture.Firm, cust);
        }

        void Pos(string pos)
        {
            db.Execute("insert into APOS_SaleInfo(POS_Code,Firm,Company_Name,Company_Code) values(@p0,@p1,@p1,'CC')", Fixture.Db, pos, Fixture.Firm);
            if (db.Query("select Cust_Code from APOS_Customer where Cust_Code='C001'").Rows.Count == 0)
                db.Execute("insert into APOS_Customer(Cust_Code,Cust_Name,title,Cust_TINNO) values('C001','ASHA','Ms','')");
        }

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
                Control c = f.Controls.Find(name, true).First();
                if (c is DateTimePicker) ((DateTimePicker)c).Value = (DateTime)value;
                else if (c is RadioButton) ((RadioButton)c).Checked = true;
                else if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList) ((ComboBox)c).SelectedItem = value;
                else c.Text = (string)value;
            });
        }

        /// <summary>Presses the screen's button and returns the data tables of the report the viewer of that type shows.</summary>
        static List<DataTable> Show<V>(Form screen) where V : Form
        {
            Ui.Run(() => Click(Ui.Find<Button>(screen, "btnOk")));
            Ui.Pump();
            var tables = Ui.Run(() =>
            {
                V viewer = Application.OpenForms.OfType<V>().Last();
                var crv = (CrystalReportViewer)viewer.Controls.Find("crystalReportViewer1", true).First();
                var doc = (ReportDocument)crv.ReportSource;
                var t = doc == null ? new List<DataTable>() : (List<DataTable>)typeof(ReportDocument).GetField("Tables", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(doc);
                viewer.Close();
                return t;
            });
            if (tables.Count == 0) throw new Exception("no report: " + string.Join(" | ", Ui.TakeMessages()));
            return tables;
        }

        static string[] Col(List<DataTable> tables, string column)
        {
            Assert.NotEmpty(tables);
            return tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void Sale_report_shows_the_bills_of_the_day_or_the_period()
        {
            Pos("SR01");
            Bill("SR01", "SR1", Day1, "I1", 2, 10);
            Bill("SR01", "SR2", Day2, "I2", 1, 30);
            Bill("SR01", "SR3", Day2, "I3", 1, 40, status: "Cancelled");
            Bill("SR01", "SR4", Day3, "I4", 1, 50);
            var f = Open<DailySaleReport>();
            Set(f, "cmbPOS", "SR01");
            Set(f, "dateFRM", Day2);
            Assert.Equal(new[] { "SR2" }, Col(Show<Report.SaleReportForm>(f), "Bill_No"));
            Assert.Empty(Ui.TakeMessages());

            Set(f, "rbtnPeriodically", true);
            Set(f, "dateFRM", Day1);
            Set(f, "dateTO", Day2);
            Set(f, "cmbCustomer", "Without Customer");
            Assert.Equal(new[] { "SR1", "SR2" }, Col(Show<Report.SaleReportFormPD>(f), "Bill_No"));
            Ui.Close(f);
        }
    }
}
