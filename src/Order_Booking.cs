using System;
using System.Data;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Goods Order (AdminLogin "OB-Order Booking" opens it as an MDI child of Login): an order or
    /// estimate of the till for a customer, its items at the till's rate and tax, the delivery
    /// date, the advance and the messages. Save writes APOS_OrderBooking lines, the APOS_OrderPrint
    /// row and the customer's APOS_CustOrder row under the next number of the till's
    /// 'O-Order Booking' series, as ReOrderForm reads them. An order moves no stock.
    /// </summary>
    public partial class Order_Booking : Form
    {
        string subitemclass;
        string firm, session, date;
        DataTable lines;

        public Order_Booking()
        {
            InitializeComponent();
        }

        public void PassValue(string code)
        {
            txtCustCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtCode.Text = code;
        }

        public void SubItemValue(string iclass)
        {
            subitemclass = iclass;
        }

        private void Order_Booking_Load(object sender, EventArgs e)
        {
            try
            {
                // Firm, session and the working date come from the MDI parent, so the form must be
                // opened as an MDI child.
                ReportCriteria.Title(MdiParent, out firm, out session, out date);
                ReportCriteria.Dates(date, dateDelivery);
                // The 1=0 filter returns no rows, only the APOS_OrderBooking columns, so the grid
                // starts empty with the shape Save inserts.
                lines = SaleEntry.Query("select Item_Code,Item_Description,Quantity,Rate,Item_Rate,SubTotal,Discount_Percentage,Discount,VAT_Percentage,VAT,Taxable_Amt,NonTax_Amt,NetAmount from APOS_OrderBooking where 1=0");
                SaleEntry.Bind(dataGridView1, lines);
                cmbOrderType.SelectedIndex = 0;
                CriteriaTitle.FillPOS(cmbPOS, firm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pbCustHelp_Click(object sender, EventArgs e)
        {
            Help("Order Booking");
        }

        private void pbItemHelp_Click(object sender, EventArgs e)
        {
            Help("Item Code");
        }

        /// <summary>Opens the lookup list (ListofUser) under the caption it answers to; the pick comes back through PassValue or PassValue1.</summary>
        private void Help(string text)
        {
            ListofUser list = new ListofUser(this);
            list.TXTData(text, cmbPOS, firm);
            list.Owner = this;
            list.Show();
        }

        /// <summary>A line of the till's item at its rate and tax for the quantity.</summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A quantity of zero or less is refused before the item is looked up.
            if (numericUpDown3.Value <= 0)
            {
                MessageBox.Show("Quantity Shouldn't Empty");
                numericUpDown3.Focus();
                return;
            }
            DataRow line = lines.NewRow();
            // When ItemLine returns false the row is never added, so no partial line enters the
            // table.
            if (!SaleEntry.ItemLine(line, txtCode.Text.Trim(), numericUpDown3.Value, cmbPOS.Text))
            {
                MessageBox.Show("Item Code either doesn't Exist or not Active");
                txtCode.Focus();
                return;
            }
            lines.Rows.Add(line);
            // The total is summed again over every line, not carried forward from the last add.
            txtNAmount.Text = SaleEntry.Sum(lines, "NetAmount").ToString("0.00");
            txtCode.Text = "";
            txtCode.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lines == null || lines.Rows.Count == 0)
            {
                MessageBox.Show("Must be one item in data grid");
                return;
            }
            try
            {
                string no = SaleEntry.TakeNo(cmbPOS.Text, "O-Order Booking", session, firm);
                // An empty number means the till has no 'O-Order Booking' series; nothing is
                // written.
                if (no == "")
                {
                    MessageBox.Show("Order No. doesn't Exist. Please define Order No");
                    return;
                }
                decimal advance;
                // A blank or unreadable advance is saved as 0 without a message.
                decimal.TryParse(txtAdvance.Text.Trim(), out advance);
                // The order date is the session's working date, not the clock; the delivery date
                // comes from the picker.
                DateTime day = Convert.ToDateTime(date);
                foreach (DataRow r in lines.Rows)
                    SaleEntry.Insert("APOS_OrderBooking", r, "Order_No", no, "Date", day, "POS_Code", cmbPOS.Text, "Firm", firm);
                // Service charge is always saved as zero on an order.
                SaleEntry.Insert("APOS_OrderPrint", null, "Order_No", no, "Order_Type", cmbOrderType.Text, "Discount", SaleEntry.Sum(lines, "Discount"), "VAT", SaleEntry.Sum(lines, "VAT"),
                    "Amount", SaleEntry.Sum(lines, "NetAmount"), "Advance_Amt", advance, "Service_ChargePer", 0m, "Service_ChargeAmt", 0m, "Delivery_Message", txtDelivery.Text.Trim(),
                    "Billing_Instruction", txtInstruction.Text.Trim(), "POS_Code", cmbPOS.Text, "Location", SaleEntry.Location(cmbPOS.Text, firm), "Session", session, "Firm", firm);
                // An unknown customer code still saves the order, with empty name, address and
                // mobile.
                DataTable cust = SaleEntry.Query("select Cust_Name,Cust_Address,Cust_MobileNo from APOS_Customer where Cust_Code=@Cust_Code", "@Cust_Code", txtCustCode.Text.Trim());
                SaleEntry.Insert("APOS_CustOrder", null, "Order_No", no, "Cust_Name", cust.Rows.Count > 0 ? cust.Rows[0]["Cust_Name"] : "",
                    "Address", cust.Rows.Count > 0 ? cust.Rows[0]["Cust_Address"] : "", "Mobile_No", cust.Rows.Count > 0 ? cust.Rows[0]["Cust_MobileNo"] : "",
                    "OB_Date", day, "OB_Time", DateTime.Now.ToString("hh:mm:ss tt"), "OD_Date", dateDelivery.Value.Date, "POS_Code", cmbPOS.Text);
                // Lines are cleared only after all three writes; an exception leaves them in the
                // grid.
                lines.Clear();
                txtNAmount.Text = "0.00";
                txtOrderNo.Text = no;
                MessageBox.Show("Record Saved Successfully");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
