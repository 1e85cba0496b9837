/*
 * Handles the cancellation side of the bill operation form. Switching tabs reloads that tab's POS
 * code list and works out the working location; the first tab also fills the bank lists. The
 * location is looked up in two steps: the POS code's own assigned location first, then the firm's
 * default location as the fallback. The result is stored in defloc, which the cancel handler later
 * uses to match bill rows. Cancelling a bill runs the stock procedures and status updates in one
 * transaction, commits, and then reloads the pending bill list, while small handlers confirm
 * closing, open the customer lookup window and hide validation tooltips.
 */
namespace POS
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    public partial class BillOperation : Form
    {
        /// <summary>
        /// Runs on every tab change and rebuilds only the controls of the newly selected tab. Each
        /// branch follows the same pattern: bind the firm's POS codes to that tab's combo, select
        /// the first one, then look up the location for that selected code. The location query
        /// reads the combo's Text, so the combo must be bound and its index set before that query
        /// runs. If the firm has no POS codes, the combo keeps whatever text it had before.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Tab 0 also clears the two labels and the three grids so results from an earlier
                // visit do not linger, and it is the only branch that loads the bank lists.
                if (this.tabControl1.SelectedIndex == 0)
                {
                    this.label42.Text = "";
                    this.label43.Text = "";
                    this.dgvUBS.DataSource = null;
                    this.dgvBC.DataSource = null;
                    this.dgvUBC.DataSource = null;
                    string select = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                    this.da = new SqlDataAdapter(select, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    // Fill opens the connection when it is closed and closes it again afterwards,
                    // so these lookups need no explicit Open.
                    this.da.Fill(this.ds, "APOS_SaleInfo");
                    if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        this.cmbPOS.DisplayMember = "POS_Code";
                        this.cmbPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                        this.cmbPOS.SelectedIndex = 0;
                    }
                    // Default_Set is compared with the string 'True'. If no default row exists,
                    // assignloc keeps its earlier value, and that value then becomes the fallback
                    // below.
                    string sel = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                    this.da = new SqlDataAdapter(sel, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_DefaultLocation");
                    if (this.ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                    {
                        this.assignloc = this.ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                    }
                    string sele = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                    this.da = new SqlDataAdapter(sele, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_LocationAssign");
                    // Example: a POS code with a row in APOS_LocationAssign uses that row's
                    // Location, while a code with no row falls back to the firm default held in
                    // assignloc.
                    if (this.ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        this.defloc = this.ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        this.defloc = this.assignloc;
                    }
                    // The bank list is not filtered by firm, so every bank in AUTO_Bank is
                    // offered.
                    string sele1 = "select Bank_Name from AUTO_Bank";
                    this.da = new SqlDataAdapter(sele1, this.con);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "AUTO_Bank");
                    if (this.ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        this.cmbTBName.DataSource = this.ds.Tables["AUTO_Bank"];
                        this.cmbTBName.DisplayMember = "Bank_Name";
                        // SelectedIndex -1 leaves no bank chosen; otherwise binding would
                        // preselect the first row.
                        this.cmbTBName.SelectedIndex = -1;
                    }
                    // The second fill gives cmbCBank its own table. Two combos bound to one table
                    // would share a single binding position, so choosing a bank in one would move
                    // the other.
                    string selee = "select Bank_Name from AUTO_Bank";
                    this.da = new SqlDataAdapter(selee, this.con);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "AUTO_Bank");
                    if (this.ds.Tables["AUTO_Bank"].Rows.Count > 0)
                    {
                        this.cmbCBank.DataSource = this.ds.Tables["AUTO_Bank"];
                        this.cmbCBank.DisplayMember = "Bank_Name";
                        this.cmbCBank.SelectedIndex = -1;
                    }
                    // Puts focus on the POS combo so the user can start on this tab without
                    // clicking.
                    this.ActiveControl = cmbPOS;
                }
                if (this.tabControl1.SelectedIndex == 1)
                {
                    // Only user levels T and Admin may change the date. Everyone else sees
                    // this.date in the picker but cannot edit it; the comparison is exact and
                    // case-sensitive.
                    if (this.userlevel == "T" || this.userlevel == "Admin")
                    {
                        this.dateTimePicker2.Text = this.date;
                        this.dateTimePicker2.Enabled = true;
                    }
                    else
                    {
                        this.dateTimePicker2.Text = this.date;
                        this.dateTimePicker2.Enabled = false;
                    }
                    string select = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                    this.da = new SqlDataAdapter(select, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_SaleInfo");
                    if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        this.cmbUPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                        this.cmbUPOS.DisplayMember = "POS_Code";
                        this.cmbUPOS.SelectedIndex = 0;
                    }
                    string sel = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                    this.da = new SqlDataAdapter(sel, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_DefaultLocation");
                    if (this.ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                    {
                        this.assignloc = this.ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                    }
                    string sele = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                    this.da = new SqlDataAdapter(sele, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_LocationAssign");
                    if (this.ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        this.defloc = this.ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        this.defloc = this.assignloc;
                    }
                    this.ActiveControl = cmbUPOS;
                }
                // Tab 2 is the cancellation tab. The cmbBPOS value and the defloc resolved here
                // are what btrnBOk_Click later uses to find the bill rows.
                if (this.tabControl1.SelectedIndex == 2)
                {
                    string select = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                    this.da = new SqlDataAdapter(select, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_SaleInfo");
                    if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        this.cmbBPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                        this.cmbBPOS.DisplayMember = "POS_Code";
                        this.cmbBPOS.SelectedIndex = 0;
                    }
                    string sel = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                    this.da = new SqlDataAdapter(sel, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_DefaultLocation");
                    if (this.ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                    {
                        this.assignloc = this.ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                    }
                    string sele = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                    this.da = new SqlDataAdapter(sele, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_LocationAssign");
                    if (this.ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        this.defloc = this.ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        this.defloc = this.assignloc;
                    }
                    this.ActiveControl = cmbBPOS;
                }
                // Tab 3 hides pictureBox3, whose click opens the undo-bill customer lookup, before
                // loading cmbUBPOS.
                if (this.tabControl1.SelectedIndex == 3)
                {
                    this.pictureBox3.Visible = false;
                    string select = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                    this.da = new SqlDataAdapter(select, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_SaleInfo");
                    if (this.ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                    {
                        this.cmbUBPOS.DataSource = this.ds.Tables["APOS_SaleInfo"];
                        this.cmbUBPOS.DisplayMember = "POS_Code";
                        this.cmbUBPOS.SelectedIndex = 0;
                    }
                    string sel = "select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm";
                    this.da = new SqlDataAdapter(sel, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_DefaultLocation");
                    if (this.ds.Tables["APOS_DefaultLocation"].Rows.Count > 0)
                    {
                        this.assignloc = this.ds.Tables["APOS_DefaultLocation"].Rows[0]["Location"].ToString();
                    }
                    string sele = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                    this.da = new SqlDataAdapter(sele, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbUBPOS.Text.Trim());
                    this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "APOS_LocationAssign");
                    if (this.ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                    {
                        this.defloc = this.ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                    }
                    else
                    {
                        this.defloc = this.assignloc;
                    }
                    this.ActiveControl = cmbUBPOS;
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and all other errors get separate message titles. The finally block
                // closes the connection in either case, and closing an already closed
                // SqlConnection does nothing.
                MessageBox.Show(ex.Message, "ERROR 1365", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "ERROR 1369", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.con.Close();
            }
        }
        /// <summary>
        /// Each of the three close handlers asks for confirmation and closes the whole form only on
        /// OK; Cancel leaves the form and its data as they are.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void btnUBSClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void btnUBClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Opens the ListofUser lookup window without blocking this form. The delegate bound to
        /// list.TXTData passes the title in this.str, the target combo and the firm before Show, so
        /// the window has its context when it appears; setting Owner keeps it tied to this form.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.str = "Customer Code for Bill Operation";
            ListofUser list = new ListofUser(this);
            delPassData DD = new delPassData(list.TXTData);
            DD(this.str, this.cmbCCode, this.firm);
            list.Owner = this;
            list.Show();
        }
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Same flow as the bill operation lookup, but through delPassData1 with a cancellation
            // title.
            this.str = "Customer Code for Bill Cancellation";
            ListofUser list = new ListofUser(this);
            delPassData1 DD = new delPassData1(list.TXTData);
            DD(this.str, this.cmbCCode, this.firm);
            list.Owner = this;
            list.Show();
        }
        /// <summary>
        /// Cancels the bill chosen in cmbBBillNo, but only while the tab titled Bill Cancellation
        /// is selected; on any other tab the click just sets and then resets the wait cursor. All
        /// procedure calls and updates share one transaction that is committed after the last
        /// update. After the commit, the pending bill list is reloaded and the inputs are cleared.
        /// </summary>
        private void btrnBOk_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (this.tabControl1.SelectedTab.Text == "Bill Cancellation")
            {
                // An empty or whitespace-only bill number shows a tooltip on the combo and stops
                // there; the hover handler below hides it again.
                if (string.IsNullOrEmpty(this.cmbBBillNo.Text.Trim()))
                {
                    this.tooltip.ToolTipTitle = "Select";
                    this.tooltip.Show("Please Select Bill No.", this.cmbBBillNo);
                    this.cmbBBillNo.Focus();
                }
                else
                {
                    try
                    {
                        string sqry6;
                        string sqry7;
                        string sqry8;
                        // licode is read from the first cell of the dgvBC rows and is used only by
                        // the item-keyed actions 4 and 5, not by the bill-keyed ones.
                        for (int i = 0; i < this.dgvBC.Rows.Count; i++)
                        {
                            this.licode = this.dgvBC.Rows[i].Cells[0].FormattedValue.ToString();
                        }
                        // The connection is opened explicitly here because BeginTransaction needs
                        // an open connection, unlike the adapter fills.
                        this.con.Open();
                        SqlTransaction tran = this.con.BeginTransaction();
                        // Non-set bills, and any bill whose uchildtype is '1', go through
                        // SP_MANAGEBBMQOH actions 1 to 3. A bill with typeset 'SET' and any other
                        // uchildtype goes through SP_MANAGESETBBMQOH actions 1 and 2. For example,
                        // typeset 'SET' with uchildtype '1' still takes the first branch. Both
                        // comparisons are case-sensitive.
                        if (this.uchildtype.Equals("1") || (!this.typeset.Equals("SET")))
                        {
                            // The actions run one at a time on one open connection inside a single
                            // transaction. If a later step throws, closing the connection rolls
                            // back the earlier stock changes and the bill stays pending.
                            this.cmd = new SqlCommand("SP_MANAGEBBMQOH", this.con);
                            this.cmd.CommandType = CommandType.StoredProcedure;
                            this.cmd.Parameters.AddWithValue("@Action", "1");
                            this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@TypeSet", this.typeset);
                            this.cmd.Parameters.AddWithValue("@UChildType", this.uchildtype);
                            this.cmd.Parameters.AddWithValue("@SameMRP", this.samemrp);
                            this.cmd.Parameters.AddWithValue("@MachName", this.mname);
                            this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                            this.cmd.Parameters.AddWithValue("@Session", this.session);
                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                            // Every command on this connection must carry tran. Running one
                            // without it while the transaction is open throws an
                            // InvalidOperationException.
                            this.cmd.Transaction = tran;
                            this.cmd.ExecuteNonQuery();
                            // Each action gets a fresh SqlCommand so the previous call's
                            // parameters do not pile up. The action number is the only value that
                            // differs between these calls.
                            this.cmd = new SqlCommand("SP_MANAGEBBMQOH", this.con);
                            this.cmd.CommandType = CommandType.StoredProcedure;
                            this.cmd.Parameters.AddWithValue("@Action", "2");
                            this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@TypeSet", this.typeset);
                            this.cmd.Parameters.AddWithValue("@UChildType", this.uchildtype);
                            this.cmd.Parameters.AddWithValue("@SameMRP", this.samemrp);
                            this.cmd.Parameters.AddWithValue("@MachName", this.mname);
                            this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                            this.cmd.Parameters.AddWithValue("@Session", this.session);
                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                            this.cmd.Transaction = tran;
                            this.cmd.ExecuteNonQuery();
                            this.cmd = new SqlCommand("SP_MANAGEBBMQOH", this.con);
                            this.cmd.CommandType = CommandType.StoredProcedure;
                            this.cmd.Parameters.AddWithValue("@Action", "3");
                            this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@TypeSet", this.typeset);
                            this.cmd.Parameters.AddWithValue("@UChildType", this.uchildtype);
                            this.cmd.Parameters.AddWithValue("@SameMRP", this.samemrp);
                            this.cmd.Parameters.AddWithValue("@MachName", this.mname);
                            this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                            this.cmd.Parameters.AddWithValue("@Session", this.session);
                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                            this.cmd.Transaction = tran;
                            this.cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            this.cmd = new SqlCommand("SP_MANAGESETBBMQOH", this.con);
                            this.cmd.CommandType = CommandType.StoredProcedure;
                            this.cmd.Parameters.AddWithValue("@Action", "1");
                            this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@TypeSet", this.typeset);
                            this.cmd.Parameters.AddWithValue("@UChildType", this.uchildtype);
                            this.cmd.Parameters.AddWithValue("@SameMRP", this.samemrp);
                            this.cmd.Parameters.AddWithValue("@MachName", this.mname);
                            this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                            this.cmd.Parameters.AddWithValue("@Session", this.session);
                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                            this.cmd.Transaction = tran;
                            this.cmd.ExecuteNonQuery();
                            this.cmd = new SqlCommand("SP_MANAGESETBBMQOH", this.con);
                            this.cmd.CommandType = CommandType.StoredProcedure;
                            this.cmd.Parameters.AddWithValue("@Action", "2");
                            this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@TypeSet", this.typeset);
                            this.cmd.Parameters.AddWithValue("@UChildType", this.uchildtype);
                            this.cmd.Parameters.AddWithValue("@SameMRP", this.samemrp);
                            this.cmd.Parameters.AddWithValue("@MachName", this.mname);
                            this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                            this.cmd.Parameters.AddWithValue("@Session", this.session);
                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                            this.cmd.Transaction = tran;
                            this.cmd.ExecuteNonQuery();
                        }
                        // Actions 4 and 5 run after either branch. They are keyed by item code
                        // with ItemType 'Billed' instead of by bill number, POS code and session.
                        this.cmd = new SqlCommand("SP_MANAGEBBMQOH", this.con);
                        this.cmd.CommandType = CommandType.StoredProcedure;
                        this.cmd.Parameters.AddWithValue("@Action", "4");
                        this.cmd.Parameters.AddWithValue("@Item_Code", this.licode);
                        this.cmd.Parameters.AddWithValue("@ItemType", "Billed");
                        this.cmd.Parameters.AddWithValue("@TypeSet", this.typeset);
                        this.cmd.Parameters.AddWithValue("@SameMRP", this.samemrp);
                        this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                        this.cmd.Transaction = tran;
                        this.cmd.ExecuteNonQuery();
                        this.cmd = new SqlCommand("SP_MANAGEBBMQOH", this.con);
                        this.cmd.CommandType = CommandType.StoredProcedure;
                        this.cmd.Parameters.AddWithValue("@Action", "5");
                        this.cmd.Parameters.AddWithValue("@Item_Code", this.licode);
                        this.cmd.Parameters.AddWithValue("@ItemType", "Billed");
                        this.cmd.Parameters.AddWithValue("@TypeSet", this.typeset);
                        this.cmd.Parameters.AddWithValue("@SameMRP", this.samemrp);
                        this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                        this.cmd.Transaction = tran;
                        this.cmd.ExecuteNonQuery();
                        // The settlement table is touched only for customer settlement types ACR,
                        // Credit or MS, compared case-insensitively. The bill number is used as
                        // the AR_ReceiptNo to find the matching settlement.
                        if (this.custsett.Equals("ACR", StringComparison.InvariantCultureIgnoreCase) || this.custsett.Equals("Credit", StringComparison.InvariantCultureIgnoreCase) || this.custsett.Equals("MS", StringComparison.InvariantCultureIgnoreCase))
                        {
                            string sqry1 = "select AR_ReceiptNo from APOS_AR_CustSettlement where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            this.cmd = new SqlCommand(sqry1, this.con);
                            // The lookup is part of the transaction too, so it sees the
                            // uncommitted changes made above and does not clash with the open
                            // transaction.
                            this.cmd.Transaction = tran;
                            this.cmd.Parameters.AddWithValue("@AR_ReceiptNo", this.cmbBBillNo.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@Session", this.session);
                            this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                            // HasRows is read before the reader is closed, and the reader must be
                            // closed before the next command runs on this connection.
                            SqlDataReader dr = this.cmd.ExecuteReader();
                            bool rows = dr != null && dr.HasRows;
                            dr.Close();
                            // If no matching settlement exists, the status update is skipped
                            // without any error.
                            if (rows)
                            {
                                string sqry2 = "update APOS_AR_CustSettlement set Status='Cancelled' where AR_ReceiptNo=@AR_ReceiptNo and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                this.cmd = new SqlCommand(sqry2, this.con);
                                this.cmd.Parameters.AddWithValue("@AR_ReceiptNo", this.cmbBBillNo.Text.Trim());
                                this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                                this.cmd.Parameters.AddWithValue("@Session", this.session);
                                this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                                this.cmd.Transaction = tran;
                                this.cmd.ExecuteNonQuery();
                            }
                        }
                        // Bill rows are matched by bill number, POS code, location, session and
                        // firm, so defloc must be the location resolved for the POS code in
                        // cmbBPOS. A different location matches no rows, and the update then
                        // changes nothing without raising an error.
                        string sqry = "update APOS_Billing set Bill_Status='Cancelled' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        this.cmd = new SqlCommand(sqry, this.con);
                        this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmd.Parameters.AddWithValue("@Session", this.session);
                        this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                        this.cmd.Transaction = tran;
                        this.cmd.ExecuteNonQuery();
                        sqry6 = "update APOS_BillPrint set Bill_Status='Cancelled' where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        this.cmd = new SqlCommand(sqry6, this.con);
                        this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmd.Parameters.AddWithValue("@Session", this.session);
                        this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                        this.cmd.Transaction = tran;
                        this.cmd.ExecuteNonQuery();
                        // Only bills whose typeset is exactly 'SET' also get their set-detail rows
                        // marked cancelled.
                        if (this.typeset.Equals("SET"))
                        {
                            string sqry10 = "update APOS_BillSetDetails set SetBillStatus=@SetBillStatus where SetBillNo=@SetBillNo and SetPOSCode=@SetPOSCode and SetLocation=@SetLocation and SetSession=@SetSession and SetFirm=@SetFirm";
                            this.cmd = new SqlCommand(sqry10, this.con);
                            this.cmd.Parameters.AddWithValue("@SetBillStatus", "Cancelled");
                            this.cmd.Parameters.AddWithValue("@SetBillNo", this.cmbBBillNo.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@SetPOSCode", this.cmbBPOS.Text.Trim());
                            this.cmd.Parameters.AddWithValue("@SetLocation", this.defloc);
                            this.cmd.Parameters.AddWithValue("@SetSession", this.session);
                            this.cmd.Parameters.AddWithValue("@SetFirm", this.firm);
                            this.cmd.Transaction = tran;
                            this.cmd.ExecuteNonQuery();
                        }
                        // Day book entries are linked to the bill through their Narration column,
                        // which holds the bill number.
                        sqry7 = "update APOS_DayBook_Management set Status='Cancelled' where Narration=@Narration and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        this.cmd = new SqlCommand(sqry7, this.con);
                        this.cmd.Parameters.AddWithValue("@Narration", this.cmbBBillNo.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmd.Parameters.AddWithValue("@Session", this.session);
                        this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                        this.cmd.Transaction = tran;
                        this.cmd.ExecuteNonQuery();
                        // The customer code, name and comment typed on the form overwrite the
                        // bill's customer record; blank boxes are stored as empty strings.
                        sqry8 = "update APOS_CustBill set Cust_Code=@Cust_Code,Cust_Name=@Cust_Name,Comments=@Comments where Bill_No=@Bill_No and POS_Code=@POS_Code and Location=@Location and Session=@Session and Firm=@Firm";
                        this.cmd = new SqlCommand(sqry8, this.con);
                        this.cmd.Parameters.AddWithValue("@Cust_Code", this.txtBCId.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Cust_Name", this.txtBCustName.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Comments", this.txtComment.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Bill_No", this.cmbBBillNo.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                        this.cmd.Parameters.AddWithValue("@Location", this.defloc);
                        this.cmd.Parameters.AddWithValue("@Session", this.session);
                        this.cmd.Parameters.AddWithValue("@Firm", this.firm);
                        this.cmd.Transaction = tran;
                        this.cmd.ExecuteNonQuery();
                        // Commit makes all the changes above permanent together. Everything after
                        // it runs outside the transaction, so an error while refreshing the list
                        // is reported by the catch blocks even though the cancellation is already
                        // saved.
                        tran.Commit();
                        this.con.Close();
                        // User level T sees pending bills of every date. Other users see only
                        // bills dated this.date, which Convert.ToDateTime parses using the current
                        // culture.
                        if (this.userlevel == "T")
                        {
                            string sqry11 = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Location=@Location and Session=@Session and Firm=@Firm";
                            this.da = new SqlDataAdapter(sqry11, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                            this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                            this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                            this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_BillPrint");
                            // When no pending bills remain, the combo is bound to the empty
                            // result, so the bill just cancelled no longer appears in the list.
                            if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                this.cmbBBillNo.DataSource = this.ds.Tables["APOS_BillPrint"];
                                this.cmbBBillNo.DisplayMember = "Bill_No";
                                // SelectedIndex -1 leaves no bill preselected, so the next
                                // cancellation needs a fresh choice.
                                this.cmbBBillNo.SelectedIndex = -1;
                            }
                            else
                            {
                                this.cmbBBillNo.DataSource = this.ds.Tables["APOS_BillPrint"];
                            }
                        }
                        else
                        {
                            // Same refresh as above, with the added date filter on the bill date.
                            string sqry12 = "select Bill_No from APOS_BillPrint where POS_Code=@POS_Code and Bill_Status='Pending' and Date=@Date and Location=@Location and Session=@Session and Firm=@Firm";
                            this.da = new SqlDataAdapter(sqry12, this.con);
                            this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.cmbBPOS.Text.Trim());
                            this.da.SelectCommand.Parameters.AddWithValue("@Date", Convert.ToDateTime(this.date));
                            this.da.SelectCommand.Parameters.AddWithValue("@Location", this.defloc);
                            this.da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                            this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                            this.ds = new DataSet();
                            this.da.Fill(this.ds, "APOS_BillPrint");
                            if (this.ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                            {
                                this.cmbBBillNo.DataSource = this.ds.Tables["APOS_BillPrint"];
                                this.cmbBBillNo.DisplayMember = "Bill_No";
                                this.cmbBBillNo.SelectedIndex = -1;
                            }
                            else
                            {
                                this.cmbBBillNo.DataSource = this.ds.Tables["APOS_BillPrint"];
                            }
                        }
                        // The inputs are cleared only after a successful cancel and refresh. After
                        // an error they keep their values, so the user can try again.
                        MessageBox.Show("Bill Cancelled Successfully");
                        this.txtBCId.Text = "";
                        this.txtBCustName.Text = "";
                        this.txtComment.Text = "";
                        this.cmbBBillNo.Text = "";
                        this.txtNAmt.Text = "";
                    }
                    catch (SqlException Ex)
                    {
                        // Each catch resets the cursor before showing the modal message box, so
                        // the wait cursor is not shown while the user reads the error.
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(Ex.Message.ToString(), "Error - 1821", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception exp)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(exp.Message.ToString(), "Error - 1826", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Closes the connection on every outcome, including a failure before
                        // Commit, which leaves the transaction uncommitted.
                        this.con.Close();
                    }
                }
            }
            // Restores the default cursor on all paths through the method, including the
            // validation stop and clicks made on other tabs.
            Cursor.Current = Cursors.Default;
        }
        private void cmbBBillNo_MouseHover(object sender, EventArgs e)
        {
            // Hovering the bill combo hides the validation tooltip that the OK handler showed on
            // it.
            this.tooltip.Hide(this.cmbBBillNo);
        }
        private void cmbUBBillNo_MouseHover(object sender, EventArgs e)
        {
            // Same tooltip hiding for the undo-bill combo cmbUBBillNo.
            this.tooltip.Hide(this.cmbUBBillNo);
        }
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Opens the same lookup window for the undo-bill customer code, passing cmbPOS as the
            // target control through delPassData2.
            this.str = "Customer Code help for Undo Bill";
            ListofUser list = new ListofUser(this);
            delPassData2 DD = new delPassData2(list.TXTData);
            DD(this.str, this.cmbPOS, this.firm);
            list.Owner=this;
            list.Show();
        }
        private void cmbUBillNo_MouseHover(object sender, EventArgs e)
        {
            // Same tooltip hiding for cmbUBillNo.
            this.tooltip.Hide(this.cmbUBillNo);
        }
    }
}
