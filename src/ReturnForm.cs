/*
 * Records goods returned to a supplier from one location. Loading reads firm, session and date
 * from the owning window and fills the location and supplier lists. Picking a location shows its
 * next return number, a supplier code fills the supplier name, and an item code, typed or picked
 * in the help list, pulls that location's stock row into the entry boxes. Add checks the entry and
 * copies it into the read-only grid. Save turns each grid row into a return line and a stock-out,
 * then writes one total row. The fields firm, session, date, uom and tax are set by earlier steps
 * and read by later ones.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Return (Goods > Return, through ADMINSUPERLOGIN): goods sent back to a supplier leave a
    /// location's stock. Each line is an APOS_Return row under the location's "Return" series
    /// number, dated the running date, with its amount and tax laid out as in a purchase entry
    /// line, and the return's total an APOS_RTotal row, as the return report, the reference
    /// number help and the day end (ASRETURN) read them.
    /// </summary>
    public partial class ReturnForm : Form
    {
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One connection shared by every query on the form; each command opens it just before
        /// running and closes it right after.
        /// </summary>
        private SqlConnection con;
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataTable dt;
        private ToolTip tooltip = new ToolTip();
        string userlevel;
        string operationaluid;
        string sname;
        string cashier;
        /// <summary>
        /// uom and tax hold the unit and tax code of the item last looked up; btnAdd copies them
        /// into the grid row.
        /// </summary>
        public string session, firm, date, uom = "", tax = "";

        public ReturnForm()
        {
            // The form's own connection copies the connection string made here, so
            // CreateConnection has to run first.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>Item picked in the help list: its description, MRP, cost and tax at the location are filled.</summary>
        public void PassValue(string code, string desc)
        {
            txtCode.Text = code;
            GETITEM();
        }

        /// <summary>
        /// Sets the supplier code; its TextChanged handler then looks up the supplier name.
        /// </summary>
        public void PassValue1(string code, string desc)
        {
            cmbSCode.Text = code;
        }

        /// <summary>
        /// This number is shown only: Save fetches the reference again from the series and
        /// overwrites this text.
        /// </summary>
        public void PassValue2(string code, string desc)
        {
            txtRefNo.Text = code;
        }

        /// <summary>
        /// Must be called before the form loads, because Load reads userlevel to decide whether the
        /// location can be changed.
        /// </summary>
        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

        public void SNMDATA(string snm)
        {
            sname = snm;
            // Falls back to "Admin" when no name was passed, whether null or empty.
            cashier = string.IsNullOrEmpty(sname) ? "Admin" : sname;
        }

        /// <summary>
        /// Firm, session and running date come from the main window's title (ADMINSUPERLOGIN makes
        /// it the owner); the locations and suppliers are listed.
        /// </summary>
        private void ReturnForm_Load(object sender, EventArgs e)
        {
            try
            {
                // If neither an owner nor an MDI parent is set, main is null; the exception is
                // caught below and only its message is shown.
                Form main = Owner ?? MdiParent;
                firm = CriteriaTitle.Firm(main);
                session = CriteriaTitle.Session(main);
                // The running date is the first d/d/d group in the title text, kept as a string;
                // Save later converts it with Convert.ToDateTime under the current culture.
                date = Regex.Match(main.Text, @"(\d+)[/](\d+)[/](\d+)").Value;
                txtDate.Text = date;
                // A user of level "L" keeps whatever location the list selects and cannot pick
                // another.
                cmbPOS.Enabled = userlevel != "L";
                GoodsEntry.Locations(cmbPOS, firm);
                CriteriaTitle.Fill(cmbSCode, "select Supplier_Code from APOS_Supplier_Master order by Supplier_Code", firm);
                ActiveControl = cmbSCode;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Shows the number the next return of the location will take.</summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            txtRefNo.Text = GoodsEntry.Series("GETVOUCHERSERIES", "Return", cmbPOS.Text.Trim(), session, firm);
        }

        /// <summary>
        /// Runs on every change to the text, so each keystroke queries the supplier master; a code
        /// with no match clears the name.
        /// </summary>
        private void cmbSCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                da = new SqlDataAdapter("select Supplier_Name from APOS_Supplier_Master where Supplier_Code=@Supplier_Code", con);
                da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", cmbSCode.Text.Trim());
                dt = new DataTable();
                // Fill opens and closes the closed connection by itself, so no Open call is needed
                // here.
                da.Fill(dt);
                txtSupName.Text = dt.Rows.Count > 0 ? dt.Rows[0]["Supplier_Name"].ToString() : "";
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtCode_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                GETITEM();
            }
        }

        /// <summary>Description, MRP, purchase cost (the rate) and tax of the item's stock row at the location; an unknown code clears them.</summary>
        private void GETITEM()
        {
            try
            {
                // The lookup uses the selected location, so choosing an item before a location
                // searches with an empty location.
                DataRow item = GoodsEntry.StockItem(txtCode.Text.Trim(), cmbPOS.Text.Trim(), firm);
                txtIDesc.Text = item == null ? "" : item["Item_Description"].ToString();
                txtMRP.Text = item == null ? "" : item["MRP"].ToString();
                txtRate.Text = item == null ? "" : item["Purchase_Cost"].ToString();
                uom = item == null ? "" : item["UOM"].ToString();
                tax = item == null ? "" : item["Tax"].ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            decimal rate, mrp;
            // txtIDesc is read-only and only GETITEM fills it, so a non-empty description means
            // uom and tax belong to the item now in txtCode.
            if (string.IsNullOrEmpty(txtIDesc.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Valid Item Code", txtCode);
                txtCode.Focus();
                return;
            }
            if (!decimal.TryParse(txtRate.Text.Trim(), out rate) || rate < 0)
            {
                tooltip.ToolTipTitle = "Invalid";
                tooltip.Show("Please Enter Rate", txtRate);
                txtRate.Focus();
                return;
            }
            if (numericUpDown1.Value <= 0)
            {
                tooltip.ToolTipTitle = "Invalid";
                tooltip.Show("Please Enter Quantity", numericUpDown1);
                numericUpDown1.Focus();
                return;
            }
            // An MRP that fails to parse is stored as 0 and does not block the line.
            decimal.TryParse(txtMRP.Text.Trim(), out mrp);
            // Each cell gets a decimal, which the (decimal) casts in Save depend on. Math.Round
            // uses banker's rounding by default: rate 12.50 × quantity 1.333 = 16.6625 gives an
            // Amount of 16.66.
            dgvRETURN.Rows.Add(txtCode.Text.Trim(), txtIDesc.Text.Trim(), uom, mrp, rate, numericUpDown1.Value, Math.Round(rate * numericUpDown1.Value, 2), tax);
            txtCode.Text = "";
            txtIDesc.Text = "";
            txtMRP.Text = "";
            txtRate.Text = "";
            // uom and tax are not cleared here; the next Add still needs a fresh GETITEM call,
            // which overwrites them.
            numericUpDown1.Value = 0;
            txtCode.Focus();
        }

        /// <summary>
        /// Takes the location's return number and writes the lines, a taxed line (the tax code
        /// carries a rate, e.g. GST12 or IGST18) with its tax split half CGST (VT) and half SGST
        /// (ST) for GST codes, and the total; the quantities leave the location's stock.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cmbPOS.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Select Location", cmbPOS);
                    cmbPOS.Focus();
                }
                else if (string.IsNullOrEmpty(txtRefNo.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Reference No", txtRefNo);
                    txtRefNo.Focus();
                }
                else if (string.IsNullOrEmpty(cmbSCode.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Supplier code should not Empty", cmbSCode);
                    cmbSCode.Focus();
                }
                else if (dgvRETURN.Rows.Count == 0)
                {
                    MessageBox.Show("Must be one item in data grid");
                }
                else
                {
                    string location = cmbPOS.Text.Trim();
                    // The saved reference comes from this second series call, not from the number
                    // shown when the location was picked.
                    txtRefNo.Text = GoodsEntry.Series("GETVOUCHERCURRSERIES", "Return", location, session, firm);
                    string[] columns = { "S_No", "POS_Code", "Reference_No", "Date", "Supplier_Code", "Supplier_Name", "Remark", "Item_Code", "Item_Description", "Unit", "Rate", "Quantity", "Amount", "Tax", "Cal_Vat", "Cal_Amt", "Pur_Cost", "Tax_Amt", "DiscPer", "DiscAmt", "NonTax_Amt", "VT", "VT_Value", "ST", "ST_Value", "MRP", "CessPer", "CessAmt", "RISTATUS", "Session", "Firm" };
                    decimal total = 0;
                    // The grid has AllowUserToAddRows off and is read-only, so every row here came
                    // from btnAdd and holds typed decimal cells.
                    foreach (DataGridViewRow r in dgvRETURN.Rows)
                    {
                        decimal amount = (decimal)r.Cells["Amount"].Value;
                        string taxcode = r.Cells["Tax"].Value.ToString();
                        // The rate is the first run of digits in the tax code. A code with no
                        // digits gives 0 tax, so Tax_Amt is 0 and the whole amount goes to
                        // NonTax_Amt.
                        string pct = Regex.Match(taxcode, @"\d+").Value;
                        decimal taxper = string.IsNullOrEmpty(pct) ? 0 : Convert.ToDecimal(pct);
                        bool igst = taxcode.StartsWith("IGST", StringComparison.OrdinalIgnoreCase);
                        // Example: Amount 100.00 with "GST12" gives taxper 12 and taxamt 12.00. VT
                        // and ST are each "6" with a value of 6, and Cal_Amt is 112.00. With
                        // "IGST18", taxamt is 18.00 and VT and ST are "0" with 0 values.
                        decimal taxamt = Math.Round(amount * taxper / 100, 2);
                        // The values must stay in the same order as columns, because parameters
                        // are matched by index.
                        object[] values = { (r.Index + 1).ToString(), location, txtRefNo.Text.Trim(), Convert.ToDateTime(date), cmbSCode.Text.Trim(), txtSupName.Text.Trim(), txtRemark.Text.Trim(),
                            r.Cells["Item_Code"].Value.ToString(), r.Cells["Item_Description"].Value.ToString(), r.Cells["Unit"].Value.ToString(), r.Cells["Rate"].Value, r.Cells["Quantity"].Value, amount, taxper, taxamt, amount + taxamt,
                            r.Cells["Rate"].Value, taxper > 0 ? amount : 0, 0, 0, taxper > 0 ? 0 : amount, igst ? "0" : (taxper / 2).ToString(), igst ? 0 : taxamt / 2, igst ? "0" : (taxper / 2).ToString(), igst ? 0 : taxamt / 2,
                            r.Cells["MRP"].Value, 0, 0, "Completed", session, firm };
                        // Both the column list and the parameter names come from the one columns
                        // array, so adding a column means adding its value at the same position.
                        cmd = new SqlCommand("insert into APOS_Return(" + string.Join(",", columns) + ") values(@" + string.Join(",@", columns) + ")", con);
                        for (int i = 0; i < columns.Length; i++)
                        {
                            cmd.Parameters.AddWithValue("@" + columns[i], values[i]);
                        }
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The stock-out for a row runs only after that row's insert succeeds. Each
                        // row is written and committed on its own before the next one starts.
                        GoodsEntry.StockOut(r.Cells["Item_Code"].Value.ToString(), r.Cells["Item_Description"].Value.ToString(), (decimal)r.Cells["Quantity"].Value, (decimal)r.Cells["MRP"].Value, location, firm);
                        // The running total includes tax, for example 100.00 + 12.00 adds 112.00.
                        total += amount + taxamt;
                    }
                    // One total row per return is keyed by location and reference, and its
                    // RoundValue is always 0.
                    cmd = new SqlCommand("insert into APOS_RTotal(Amount,Firm,Location,Reference_No,RoundValue,Session) values(@Amount,@Firm,@Location,@Reference_No,@RoundValue,@Session)", con);
                    cmd.Parameters.AddWithValue("@Amount", total);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Location", location);
                    cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@RoundValue", 0);
                    cmd.Parameters.AddWithValue("@Session", session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("Record Saved Successfully");
                    dgvRETURN.Rows.Clear();
                    txtRemark.Text = "";
                    // Calling the location handler again shows the next number for the following
                    // return. The supplier stays selected.
                    cmbPOS_TextChanged(sender, e);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the shared connection when a SqlException stops the loop partway through.
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The form closes only on OK; Cancel leaves the entry as it is.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>KeyPreview is on: Enter moves to the next box, Escape asks to close, F1 opens the help of the box.</summary>
        private void ReturnForm_KeyDown(object sender, KeyEventArgs e)
        {
            // While the grid has focus, Enter is left to the grid; everywhere else it moves to the
            // next control, and suppressing the key stops the default beep or button press.
            if (e.KeyCode == Keys.Return && !dgvRETURN.Focused)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            // F1 opens a help list only when the supplier code box or the item code box has focus.
            if (e.KeyCode == Keys.F1 && cmbSCode.Focused)
            {
                btnSupHelp_Click(sender, e);
            }
            if (e.KeyCode == Keys.F1 && txtCode.Focused)
            {
                btnItemHelp_Click(sender, e);
            }
        }

        private void btnSupHelp_Click(object sender, EventArgs e)
        {
            HELP("Help for Supplier");
        }

        private void btnItemHelp_Click(object sender, EventArgs e)
        {
            HELP("Help for Return");
        }

        /// <summary>The help list comes back through PassValue (item) or PassValue1 (supplier).</summary>
        private void HELP(string helptext)
        {
            // The list gets this form so that the picked code can come back through the PassValue
            // methods. It also gets the location box, session and firm.
            ListofUser listofUser = new ListofUser(this);
            listofUser.TXTSFData(helptext, cmbPOS, session, firm);
            listofUser.Owner = this;
            listofUser.Show();
        }
    }
}
