/*
 * Edits one pending bill of a till in memory, then rewrites it in the database. Loading sets firm,
 * session and date and fills the till list. Picking a till sets its location and lists its pending
 * bills. Picking a bill loads its lines, its print row and its customer into lines, print and
 * custcode. Add changes only the in-memory lines, so nothing is written until Save. Save keys
 * every statement on cmbBillNo, cmbPOS, defloc, session and firm through Keys and where, so the
 * till and bill must still be selected.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Bill Modify (AdminLogin "BE-Bill Edit" opens it as an MDI child of Login): the lines of a
    /// pending bill of the till changed before it is settled. A code and a quantity set that line's
    /// quantity (its amounts in proportion; 0 drops it) or add the till's item at its rate and tax.
    /// Save keeps the bill as it was in APOS_BillModify / APOS_BillModifyPrint under the next
    /// number of the till's "Bill Modify" series, as BillModifyForm reads them, writes the new lines
    /// in APOS_Billing and their totals in APOS_BillPrint with the modification's date, person and
    /// time, and moves the stock: the bill's old lines come back (SP_MANAGEBBMQOH, as a
    /// cancellation returns them), the new ones leave (SP_MANAGEQOH).
    /// </summary>
    public partial class BillModify : Form
    {
        string sname;
        string cashier;
        string subitemclass;
        /// <summary>
        /// firm, session and date come from ReportCriteria.Title on load, defloc is the till's
        /// location set on each till change, and custcode is the bill's customer as loaded,
        /// compared at Save.
        /// </summary>
        string firm, session, date, defloc, custcode;
        /// <summary>
        /// Working copy of the bill's APOS_Billing rows; Add edits it and Save writes it back in
        /// its row order.
        /// </summary>
        DataTable lines;
        /// <summary>
        /// The bill's APOS_BillPrint row, or null when no bill matches; null blocks Add, and its
        /// columns are copied onto each new line.
        /// </summary>
        DataRow print;

        public BillModify()
        {
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            txtCustCode.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            txtCode.Text = code;
        }

        public void PassPartyBillCode(string code)
        {
            txtCustCode.Text = code;
        }

        public void SubItemValue(string iclass)
        {
            subitemclass = iclass;
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            // An empty or null name records the change as made by "Admin".
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }

        private void BillModify_Load(object sender, EventArgs e)
        {
            try
            {
                // firm, session and date scope every query and the voucher series, so they must be
                // set before a till is picked.
                ReportCriteria.Title(MdiParent, out firm, out session, out date);
                CriteriaTitle.FillPOS(cmbPOS, firm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        object[] Keys(params object[] more)
        {
            return new object[] { "@Bill_No", cmbBillNo.Text, "@POS_Code", cmbPOS.Text, "@Location", defloc, "@Session", session, "@Firm", firm }.Concat(more).ToArray();
        }

        /// <summary>
        /// Bill_No, POS_Code, Location, Session and Firm together pick out one bill; the parameter
        /// names here must match those in Keys.
        /// </summary>
        const string where = " where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";

        /// <summary>The till's location and its pending bills.</summary>
        private void cmbPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // defloc is set first because the bill query below and every Keys call use it as
                // @Location.
                defloc = SaleEntry.Location(cmbPOS.Text, firm);
                cmbBillNo.Items.Clear();
                foreach (DataRow r in SaleEntry.Query("select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No",
                    "@POS_Code", cmbPOS.Text, "@Location", defloc, "@Session", session, "@Firm", firm).Rows)
                    cmbBillNo.Items.Add(r["Bill_No"].ToString());
                // Called directly so the lines, print row, customer and total are reloaded for the
                // new till rather than left from the last one.
                cmbBillNo_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The lines and the customer of the bill picked.</summary>
        private void cmbBillNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // select * gives each row all of APOS_Billing's columns when SaleEntry.Insert
                // writes it at Save.
                lines = SaleEntry.Query("select * from APOS_Billing" + where, Keys());
                DataTable bp = SaleEntry.Query("select Bill_No,POS_Code,Date,Bill_Status,Location,Session,Firm from APOS_BillPrint" + where, Keys());
                print = bp.Rows.Count > 0 ? bp.Rows[0] : null;
                DataTable cust = SaleEntry.Query("select Cust_Code from APOS_CustBill" + where, Keys());
                custcode = cust.Rows.Count > 0 ? cust.Rows[0]["Cust_Code"].ToString() : "";
                txtCustCode.Text = custcode;
                SaleEntry.Bind(dataGridView1, lines);
                txtNAmount.Text = SaleEntry.Sum(lines, "NetAmount").ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pbCustHelp_Click(object sender, EventArgs e)
        {
            Help("Customer Code for Bill Modify");
        }

        private void pbItemHelp_Click(object sender, EventArgs e)
        {
            Help("Item Code for Bill Modify");
        }

        /// <summary>Opens the lookup list (ListofUser) under the caption it answers to; the pick comes back through PassValue or PassValue1.</summary>
        private void Help(string text)
        {
            ListofUser list = new ListofUser(this);
            list.TXTData(text, cmbPOS, firm);
            list.Owner = this;
            list.Show();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (print == null)
            {
                MessageBox.Show("Please Select Bill No.");
                return;
            }
            DataRow line = null;
            // Exact match on the trimmed code; if several lines share it, the last one found is
            // the one changed.
            foreach (DataRow r in lines.Rows)
                if (r["Item_Code"].ToString() == txtCode.Text.Trim()) line = r;
            // An existing line at quantity 0 is removed and any other quantity rescales it; a code
            // not yet on the bill needs a positive quantity.
            if (line != null && numericUpDown3.Value == 0)
            {
                lines.Rows.Remove(line);
            }
            else if (line != null)
            {
                SaleEntry.Scale(line, numericUpDown3.Value);
            }
            else
            {
                if (numericUpDown3.Value <= 0)
                {
                    MessageBox.Show("Quantity Shouldn't Empty");
                    numericUpDown3.Focus();
                    return;
                }
                line = lines.NewRow();
                // ItemLine fills the new row for the code at the given quantity and returns false
                // when the code is missing or not active.
                if (!SaleEntry.ItemLine(line, txtCode.Text.Trim(), numericUpDown3.Value, cmbPOS.Text))
                {
                    MessageBox.Show("Item Code either doesn't Exist or not Active");
                    txtCode.Focus();
                    return;
                }
                // Runs after ItemLine so the bill's Bill_No, POS_Code, Date, Bill_Status,
                // Location, Session and Firm overwrite the row's, which puts the new line under
                // the same where key at Save.
                foreach (DataColumn c in print.Table.Columns) line[c.ColumnName] = print[c];
                lines.Rows.Add(line);
            }
            // Recomputed from every line after any change, e.g. lines of 50.00 and 25.50 show
            // 75.50.
            txtNAmount.Text = SaleEntry.Sum(lines, "NetAmount").ToString("0.00");
            txtCode.Text = "";
            txtCode.Focus();
        }

        /// <summary>The next number of the till's "Bill Modify" series (Create Series), taken as Bill Operation takes its voucher numbers.</summary>
        private string VOUCHER()
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            using (SqlConnection con = new SqlConnection(dlac.SqlCon.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand("GETVOUCHERCURRSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Bill Modify");
                cmd.Parameters.AddWithValue("@Transaction_Location", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // The next number comes back in this output parameter, sized to 30 characters.
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30).Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                return cmd.Parameters["@CurrNo"].Value.ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A bill cannot be saved with every line dropped; at least one line must remain.
            if (lines == null || lines.Rows.Count == 0)
            {
                MessageBox.Show("Must be one item in data grid");
                return;
            }
            try
            {
                // The number is taken before any write, so a failure here leaves the bill
                // untouched.
                string voucher = VOUCHER();
                // The session date from Title, used both as the modification date in
                // APOS_BillModifyPrint and as BillModify_Date in APOS_BillPrint.
                DateTime day = Convert.ToDateTime(date);
                string bm = "Bill_No,CessAmt,CessPer,Discount,Discount_Percentage,Firm,Item_Code,Item_Description,Item_Rate,MRP,NetAmount,NonTax_Amt,POS_Code,Quantity,Rate,Session,ST,ST_Value,SubTotal,Tax_Code,Taxable_Amt,VAT,VAT_Percentage,VT,VT_Value";
                // Copies the lines as still stored, not the edited ones, so this must run before
                // the delete below; one column list serves both insert and select so values land
                // in matching columns.
                SaleEntry.Execute("insert into APOS_BillModify(BMVoucher," + bm + ") select @BMVoucher," + bm + " from APOS_Billing" + where, Keys("@BMVoucher", voucher));
                string bmp = "Amount,Bill_No,Bill_Status,Billing_Time,BillModify_Date,BillModify_Person,BillModify_Time,Cust_Code,Date,Discount,Firm,NonTax_Amt,POS_Code,Round_Value,Sale_Person,Session,Sett_Mode,Special_DiscAmt,ST_Value,SubTotal,Taxable_Amt,VAT,VT_Value";
                // Snapshots the bill's APOS_BillPrint row likewise, before its totals are
                // overwritten further down.
                SaleEntry.Execute("insert into APOS_BillModifyPrint(BPMVoucher,BPModifyDate," + bmp + ") select @BPMVoucher,@BPModifyDate," + bmp + " from APOS_BillPrint" + where, Keys("@BPMVoucher", voucher, "@BPModifyDate", day));
                // Actions 1, 2 and 3 run in that order with the same bill keys, after the
                // snapshots and before the old lines are deleted.
                foreach (string action in new[] { "1", "2", "3" })
                    SaleEntry.Procedure("SP_MANAGEBBMQOH", "@Action", action, "@Bill_No", cmbBillNo.Text, "@POS_Code", cmbPOS.Text, "@Location", defloc, "@Session", session, "@Firm", firm);
                SaleEntry.Execute("delete from APOS_Billing" + where, Keys());
                // Lines are renumbered from 1 in grid order, so dropping the second of three
                // leaves S_No 1 and 2.
                int sno = 1;
                foreach (DataRow r in lines.Rows)
                {
                    r["S_No"] = (sno++).ToString();
                    // Every line takes the customer code in the text box, which may differ from
                    // the one loaded.
                    r["Cust_Code"] = txtCustCode.Text.Trim();
                    SaleEntry.Insert("APOS_Billing", r);
                    // Stock goes out per line at its saved quantity, e.g. a line scaled from 3 to
                    // 2 takes 2.
                    SaleEntry.TakeStock(r, Convert.ToDecimal(r["Quantity"]), defloc, firm);
                }
                // Header totals are sums over the saved lines, Amount being the sum of NetAmount;
                // the time is a 12-hour string such as 03:07:09 PM.
                SaleEntry.Execute("update APOS_BillPrint set SubTotal=@SubTotal,Amount=@Amount,Discount=@Discount,VAT=@VAT,Taxable_Amt=@Taxable_Amt,NonTax_Amt=@NonTax_Amt,Cust_Code=@Cust_Code," +
                    "BillModify_Date=@BillModify_Date,BillModify_Person=@BillModify_Person,BillModify_Time=@BillModify_Time" + where,
                    Keys("@SubTotal", SaleEntry.Sum(lines, "SubTotal"), "@Amount", SaleEntry.Sum(lines, "NetAmount"), "@Discount", SaleEntry.Sum(lines, "Discount"), "@VAT", SaleEntry.Sum(lines, "VAT"),
                        "@Taxable_Amt", SaleEntry.Sum(lines, "Taxable_Amt"), "@NonTax_Amt", SaleEntry.Sum(lines, "NonTax_Amt"), "@Cust_Code", txtCustCode.Text.Trim(),
                        "@BillModify_Date", day, "@BillModify_Person", cashier, "@BillModify_Time", DateTime.Now.ToString("hh:mm:ss tt")));
                // APOS_CustBill changes only when the code changed; max(Cust_Name) gives NULL when
                // the code is not in APOS_Customer.
                if (txtCustCode.Text.Trim() != custcode)
                    SaleEntry.Execute("update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=(select max(Cust_Name) from APOS_Customer where Cust_Code=@Cust_Code)" + where, Keys("@Cust_Code", txtCustCode.Text.Trim()));
                MessageBox.Show("Record Saved Successfully");
                // Reloads the bill from the database so the grid and custcode show what was saved.
                cmbBillNo_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing discards any Add changes that were not saved.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
