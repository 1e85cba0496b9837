/*
 * Settles pending bills for a point-of-sale counter. Choosing a POS in cmbPOS resolves the working
 * location and calls GETVOUCHERSERIES. It then lists that counter's pending bills for the current
 * date, session and firm in cmbBillNo, and loads the settlement modes. Choosing a bill checks that
 * a billing record exists, then fills the amount boxes and the customer. The Next Bill button
 * stages exactly one settlement row in dataGridView1 and moves focus to btnSave. The handlers
 * share the form-level con, da, ds, cmd, defloc, session, firm and date, so a POS must be chosen
 * before any bill lookup uses the right location and date.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
namespace POS
{
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Resets only the inputs on the tab that is currently selected; the other tabs keep
        /// whatever they hold.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage1)
            {
                cmbCCode.Text = "";
                txtCName.Text = "";
                chkMSMode.Checked = false;
                txtTSBAmt.Text = "";
                txtChequeNo.Text = "";
                cmbCBank.Text = "";
                txtTAmt.Text = "";
                cmbTBName.Text = "";
                txtRemark.Text = "";
                cmbBillNo.Text = "";
                txtGrossPay.Text = "";
                txtBalAmt.Text = "";
                // Clearing the grid drops any settlement row already staged by btnNextBill_Click,
                // so the next staging starts again at row 0.
                dataGridView1.Rows.Clear();
            }
            if (tabControl1.SelectedTab == tabPage5)
            {
                cmbUBillNo.Text = "";
                txtNTotal.Text = "";
            }
            if (tabControl1.SelectedTab == tabPage3)
            {
                cmbBBillNo.Text = "";
                txtNAmt.Text = "";
            }
            if (tabControl1.SelectedTab == tabPage2)
            {
                cmbUBBillNo.Text = "";
                txtUBNAmt.Text = "";
            }
        }

        private void btnBClose_Click(object sender, EventArgs e)
        {
            // OK closes the form; Cancel leaves it open with nothing changed.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void Bill_Operation_KeyDown(object sender, KeyEventArgs e)
        {

            // Suppressing the key press keeps Enter from reaching the focused control, so Enter
            // only moves focus to the next tab-stop control, wrapping past the last one.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // F1 opens the ListofUser lookup only on tab index 0 or 2; on any other tab the key
            // does nothing here.
            if (e.KeyCode == Keys.F1)
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    str = "Customer Code for Bill Operation";
                    ListofUser obj1 = new ListofUser(this);
                    // The delegate hands the lookup its caption text, the POS combo and the firm
                    // before it is shown. Owner is set so the lookup window stays tied to this
                    // form.
                    delPassData d = new delPassData(obj1.TXTData);
                    d(str, cmbPOS, firm);
                    obj1.Owner = this;
                    obj1.Show();
                }
                if (tabControl1.SelectedIndex == 2)
                {
                    str = "Customer Code for Bill Cancellation";
                    ListofUser obj3 = new ListofUser(this);
                    delPassData1 d = new delPassData1(obj3.TXTData);
                    d(str, cmbPOS, firm);
                    obj3.Owner = this;
                    obj3.Show();
                }
            }
            // The return after the prompt stops any further key handling, whether or not the user
            // confirmed closing.
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Close();
                }
                return;
            }
        }
        #region Bill Operation



        private void cmbPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes the first run of three digit groups separated by slashes from the MDI parent's
            // title text as the working date. If the title has no such run, date is empty, and the
            // non-admin query below fails on converting it; that failure lands in the general
            // catch.
            string str = this.MdiParent.Text;
            Regex rx3 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
            Match m3 = rx3.Match(str);
            date = m3.Value;
            try
            {
                // Location is picked in two steps: the firm's row with Default_Set 'True' gives
                // assignloc, and a POS-specific row in APOS_LocationAssign overrides it. If
                // neither query returns a row, defloc keeps its previous value.
                string sel01 = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                da = new SqlDataAdapter(sel01, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_DefaultLocation");
                if (ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                {
                    assignloc = ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                }
                string assgloc = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(assgloc, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }
                // Runs only after defloc has been resolved for the selected counter.
                GETVOUCHERSERIES();
                // Users at level "T" or "Admin" list pending bills for the date chosen in
                // dateTimePicker1. Everyone else is held to the date taken from the parent
                // window's title. Both branches otherwise run the same query.
                if (userlevel == "T" || userlevel == "Admin")
                {
                    string billprint = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(billprint, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(dateTimePicker1.Text));
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        cmbBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                        cmbBillNo.DisplayMember = "Bill_No";
                        // Binding the table would select its first row; resetting the index to -1
                        // leaves no bill chosen until the user picks one.
                        cmbBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbBillNo.DataSource = null;
                    }
                    // Clears the amount and customer boxes so figures from a bill of the
                    // previously selected counter are not left showing.
                    txtGrossPay.Text = "";
                    txtBalAmt.Text = "";
                    txtSAmt.Text = "";
                    txtTSBAmt.Text = "";
                    txtTAmt.Text = "";
                    cmbCCode.Text = "";
                    txtCName.Text = "";
                }
                else
                {
                    string billprint = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm order by Bill_No";
                    da = new SqlDataAdapter(billprint, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(date));
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    // Here the connection is opened before Fill and closed right after. Fill
                    // leaves an already open connection open, which is why the explicit Close
                    // follows.
                    con.Open();
                    da.Fill(ds, "APOS_BillPrint");
                    con.Close();
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        cmbBillNo.DataSource = ds.Tables["APOS_BillPrint"];
                        cmbBillNo.DisplayMember = "Bill_No";
                        cmbBillNo.SelectedIndex = -1;
                    }
                    else
                    {
                        cmbBillNo.DataSource = null;
                    }

                    txtGrossPay.Text = "";
                    txtBalAmt.Text = "";
                    txtSAmt.Text = "";
                    txtTSBAmt.Text = "";
                    txtTAmt.Text = "";
                    cmbCCode.Text = "";
                    txtCName.Text = "";
                }
                // Lists every settlement mode, with no firm or POS filter; when the table has no
                // rows the combo keeps its earlier data source.
                string settmode = "select Description from APOS_Settlement_Master";
                da = new SqlDataAdapter(settmode, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_Settlement_Master");
                if (ds.Tables["APOS_Settlement_Master"].Rows.Count > 0)
                {
                    cmbSMode.DataSource = ds.Tables["APOS_Settlement_Master"];
                    cmbSMode.DisplayMember = "Description";
                    cmbSMode.SelectedIndex = -1;
                }

                // Pre-fills the counter's default settlement mode by text, so it only appears as a
                // selection if it matches one of the loaded descriptions.
                string defsettmode = "select Default_SettlementMode from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(defsettmode, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbSMode.Text = ds.Tables["APOS_SaleInfo"].Rows[0]["Default_SettlementMode"].ToString();
                }
                dgvUBS.Rows.Clear();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 2948", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 2952", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the shared connection on every path, including when a query threw before
                // reaching its own Close.
                con.Close();
            }
        }



        /// <summary>
        /// Runs on every text change of cmbBillNo, including typing and data binding, so each
        /// change queries the database again. Any staged settlement row is discarded first.
        /// </summary>
        private void cmbBillNo_TextChanged(object sender, EventArgs e)
        {


            try
            {
                dataGridView1.Rows.Clear();
                // verify billing done for entered bill no.
                con.Open();
                // Counts a bill as found only if APOS_Billing has a row for this bill number on
                // the same counter, location, session and firm. That location is the defloc set
                // when the POS was chosen.
                string sel = "select Bill_No from APOS_Billing where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                cmd = new SqlCommand(sel, con);
                cmd.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                // HasRows is read before the connection is closed; closing the connection also
                // ends the open reader before the adapters below reuse it.
                bool billFound = dr != null && dr.HasRows;
                con.Close();
                if (billFound)
                {
                    // This lookup filters on counter, bill, location, session and firm only; it
                    // does not recheck the Pending status or the date used to build the list.
                    string sel1 = "Select Amount,Sett_Mode from APOS_BillPrint where POS_Code=@POS_Code and Bill_No=@Bill_No and Location=@Location and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sel1, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_BillPrint");
                    if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                    {
                        // One stored amount seeds gross, balance, settled and to-be-settled
                        // amounts alike. For example, an Amount of 250.00 puts 250.00 in all four
                        // boxes, and the second amount box starts at 0.00.
                        txtGrossPay.Text = ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                        txtBalAmt.Text = ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                        txtSAmt.Text = ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                        txtTSBAmt.Text = ds.Tables["APOS_BillPrint"].Rows[0]["Amount"].ToString();
                        txtTAmt.Text = "0.00";
                        // Keeps the bill's stored settlement mode in custsett for later steps in
                        // the form.
                        custsett = ds.Tables["APOS_BillPrint"].Rows[0]["Sett_Mode"].ToString();
                    }
                    string sel2 = "select Cust_Code,Cust_Name from APOS_CustBill where Bill_No=@Bill_No and Location=@Location and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(sel2, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Bill_No", cmbBillNo.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_CustBill");
                    // When a billing record exists but no customer row does, the customer code and
                    // name keep whatever they showed before.
                    if (ds.Tables["APOS_CustBill"].Rows.Count > 0)
                    {
                        txtCName.Text = ds.Tables["APOS_CustBill"].Rows[0]["Cust_Name"].ToString();
                        cmbCCode.Text = ds.Tables["APOS_CustBill"].Rows[0]["Cust_Code"].ToString();
                    }
                }
                // An unknown bill number clears the customer and amount boxes and sets the amount
                // to settle to 0.00.
                if (!billFound)
                {
                    cmbCCode.Text = "";
                    txtCName.Text = "";
                    txtTSBAmt.Text = "0.00";
                    txtGrossPay.Text = "";
                    txtBalAmt.Text = "";
                    txtSAmt.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 3027", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 3031", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }


        private void btnNextBill_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbBillNo.Text.Trim()))
            {
                MessageBox.Show("Please Select Bill No.");
                cmbBillNo.Focus();
                return;
            }
            // A settlement mode is required unless chkMSMode is checked; on failure focus goes to
            // the amount box rather than the mode combo.
            if (string.IsNullOrEmpty(cmbSMode.Text.Trim()) && chkMSMode.Checked == false)
            {
                MessageBox.Show("Please select settlement Mode");
                txtTSBAmt.Focus();
                return;
            }
            // Allows only one staged row: when the grid already has a row, a second bill cannot be
            // added until the grid is cleared by a bill change or the New button.
            if (dataGridView1.Rows.Count == 1)
            {
                MessageBox.Show("You can't Settled more than one bill at a time");
                return;
            }
            #region settlement mode as other operations

            // The comparison ignores case and culture, so any casing of "Loyality Card" takes this
            // branch.
            if (cmbSMode.Text.Trim().Equals("Loyality Card", StringComparison.InvariantCultureIgnoreCase))
            {
                if (string.IsNullOrEmpty(label42.Text.Trim()))
                {
                    MessageBox.Show("Card No. Should Not Empty");
                    cmbSMode.Focus();
                    return;
                }
                // Refuses when the amount to settle is above the balance in label43. For example,
                // an amount of 600 against a balance of 500 stops here.
                if (Convert.ToDouble(txtTSBAmt.Text.Trim()) > Convert.ToDouble(label43.Text.Trim()))
                {
                    MessageBox.Show("You can't pay through Loyalty Card because you have not enough balance");
                    cmbSMode.Focus();
                    return;
                }
                else if (!string.IsNullOrEmpty(label43.Text.Trim()))
                {
                    // Records the balance left after this payment. For example, a balance of 500
                    // and an amount of 120 leave setmemval at 380.
                    setmemval = Convert.ToDouble(label43.Text.Trim()) - Convert.ToDouble(txtTSBAmt.Text.Trim());
                }
                // Every value is written to row 0, which matches the one-row limit checked above;
                // the date column takes the title-derived date, not the picker.
                dataGridView1.Rows.Add();
                dataGridView1[0, 0].Value = "Bill";
                dataGridView1[1, 0].Value = txtTSBAmt.Text.Trim();
                dataGridView1[2, 0].Value = cmbSMode.Text.Trim();
                dataGridView1[3, 0].Value = txtVoucher.Text.Trim();
                dataGridView1[4, 0].Value = date;
                dataGridView1[5, 0].Value = txtChequeNo.Text.Trim();
                dataGridView1[6, 0].Value = txtRemark.Text.Trim();
                btnSave.Focus();
            }

            else
            {
                // For non-card modes the card balance is carried over unchanged; a bill without a
                // customer has none.
                setmemval = string.IsNullOrEmpty(label43.Text.Trim()) ? 0 : Convert.ToDouble(label43.Text.Trim());
                dataGridView1.Rows.Add();
                dataGridView1[0, 0].Value = "Bill";
                dataGridView1[1, 0].Value = txtTSBAmt.Text.Trim();
                dataGridView1[2, 0].Value = cmbSMode.Text.Trim();
                dataGridView1[3, 0].Value = txtVoucher.Text.Trim();
                dataGridView1[4, 0].Value = date;
                dataGridView1[5, 0].Value = txtChequeNo.Text.Trim();
                dataGridView1[6, 0].Value = txtRemark.Text.Trim();
                btnSave.Focus();
            }

            #endregion
        }



        #endregion
    }
}
