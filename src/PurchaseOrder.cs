/*
 * Builds a purchase order line by line in a grid, then writes one APOS_PurchaseOrder row per line.
 * Load reads firm, session and running date from the parent window, and each location change shows
 * the series numbers the next order would take. A supplier code looks up its name, and an item
 * code, left or picked in help, fills description, unit and rate through GETITEM. Add checks the
 * item, rate and quantity and appends a line with its rounded amount. Save rereads the series
 * numbers, inserts every line under them, then clears the order and shows the next numbers.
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
    /// Purchase Order (Goods > Purchase Order, through AdminLogin): items ordered from a supplier
    /// for a location. Each line is an APOS_PurchaseOrder row under the location's "PO Reference"
    /// and "Purchase Order" series numbers (as a purchase entry takes "PE Reference" and "Purchase
    /// Entry"), dated the running date, status Pending until a purchase entry made against it
    /// completes it, as the purchase order report and the reference number help read them.
    /// </summary>
    public partial class PurchaseOrder : Form
    {
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Built in the constructor; da, dt and cmd below are rebuilt by each query and hold only
        /// the last one.
        /// </summary>
        private SqlConnection con;
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataTable dt;
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Set by LevelDATA, which must be called before the form loads, since Load reads it.
        /// </summary>
        string userlevel;
        string operationaluid;
        public string session, firm, date;

        public PurchaseOrder()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void PassValue(string code, string desc)
        {
            // Setting the text fires txtSupplier_TextChanged, which fills the supplier name.
            txtSupplier.Text = code;
        }

        public void PassValue1(string code, string desc)
        {
            // Only the code is set; no employee name is looked up.
            txtEmpCode.Text = code;
        }

        /// <summary>Item picked in the help list: its description, unit and purchase cost (the rate) are filled.</summary>
        public void PassValue2(string code, string desc)
        {
            txtCode.Text = code;
            GETITEM();
        }

        public void PassValue3(string code, string desc)
        {
            // Whatever is set here is replaced at save by the number read then.
            txtRefNo.Text = code;
        }

        public void LevelDATA(string level, string userid)
        {
            userlevel = level;
            operationaluid = userid;
        }

        /// <summary>
        /// Firm, session and running date come from the main window's title (AdminLogin makes this
        /// form its MDI child); the locations are listed.
        /// </summary>
        private void PurchaseOrder_Load(object sender, EventArgs e)
        {
            try
            {
                // Uses Owner when the form is owned, else the MDI parent; if neither is set, main
                // is null and reading main.Text throws into the catch below.
                Form main = Owner ?? MdiParent;
                firm = CriteriaTitle.Firm(main);
                session = CriteriaTitle.Session(main);
                // Takes the first three digit groups joined by slashes in the window title; with
                // no match, date is empty.
                date = Regex.Match(main.Text, @"(\d+)[/](\d+)[/](\d+)").Value;
                txtDate.Text = date;
                // Only level "L" locks the location; any other value, or null when LevelDATA was
                // not called, leaves it editable.
                cmbPOS.Enabled = userlevel != "L";
                GoodsEntry.Locations(cmbPOS, firm);
                ActiveControl = txtSupplier;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Shows the numbers the next order of the location will take.</summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            // These numbers are shown only; Save reads the series again with GETVOUCHERCURRSERIES
            // and writes those.
            txtRefNo.Text = GoodsEntry.Series("GETVOUCHERSERIES", "PO Reference", cmbPOS.Text.Trim(), session, firm);
            txtPONo.Text = GoodsEntry.Series("GETVOUCHERSERIES", "Purchase Order", cmbPOS.Text.Trim(), session, firm);
        }

        private void txtSupplier_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every keystroke and matches on code alone, not firm; an unknown or empty
                // code clears the name.
                da = new SqlDataAdapter("select Supplier_Name from APOS_Supplier_Master where Supplier_Code=@Supplier_Code", con);
                da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", txtSupplier.Text.Trim());
                dt = new DataTable();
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
            // An empty code skips the lookup and leaves the item boxes as they were.
            if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                GETITEM();
            }
        }

        /// <summary>Description, unit and purchase cost of the firm's item (APOS_Item_Master, as the item help lists it); an unknown code clears them.</summary>
        private void GETITEM()
        {
            try
            {
                da = new SqlDataAdapter("select Description,UOM,Purchase_Cost from APOS_Item_Master where Item_Code=@Item_Code and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                txtIDesc.Text = dt.Rows.Count > 0 ? dt.Rows[0]["Description"].ToString() : "";
                txtUOM.Text = dt.Rows.Count > 0 ? dt.Rows[0]["UOM"].ToString() : "";
                // The rate box stays editable, so the purchase cost is only a default for the
                // line.
                txtRate.Text = dt.Rows.Count > 0 ? dt.Rows[0]["Purchase_Cost"].ToString() : "";
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            decimal rate, qty;
            // An item counts as valid only when GETITEM found it and filled the description.
            if (string.IsNullOrEmpty(txtIDesc.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Valid Item Code", txtCode);
                txtCode.Focus();
                return;
            }
            // A zero rate passes, but a negative or non-numeric rate is refused; quantity must be
            // above zero.
            if (!decimal.TryParse(txtRate.Text.Trim(), out rate) || rate < 0)
            {
                tooltip.ToolTipTitle = "Invalid";
                tooltip.Show("Please Enter Rate", txtRate);
                txtRate.Focus();
                return;
            }
            if (!decimal.TryParse(txtQty.Text.Trim(), out qty) || qty <= 0)
            {
                tooltip.ToolTipTitle = "Invalid";
                tooltip.Show("Please Enter Quantity", txtQty);
                txtQty.Focus();
                return;
            }
            // Values go in column order. Amount uses the default midpoint-to-even rounding: rate
            // 0.125 by quantity 1 gives 0.12, and rate 12.5 by quantity 3 gives 37.5. The same
            // item code may be added more than once, each time as a new line.
            dgvPO.Rows.Add(txtCode.Text.Trim(), txtIDesc.Text.Trim(), txtUOM.Text.Trim(), rate, qty, Math.Round(rate * qty, 2));
            txtCode.Text = "";
            txtIDesc.Text = "";
            txtUOM.Text = "";
            txtRate.Text = "";
            txtQty.Text = "";
            txtCode.Focus();
        }

        /// <summary>Takes the location's order numbers and writes the lines.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order, and only the first failing one is shown.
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
                else if (string.IsNullOrEmpty(txtSupplier.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Supplier code should not Empty", txtSupplier);
                    txtSupplier.Focus();
                }
                else if (dgvPO.Rows.Count == 0)
                {
                    MessageBox.Show("Must be one item in data grid");
                }
                else
                {
                    string location = cmbPOS.Text.Trim();
                    // Numbers are read just before inserting, and every line of this order shares
                    // the same reference and order number.
                    txtRefNo.Text = GoodsEntry.Series("GETVOUCHERCURRSERIES", "PO Reference", location, session, firm);
                    txtPONo.Text = GoodsEntry.Series("GETVOUCHERCURRSERIES", "Purchase Order", location, session, firm);
                    foreach (DataGridViewRow r in dgvPO.Rows)
                    {
                        cmd = new SqlCommand("insert into APOS_PurchaseOrder(S_No,Location,Pur_OrderNo,Reference_No,Date,Supplier_Code,Supplier_Name,Employee_Code,Item_Code,Item_Description,UOM,Rate,Quantity,Amount,Status,Session,Firm) values(@S_No,@Location,@Pur_OrderNo,@Reference_No,@Date,@Supplier_Code,@Supplier_Name,@Employee_Code,@Item_Code,@Item_Description,@UOM,@Rate,@Quantity,@Amount,@Status,@Session,@Firm)", con);
                        // Serial numbers are 1-based, in grid row order.
                        cmd.Parameters.AddWithValue("@S_No", (r.Index + 1).ToString());
                        cmd.Parameters.AddWithValue("@Location", location);
                        cmd.Parameters.AddWithValue("@Pur_OrderNo", txtPONo.Text.Trim());
                        cmd.Parameters.AddWithValue("@Reference_No", txtRefNo.Text.Trim());
                        // The title's date text is parsed with the current culture.
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@Supplier_Code", txtSupplier.Text.Trim());
                        cmd.Parameters.AddWithValue("@Supplier_Name", txtSupName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Employee_Code", txtEmpCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Code", r.Cells["Item_Code"].Value.ToString());
                        cmd.Parameters.AddWithValue("@Item_Description", r.Cells["Item_Description"].Value.ToString());
                        cmd.Parameters.AddWithValue("@UOM", r.Cells["UOM"].Value.ToString());
                        cmd.Parameters.AddWithValue("@Rate", r.Cells["Rate"].Value);
                        cmd.Parameters.AddWithValue("@Quantity", r.Cells["Quantity"].Value);
                        cmd.Parameters.AddWithValue("@Amount", r.Cells["Amount"].Value);
                        cmd.Parameters.AddWithValue("@Status", "Pending");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // Each row opens and closes the connection itself, with no transaction. If
                        // a later row fails, the rows already inserted stay in the table, and the
                        // grid still holds every line.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    MessageBox.Show("Record Saved Successfully");
                    dgvPO.Rows.Clear();
                    txtSupplier.Text = "";
                    txtEmpCode.Text = "";
                    // Reruns the location handler so the boxes show the numbers for the next
                    // order; the location stays selected.
                    cmbPOS_TextChanged(sender, e);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the connection when an insert fails while it is open; closing an already
                // closed connection raises no error.
                con.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>KeyPreview is on: Enter moves to the next box, Escape asks to close, F1 opens the help of the box.</summary>
        private void PurchaseOrder_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is left to the grid while it has focus; elsewhere it moves to the next tab
            // stop.
            if (e.KeyCode == Keys.Return && !dgvPO.Focused)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
            // F1 opens help only for the supplier, employee and item boxes.
            if (e.KeyCode == Keys.F1 && txtSupplier.Focused)
            {
                btnSupHelp_Click(sender, e);
            }
            if (e.KeyCode == Keys.F1 && txtEmpCode.Focused)
            {
                btnEmpHelp_Click(sender, e);
            }
            if (e.KeyCode == Keys.F1 && txtCode.Focused)
            {
                btnItemHelp_Click(sender, e);
            }
        }

        private void btnSupHelp_Click(object sender, EventArgs e)
        {
            HELP("Supplier Help for Purchase Order");
        }

        private void btnEmpHelp_Click(object sender, EventArgs e)
        {
            HELP("Employee Help for Purchase Order");
        }

        private void btnItemHelp_Click(object sender, EventArgs e)
        {
            HELP("Item Help for Purchase Order");
        }

        /// <summary>The help list comes back through PassValue (supplier), PassValue1 (employee) or PassValue2 (item).</summary>
        private void HELP(string helptext)
        {
            // The list is given this form and set as its owner so it can call back; Show is
            // modeless, so this form stays usable while the list is open.
            ListofUser listofUser = new ListofUser(this);
            listofUser.TXTSFData(helptext, cmbPOS, session, firm);
            listofUser.Owner = this;
            listofUser.Show();
        }
    }
}
