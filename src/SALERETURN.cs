/*
 * Records the return of goods against one paid bill of a chosen till. Load reads firm, session and
 * date from the MDI parent. Choosing a till sets defloc and lists its paid bills, and that in turn
 * loads the picked bill into `bill` and resets `lines` to an empty copy of its columns. Add copies
 * a bill line into `lines` for the quantity typed, and Save numbers the return and writes every
 * line plus one header row. Every query and insert filters on these fields, so the order Load,
 * till, bill, Add, Save matters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Sale Return (AdminLogin "SR-Sale Return" opens it as an MDI child of Login): goods a customer
    /// brings back from a paid bill of the till. The bill's lines are listed; a line's code and the
    /// quantity returned add a return line in proportion to the bill's. Save writes the return as
    /// APOS_Credit lines and its APOS_CreditPrint row, as SALERETURNFORM, ReturnSaleForm,
    /// SaleReturnCancelFrom, ItemSaleReturnForm and the day end (ASCREDIT) read them, under the next
    /// number of the till's 'S-Sale Return' series, and brings the goods back into stock.
    /// </summary>
    public partial class SALERETURN : Form
    {
        string sname;
        string cashier;
        /// <summary>
        /// firm, session and date are set once at Load. defloc is the selected till's location and
        /// stays null until a till is chosen.
        /// </summary>
        string firm, session, date, defloc;
        /// <summary>
        /// bill holds the picked bill's lines as read. lines is a schema clone of it holding the
        /// return being built, so a row's ItemArray can be copied straight across.
        /// </summary>
        DataTable bill, lines;

        public SALERETURN()
        {
            InitializeComponent();
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            // A null or empty name becomes "Admin", which Save writes as Sale_Person.
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }

        private void SALERETURN_Load(object sender, EventArgs e)
        {
            try
            {
                // Must succeed first, since later queries filter on firm and session; if it
                // throws, they stay null and the catch only shows the message.
                ReportCriteria.Title(MdiParent, out firm, out session, out date);
                CriteriaTitle.Fill(cmbSMode, "select Description from APOS_Settlement_Master", firm);
                CriteriaTitle.FillPOS(cmbPOS, firm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The till's location and its paid bills.</summary>
        private void cmbPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                defloc = SaleEntry.Location(cmbPOS.Text, firm);
                cmbBillNo.Items.Clear();
                foreach (DataRow r in SaleEntry.Query("select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Paid' and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No",
                    "@POS_Code", cmbPOS.Text, "@Location", defloc, "@Session", session, "@Firm", firm).Rows)
                    cmbBillNo.Items.Add(r["Bill_No"].ToString());
                // Called directly so the customer, both grids and the net amount are reset for the
                // new till's bill list.
                cmbBillNo_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The lines and the customer of the bill picked; the return starts empty.</summary>
        private void cmbBillNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both queries share these five parameter pairs, so the lines and the customer
                // match on the same bill, till, location, session and firm.
                object[] keys = { "@Bill_No", cmbBillNo.Text, "@POS_Code", cmbPOS.Text, "@Location", defloc, "@Session", session, "@Firm", firm };
                bill = SaleEntry.Query("select Item_Code,Item_Description,Quantity,Rate,NetAmount,Item_Rate,MRP,SubTotal,Discount_Percentage,Discount,VAT_Percentage,VAT,Taxable_Amt,NonTax_Amt,Tax_Code,VT,VT_Value,ST,ST_Value,CessPer,CessAmt,Other_Tax,Sales_Tax " +
                    "from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", keys);
                DataTable cust = SaleEntry.Query("select Cust_Code from APOS_CustBill where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm", keys);
                // A bill with no APOS_CustBill row leaves the customer blank, and that blank is
                // saved on every return row.
                txtCustCode.Text = cust.Rows.Count > 0 ? cust.Rows[0]["Cust_Code"].ToString() : "";
                // Clone copies columns only, so any return lines already added are dropped
                // whenever the bill changes.
                lines = bill.Clone();
                SaleEntry.Bind(dataGridView1, bill);
                SaleEntry.Bind(dataGridView2, lines);
                txtNAmount.Text = "0.00";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>A double click on a line of the bill takes its code for Add.</summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            txtCode.Text = dataGridView1.Rows[e.RowIndex].Cells["Item_Code"].Value.ToString();
            numericUpDown3.Focus();
        }

        /// <summary>The quantity returned of the bill's line of that code, its amounts in proportion to the bill's.</summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataRow sold = null;
            // With no bill loaded the loop is skipped and the not-found message follows. If the
            // bill holds the code on several lines, the last one is used.
            if (bill != null)
                foreach (DataRow r in bill.Rows)
                    if (r["Item_Code"].ToString() == txtCode.Text.Trim()) sold = r;
            if (sold == null)
            {
                MessageBox.Show("Item Code not found in Selected Bill No.");
                txtCode.Focus();
                return;
            }
            if (numericUpDown3.Value <= 0)
            {
                MessageBox.Show("Quantity Shouldn't Empty");
                numericUpDown3.Focus();
                return;
            }
            DataRow line = lines.NewRow();
            // Works because lines was cloned from bill, so the columns line up by position.
            line.ItemArray = sold.ItemArray;
            // The copied row starts with the bill line's full values; Scale is given the quantity
            // being returned.
            SaleEntry.Scale(line, numericUpDown3.Value);
            // Adding the same code twice gives two rows, not one merged row.
            lines.Rows.Add(line);
            // Recomputed over all return lines on each Add, so it always equals the grid's total.
            txtNAmount.Text = SaleEntry.Sum(lines, "NetAmount").ToString("0.00");
            txtCode.Text = "";
            txtCode.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // lines is null until a bill has been loaded.
            if (lines == null || lines.Rows.Count == 0)
            {
                MessageBox.Show("Must be one item in data grid");
                return;
            }
            try
            {
                string no = SaleEntry.TakeNo(cmbPOS.Text, "S-Sale Return", session, firm);
                // An empty number means the till has no 'S-Sale Return' series, and the save stops
                // before anything is written.
                if (no == "")
                {
                    MessageBox.Show("Sale Return Bill No. doesn't Exist. Please define Sale Return Bill No");
                    return;
                }
                // The return is dated by the session date from Load, not by the clock; only
                // Billing_Time uses DateTime.Now.
                DateTime day = Convert.ToDateTime(date);
                foreach (DataRow r in lines.Rows)
                {
                    SaleEntry.Insert("APOS_Credit", r, "Bill_No", no, "Bill_Status", "Paid", "Cust_Code", txtCustCode.Text, "Date", day,
                        "Location", defloc, "POS_Code", cmbPOS.Text, "Session", session, "Firm", firm);
                    // TakeStock is given the negated returned quantity and the till's location.
                    SaleEntry.TakeStock(r, -Convert.ToDecimal(r["Quantity"]), defloc, firm);
                }
                decimal amount = SaleEntry.Sum(lines, "NetAmount");
                // Header totals sum the same columns of lines. Amount, Sett_BillAmt and Tender_Amt
                // all equal the net amount while balance, rounding, discounts and freight are
                // zero, so lines of 120.50 and 79.50 give 200.00 in each. OInvoice keeps the
                // original bill number.
                SaleEntry.Insert("APOS_CreditPrint", null, "Bill_No", no, "SubTotal", SaleEntry.Sum(lines, "SubTotal"), "Discount", SaleEntry.Sum(lines, "Discount"),
                    "VAT", SaleEntry.Sum(lines, "VAT"), "Taxable_Amt", SaleEntry.Sum(lines, "Taxable_Amt"), "NonTax_Amt", SaleEntry.Sum(lines, "NonTax_Amt"),
                    "Amount", amount, "Sett_Mode", cmbSMode.Text, "Sett_BillAmt", amount, "Tender_Amt", amount, "Bal_Amt", 0m, "Round_Value", 0m,
                    "Special_DiscAmt", 0m, "PointAmt_Discount", 0m, "Freight", 0m, "Bill_Status", "Paid", "Billing_Time", DateTime.Now.ToString("hh:mm:ss tt"),
                    "Cust_Code", txtCustCode.Text, "Date", day, "OInvoice", cmbBillNo.Text, "Sale_Person", cashier, "POS_Code", cmbPOS.Text, "Session", session, "Firm", firm);
                // Emptying lines clears the return grid so the same lines cannot be saved twice;
                // bill stays loaded for a further return.
                lines.Clear();
                txtNAmount.Text = "0.00";
                txtBillNo.Text = no;
                MessageBox.Show("Record Saved Successfully");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only OK closes the form; Cancel leaves it open with its data.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
