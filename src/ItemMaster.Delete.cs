/*
 * Handles the item-master form's delete path, its keystroke filters and the lookups that refill
 * fields when the item code, MRP, POS code, discount code or description changes. Deleting first
 * asks a stored procedure whether the item has transactions. Only after the user confirms does it
 * remove the item's rows from the sub-item, purchase-master, temp-rate, item and discount tables,
 * in that order. All database work shares the form's connection con and the reusable cmd, da, dt
 * and ds fields. Each step either opens and closes con around one command or leaves
 * SqlDataAdapter.Fill to open it, so each step expects con to be closed when it starts. Settings
 * such as dlcpos, savemrp, searchcustid and reorder are strings compared with "True".
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using Zen.Barcode;
using System.Speech.Synthesis;

namespace POS
{
    public partial class ItemMaster : Form
    {        
        /// <summary>
        /// Sends the same item code, quantities, MRP, machine, location and firm to two stored
        /// procedures, the first with action "2" and the second with action "1". Errors from either
        /// call are shown in a message box rather than passed to the caller.
        /// </summary>
        private void PMQOHCHANGE()
        {
            try
            {
                cmd = new SqlCommand("SP_MANAGEPHYSTOCKQOH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "2");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                // opnbal supplies all three quantity parameters, so the procedure receives one
                // value for imfqoh, imqoh and imfreeqty alike.
                cmd.Parameters.AddWithValue("@imfqoh", opnbal);
                cmd.Parameters.AddWithValue("@imqoh", opnbal);
                cmd.Parameters.AddWithValue("@imfreeqty", opnbal);
                cmd.Parameters.AddWithValue("@ItemType", "Billed");
                cmd.Parameters.AddWithValue("@MRP", mrp);
                // savemrp is the same "True"/"False" string that chooses between TIDELETE and
                // TIMDELETE in the delete handler below.
                cmd.Parameters.AddWithValue("@SameMRP", savemrp);
                cmd.Parameters.AddWithValue("@MachName", mname);
                cmd.Parameters.AddWithValue("@Location", defloc); 
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Runs only if the first procedure returned without an exception, because any
                // exception jumps straight to the catch blocks and skips the rest of the try.
                cmd = new SqlCommand("SP_MANAGEFPHYSTOCKQOH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@imfqoh", opnbal);
                cmd.Parameters.AddWithValue("@imqoh", opnbal);
                cmd.Parameters.AddWithValue("@imfreeqty", opnbal);
                cmd.Parameters.AddWithValue("@ItemType", "Billed");
                cmd.Parameters.AddWithValue("@MRP", mrp);
                cmd.Parameters.AddWithValue("@SameMRP", savemrp);
                cmd.Parameters.AddWithValue("@MachName", mname);
                cmd.Parameters.AddWithValue("@Location", defloc); 
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Close is allowed on an already closed SqlConnection, so this runs harmlessly
                // after the try's own Close and still closes con when a call throws between Open
                // and Close.
                con.Close();
            }
        }

        /// <summary>
        /// Only calls GETRESET, the same call the delete handler makes after it refuses or
        /// completes a delete.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Refuses an empty code, asks the database whether the item has been transacted, and
        /// refuses if it has. Otherwise it asks for confirmation and then deletes the item's rows
        /// table by table, each with its own open, execute and close. The steps are not grouped in
        /// one transaction, so an exception stops the sequence where it happens and the steps
        /// already run stay applied.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Trimming first means a code made only of spaces counts as empty, and focus goes back
            // to the code box.
            if (String.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                MessageBox.Show("Item Code Should not Empty");
                txtICode.Focus();
                return;
            }
            try
            {
                // The stored procedure is read through an adapter with search type "TI", the
                // session and the firm. Any returned row is taken as proof that the item has been
                // used, and the item is then kept.
                cmd = new SqlCommand("SP_ASSNTNTI_DELETEITEM", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@ItemCode", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@ItemSearchType", "TI");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);  
                dt = new DataTable();
                da.Fill(dt);
                // One row is enough to block the delete; the form is reset so the item is no
                // longer loaded.
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("You can't delete this Item beacuse it has been transacted", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GETRESET();
                }
                else
                {
                    // Any answer other than OK, including closing the dialog, leads to the return
                    // below with nothing deleted.
                    DialogResult result = MessageBox.Show("Do you want to delete ?", "Delete Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.OK)
                    {
                        con.Open();
                        // Checks for sub-item rows before deleting them. HasRows is copied into a
                        // local so that con can be closed at once, before the delete opens it
                        // again.
                        String code = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code and Firm=@Firm";
                        cmd = new SqlCommand(code, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr = cmd.ExecuteReader();
                        bool hasRows = dr != null && dr.HasRows;
                        con.Close();
                        if (hasRows)
                        {
                            String code1 = "delete from APOS_SubItem where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(code1, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // With dlcpos "True" only the default location defloc is cleared in the
                        // purchase master. Otherwise every location listed in APOS_DefaultLocation
                        // for the firm is checked and cleared in turn.
                        if (dlcpos == "True")
                        {
                            con.Open();
                            String code2 = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                            cmd = new SqlCommand(code2, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            bool hasRows1 = dr1 != null && dr1.HasRows;
                            con.Close();
                            if (hasRows1)
                            {
                                // PMDELETE runs only when the check above found a purchase-master
                                // row for this item, location and firm.
                                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@Action", "PMDELETE");
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                cmd.Parameters.AddWithValue("@Location", defloc);
                                cmd.Parameters.AddWithValue("@Firm", firm); 
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        else
                        {
                            // Fill opens and closes con by itself here because con is closed at
                            // this point.
                            String countloc = "select Location from APOS_DefaultLocation where Firm=@Firm";
                            da = new SqlDataAdapter(countloc, con);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dtTOTLOC = new DataTable();
                            da.Fill(dtTOTLOC);
                            // For each location, existence is checked and then PMDELETE is called.
                            // For example, three listed locations with the item stocked in two of
                            // them lead to three checks and two PMDELETE calls.
                            foreach (DataRow row in dtTOTLOC.AsEnumerable())
                            {
                                con.Open();
                                String code3 = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(code3, con);
                                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                // The location value comes from the row as text, so a null
                                // Location gives an empty string to the query.
                                cmd.Parameters.AddWithValue("@Location", row["Location"].ToString());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                SqlDataReader dr1 = cmd.ExecuteReader();
                                bool hasRows2 = dr1 != null && dr1.HasRows;
                                con.Close();
                                if (hasRows2)
                                {
                                    cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                                    cmd.CommandType = CommandType.StoredProcedure;
                                    cmd.Parameters.AddWithValue("@Action", "PMDELETE");
                                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    cmd.Parameters.AddWithValue("@Location", row["Location"].ToString()); 
                                    cmd.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                        }
                        // With savemrp "True", TIDELETE is sent the item and POS code without an
                        // MRP. Otherwise TIMDELETE also receives the MRP currently in txtMRP, so
                        // the row chosen depends on what that box shows.
                        if (savemrp == "True")
                        {
                            cmd = new SqlCommand("TEMPITEMRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "TIDELETE");
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                            cmd.Parameters.AddWithValue("@Firm", firm); 
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            cmd = new SqlCommand("TEMPITEMRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "TIMDELETE");
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                            cmd.Parameters.AddWithValue("@Firm", firm); 
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // The item record itself is removed only after its sub-item,
                        // purchase-master and temp-rate rows have been handled.
                        cmd = new SqlCommand("ITEMRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "ITEMDELETE");
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Firm", firm); 
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Discount rows are matched on Code, the column that holds the item code,
                        // and not on Discount_Code. As a result, only this item's entries are
                        // removed from each discount.
                        String code5 = "delete from APOS_Discount_Master where Code=@Code and Firm=@Firm";
                        cmd = new SqlCommand(code5, con);
                        cmd.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // The success message and the reset come after the last statement, so they
                        // appear only when every step above ran without an exception.
                        MessageBox.Show("ITEM DELETED SUCCESSFULLY");
                        GETRESET();
                    }
                    else
                    {
                        // Leaves without any database change; the finally block still closes con.
                        return;
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and other errors are reported under different captions, and neither
                // is passed on.
                MessageBox.Show(ex.Message, "Error 7639", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 7643", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes con on every path, including the early return after Cancel, because the
                // finally block runs for returns inside try.
                con.Close();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // The form closes only on OK; Cancel leaves it open with its data intact.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {            
                Close();
            }
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a fixed document path through Help.ShowHelp. The Hindi item below does the
            // same with its own path.
            Help.ShowHelp(this, @"C:\Program Files\NORTHWIND SOFT\NORTHWIND APP\English Help\Item Master English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\NORTHWIND SOFT\NORTHWIND APP\Hindi Help\Item Master.docx");
        }

        /// <summary>
        /// Setting Handled on every key press stops typed characters from reaching the combo box,
        /// so its value can only be picked from the list.
        /// </summary>
        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Accepts only digits and control keys such as Backspace, so "30" can be typed but a '.'
        /// or '-' is dropped.
        /// </summary>
        private void txtNDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtSecondRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows one decimal point only. In "12.5", a second '.' is rejected while digits
            // after it are still accepted.
            if ((e.KeyChar == '.') && txtSecondRate.Text.Contains("."))
            {
                e.Handled = true;
            }
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }        
        /// <summary>
        /// Needs an item code first. The SubItem form is given this form and shown without
        /// blocking, with this form as its owner.
        /// </summary>
        private void btnSubItem_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                MessageBox.Show("Please Choose an Item Code");
                return;
            }            
            // this is passed into the constructor, and SubItem uses it in code not shown here.
            SubItem subitem = new SubItem(this);
            subitem.Owner = this;
            subitem.Show();
        }

        /// <summary>
        /// Only when searchcustid is "True" does a change of the manufacture date also set the
        /// expiry date.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            if (searchcustid == "True")
            {
                // AddMonths keeps the day of the month and falls back to the month's last day when
                // that day does not exist. So 15 January gives 15 March, and 31 December gives 28
                // or 29 February.
                dateExpiry.Text = (DateTime.Parse(dateMFG.Value.ToString())).AddMonths(2).ToString();
            }
        }

        /// <summary>
        /// Refills the item grid on every change of the description text, using a prefix match.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Distinct removes duplicates across all eight listed columns together, so one
                // item with several MRP values still shows as several rows.
                String str = "select Distinct Item_Code,Description,Item_Group,Item_Category,Purchase_Tax,Purchase_Cost,Tax_Type,MRP from APOS_Item_Master where Description like @Description order by Description";              
                cmd = new SqlCommand(str, con);
                // Appending "%" turns the text into a prefix pattern, so "Sug" matches
                // descriptions that start with "Sug". Empty text becomes "%" and matches every
                // description.
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim() + "%");
                
                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                // Binding a new DataTable replaces the grid's earlier rows instead of adding to
                // them.
                dgvITEMLIST.DataSource = dt;
                // Clears the automatic selection of the first row, so no row looks chosen until
                // the user picks one.
                dgvITEMLIST.ClearSelection();
            }
            catch (SqlException ex)
            {
                // The exception is caught and its text discarded, so a failed lookup leaves the
                // grid as it was and shows no message.
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }        

        /// <summary>
        /// Works in two stages. First it checks whether the typed discount code exists for the
        /// firm. If it does, the discount's header values are copied from its first row into the d*
        /// fields, and this item's own discount value is loaded into txtDisc. If it does not, the
        /// header fields and label are blanked.
        /// </summary>
        private void cmbDisc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                String code5 = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and Firm=@Firm";
                cmd = new SqlCommand(code5, con);
                cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr1 = cmd.ExecuteReader();
                // HasRows is read before con is closed, because the reader cannot be used after
                // that.
                bool hasRows1 = dr1.HasRows && dr1 != null;
                con.Close();
                if (hasRows1)
                {
                    String disc = "select * from APOS_Discount_Master where Discount_Code=@Discount_Code and Firm=@Firm";
                    da = new SqlDataAdapter(disc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Discount_Master");

                    if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                    {                        
                        // Only the first matching row supplies the header values. Rows for the
                        // same discount code across different items are taken to share these
                        // columns.
                        dpos = ds.Tables["APOS_Discount_Master"].Rows[0]["POS_Code"].ToString();
                        ddesc = ds.Tables["APOS_Discount_Master"].Rows[0]["Description"].ToString();
                        dtype = ds.Tables["APOS_Discount_Master"].Rows[0]["Type"].ToString();
                        ddisctype = ds.Tables["APOS_Discount_Master"].Rows[0]["Discount_Type"].ToString();
                        drangefrm = ds.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_From"].ToString();
                        dtofrm = ds.Tables["APOS_Discount_Master"].Rows[0]["DiscRange_To"].ToString();
                        dfrmdate = ds.Tables["APOS_Discount_Master"].Rows[0]["From_Date"].ToString();
                        dtodate = ds.Tables["APOS_Discount_Master"].Rows[0]["To_Date"].ToString();
                        dfrmtime = ds.Tables["APOS_Discount_Master"].Rows[0]["From_Time"].ToString();
                        dtotime = ds.Tables["APOS_Discount_Master"].Rows[0]["To_Time"].ToString();
                        ddiscflag = ds.Tables["APOS_Discount_Master"].Rows[0]["Discount_Flag"].ToString();
                        dstatus = ds.Tables["APOS_Discount_Master"].Rows[0]["Discount_Status"].ToString();
                        ddays = ds.Tables["APOS_Discount_Master"].Rows[0]["Days"].ToString();
                        dappon = ds.Tables["APOS_Discount_Master"].Rows[0]["Applicable_On"].ToString();      

                        // Shows the discount's Applicable_On value, and only while a known
                        // discount code is selected.
                        label59.Text = dappon;                  
                    }
                    // This query narrows the match to the current item through Code, so txtDisc
                    // shows the value stored for this item under the chosen discount.
                    String disc1 = "select Discount,DiscAmt from APOS_Discount_Master where Discount_Code=@Discount_Code and Code=@Code and Firm=@Firm";
                    da = new SqlDataAdapter(disc1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Discount_Master");
                    if (ds.Tables["APOS_Discount_Master"].Rows.Count > 0)
                    {
                        // The text "A - Amount" in cmbDiscount chooses the DiscAmt column. Any
                        // other text chooses the Discount column.
                        if (cmbDiscount.Text.Trim().Equals("A - Amount"))
                        {
                            txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["DiscAmt"].ToString();
                        }
                        else
                        {
                            txtDisc.Text = ds.Tables["APOS_Discount_Master"].Rows[0]["Discount"].ToString();
                        }
                    }
                    else
                    {
                        // A known discount code with no row for this item shows "0" rather than
                        // keeping the earlier value.
                        txtDisc.Text = "0";
                    }

                }
                // Blanking every field stops values from a previously selected discount code from
                // carrying over to a code that does not exist.
                if (!(hasRows1))
                {                    
                        dpos = "";
                        ddesc = "";
                        dtype = "";
                        ddisctype = "";
                        drangefrm = "";
                        dtofrm = "";
                        dfrmdate = "";
                        dtodate = "";
                        dfrmtime = "";
                        dtotime = "";
                        ddiscflag = "";
                        dstatus = "";
                        ddays = "";
                        dappon = "";

                        label59.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 5415", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 5419", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Allows digits, '.', '+' and control keys, with at most one '+'. For example, "5+2" can
        /// be typed, but another '+' after it is dropped.
        /// </summary>
        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '+')
            {
                if (txtDisc.Text.Contains("+"))
                {
                    e.Handled = true;
                }
                else
                {
                    // Returning leaves Handled false, so the first '+' is entered.
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '+')
            {
                e.Handled = true;
            }
        }

        private void categoryWisePrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The firm and session are handed to the new CategoryWiseItem through a delegate bound
            // to its DATAFM method before the form is shown.
            CategoryWiseItem frm = new CategoryWiseItem();
            delItemList DATAFM = new delItemList(frm.DATAFM);
            DATAFM(firm, session);
            frm.Show();
        }
       
        private void txtThirdRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same single-decimal-point rule as the other rate boxes: a '.' is accepted only while
            // the text has none.
            if (e.KeyChar == '.')
            {
                if (txtThirdRate.Text.Contains("."))
                {
                    e.Handled = true;
                }
                else
                {
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs on each change of the MRP text. It loads the temp-rate row for this item, MRP,
        /// selected POS code, default location and firm into the cost, tax, markdown, opening
        /// balance, rate and expiry fields. It then recomputes the first rate from MRP and markdown
        /// and calls SPPUR.
        /// </summary>
        private void txtMRP_TextChanged(object sender, EventArgs e)
        {

            try
            {
                    String item = "select Rate_F,Rate_S,Rate_T,Opn_Bal,MRDDISC,MRD,PMRDDISC,PMRD,Expiry_Date,Pur_Cost,Pur_Tax,Pur_CostLP from APOS_TempRate where Item_Code=@Item_Code and MRP=@MRP and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                    da = new SqlDataAdapter(item, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    // MRP is passed as the trimmed text, so a partly typed value such as "20" for
                    // an intended "200" matches a different row or none.
                    da.SelectCommand.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Location", defloc);                        
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dsALLRATE = new DataSet();                   
                    da.Fill(dsALLRATE, "APOS_TempRate");
                    if (dsALLRATE.Tables["APOS_TempRate"].Rows.Count > 0)
                    {
                        txtPCost.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Pur_Cost"].ToString();
                        cmbPurcTax.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Pur_Tax"].ToString();
                        // rbtnP and rbtnA always end up opposite: "P" in MRDDISC selects percent,
                        // and any other value, including empty, selects amount.
                        rbtnP.Checked = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["MRDDISC"].ToString().Equals("P") ? true : false;
                        rbtnA.Checked = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["MRDDISC"].ToString().Equals("P") ? false : true;
                        txtMRD.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["MRD"].ToString();
                        // The purchase markdown type is folded the same way: "P" stays "P" and
                        // anything else becomes "A".
                        cmbPurDisc.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["PMRDDISC"].ToString().Equals("P") ? "P" : "A";
                        txtPMRD.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["PMRD"].ToString();
                        txtOpnBal.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Opn_Bal"].ToString();                        
                        txtRate.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Rate_F"].ToString();
                        txtSecondRate.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Rate_S"].ToString();
                        txtThirdRate.Text = dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Rate_T"].ToString();                        
                        // "{0:d}" formats the value as a short date in the current culture; a null
                        // Expiry_Date gives an empty string.
                        dateExpiry.Text = string.Format("{0:d}", dsALLRATE.Tables["APOS_TempRate"].Rows[0]["Expiry_Date"]);
                    }
                    else
                    {
                        // With no temp-rate row, only these five fields are reset. The first rate,
                        // markdown, tax and expiry fields keep their earlier values unless the
                        // recomputation below replaces the rate.
                        txtPCost.Text = "0";
                        txtLPCost.Text = "0";
                        txtOpnBal.Text = "0";                        
                        txtSecondRate.Text = "";
                        txtThirdRate.Text = "";
                    }
                
                // When an MRP and a markdown are present, the first rate is recomputed as MRP less
                // that markdown, taken as an amount when the amount button is checked and as a
                // percentage otherwise. This overrides Rate_F loaded above. For example, MRP 200
                // with a 10 percent MRD gives 180.00.
                if (!string.IsNullOrEmpty(txtMRP.Text.Trim()) && !string.IsNullOrEmpty(txtMRD.Text.Trim()))
                {
                    txtRate.Text = ((Convert.ToDouble(txtMRP.Text.Trim()) - (rbtnA.Checked ? Convert.ToDouble(txtMRD.Text.Trim()) : Convert.ToDouble(txtMRP.Text.Trim()) * Convert.ToDouble(txtMRD.Text.Trim()) / 100.0))).ToString("0.00");
                }
                // SPPUR runs inside the same try, after the first rate has been set, so its
                // exceptions are reported under this handler's captions.
                SPPUR();                
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 5457", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 5461", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripAlert_Click(object sender, EventArgs e)
        {
            // Does nothing unless the reorder setting is "True". In that case it stops both timers
            // and then lists items whose reorder level is above their FQOH.
            if (reorder == "True")
            {
                // The timers are stopped here and are not restarted anywhere in this handler.
                timer1.Stop();
                timer2.Stop();
                String selectQUERY = "select Item_Code,Item_Description from APOS_PurchaseMaster where ReOrder_Level>FQOH";
                da = new SqlDataAdapter(selectQUERY, con);
                dt = new DataTable();
                da.Fill(dt);
                StringBuilder sb = new StringBuilder();
                foreach (DataRow dataRow in dt.Rows)
                {
                    foreach (DataColumn dataColumn in dt.Columns)
                    {
                        // Each column of each row adds one line, "name", a tab and the value,
                        // followed by two newlines. An item A1 described as Sugar therefore adds
                        // an Item_Code line and an Item_Description line.
                        sb.Append(dataColumn.ColumnName + "\t" + dataRow[dataColumn.ColumnName] + '\n' + '\n');
                    }
                }
                // The text is empty only when the query returned no rows, and in that case no
                // message appears.
                if (sb.ToString() != "")
                {
                    MessageBox.Show(sb.ToString(), "Reorder Level Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void txtBARCode_TextChanged(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Together with the KeyDown handler below, this keeps the discount-type combo select-only:
        /// typed characters are dropped here, and Delete and Backspace are dropped in KeyDown.
        /// </summary>
        private void cmbDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete is not a character key, so it never reaches KeyPress and has to be blocked here.
        /// </summary>
        private void cmbDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Blocks typed characters in the item-type combo; its KeyDown handler blocks Delete and
        /// Backspace.
        /// </summary>
        private void cmbITYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbITYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks typed characters in the POS combo, so its TextChanged lookup below runs only for
        /// values picked from the list.
        /// </summary>
        private void cmbPOS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks typed characters in the tax combo; its KeyDown handler blocks Delete and
        /// Backspace.
        /// </summary>
        private void cmbSTCODE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts '.' only while the first rate has no decimal point yet, and accepts digits
            // and control keys at any time.
            if (e.KeyChar == '.')
            {
                if (txtRate.Text.Contains("."))
                {
                    e.Handled = true;
                }
                else
                {
                    return;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads the rate, tax code and active flag stored for this item under the newly selected
        /// POS code. When nothing is stored, it sets the rate to "0" and marks the item active.
        /// </summary>
        private void cmbPOS_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String rate = "select Tax,Rate,Active from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(rate, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                // Because con is opened before Fill, the adapter leaves it open, which is why it
                // is closed explicitly right after.
                con.Open();
                da.Fill(ds, "APOS_Item_Master");
                con.Close();

                if (ds.Tables["APOS_Item_Master"].Rows.Count > 0)
                {
                    // ds.Tables[0] is the same table filled as "APOS_Item_Master" above, since
                    // this DataSet holds only that one table.
                    txtRate.Text = ds.Tables[0].Rows[0]["Rate"].ToString();
                    cmbSTCODE.Text = ds.Tables[0].Rows[0]["Tax"].ToString();
                    // Only the exact value "Y" ticks Active; "y", "N", empty or null all leave it
                    // unticked.
                    if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("Y"))
                    {
                        chkActive.Checked = true;
                    }
                    else
                    {
                        chkActive.Checked = false;
                    }
                }
                else
                {
                    // A POS code with no stored row is treated as a new active entry with rate 0.
                    txtRate.Text = "0";
                    chkActive.Checked = true;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Stops Delete and Backspace from clearing the POS combo, which would otherwise run the
        /// rate lookup with an empty POS code.
        /// </summary>
        private void cmbPOS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void cmbSTCODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Needs both an item code and a description. It creates a CREATECHILD form, passes it the
        /// POS combo, the code and description boxes, the default location and the firm through a
        /// delegate bound to its DATASET method, and then shows it.
        /// </summary>
        private void btnCSET_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                MessageBox.Show("ITEM CODE SHOULDN'T EMPTY");
                return;
            }
            if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
            {
                MessageBox.Show("ITEM DESCRIPTION SHOULDN'T EMPTY");
                return;
            }
            CREATECHILD setcharges = new CREATECHILD();
            delPASSSET DATASET = new delPASSSET(setcharges.DATASET);
            // The combo and text boxes are passed as control objects, not as their text, so the
            // child form works with the same controls this form displays.
            DATASET(cmbPOS, txtICode, txtDescription, defloc, firm);
            // The check is by type, so any open CREATECHILD counts. The else branch calls
            // BringToFront and Focus on setcharges, the instance created just above.
            if (IsFormAlreadyOpen(typeof(CREATECHILD)) == null)
            {
                setcharges.Owner = this;
                setcharges.Show();
            }
            else
            {
                setcharges.BringToFront();
                setcharges.Focus();
            }
        }        
    }
}
