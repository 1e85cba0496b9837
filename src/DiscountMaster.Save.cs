/*
 * Turns the discount form into database rows. btnSave_Click copies control values into the shared
 * fields flag, status, type, discounttype and chkitem, and stops if a required header box is
 * blank. It then runs, inside one try block, each save path whose radio-button test holds. Every
 * path uses the shared connection con, opened and closed around each command, and the finally
 * block closes it after any exception. For Open discounts the item, category and group paths call
 * RangeMissing and then DiscOutOfRange before their delete, so a missing or broken range stops the
 * save with stored rows unchanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class DiscountMaster : Form
    {
        /// <summary>
        /// Saves the discount scheme on the form for the selected POS code and firm. Which block
        /// writes depends on the Auto/Manual buttons (radioButton14, radioButton13) and on the
        /// item, category and group buttons (radioButton12, radioButton11, radioButton10). Each
        /// block replaces the scheme's master rows and its AUTO_CHECKDISC row, then resets the form
        /// and reloads the discount codes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            //Checks the flag value if all items or specified items are selected
            if (chkAllItems.Checked)
            {
                // "A" when every item is chosen and "N" otherwise, saved as Discount_Flag.
                flag = "A";
            }
            else
            {
                // Whichever value is chosen, the grid rows are saved the same way. chkAllItems
                // only changes the text stored in Discount_Flag.
                flag = "N";
            }
            //Checks the status selected by the user
            if (cmbStatus.Text == "A-Active")
            {
                // Only the exact texts "A-Active" and "I-InActive" are mapped. A blank status also
                // maps to "InActive" here, but the status check further down stops the save before
                // anything is written.
                status = "Active";
            }
            // The two tests are separate ifs with no else. Any text other than the two exact
            // entries or blank, for example a typed "Active", matches neither test, and status
            // keeps whatever value it last held.
            if (cmbStatus.Text == "I-InActive" || String.IsNullOrEmpty(cmbStatus.Text.Trim()))
            {
                status = "InActive";
            }
            //Checks the discount type selected by the user
            if (radioButton14.Checked == true)
            {
                // Auto and Manual set discounttype the same way. If neither Open nor Fixed is
                // checked, discounttype keeps whatever the field already held. If neither Auto nor
                // Manual is checked, none of the save blocks below runs and the method ends
                // without a message.
                type = "Auto";
                // rbtnOpen and rbtnFixed are tested one after the other. If both were checked,
                // discounttype would end as "Fixed" because that assignment comes second.
                if (rbtnOpen.Checked == true)
                {
                    discounttype = "Open";
                }
                if (rbtnFixed.Checked == true)
                {
                    discounttype = "Fixed";
                }
            }
            // Under Manual the item fixed block below cannot run, since it requires radioButton14.
            // A Manual save with none of radioButton12, radioButton11 and radioButton10 checked
            // therefore writes nothing and shows no message.
            if (radioButton13.Checked == true)
            {
                type = "Manual";
                if (rbtnOpen.Checked == true)
                {
                    discounttype = "Open";
                }
                if (rbtnFixed.Checked == true)
                {
                    discounttype = "Fixed";
                }
            }

            //Gets checked items and assigns to the list
            chkitem = "";
            // Entries are joined in the order CheckedItems returns them, which follows their
            // position in the list. String concatenation turns each entry into text.
            foreach (object itemchecked in checkedListBox2.CheckedItems)
            {
                // With checked entries A, B and C, the loop builds "A,B,C," and the trim below
                // leaves "A,B,C". The same string is saved as Days in the master table and as
                // DiscDay in AUTO_CHECKDISC.
                chkitem = chkitem + itemchecked + ",";
            }
            // With nothing checked, chkitem stays empty and an empty string is saved as the days.
            chkitem = chkitem.TrimEnd(new char[] { ',' });

            //Collects discount details and saves to the table -start

            if (String.IsNullOrEmpty(cmbPCode.Text.Trim()))
            {
                // These checks run before any database call, so a missing POS code, discount code,
                // description or status changes nothing.
                MessageBox.Show("PLEASE SELECT POS CODE");
                // These returns come before the try, so the finally block does not run for them.
                // No command has opened con at this point.
                return;
            }
            // The trimmed discount code is the key for every delete and insert below. A code typed
            // with surrounding spaces therefore matches and replaces the stored code without them.
            if (String.IsNullOrEmpty(cmbDisc.Text.Trim()))
            {
                MessageBox.Show("PLEASE CHOOSE/ENTER DISCOUNT CODE");
                return;
            }
            // Description is stored trimmed in every master row of the scheme. AUTO_CHECKDISC has
            // no column for it.
            if (String.IsNullOrEmpty(txtDescription.Text.Trim()))
            {
                MessageBox.Show("DESCRIPTION SHOULDN'T EMPTY");
                return;
            }
            if (String.IsNullOrEmpty(cmbStatus.Text.Trim()))
            {
                MessageBox.Show("STATUS SHOULDN'T EMPTY");
                return;
            }
            // Everything that touches the database is inside this try. Returns taken inside it,
            // such as a failed range check, still pass through the finally block.
            try
            {
                //Item Fixed - Delete all Items and Insert fresh records for the POS and for DISCOUNT
                if (radioButton14.Checked && !radioButton12.Checked && !radioButton11.Checked && !radioButton10.Checked)
                {
                    //Delete existing records-start
                    String sql1 = "delete from APOS_Discount_Master where POS_Code=@POS_Code and Discount_Code=@Discount_Code and Firm=@Firm";

                    // Old rows for this POS code, discount code and firm are removed first so that
                    // the grid becomes the whole scheme. Saving the same code again replaces its
                    // rows rather than adding to them. The delete and each insert below run as
                    // separate commands with no transaction, so an exception part way through
                    // leaves the old rows gone and only the rows before it stored.
                    cmd = new SqlCommand(sql1, con);
                    // The delete matches on the trimmed POS code and discount code plus the firm
                    // field. Rows for the same code under another POS code are left alone.
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    // firm is a field set outside this method. Every delete, insert and reload
                    // here filters or stamps rows with it, so the same discount code under another
                    // firm is never touched.
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // con is a shared connection. It is closed after every command because
                    // SqlConnection.Open throws on a connection that is already open, and each
                    // later command opens it again.
                    con.Open();
                    // ExecuteNonQuery returns the number of rows deleted, and that count is
                    // ignored. For a brand new code it deletes nothing and the save carries on
                    // with the inserts.
                    cmd.ExecuteNonQuery();
                    con.Close();
                    //Delete existing records-end

                    //Insert records from the grid based on the records selected-start
                    for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                    {
                        // Column 0 must hold a value in every row. Value.ToString() on a null cell
                        // throws, and the general catch reports it after the earlier rows are
                        // already written.
                        itemcode = dgvDISCOUNT.Rows[i].Cells[0].Value.ToString();

                        // A blank or null numeric cell is saved as "0" rather than skipped, so
                        // every grid row produces one master row.
                        if (dgvDISCOUNT[3, i].Value != null && dgvDISCOUNT[3, i].Value.ToString() != String.Empty)
                        {
                            // Discount and amount come from the raw cell Value, not from the
                            // formatted text used for columns 5 onward. They are sent as the text
                            // of that Value.
                            disc = dgvDISCOUNT.Rows[i].Cells[3].Value.ToString();
                        }
                        else
                        {
                            disc = "0";
                        }
                        if (dgvDISCOUNT[4, i].Value != null && dgvDISCOUNT[4, i].Value.ToString() != String.Empty)
                        {
                            discamt = dgvDISCOUNT.Rows[i].Cells[4].Value.ToString();
                        }
                        else
                        {
                            discamt = "0";
                        }
                        if (dgvDISCOUNT[5, i].Value != null && dgvDISCOUNT[5, i].Value.ToString() != String.Empty)
                        {
                            // The null test looks at Value, but the stored text is FormattedValue,
                            // which is the cell as displayed with the column's format applied.
                            billed = dgvDISCOUNT.Rows[i].Cells[5].FormattedValue.ToString();
                        }
                        else
                        {
                            billed = "0";
                        }
                        if (dgvDISCOUNT[6, i].Value != null && dgvDISCOUNT[6, i].Value.ToString() != String.Empty)
                        {
                            fqty = dgvDISCOUNT.Rows[i].Cells[6].FormattedValue.ToString();
                        }
                        else
                        {
                            fqty = "0";
                        }
                        // Columns 7 and 8 get no "0" fallback. An empty cell is stored as whatever
                        // FormattedValue returns for it.
                        fitem = dgvDISCOUNT.Rows[i].Cells[7].FormattedValue.ToString();
                        hrate = dgvDISCOUNT.Rows[i].Cells[8].FormattedValue.ToString();
                        if (dgvDISCOUNT[9, i].Value != null && dgvDISCOUNT[9, i].Value.ToString() != String.Empty)
                        {
                            // Columns 9 to 14 pass the same null-or-empty test as columns 5 and 6
                            // and fall back to "0". Each of these shared fields is assigned on
                            // every row, so no Off_ value carries over from the previous row.
                            offbilled = dgvDISCOUNT.Rows[i].Cells[9].FormattedValue.ToString();
                        }
                        else
                        {
                            offbilled = "0";
                        }
                        if (dgvDISCOUNT[10, i].Value != null && dgvDISCOUNT[10, i].Value.ToString() != String.Empty)
                        {
                            offdiscount = dgvDISCOUNT.Rows[i].Cells[10].FormattedValue.ToString();
                        }
                        else
                        {
                            offdiscount = "0";
                        }
                        if (dgvDISCOUNT[11, i].Value != null && dgvDISCOUNT[11, i].Value.ToString() != String.Empty)
                        {
                            offdiscamt = dgvDISCOUNT.Rows[i].Cells[11].FormattedValue.ToString();
                        }
                        else
                        {
                            offdiscamt = "0";
                        }
                        if (dgvDISCOUNT[12, i].Value != null && dgvDISCOUNT[12, i].Value.ToString() != String.Empty)
                        {
                            offbilleds = dgvDISCOUNT.Rows[i].Cells[12].FormattedValue.ToString();
                        }
                        else
                        {
                            offbilleds = "0";
                        }
                        if (dgvDISCOUNT[13, i].Value != null && dgvDISCOUNT[13, i].Value.ToString() != String.Empty)
                        {
                            offdiscounts = dgvDISCOUNT.Rows[i].Cells[13].FormattedValue.ToString();
                        }
                        else
                        {
                            offdiscounts = "0";
                        }
                        if (dgvDISCOUNT[14, i].Value != null && dgvDISCOUNT[14, i].Value.ToString() != String.Empty)
                        {
                            offdiscamts = dgvDISCOUNT.Rows[i].Cells[14].FormattedValue.ToString();
                        }
                        else
                        {
                            offdiscamts = "0";
                        }
                        // This insert fills all 31 columns. It relies on this grid layout: 0 item
                        // code, 3 discount, 4 amount, 5 billed, 6 free quantity, 7 free item, 8
                        // happy rate, and 9 to 14 the Off_ values.
                        String sql = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Billed,Free_Qty,Free_Item,Happy_Rate,Off_Billed,Off_Discount,Off_DiscAmt,Off_BilledS,Off_DiscountS,Off_DiscAmtS,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Billed,@Free_Qty,@Free_Item,@Happy_Rate,@Off_Billed,@Off_Discount,@Off_DiscAmt,@Off_BilledS,@Off_DiscountS,@Off_DiscAmtS,@Firm)";
                        // A new SqlCommand is built for every row, so each insert starts with an
                        // empty parameter list. Calling AddWithValue again on one reused command
                        // would add a second parameter with the same name.
                        cmd = new SqlCommand(sql, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text);
                        cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                        // Type is always "Auto" in this block, because the block only runs with
                        // radioButton14 checked.
                        cmd.Parameters.AddWithValue("@Type", type);
                        // This block looks at the Open and Fixed buttons only through
                        // discounttype. No range check runs here, even when Open is checked.
                        cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                        // From_Date and To_Date are the pickers' display text, so the stored value
                        // depends on the picker format and the current culture.
                        cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                        cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                        // Times are stored as 24-hour text taken from Value rather than Text, so
                        // 2:05 PM is saved as "14:05".
                        cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                        cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                        // The range text is saved as typed, after trimming, whatever the discount
                        // type. Nothing in this block parses it.
                        cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                        cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                        // Group_Code and Category come from the two combos and are the same for
                        // every row, whichever branch runs.
                        cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                        cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                        // disc and discamt are passed as string parameters and are never parsed in
                        // this block. Whatever text the cells held is sent to the server.
                        cmd.Parameters.AddWithValue("@Discount", disc);
                        cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                        cmd.Parameters.AddWithValue("@Discount_Status", status);
                        cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                        cmd.Parameters.AddWithValue("@Days", chkitem);
                        // A literal is stored here, not a button caption, and DiscType in
                        // AUTO_CHECKDISC below gets the same "ItemFixed".
                        cmd.Parameters.AddWithValue("@Applicable_On", "ItemFixed");
                        // Code takes the item code from column 0 of this row. The values above it
                        // are the same on every row of the scheme.
                        cmd.Parameters.AddWithValue("@Code", itemcode);
                        cmd.Parameters.AddWithValue("@Billed", billed);
                        cmd.Parameters.AddWithValue("@Free_Qty", fqty);
                        cmd.Parameters.AddWithValue("@Free_Item", fitem);
                        cmd.Parameters.AddWithValue("@Happy_Rate", hrate);
                        cmd.Parameters.AddWithValue("@Off_Billed", offbilled);
                        cmd.Parameters.AddWithValue("@Off_Discount", offdiscount);
                        cmd.Parameters.AddWithValue("@Off_DiscAmt", offdiscamt);
                        cmd.Parameters.AddWithValue("@Off_BilledS", offbilleds);
                        cmd.Parameters.AddWithValue("@Off_DiscountS", offdiscounts);
                        cmd.Parameters.AddWithValue("@Off_DiscAmtS", offdiscamts);
                        cmd.Parameters.AddWithValue("@Firm", firm);

                        con.Open();
                        // con is opened just for this insert and closed right after it. If the
                        // insert throws, con stays open until the finally block closes it.
                        cmd.ExecuteNonQuery();
                        con.Close();

                    }

                    // AUTO_CHECKDISC keeps one row per POS code, discount code and firm, however
                    // many grid rows there are. It is replaced only after the master loop
                    // finishes, so an exception in that loop leaves the previous row in place.
                    // This step still runs when the grid had no rows and no master rows were
                    // inserted.
                    String sql7 = "delete from AUTO_CHECKDISC where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";

                    // This delete uses the same three values as the master delete, under
                    // AUTO_CHECKDISC's own column names: POS_Code, DiscCode and Firm.
                    cmd = new SqlCommand(sql7, con);
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // AUTO_CHECKDISC holds no per-item values. It stores only the code, its
                    // DiscType, the POS code, the date and time window, the days, the status and
                    // the firm.
                    String sql8 = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscCode,@DiscType,@POS_Code,@FrmDate,@ToDate,@FrmTime,@ToTime,@DiscDay,@Active,@Firm)";
                    cmd = new SqlCommand(sql8, con);
                    cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@DiscType", "ItemFixed");
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    // The master table gets the date pickers' display text. AUTO_CHECKDISC gets
                    // that same text parsed back with Convert.ToDateTime under the current
                    // culture, so the picker format must be one that this parse can read.
                    cmd.Parameters.AddWithValue("@FrmDate", Convert.ToDateTime(dateTimePicker8.Text));
                    cmd.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTimePicker7.Text));
                    // The time window is written in the same 24-hour text as in the master rows,
                    // so both tables hold the same times.
                    cmd.Parameters.AddWithValue("@FrmTime", dateTimePicker6.Value.ToString("HH:mm"));
                    cmd.Parameters.AddWithValue("@ToTime", dateTimePicker5.Value.ToString("HH:mm"));
                    cmd.Parameters.AddWithValue("@DiscDay", chkitem);
                    // Active receives the same "Active" or "InActive" text that is stored as
                    // Discount_Status in the master rows.
                    cmd.Parameters.AddWithValue("@Active", status);
                    cmd.Parameters.AddWithValue("@Firm", firm);

                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // After a save the form returns to its defaults: Auto selected, code, ranges
                    // and status empty, grid cleared and every day entry checked. cmbPCode and the
                    // item, category and group buttons keep their values, so the reload below uses
                    // the same POS code.
                    MessageBox.Show("Discount Code Created Successfully");
                    cmbDisc.Text = "";
                    // Both range boxes are cleared, so the next Open save must have its bounds
                    // typed again before RangeMissing lets it through.
                    txtFrom.Text = "";
                    txtTo.Text = "";
                    // Assigning Text makes the picker parse the short date string under the
                    // current culture. The time pickers below take the short time string the same
                    // way.
                    dateTimePicker8.Text = System.DateTime.Now.ToShortDateString();
                    dateTimePicker7.Text = System.DateTime.Now.ToShortDateString();
                    dateTimePicker6.Text = System.DateTime.Now.ToShortTimeString();
                    dateTimePicker5.Text = System.DateTime.Now.ToShortTimeString();
                    cmbStatus.Text = "";
                    txtDiscount.Text = "";
                    // With chkAllItems unchecked, the next save stores Discount_Flag "N" unless
                    // the box is checked again.
                    chkAllItems.Checked = false;
                    // This runs before the item, category and group blocks test radioButton14 or
                    // radioButton13, so those tests pass for the rest of this call. Each of those
                    // blocks still needs its own button among radioButton12, radioButton11 and
                    // radioButton10.
                    radioButton14.Checked = true;
                    // Setting DataSource to null removes the bound rows, so the next save needs
                    // the grid filled again.
                    dgvDISCOUNT.DataSource = null;
                    for (int ii = 0; ii < checkedListBox2.Items.Count; ii++)
                    {
                        // Every day entry is checked again, so the next scheme starts with all
                        // days selected.
                        checkedListBox2.SetItemChecked(ii, true);
                    }


                    // Reloads the codes for the current POS code and firm so that the code just
                    // saved appears in the list. DISTINCT is needed because each code has one
                    // master row per grid line.
                    String sql4 = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";

                    // SqlDataAdapter.Fill opens con when it is closed and closes it again
                    // afterwards, so this query needs no explicit Open and Close.
                    da = new SqlDataAdapter(sql4, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    ds = new DataSet();
                    // The DataSet table is given the source table's name. The Rows.Count test and
                    // the DataSource lookup below use that same name.
                    da.Fill(ds, "APOS_Discount_Master");
                    // When no rows come back, the combo keeps its previous DataSource.
                    if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                    {
                        cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                        // Discount_Code is the only column the query returns, so it is the display
                        // text for each entry.
                        cmbDisc.DisplayMember = "Discount_Code";
                        // Binding selects the first row by default. Index -1 leaves no code
                        // selected, matching the cleared text above.
                        cmbDisc.SelectedIndex = -1;
                    }
                }
                //ITEMFIXED - END

                //ITEM
                if (radioButton13.Checked || radioButton14.Checked)
                {
                    // Under Auto, this is the item path once radioButton12 is checked, because
                    // item fixed requires radioButton12 to be unchecked.
                    if (radioButton12.Checked)
                    {
                        // For Open, RangeMissing runs first, and DiscOutOfRange parses the bounds
                        // and scans column 3, the item discount, only when both boxes hold text.
                        // Example: with From 5, To 20 and rows holding 10 and a blank cell, the
                        // blank is read as 0. That is below 5, so a message shows and the branch
                        // returns.
                        if (rbtnOpen.Checked && (RangeMissing() || DiscOutOfRange(3)))
                        {
                            // This return comes before the delete, so the stored master and
                            // AUTO_CHECKDISC rows for this code stay as they were.
                            return;
                        }
                        //Delete existing records-start
                        String sql1 = "delete from APOS_Discount_Master where POS_Code=@POS_Code and Discount_Code=@Discount_Code and Firm=@Firm";

                        // This delete runs after the Open range checks above and before the
                        // Fixed/Open choice. With neither Fixed nor Open checked, nothing is
                        // inserted and this code is left with no master rows.
                        cmd = new SqlCommand(sql1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        //Delete existing records-end

                        //Insert records from the grid based on the records selected-start
                        if (rbtnFixed.Checked)
                        {
                            // One master row is inserted per grid line, using the item grid
                            // layout: 0 item code, 3 discount, 4 amount.
                            for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                            {
                                itemcode = dgvDISCOUNT.Rows[i].Cells[0].Value.ToString();

                                if (dgvDISCOUNT[3, i].Value != null && dgvDISCOUNT[3, i].Value.ToString() != String.Empty)
                                {
                                    disc = dgvDISCOUNT.Rows[i].Cells[3].Value.ToString();
                                }
                                else
                                {
                                    disc = "0";
                                }
                                if (dgvDISCOUNT[4, i].Value != null && dgvDISCOUNT[4, i].Value.ToString() != String.Empty)
                                {
                                    discamt = dgvDISCOUNT.Rows[i].Cells[4].Value.ToString();
                                }
                                else
                                {
                                    discamt = "0";
                                }


                                // Item, category and group rows fill only these 21 columns. The
                                // free-item, happy-rate, billed and Off_ columns are not set by
                                // this insert.
                                String sql = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                // Each row gets a fresh command, as in the item fixed loop, so
                                // parameter names never repeat on one command.
                                cmd = new SqlCommand(sql, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                // Here type can be "Auto" or "Manual", since this branch accepts
                                // either radioButton14 or radioButton13.
                                cmd.Parameters.AddWithValue("@Type", type);
                                // discounttype is "Fixed" on this path. rbtnFixed is checked, and
                                // the "Fixed" assignment at the top runs after the "Open" one.
                                cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                cmd.Parameters.AddWithValue("@Discount", disc);
                                cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                cmd.Parameters.AddWithValue("@Discount_Status", status);
                                cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                cmd.Parameters.AddWithValue("@Days", chkitem);
                                // The caption of radioButton12 is the value stored in
                                // Applicable_On here and in DiscType below, so changing that
                                // caption changes the saved data. The category and group branches
                                // do the same with radioButton11 and radioButton10.
                                cmd.Parameters.AddWithValue("@Applicable_On", radioButton12.Text);
                                cmd.Parameters.AddWithValue("@Code", itemcode);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();


                            }
                            //Check Record to Auto Discount check-start
                            sql1 = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";

                            cmd = new SqlCommand(sql1, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // The parameters here have short names such as @DiscC and @POSC. They
                            // bind by name, so they only need to match this statement's own
                            // placeholders.
                            String sql2 = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscC,@DiscT,@POSC,@FrmD,@ToD,@FrmT,@ToT,@DiscD,@Active,@Firm)";
                            cmd = new SqlCommand(sql2, con);
                            cmd.Parameters.AddWithValue("@DiscC", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscT", radioButton12.Text);
                            cmd.Parameters.AddWithValue("@POSC", cmbPCode.Text.Trim());
                            // Convert.ToDateTime parses the picker text under the current culture
                            // and throws FormatException if it cannot. The general catch then
                            // reports it after the master rows are written and the old
                            // AUTO_CHECKDISC row is deleted, so the code has no AUTO_CHECKDISC
                            // row.
                            cmd.Parameters.AddWithValue("@FrmD", Convert.ToDateTime(dateTimePicker8.Text));
                            cmd.Parameters.AddWithValue("@ToD", Convert.ToDateTime(dateTimePicker7.Text));
                            cmd.Parameters.AddWithValue("@FrmT", dateTimePicker6.Value.ToString("HH:mm"));
                            cmd.Parameters.AddWithValue("@ToT", dateTimePicker5.Value.ToString("HH:mm"));
                            cmd.Parameters.AddWithValue("@DiscD", chkitem);
                            cmd.Parameters.AddWithValue("@Active", status);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            //Check Record to Auto Discount check-end
                        }
                        // With neither Fixed nor Open checked, neither insert block runs.
                        if (rbtnOpen.Checked)
                        {
                            if (String.IsNullOrEmpty(txtFrom.Text.Trim()))
                            {
                                tooltip.ToolTipTitle = "Empty";
                                tooltip.Show("Please Enter Range", txtFrom);
                                txtFrom.Focus();
                            }

                            else if (String.IsNullOrEmpty(txtTo.Text.Trim()))
                            {
                                tooltip.ToolTipTitle = "Empty";
                                tooltip.Show("Please Enter Range", txtTo);
                                txtTo.Focus();
                            }

                            else
                            {
                                // The Open loop reads the same columns as the Fixed loop and tests
                                // each discount against the range before its insert.
                                for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                                {
                                    // Same precondition as the fixed path: column 0 must be
                                    // non-null in every row.
                                    itemcode = dgvDISCOUNT.Rows[i].Cells[0].Value.ToString();

                                    if (dgvDISCOUNT[3, i].Value != null && dgvDISCOUNT[3, i].Value.ToString() != String.Empty)
                                    {
                                        disc = dgvDISCOUNT.Rows[i].Cells[3].Value.ToString();
                                    }
                                    else
                                    {
                                        disc = "0";
                                    }
                                    if (dgvDISCOUNT[4, i].Value != null && dgvDISCOUNT[4, i].Value.ToString() != String.Empty)
                                    {
                                        discamt = dgvDISCOUNT.Rows[i].Cells[4].Value.ToString();
                                    }
                                    else
                                    {
                                        discamt = "0";
                                    }
                                    if (((Convert.ToDouble(disc)) < (Convert.ToDouble(txtFrom.Text.Trim()))) || ((Convert.ToDouble(disc)) > (Convert.ToDouble(txtTo.Text.Trim()))))
                                    {
                                        // The message quotes the bounds as typed, after trimming,
                                        // not as parsed numbers.
                                        MessageBox.Show("Discount should be in range from '" + txtFrom.Text.Trim() + "' to '" + txtTo.Text.Trim() + "'");
                                        // A return here comes after the delete and after any rows
                                        // already inserted. It skips the AUTO_CHECKDISC step and
                                        // the reset, and the finally block still runs.
                                        return;
                                    }

                                    String sql = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                    cmd = new SqlCommand(sql, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Type", type);
                                    cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                    cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                    cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                    cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                    // The same trimmed bounds used for the range test are stored
                                    // in DiscRange_From and DiscRange_To.
                                    cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Discount", disc);
                                    cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                    cmd.Parameters.AddWithValue("@Discount_Status", status);
                                    cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                    cmd.Parameters.AddWithValue("@Days", chkitem);
                                    cmd.Parameters.AddWithValue("@Applicable_On", radioButton12.Text);
                                    cmd.Parameters.AddWithValue("@Code", itemcode);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                }
                                //Check Record to Auto Discount check-start
                                sql1 = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";

                                cmd = new SqlCommand(sql1, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                String sql2 = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscC,@DiscT,@POSC,@FrmD,@ToD,@FrmT,@ToT,@DiscD,@Active,@Firm)";
                                cmd = new SqlCommand(sql2, con);
                                cmd.Parameters.AddWithValue("@DiscC", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscT", radioButton12.Text);
                                cmd.Parameters.AddWithValue("@POSC", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@FrmD", Convert.ToDateTime(dateTimePicker8.Text));
                                cmd.Parameters.AddWithValue("@ToD", Convert.ToDateTime(dateTimePicker7.Text));
                                cmd.Parameters.AddWithValue("@FrmT", dateTimePicker6.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@ToT", dateTimePicker5.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@DiscD", chkitem);
                                cmd.Parameters.AddWithValue("@Active", status);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                //Check Record to Auto Discount check-end
                            }
                        }
                        // This message shows whenever the branch gets past the range pre-check.
                        // That includes the case where neither Fixed nor Open was checked and only
                        // the delete ran.
                        MessageBox.Show("Discount Code Created Successfully");
                        // This reset matches the one after the item fixed block. Code, ranges,
                        // pickers and status are cleared, Auto is selected, the grid is unbound
                        // and every day is checked.
                        cmbDisc.Text = "";
                        txtFrom.Text = "";
                        txtTo.Text = "";
                        dateTimePicker8.Text = System.DateTime.Now.ToShortDateString();
                        dateTimePicker7.Text = System.DateTime.Now.ToShortDateString();
                        dateTimePicker6.Text = System.DateTime.Now.ToShortTimeString();
                        dateTimePicker5.Text = System.DateTime.Now.ToShortTimeString();
                        cmbStatus.Text = "";
                        txtDiscount.Text = "";
                        chkAllItems.Checked = false;
                        // Auto is selected here before the category and group blocks run their
                        // radio-button tests, so those tests see Auto checked.
                        radioButton14.Checked = true;
                        dgvDISCOUNT.DataSource = null;
                        for (int ii = 0; ii < checkedListBox2.Items.Count; ii++)
                        {
                            checkedListBox2.SetItemChecked(ii, true);
                        }


                        // The reload lists codes for the current POS code and firm only, using the
                        // same trimmed POS code as the deletes, so codes of other POS codes stay
                        // out of the list.
                        String sql3 = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";

                        da = new SqlDataAdapter(sql3, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        // A fresh DataSet is created for each reload, so the table the combo binds
                        // to holds only this query's rows.
                        ds = new DataSet();
                        da.Fill(ds, "APOS_Discount_Master");
                        if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                        {
                            cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                            cmbDisc.DisplayMember = "Discount_Code";
                            cmbDisc.SelectedIndex = -1;
                        }

                    }
                }
                //ITEM - END

                //CATEGORY
                if (radioButton14.Checked || radioButton13.Checked)
                {
                    // Category branch, same order as the item branch: delete, insert one row per
                    // grid line, replace AUTO_CHECKDISC, then reset and reload.
                    if (radioButton11.Checked)
                    {
                        // DiscOutOfRange(2) scans column 2, where the category grid keeps its
                        // discount. With From 0 and To 50, a category row of 60 fails and the
                        // branch returns before anything is deleted.
                        if (rbtnOpen.Checked && (RangeMissing() || DiscOutOfRange(2)))
                        {
                            return;
                        }
                        //Delete existing records-start
                        String sql1 = "delete from APOS_Discount_Master  where POS_Code=@POS_Code and Discount_Code=@Discount_Code and Firm=@Firm";

                        // The category delete uses the same key as the item delete. Switching a
                        // code from items to categories therefore removes all of its old item
                        // rows.
                        cmd = new SqlCommand(sql1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        //Delete existing records-end

                        //Insert records from the grid based on the records selected-start
                        if (rbtnFixed.Checked)
                        {
                            // Each category line becomes one master row. An exception on any line
                            // stops the loop with the earlier rows already stored and the old ones
                            // gone.
                            for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                            {
                                // Category grid layout: 0 code, 1 name, 2 discount, 3 amount.
                                catcode = dgvDISCOUNT.Rows[i].Cells[0].Value.ToString();
                                catname = dgvDISCOUNT.Rows[i].Cells[1].Value.ToString();
                                // The category discount comes from column 2 and the amount from
                                // column 3, one column to the left of the item layout.
                                if (dgvDISCOUNT[2, i].Value != null && dgvDISCOUNT[2, i].Value.ToString() != String.Empty)
                                {
                                    disc = dgvDISCOUNT.Rows[i].Cells[2].Value.ToString();
                                }
                                else
                                {
                                    disc = "0";
                                }
                                if (dgvDISCOUNT[3, i].Value != null && dgvDISCOUNT[3, i].Value.ToString() != String.Empty)
                                {
                                    discamt = dgvDISCOUNT.Rows[i].Cells[3].Value.ToString();
                                }
                                else
                                {
                                    discamt = "0";
                                }

                                // The category insert uses the same 21 columns as the item insert.
                                // Only Applicable_On and Code hold different kinds of value.
                                String sql = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                cmd = new SqlCommand(sql, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text);
                                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", type);
                                cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                cmd.Parameters.AddWithValue("@Discount", disc);
                                cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                cmd.Parameters.AddWithValue("@Discount_Status", status);
                                cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                cmd.Parameters.AddWithValue("@Days", chkitem);
                                cmd.Parameters.AddWithValue("@Applicable_On", radioButton11.Text);
                                // Code holds the category name from column 1, not the code in
                                // column 0. Column 0 is still read above, so it must not be null
                                // either.
                                cmd.Parameters.AddWithValue("@Code", catname);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                            }

                            //Check Record to Auto Discount check-start
                            sql1 = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";

                            cmd = new SqlCommand(sql1, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            String sql2 = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscC,@DiscT,@POSC,@FrmD,@ToD,@FrmT,@ToT,@DiscD,@Active,@Firm)";
                            cmd = new SqlCommand(sql2, con);
                            cmd.Parameters.AddWithValue("@DiscC", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscT", radioButton11.Text);
                            cmd.Parameters.AddWithValue("@POSC", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@FrmD", Convert.ToDateTime(dateTimePicker8.Text));
                            cmd.Parameters.AddWithValue("@ToD", Convert.ToDateTime(dateTimePicker7.Text));
                            cmd.Parameters.AddWithValue("@FrmT", dateTimePicker6.Value.ToString("HH:mm"));
                            cmd.Parameters.AddWithValue("@ToT", dateTimePicker5.Value.ToString("HH:mm"));
                            cmd.Parameters.AddWithValue("@DiscD", chkitem);
                            cmd.Parameters.AddWithValue("@Active", status);
                            cmd.Parameters.AddWithValue("@Firm", firm);

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            //Check Record to Auto Discount check-end
                        }
                        if (rbtnOpen.Checked)
                        {
                            if (String.IsNullOrEmpty(txtFrom.Text.Trim()))
                            {
                                tooltip.ToolTipTitle = "Empty";
                                tooltip.Show("Please Enter Range", txtFrom);
                                txtFrom.Focus();
                            }

                            else if (String.IsNullOrEmpty(txtTo.Text.Trim()))
                            {
                                tooltip.ToolTipTitle = "Empty";
                                tooltip.Show("Please Enter Range", txtTo);
                                txtTo.Focus();
                            }

                            else
                            {
                                // The Open loop repeats the Fixed loop's reads and adds the
                                // per-row range test before each insert.
                                for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                                {
                                    catcode = dgvDISCOUNT.Rows[i].Cells[0].Value.ToString();
                                    catname = dgvDISCOUNT.Rows[i].Cells[1].Value.ToString();
                                    if (dgvDISCOUNT[2, i].Value != null && dgvDISCOUNT[2, i].Value.ToString() != String.Empty)
                                    {
                                        disc = dgvDISCOUNT.Rows[i].Cells[2].Value.ToString();
                                    }
                                    else
                                    {
                                        disc = "0";
                                    }
                                    if (dgvDISCOUNT[3, i].Value != null && dgvDISCOUNT[3, i].Value.ToString() != String.Empty)
                                    {
                                        discamt = dgvDISCOUNT.Rows[i].Cells[3].Value.ToString();
                                    }
                                    else
                                    {
                                        discamt = "0";
                                    }
                                    // Same inclusive range rule as the item branch, here read from
                                    // column 2.
                                    if (((Convert.ToDouble(disc)) < (Convert.ToDouble(txtFrom.Text.Trim()))) || ((Convert.ToDouble(disc)) > (Convert.ToDouble(txtTo.Text.Trim()))))
                                    {
                                        MessageBox.Show("Discount should be in range from '" + txtFrom.Text.Trim() + "' to '" + txtTo.Text.Trim() + "'");
                                        // As in the item branch, a return here leaves the old rows
                                        // deleted and skips the AUTO_CHECKDISC step and the reset.
                                        return;
                                    }

                                    String sql = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                    cmd = new SqlCommand(sql, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text);
                                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Type", type);
                                    cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                    cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                    cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                    cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Discount", disc);
                                    cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                    cmd.Parameters.AddWithValue("@Discount_Status", status);
                                    cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                    cmd.Parameters.AddWithValue("@Days", chkitem);
                                    cmd.Parameters.AddWithValue("@Applicable_On", radioButton11.Text);
                                    cmd.Parameters.AddWithValue("@Code", catname);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                }
                                //Check Record to Auto Discount check-start
                                sql1 = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";

                                cmd = new SqlCommand(sql1, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                String sql2 = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscC,@DiscT,@POSC,@FrmD,@ToD,@FrmT,@ToT,@DiscD,@Active,@Firm)";
                                cmd = new SqlCommand(sql2, con);
                                cmd.Parameters.AddWithValue("@DiscC", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscT", radioButton11.Text);
                                cmd.Parameters.AddWithValue("@POSC", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@FrmD", Convert.ToDateTime(dateTimePicker8.Text));
                                cmd.Parameters.AddWithValue("@ToD", Convert.ToDateTime(dateTimePicker7.Text));
                                cmd.Parameters.AddWithValue("@FrmT", dateTimePicker6.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@ToT", dateTimePicker5.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@DiscD", chkitem);
                                cmd.Parameters.AddWithValue("@Active", status);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                //Check Record to Auto Discount check-end
                            }
                        }
                        // The category success message follows the same rule as the item one. It
                        // shows even when neither Fixed nor Open was checked.
                        MessageBox.Show("Discount Code Created Successfully");
                        cmbDisc.Text = "";
                        txtFrom.Text = "";
                        txtTo.Text = "";
                        dateTimePicker8.Text = System.DateTime.Now.ToShortDateString();
                        dateTimePicker7.Text = System.DateTime.Now.ToShortDateString();
                        dateTimePicker6.Text = System.DateTime.Now.ToShortTimeString();
                        dateTimePicker5.Text = System.DateTime.Now.ToShortTimeString();
                        cmbStatus.Text = "";
                        txtDiscount.Text = "";
                        chkAllItems.Checked = false;
                        // Auto is selected before the group block below tests radioButton14 or
                        // radioButton13.
                        radioButton14.Checked = true;
                        dgvDISCOUNT.DataSource = null;
                        for (int ii = 0; ii < checkedListBox2.Items.Count; ii++)
                        {
                            checkedListBox2.SetItemChecked(ii, true);
                        }
                        String sql4 = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";

                        // Fill opens and closes con itself here as well.
                        da = new SqlDataAdapter(sql4, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        ds = new DataSet();
                        da.Fill(ds, "APOS_Discount_Master");
                        if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                        {
                            cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                            cmbDisc.DisplayMember = "Discount_Code";
                            cmbDisc.SelectedIndex = -1;
                        }
                    }
                }
                //CATEGORY - END

                //GROUP
                if (radioButton14.Checked || radioButton13.Checked)
                {
                    // Group branch, same order of steps as the category branch, using the group
                    // grid layout.
                    if (radioButton10.Checked)
                    {
                        // DiscOutOfRange(1) scans column 1, the discount column of the group grid.
                        // Nothing is deleted if it reports a row out of range.
                        if (rbtnOpen.Checked && (RangeMissing() || DiscOutOfRange(1)))
                        {
                            return;
                        }
                        //Delete existing records-start
                        String sql1 = "delete from APOS_Discount_Master where POS_Code=@POS_Code and Discount_Code=@Discount_Code and Firm=@Firm";

                        // This uses the same key as the other deletes, so group rows replace
                        // whatever the code held before, whether item or category rows.
                        cmd = new SqlCommand(sql1, con);
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        //Delete existing records-end

                        //Insert records from the grid based on the records selected-start
                        if (rbtnFixed.Checked)
                        {
                            // Only column 0 is read without a null test. A null there throws and
                            // stops the loop with earlier rows stored.
                            for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                            {
                                // Group grid layout: 0 group code, 1 discount, 2 amount. Code
                                // stores the group code itself.
                                grpcode = dgvDISCOUNT.Rows[i].Cells[0].Value.ToString();
                                if (dgvDISCOUNT[1, i].Value != null && dgvDISCOUNT[1, i].Value.ToString() != String.Empty)
                                {
                                    disc = dgvDISCOUNT.Rows[i].Cells[1].Value.ToString();
                                }
                                else
                                {
                                    disc = "0";
                                }
                                if (dgvDISCOUNT[2, i].Value != null && dgvDISCOUNT[2, i].Value.ToString() != String.Empty)
                                {
                                    discamt = dgvDISCOUNT.Rows[i].Cells[2].Value.ToString();
                                }
                                else
                                {
                                    discamt = "0";
                                }

                                // This is the same 21-column insert as in the category branch.
                                String sql = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                cmd = new SqlCommand(sql, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text);
                                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                cmd.Parameters.AddWithValue("@Type", type);
                                cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                // Group_Code still comes from cmbGrp. The group code read from the
                                // grid goes into Code, so the two columns can hold different
                                // values.
                                cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                cmd.Parameters.AddWithValue("@Discount", disc);
                                cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                cmd.Parameters.AddWithValue("@Discount_Status", status);
                                cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                cmd.Parameters.AddWithValue("@Days", chkitem);
                                cmd.Parameters.AddWithValue("@Applicable_On", radioButton10.Text);
                                cmd.Parameters.AddWithValue("@Code", grpcode);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                            }


                            //Check Record to Auto Discount check-start
                            sql1 = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";

                            cmd = new SqlCommand(sql1, con);
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            String sql2 = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscC,@DiscT,@POSC,@FrmD,@ToD,@FrmT,@ToT,@DiscD,@Active,@Firm)";
                            cmd = new SqlCommand(sql2, con);
                            cmd.Parameters.AddWithValue("@DiscC", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@DiscT", radioButton10.Text);
                            cmd.Parameters.AddWithValue("@POSC", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@FrmD", Convert.ToDateTime(dateTimePicker8.Text));
                            cmd.Parameters.AddWithValue("@ToD", Convert.ToDateTime(dateTimePicker7.Text));
                            cmd.Parameters.AddWithValue("@FrmT", dateTimePicker6.Value.ToString("HH:mm"));
                            cmd.Parameters.AddWithValue("@ToT", dateTimePicker5.Value.ToString("HH:mm"));
                            cmd.Parameters.AddWithValue("@DiscD", chkitem);
                            cmd.Parameters.AddWithValue("@Active", status);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            //Check Record to Auto Discount check-end
                        }
                        if (rbtnOpen.Checked)
                        {
                            if (String.IsNullOrEmpty(txtFrom.Text.Trim()))
                            {
                                tooltip.ToolTipTitle = "Empty";
                                tooltip.Show("Please Enter Range", txtFrom);
                                txtFrom.Focus();
                            }

                            else if (String.IsNullOrEmpty(txtTo.Text.Trim()))
                            {
                                tooltip.ToolTipTitle = "Empty";
                                tooltip.Show("Please Enter Range", txtTo);
                                txtTo.Focus();
                            }

                            else
                            {
                                // For groups, the Open loop makes the same reads as the Fixed loop
                                // and adds the range test on column 1.
                                for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
                                {
                                    grpcode = dgvDISCOUNT.Rows[i].Cells[0].Value.ToString();
                                    if (dgvDISCOUNT[1, i].Value != null && dgvDISCOUNT[1, i].Value.ToString() != String.Empty)
                                    {
                                        disc = dgvDISCOUNT.Rows[i].Cells[1].Value.ToString();
                                    }
                                    else
                                    {
                                        disc = "0";
                                    }
                                    if (dgvDISCOUNT[2, i].Value != null && dgvDISCOUNT[2, i].Value.ToString() != String.Empty)
                                    {
                                        discamt = dgvDISCOUNT.Rows[i].Cells[2].Value.ToString();
                                    }
                                    else
                                    {
                                        discamt = "0";
                                    }
                                    // Same inclusive range rule, here read from column 1.
                                    if (((Convert.ToDouble(disc)) < (Convert.ToDouble(txtFrom.Text.Trim()))) || ((Convert.ToDouble(disc)) > (Convert.ToDouble(txtTo.Text.Trim()))))
                                    {
                                        MessageBox.Show("Discount should be in range from '" + txtFrom.Text.Trim() + "' to '" + txtTo.Text.Trim() + "'");
                                        // A return here skips the AUTO_CHECKDISC step and the
                                        // reset. The earlier group rows are already stored and the
                                        // old ones deleted.
                                        return;
                                    }

                                    String sql = "insert into APOS_Discount_Master(POS_Code,Discount_Code,Description,Type,Discount_Type,From_Date,To_Date,From_Time,To_Time,DiscRange_From,DiscRange_To,Group_Code,Category,Discount,DiscAmt,Discount_Status,Discount_Flag,Days,Applicable_On,Code,Firm)values(@POS_Code,@Discount_Code,@Description,@Type,@Discount_Type,@From_Date,@To_Date,@From_Time,@To_Time,@DiscRange_From,@DiscRange_To,@Group_Code,@Category,@Discount,@DiscAmt,@Discount_Status,@Discount_Flag,@Days,@Applicable_On,@Code,@Firm)";
                                    cmd = new SqlCommand(sql, con);
                                    cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text);
                                    cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Type", type);
                                    cmd.Parameters.AddWithValue("@Discount_Type", discounttype);
                                    cmd.Parameters.AddWithValue("@From_Date", dateTimePicker8.Text);
                                    cmd.Parameters.AddWithValue("@To_Date", dateTimePicker7.Text);
                                    cmd.Parameters.AddWithValue("@From_Time", dateTimePicker6.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@To_Time", dateTimePicker5.Value.ToString("HH:mm"));
                                    cmd.Parameters.AddWithValue("@DiscRange_From", txtFrom.Text.Trim());
                                    cmd.Parameters.AddWithValue("@DiscRange_To", txtTo.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Group_Code", cmbGrp.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Category", cmbCat.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Discount", disc);
                                    cmd.Parameters.AddWithValue("@DiscAmt", discamt);
                                    cmd.Parameters.AddWithValue("@Discount_Status", status);
                                    cmd.Parameters.AddWithValue("@Discount_Flag", flag);
                                    cmd.Parameters.AddWithValue("@Days", chkitem);
                                    cmd.Parameters.AddWithValue("@Applicable_On", radioButton10.Text);
                                    cmd.Parameters.AddWithValue("@Code", grpcode);
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();

                                }
                                //Check Record to Auto Discount check-start
                                sql1 = "delete from AUTO_CHECKDISC  where POS_Code=@POS_Code and DiscCode=@DiscCode and Firm=@Firm";

                                cmd = new SqlCommand(sql1, con);
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscCode", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                String sql2 = "insert into AUTO_CHECKDISC(DiscCode,DiscType,POS_Code,FrmDate,ToDate,FrmTime,ToTime,DiscDay,Active,Firm)values(@DiscC,@DiscT,@POSC,@FrmD,@ToD,@FrmT,@ToT,@DiscD,@Active,@Firm)";
                                cmd = new SqlCommand(sql2, con);
                                cmd.Parameters.AddWithValue("@DiscC", cmbDisc.Text.Trim());
                                cmd.Parameters.AddWithValue("@DiscT", radioButton10.Text);
                                cmd.Parameters.AddWithValue("@POSC", cmbPCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@FrmD", Convert.ToDateTime(dateTimePicker8.Text));
                                cmd.Parameters.AddWithValue("@ToD", Convert.ToDateTime(dateTimePicker7.Text));
                                cmd.Parameters.AddWithValue("@FrmT", dateTimePicker6.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@ToT", dateTimePicker5.Value.ToString("HH:mm"));
                                cmd.Parameters.AddWithValue("@DiscD", chkitem);
                                cmd.Parameters.AddWithValue("@Active", status);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                //Check Record to Auto Discount check-end
                            }
                        }
                        // The group success message shows under the same conditions as in the item
                        // and category branches.
                        MessageBox.Show("Discount Code Created Successfully");
                        cmbDisc.Text = "";
                        txtFrom.Text = "";
                        txtTo.Text = "";
                        dateTimePicker8.Text = System.DateTime.Now.ToShortDateString();
                        dateTimePicker7.Text = System.DateTime.Now.ToShortDateString();
                        dateTimePicker6.Text = System.DateTime.Now.ToShortTimeString();
                        dateTimePicker5.Text = System.DateTime.Now.ToShortTimeString();
                        cmbStatus.Text = "";
                        txtDiscount.Text = "";
                        chkAllItems.Checked = false;
                        // Nothing after the group block tests the radio buttons again, so this
                        // Auto selection only affects the next click.
                        radioButton14.Checked = true;
                        dgvDISCOUNT.DataSource = null;
                        for (int ii = 0; ii < checkedListBox2.Items.Count; ii++)
                        {
                            checkedListBox2.SetItemChecked(ii, true);
                        }
                        String sql4 = "select distinct Discount_Code from APOS_Discount_Master where POS_Code=@POS_Code and Firm=@Firm";

                        da = new SqlDataAdapter(sql4, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        ds = new DataSet();
                        da.Fill(ds, "APOS_Discount_Master");
                        if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                        {
                            // Rebinding replaces the combo's list with the codes now stored for
                            // this POS code and firm, including the code just saved.
                            cmbDisc.DataSource = ds.Tables["APOS_Discount_Master"];
                            cmbDisc.DisplayMember = "Discount_Code";
                            cmbDisc.SelectedIndex = -1;
                        }
                    }
                }
                //GROUP - END
            }
            catch (SqlException sqx)
            {
                // SQL errors and all other errors get separate captions. Neither path resets the
                // form, so the entered values stay for another attempt.
                MessageBox.Show(sqx.Message, "Error 2760", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 2764", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close does nothing on a SqlConnection that is already closed. This only matters
                // when an exception is thrown between an Open and its Close.
                con.Close();
            }
        }

        /// <summary>
        /// Returns true after pointing the user at the first empty range box, txtFrom before txtTo,
        /// and false when both hold text once trimmed. It does not check that the text is numeric;
        /// DiscOutOfRange parses it afterwards.
        /// </summary>
        private bool RangeMissing()
        {
            // Example: From "5" with To blank gives txtTo. Both blank gives txtFrom, since From is
            // tested first.
            Control box = String.IsNullOrEmpty(txtFrom.Text.Trim()) ? (Control)txtFrom : String.IsNullOrEmpty(txtTo.Text.Trim()) ? (Control)txtTo : null;
            // When both boxes are filled, no tooltip shows and focus does not move.
            if (box == null)
            {
                return false;
            }
            // tooltip is a shared field. The title is set before Show so that it applies to this
            // message.
            tooltip.ToolTipTitle = "Empty";
            tooltip.Show("Please Enter Range", box);
            // Focus moves to the empty box so that the missing bound can be typed straight away.
            box.Focus();
            return true;
        }

        private bool DiscOutOfRange(int col)
        {
            for (int i = 0; i < dgvDISCOUNT.Rows.Count; i++)
            {
                // The raw Value is read, the same way the save loops read the discount column.
                object value = dgvDISCOUNT[col, i].Value;
                // A null or empty cell becomes "0", the same fallback the save loops apply, so the
                // check sees the value that would be stored.
                String d = (value != null && value.ToString() != String.Empty) ? value.ToString() : "0";
                // With From 5 and To 20, a blank cell read as 0 fails. With From 20 and To 5,
                // every value fails: anything under 20 trips the first test and anything over 5
                // trips the second.
                if ((Convert.ToDouble(d) < Convert.ToDouble(txtFrom.Text.Trim())) || (Convert.ToDouble(d) > Convert.ToDouble(txtTo.Text.Trim())))
                {
                    // Only the first failing row is reported. Later rows are not checked.
                    MessageBox.Show("Discount should be in range from '" + txtFrom.Text.Trim() + "' to '" + txtTo.Text.Trim() + "'");
                    // True tells the caller to return before its delete.
                    return true;
                }
            }
            // Reached when every row is in range or the grid has no rows.
            return false;
        }
    }
}
