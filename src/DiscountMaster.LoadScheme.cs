/*
 * Loads a saved discount scheme into the form and keeps the item grid and input fields in step as
 * the user picks a POS code, a discount code or the all-items option. Choosing a POS code empties
 * the grid and fills the discount-code list from APOS_Discount_Master. Choosing a discount code
 * then either copies that scheme's stored settings into the radio buttons, pickers, range boxes
 * and weekday list, or resets them to defaults and rebinds the grid to the POS code's items.
 * Database work goes through the form's shared connection con and the shared adapter, command and
 * DataSet fields, which the methods overwrite before use; the database methods close con in their
 * finally blocks. Key handlers limit what can be typed into text boxes, combos and grid cells, and
 * the form-level key handler maps Enter, Escape and F1 to F3 to navigation, closing and search
 * modes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        /// <summary>
        /// Runs whenever the discount code text changes: it clears every weekday check, asks
        /// whether the code exists for the current POS code and firm, and then either loads the
        /// stored scheme or resets the form to defaults. A SqlException or any other exception
        /// stops the load partway with an error box. The finally block closes the connection on
        /// every path.
        /// </summary>
        private void cmbDisc_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // Clearing all weekday checks first means a loaded scheme shows only its own days;
                // without it, days checked for the previously shown code would stay checked.
                for (int i = 0; i < checkedListBox2.Items.Count; i++)
                {
                    checkedListBox2.SetItemCheckState(i, CheckState.Unchecked);
                }

                // The connection is opened by hand because ExecuteReader, unlike an adapter's
                // Fill, needs a connection that is already open.
                con.Open();
                bool Exists;
                string q1 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                cmd = new SqlCommand(q1, con);
                // Both codes are trimmed, so spaces around the text in the combos do not change
                // the match.
                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);

                SqlDataReader myreader1 = cmd.ExecuteReader();
                // Only the presence of rows is read. Closing the connection right after also
                // closes this reader, so the adapter calls below never run on con while a reader
                // is still open.
                Exists = (myreader1 != null) && myreader1.HasRows;//true if rows exists.
                con.Close();

                if (Exists)
                {
                    // The detail query filters by discount code and firm only, not by POS code,
                    // and DISTINCT collapses rows that repeat the same scheme fields; only the
                    // first returned row is used below.
                    string q = "select distinct Discount,Description,Type,Discount_Type,DiscRange_From,DiscRange_To,From_Date,To_Date,From_Time,To_Time,Discount_Status,Days,Applicable_On from APOS_Discount_Master where Discount_Code=@Discount_Code and Firm=@Firm";
                    da = new SqlDataAdapter(q, con);
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    ds = new DataSet();
                    da.Fill(ds);

                    // With no returned rows the form keeps what it showed before, apart from the
                    // weekday checks cleared above.
                    if (ds.Tables[0].Rows.Count > 0)
                    {

                        // disctype, appon and type are form fields, so the values read here stay
                        // set for other handlers after this method returns.
                        txtDescription.Text = ds.Tables[0].Rows[0]["Description"].ToString();
                        disctype = ds.Tables[0].Rows[0]["Discount_Type"].ToString();
                        appon = ds.Tables[0].Rows[0]["Applicable_On"].ToString();
                        type = ds.Tables[0].Rows[0]["Type"].ToString();

                        // Any Type value other than the exact string Auto, including a null column
                        // that ToString turns into an empty string, selects radioButton13.
                        if (type == "Auto")
                        {
                            radioButton14.Checked = true;
                        }
                        else
                        {
                            radioButton13.Checked = true;
                        }

                        // Likewise, any Discount_Type other than Open selects rbtnFixed.
                        if (disctype == "Open")
                        {
                            rbtnOpen.Checked = true;
                        }
                        else
                        {
                            rbtnFixed.Checked = true;
                        }

                        // The stored values go to Value: Mono's DateTimePicker parses Text with
                        // the picker's own format only, which a date-and-time ToString() fails.
                        dateTimePicker8.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["From_Date"]);
                        dateTimePicker7.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["To_Date"]);
                        dateTimePicker6.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["From_Time"]);
                        dateTimePicker5.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["To_Time"]);
                        // The range columns go into the text boxes as their ToString text; a null
                        // column shows as an empty box.
                        txtFrom.Text = ds.Tables[0].Rows[0]["DiscRange_From"].ToString();
                        txtTo.Text = ds.Tables[0].Rows[0]["DiscRange_To"].ToString();

                        // Only the exact value Active maps to A-Active; any other status,
                        // including a null column, shows I-InActive.
                        if (ds.Tables[0].Rows[0]["Discount_Status"].ToString().Equals("Active"))
                        {
                            cmbStatus.Text = "A-Active";
                        }
                        else
                        {
                            cmbStatus.Text = "I-InActive";
                        }

                        day = ds.Tables[0].Rows[0]["Days"].ToString();

                        // Each comma-separated piece must equal a list item exactly. If the column
                        // holds Mon,Tue and the list has items Mon and Tue, both get checked; with
                        // Mon, Tue the second piece keeps its leading space and matches nothing.
                        // An empty column gives one empty piece, which checks nothing. The cast to
                        // string throws if a list item is not a string.
                        foreach (string Days in day.Split(new char[] { ',' }))
                        {
                            for (int i = 0; i < checkedListBox2.Items.Count; i++)
                            {
                                if (((string)checkedListBox2.Items[i]).Equals(Days))
                                {
                                    checkedListBox2.SetItemCheckState(i, CheckState.Checked);
                                }
                            }
                        }

                        // Setting Checked to false and then back to true makes the value change
                        // twice, so any CheckedChanged handler on the button runs even when it was
                        // already checked, as radioButton14 may be after the Type branch above.
                        if (appon == "ItemFixed")
                        {
                            radioButton14.Checked = false;
                            radioButton14.Checked = true;
                        }

                        if (appon == "Item")
                        {
                            radioButton12.Checked = false;
                            radioButton12.Checked = true;
                        }

                        // Group schemes store one Discount row per code. For each row already in
                        // the grid, the code is read from cell 0 and its stored discount is
                        // written into cell 1. Rows with no matching record keep their current
                        // cell 1 value. A null cell 0 throws at ToString and ends the load through
                        // the general catch.
                        if (appon == "Group")
                        {
                            radioButton10.Checked = false;
                            radioButton10.Checked = true;

                            for (int j = 0; j < dgvDISCOUNT.Rows.Count; j++)
                            {
                                // One query runs per grid row. da and ds are overwritten each
                                // time, so the scheme DataSet loaded above is no longer held once
                                // this loop starts; its values were already copied into the
                                // controls.
                                string q2 = "select Discount from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and Firm=@Firm";
                                da = new SqlDataAdapter(q2, con);
                                da.SelectCommand.Parameters.AddWithValue("@Code", dgvDISCOUNT.Rows[j].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    dgvDISCOUNT.Rows[j].Cells[1].Value = ds.Tables[0].Rows[0]["Discount"].ToString();
                                }
                            }
                        }

                        // Category schemes use the same per-row lookup shifted one column: the
                        // code comes from cell 1 and the discount goes into cell 2.
                        if (appon == "Category")
                        {
                            radioButton11.Checked = false;
                            radioButton11.Checked = true;

                            for (int j = 0; j < dgvDISCOUNT.Rows.Count; j++)
                            {
                                string q2 = "select Discount from APOS_Discount_Master where Code=@Code and Discount_Code=@Discount_Code and Firm=@Firm";
                                da = new SqlDataAdapter(q2, con);
                                da.SelectCommand.Parameters.AddWithValue("@Code", dgvDISCOUNT.Rows[j].Cells[1].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    dgvDISCOUNT.Rows[j].Cells[2].Value = ds.Tables[0].Rows[0]["Discount"].ToString();
                                }
                            }
                        }
                    }
                }

                // The default path runs when the code is not stored for this POS code and firm,
                // for example while a new code is being typed. Because the existence check
                // includes POS_Code, it also runs when the code exists for the firm only under
                // another POS code.
                if (Exists == false)
                {
                    /////////////..............DEFAULT

                    radioButton14.Checked = true;
                    txtDescription.Text = "";
                    cmbStatus.Text = "";
                    txtFrom.Text = "";
                    txtTo.Text = "";

                    radioButton12.Checked = false;
                    radioButton11.Checked = false;
                    radioButton10.Checked = false;


                    // Defaults put today's date into both date pickers and the current time into
                    // both time pickers, and the loop below checks every weekday.
                    dateTimePicker7.Text = DateTime.Now.ToShortDateString();
                    dateTimePicker8.Text = DateTime.Now.ToShortDateString();
                    dateTimePicker5.Text = DateTime.Now.ToShortTimeString();
                    dateTimePicker6.Text = DateTime.Now.ToShortTimeString();

                    for (int j = 0; j < checkedListBox2.Items.Count; j++)
                    {
                        checkedListBox2.SetItemCheckState(j, CheckState.Checked);
                    }

                    // DEFBIND rebinds the grid to the POS code's items when there are any,
                    // replacing the rows an earlier scheme left behind.
                    DEFBIND();
                }
                 
            }
            catch (SqlException t)
            {
                MessageBox.Show(t.Message, "Error 3084", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception t1)
            {
                MessageBox.Show(t1.Message, "Error 3088", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close does nothing on a connection that is already closed, which is the usual
                // state here because the adapters open and close con themselves.
                con.Close();
            }
        }        

        /// <summary>
        /// Binds dgvDISCOUNT to every item of the selected POS code and firm, sorted by Item_Code,
        /// and sets the header, width and bound field of fifteen designer columns. The query
        /// returns only Item_Code, Description and Rate, so columns 3 to 14 match no field in the
        /// table and start empty. When the POS code has no items, the grid is left as it was. A
        /// grid with fewer than fifteen columns makes the indexer throw, which is reported as Error
        /// 2987.
        /// </summary>
        private void DEFBIND()
        {
            try
            {
                string q = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                da = new SqlDataAdapter(q, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                
                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    // AutoGenerateColumns is turned off before binding so the table adds no
                    // columns of its own beside the designer ones; each DataPropertyName then ties
                    // a designer column to a table field by name.
                    dgvDISCOUNT.AutoGenerateColumns = false;

                    dgvDISCOUNT.Columns[0].HeaderText = "Code";
                    dgvDISCOUNT.Columns[0].Width = 70;
                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                    dgvDISCOUNT.Columns[1].HeaderText = "Particular";
                    dgvDISCOUNT.Columns[1].Width = 130;
                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                    // Columns 2 to 14 are made visible explicitly; columns 0 and 1 keep whatever
                    // visibility they already had.
                    dgvDISCOUNT.Columns[2].Visible = true;
                    dgvDISCOUNT.Columns[2].HeaderText = "Rate";                   
                    dgvDISCOUNT.Columns[2].Width = 80;
                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                    dgvDISCOUNT.Columns[3].Visible = true;
                    dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)";
                    dgvDISCOUNT.Columns[3].Width = 70;
                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";

                    dgvDISCOUNT.Columns[4].Visible = true;
                    dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)";
                    dgvDISCOUNT.Columns[4].Width = 70;
                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";

                    dgvDISCOUNT.Columns[5].Visible = true;
                    dgvDISCOUNT.Columns[5].HeaderText = "Billed";
                    dgvDISCOUNT.Columns[5].Width = 60;
                    dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";

                    dgvDISCOUNT.Columns[6].Visible = true;
                    dgvDISCOUNT.Columns[6].HeaderText = "Free Qty.";
                    dgvDISCOUNT.Columns[6].Width = 55;
                    dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";

                    dgvDISCOUNT.Columns[7].Visible = true;
                    dgvDISCOUNT.Columns[7].HeaderText = "Free Item";
                    dgvDISCOUNT.Columns[7].Width = 70;
                    dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";

                    dgvDISCOUNT.Columns[8].Visible = true;
                    dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate";
                    dgvDISCOUNT.Columns[8].Width = 80;
                    dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";

                    dgvDISCOUNT.Columns[9].Visible = true;
                    dgvDISCOUNT.Columns[9].HeaderText = "OFF. BILLED";
                    dgvDISCOUNT.Columns[9].Width = 55;
                    dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";

                    dgvDISCOUNT.Columns[10].Visible = true;
                    dgvDISCOUNT.Columns[10].HeaderText = "OFF. DISC.(%)";
                    dgvDISCOUNT.Columns[10].Width = 70;
                    dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";

                    dgvDISCOUNT.Columns[11].Visible = true;
                    dgvDISCOUNT.Columns[11].HeaderText = "OFF. DISC.(AMT.)";
                    dgvDISCOUNT.Columns[11].Width = 80;
                    dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";

                    dgvDISCOUNT.Columns[12].Visible = true;
                    dgvDISCOUNT.Columns[12].HeaderText = "OFF. BILLED (S)";
                    dgvDISCOUNT.Columns[12].Width = 75;
                    dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";

                    dgvDISCOUNT.Columns[13].Visible = true;
                    dgvDISCOUNT.Columns[13].HeaderText = "OFF. DISC. (S)(%)";
                    dgvDISCOUNT.Columns[13].Width = 75;
                    dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";

                    dgvDISCOUNT.Columns[14].Visible = true;
                    dgvDISCOUNT.Columns[14].HeaderText = "OFF. DISC. (S)(AMT.)";
                    dgvDISCOUNT.Columns[14].Width = 80;
                    dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";

                    // Binding comes last, so the table is shown only after every column has its
                    // DataPropertyName.
                    dgvDISCOUNT.DataSource = dt;
                }
            }
            catch (SqlException t)
            {
                MessageBox.Show(t.Message, "Error 2983", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception t1)
            {
                MessageBox.Show(t1.Message, "Error 2987", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Switching POS code puts the radio buttons back to the item-only setting and empties the
        /// grid before loading that POS code's discount codes into cmbDisc.
        /// </summary>
        private void cmbPCode_TextChanged(object sender, EventArgs e)
        {
            radioButton14.Checked = true;
            radioButton12.Checked = false;
            radioButton11.Checked = false;
            radioButton10.Checked = false;
            // DataSource is cleared first because Rows.Clear throws on a data-bound grid.
            dgvDISCOUNT.DataSource = null;
            dgvDISCOUNT.Rows.Clear();

            try
            {
                string q1 = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(q1, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                ds = new DataSet();
                // Filling under an explicit table name lets the lines below find the table by that
                // name.
                da.Fill(ds, "APOS_Discount_Master");

                // With no codes, cmbDisc is unbound, so codes of the previous POS code no longer
                // appear.
                if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                {
                    cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                    cmbDisc.DisplayMember = "Discount_Code";
                    // SelectedIndex -1 leaves no code selected after binding, so no scheme is
                    // picked until the user chooses one.
                    cmbDisc.SelectedIndex = -1;
                }
                else
                {
                    cmbDisc.DataSource = null;
                }             
            }
            catch (SqlException t)
            {
                MessageBox.Show(t.Message, "Error 3124", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception t1)
            {
                MessageBox.Show(t1.Message, "Error 3128", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Fills or clears the discount cells of the grid when the all-items box is toggled. Which
        /// cell is written depends on the combination of checked radio buttons. Exceptions are
        /// caught and dropped without any message, so a failure leaves the grid as far as the loop
        /// got.
        /// </summary>
        private void chkAllItems_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkAllItems.Checked == true)
                {
                    // The item-only combination reloads all items of the POS code and binds them
                    // with columns 0 to 8 configured. Unlike DEFBIND, this query has no ORDER BY,
                    // so rows come in whatever order the server returns.
                    if (radioButton14.Checked == true && radioButton12.Checked == false && radioButton11.Checked == false && radioButton10.Checked == false)
                    {
                        string q = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm";
                        da = new SqlDataAdapter(q, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dt = new DataTable();
                        da.Fill(dt);

                        // Only headers and widths are set for columns 3 to 8 here; their
                        // DataPropertyName values stay as set earlier, for example by DEFBIND.
                        dgvDISCOUNT.AutoGenerateColumns = false;

                        dgvDISCOUNT.Columns[0].HeaderText = "Code";
                        dgvDISCOUNT.Columns[0].Width = 70;
                        dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                        dgvDISCOUNT.Columns[1].HeaderText = "Particular";
                        dgvDISCOUNT.Columns[1].Width = 130;
                        dgvDISCOUNT.Columns[1].DataPropertyName = "Description";

                        dgvDISCOUNT.Columns[2].HeaderText = "Rate";                      
                        dgvDISCOUNT.Columns[2].Width = 80;
                        dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";

                        dgvDISCOUNT.Columns[3].Visible = true;
                        dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)";
                        dgvDISCOUNT.Columns[3].Width = 70;

                        dgvDISCOUNT.Columns[4].Visible = true;
                        dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)";
                        dgvDISCOUNT.Columns[4].Width = 80;

                        dgvDISCOUNT.Columns[5].Visible = true;
                        dgvDISCOUNT.Columns[5].HeaderText = "Billed";
                        dgvDISCOUNT.Columns[5].Width = 60;

                        dgvDISCOUNT.Columns[6].Visible = true;
                        dgvDISCOUNT.Columns[6].HeaderText = "Free Qty.";
                        dgvDISCOUNT.Columns[6].Width = 55;

                        dgvDISCOUNT.Columns[7].Visible = true;
                        dgvDISCOUNT.Columns[7].HeaderText = "Free Item";
                        dgvDISCOUNT.Columns[7].Width = 70;

                        dgvDISCOUNT.Columns[8].Visible = true;
                        dgvDISCOUNT.Columns[8].HeaderText = "Happy Rate";
                        dgvDISCOUNT.Columns[8].Width = 80;

                        dgvDISCOUNT.DataSource = dt;

                        // Each row gets the typed discount, zero amount and billed values, its own
                        // item code as free item and its rate as happy rate. For example, with
                        // txtDiscount holding 5 and a row with code 101 and rate 40, cells 3, 4,
                        // 5, 7 and 8 end up as 5, 0, 0, 101 and 40. A null code or rate cell
                        // throws at ToString and stops the loop.
                        for (int j = 0; j < dgvDISCOUNT.Rows.Count; j++)
                        {
                            DataGridViewTextBoxCell tb = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[3];//Discount

                            // Trim never returns null, so this comparison with an empty string and
                            // the IsNullOrEmpty checks below give the same result; for example,
                            // three spaces trim to empty and write 0.
                            if (txtDiscount.Text.Trim() == "")
                            {
                                tb.Value = "0";
                            }
                            else
                            {
                                tb.Value = txtDiscount.Text.Trim();
                            }

                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[4]).Value = "0";//Amt
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[5]).Value = "0";//Billed
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[7]).Value = dgvDISCOUNT.Rows[j].Cells[0].Value.ToString();//Free Item
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[8]).Value = dgvDISCOUNT.Rows[j].Cells[2].Value.ToString();//Happy Rate
                        }
                    }

                    // When radioButton12 is also checked, only cell 3 of the rows already in the
                    // grid is written; nothing is reloaded.
                    if (radioButton14.Checked == true && radioButton12.Checked == true)
                    {
                        for (int j = 0; j < dgvDISCOUNT.Rows.Count; j++)
                        {
                            DataGridViewTextBoxCell tb = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[3];

                            if (txtDiscount.Text.Trim() == "")
                            {
                                tb.Value = "0";
                            }
                            else
                            {
                                tb.Value = txtDiscount.Text.Trim();
                            }
                        }
                    }

                    // With radioButton11 the discount goes into cell 2, and with radioButton10
                    // into cell 1, the same cells the scheme loader fills for categories and
                    // groups.
                    if (radioButton14.Checked == true && radioButton11.Checked == true)
                    {
                        for (int j = 0; j < dgvDISCOUNT.Rows.Count; j++)
                        {
                            DataGridViewTextBoxCell tb = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[2];

                            if (string.IsNullOrEmpty(txtDiscount.Text.Trim()))
                            {
                                tb.Value = "0";
                            }
                            else
                            {
                                tb.Value = txtDiscount.Text.Trim();
                            }
                        }
                    }

                    if (radioButton14.Checked == true && radioButton10.Checked == true)
                    {
                        for (int j = 0; j < dgvDISCOUNT.Rows.Count; j++)
                        {
                            DataGridViewTextBoxCell tb = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[1];

                            if (string.IsNullOrEmpty(txtDiscount.Text.Trim()))
                            {
                                tb.Value = "0";
                            }
                            else
                            {
                                tb.Value = txtDiscount.Text.Trim();
                            }
                        }
                    }
                }

                // Unchecking writes zero into the cells that checking filled, so the typed
                // discount leaves the grid while txtDiscount keeps its text.
                if (chkAllItems.Checked == false)
                {
                    // In the item-only combination, cells 3, 4 and 5 return to 0 and free item and
                    // happy rate are copied again from cells 0 and 2, so edits made in those cells
                    // are lost.
                    if (radioButton14.Checked == true && radioButton12.Checked == false && radioButton11.Checked == false && radioButton10.Checked == false)
                    {
                        for (int j = 0; j < dgvDISCOUNT.Rows.Count; j++)
                        {
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[3]).Value = "0";//D%
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[4]).Value = "0";//Amt
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[5]).Value = "0";//Billed
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[7]).Value = dgvDISCOUNT.Rows[j].Cells[0].Value.ToString();//Free Item
                            ((DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[8]).Value = dgvDISCOUNT.Rows[j].Cells[2].Value.ToString();//Happy Rate
                        }
                    }

                    if (radioButton14.Checked == true && radioButton12.Checked == true)
                    {
                        for (int j = 0; j < dgvDISCOUNT.Rows.Count; j++)
                        {
                            DataGridViewTextBoxCell tb = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[3];
                            tb.Value = "0";
                        }
                    }

                    if (radioButton14.Checked == true && radioButton11.Checked == true)
                    {
                        for (int j = 0; j < dgvDISCOUNT.Rows.Count; j++)
                        {
                            DataGridViewTextBoxCell tb = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[2];
                            tb.Value = "0";
                        }
                    }

                    if (radioButton14.Checked == true && radioButton10.Checked == true)
                    {
                        for (int j = 0; j < dgvDISCOUNT.Rows.Count; j++)
                        {
                            DataGridViewTextBoxCell tb = (DataGridViewTextBoxCell)dgvDISCOUNT.Rows[j].Cells[1];
                            tb.Value = "0";
                        }
                    }

                }
               
            }
            catch (SqlException t)
            {
                t.ToString();
            }
            catch (Exception t1)
            {
                t1.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lets through digits, the period and control characters such as Backspace; setting
        /// Handled swallows any other typed character. char.IsDigit accepts any Unicode decimal
        /// digit, not only 0 to 9.
        /// </summary>
        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallowing every typed character stops the combo's text from being typed over. Arrow
        /// keys raise no KeyPress, so choosing from the list still works. The three handlers below
        /// do the same for their combos.
        /// </summary>
        private void cmbPCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbGrp_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbCat_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Range boxes accept only digits and control characters, so neither a period nor a sign
        /// can be typed and the bounds are typed as whole numbers.
        /// </summary>
        private void txtFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtFrom, applied to the upper bound.
        /// </summary>
        private void txtTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Form-level keys: Enter moves focus, Escape asks before closing, and F1, F2 and F3 check
        /// rbtnITEMCODE, rbtnIDESC or rbtnIBARCODE respectively, then empty and focus the grid
        /// search box.
        /// </summary>
        private void Discount_Master_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps the Enter from reaching the focused control as a
                // character. SelectNextControl then moves forward in tab order, counting only tab
                // stops, entering nested containers and wrapping past the last control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                DialogResult q = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (q == DialogResult.OK)
                {
                    Close();
                }
                // Cancel just ends the handler and the form stays open.
                if (q == DialogResult.Cancel)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F1)
            {
                rbtnITEMCODE.Checked = true;
                txtGRIDSEARCH.Text = "";
                txtGRIDSEARCH.Focus();
            }

            if (e.KeyCode == Keys.F2)
            {
                rbtnIDESC.Checked = true;
                txtGRIDSEARCH.Text = "";
                txtGRIDSEARCH.Focus();
            }

            if (e.KeyCode == Keys.F3)
            {
                rbtnIBARCODE.Checked = true;
                txtGRIDSEARCH.Text = "";
                txtGRIDSEARCH.Focus();
            }
        }

        /// <summary>
        /// The grid can reuse one editing control across cells, so each column's KeyPress filter is
        /// removed before the matching one is attached; otherwise filters from earlier edits would
        /// pile up on the same TextBox. Removing a handler that is not attached does nothing. A
        /// cell in column 1 ends up with Column1_KeyPress, column 2 with Column2_KeyPress, and so
        /// on up to column 14, while column 0 gets no filter.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 1) //Desired Column 
            {
                // tb is a form field, so the key handlers read the text of the editor that is
                // currently open; the as cast yields null for an editor that is not a TextBox, and
                // then no filter is attached.
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column2_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 2) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column2_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column3_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 3) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column3_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column4_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 4) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column4_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column5_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 5) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column5_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column6_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 6) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column6_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column7_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 7) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column7_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column8_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 8) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column8_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column9_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 9) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column9_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column10_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 10) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column10_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column11_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 11) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column11_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column12_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 12) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column12_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column13_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 13) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column13_KeyPress);
                }
            }

            e.Control.KeyPress -= new KeyPressEventHandler(Column14_KeyPress);
            if (dgvDISCOUNT.CurrentCell.ColumnIndex == 14) //Desired Column 
            {
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column14_KeyPress);
                }
            }

        }

        /// <summary>
        /// Allows digits, control characters and at most one period and one plus sign in the
        /// editor's current text. For example, with 12.5 in the editor a second period is
        /// swallowed, while a first plus sign is let through and any later one is swallowed.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (tb.Text.Contains("."))
                {
                    e.Handled = true;//swallow it 
                }
            }
            else if (e.KeyChar == '+')
            {
                if (tb.Text.Contains("+"))
                {
                    e.Handled = true;//swallow it 
                }
            }
            else if (!Char.IsControl(e.KeyChar)
                                    && !Char.IsDigit(e.KeyChar)
                                    && (e.KeyChar != '.')
                                    && (e.KeyChar != '+'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as Column1_KeyPress, attached while a cell in column 2 is being edited.
        /// </summary>
        private void Column2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (tb.Text.Contains("."))
                {
                    e.Handled = true;//swallow it 
                }
            }
            else if (e.KeyChar == '+')
            {
                if (tb.Text.Contains("+"))
                {
                    e.Handled = true;//swallow it 
                }
            }
            else if (!Char.IsControl(e.KeyChar)
                                    && !Char.IsDigit(e.KeyChar)
                                    && (e.KeyChar != '.')
                                    && (e.KeyChar != '+'))
            {
                e.Handled = true;
            }
        }
       
        
    }
}
