/*
 * Supports the customer profile form: it saves and reads back a customer's opening balance through
 * stored procedures, marks a customer InActive, clears the entry controls, opens a customer lookup
 * window, limits what can be typed into some fields, and loads the discount, credit-limit, bill
 * and payment tabs when a tab is selected. All of the methods share the form fields con, cmd, da,
 * ds and dt. Each block opens con just before it runs and closes it afterwards, because opening a
 * SqlConnection that is already open throws. The code in cmbCustCode scopes every query, together
 * with firm, session and, in places, the POS code in cmbPOS, so these must be set before a balance
 * is saved or a tab is opened.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace POS
{
    public partial class CustomerProfile : Form
    {
        /// <summary>
        /// Sends the balance type and amount shown on the form for the code in cmbCustCode to
        /// SP_OPNBAL_MASTER with action "1", scoped by session and firm. It is the write side of
        /// OPNBALBIND, which reads the same customer, session and firm back. Any failure is shown
        /// in a message box and nothing else on the form changes.
        /// </summary>
        private void SETOPNBAL()
        {
            try
            {
                cmd = new SqlCommand("SP_OPNBAL_MASTER", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@OpnType", "Customer");
                cmd.Parameters.AddWithValue("@OpnSCCode", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@OpnBalType", cmbOpnBalType.Text.Trim());
                // Convert.ToDecimal parses the text with the current culture, so "12.50" becomes
                // 12.50m. Empty or non-numeric text throws FormatException before anything is
                // sent, and the general catch shows that message. GETRESET and btnNew_Click set
                // this box to "0.00" so that an untouched balance still converts.
                cmd.Parameters.AddWithValue("@OpnBal", Convert.ToDecimal(txtOpnBal.Text.Trim()));
                cmd.Parameters.AddWithValue("@OpnSession", session);
                cmd.Parameters.AddWithValue("@OpnFirm", firm);
                // A varchar output parameter needs a declared size so the provider can hold the
                // returned text; here that is up to 50 characters.
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException sqlex)
            {
                // A SqlException carries the server's own error text, so a failure raised inside
                // the procedure reaches the user as written there.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                // Close runs again here so the connection is released even when the conversion or
                // ExecuteNonQuery threw after Open. Closing an already closed SqlConnection is
                // allowed and does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Reads the stored opening balance for the code in cmbCustCode, session and firm through
        /// OPNBALSEARCH with action "1". The type and amount come back as output parameters and are
        /// copied into cmbOpnBalType and txtOpnBal, so they match what SETOPNBAL last sent for that
        /// customer.
        /// </summary>
        private void OPNBALBIND()
        {
           
            try
            {
                cmd = new SqlCommand("OPNBALSEARCH", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action","1");
                cmd.Parameters.AddWithValue("@OpnType", "Customer");
                cmd.Parameters.AddWithValue("@OpnSCCode", cmbCustCode.Text.Trim());
                cmd.Parameters.AddWithValue("@OpnSession", session);
                cmd.Parameters.AddWithValue("@OpnFirm", firm);
                // All three outputs are declared before the call so the procedure can set them.
                // The varchar sizes, 10 for the type and 35 for the text, cap how many characters
                // come back.
                cmd.Parameters.Add("@GBalType", SqlDbType.VarChar, 10);
                cmd.Parameters.Add("@GBalAmt", SqlDbType.Decimal);
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmd.Parameters["@GBalType"].Direction = ParameterDirection.Output;
                cmd.Parameters["@GBalAmt"].Direction = ParameterDirection.Output;
                // Precision 15 with scale 2 lets the returned amount carry up to 13 digits before
                // the point and 2 after it. Without these settings the decimal output could come
                // back rounded.
                cmd.Parameters["@GBalAmt"].Precision = 15;
                cmd.Parameters["@GBalAmt"].Scale = 2;
                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                // Output parameter values are already filled in once ExecuteNonQuery returns, so
                // they can be read after the connection is closed.
                con.Close();
                // If the procedure leaves the type unset, its value is DBNull, whose ToString is
                // an empty string, so the combo is cleared.
                cmbOpnBalType.Text = cmd.Parameters["@GBalType"].Value.ToString();
                // Example: a returned 1234.5 is shown as "1234.50". If the amount comes back as
                // DBNull, Convert.ToDecimal throws InvalidCastException and the general catch
                // shows it. The type combo has already been changed at that point.
                txtOpnBal.Text = Convert.ToDecimal(cmd.Parameters["@GBalAmt"].Value).ToString("0.00");
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Puts the profile controls back to their blank state. Text fields and combos are emptied,
        /// the opening balance becomes "0.00", the default radio and check states are restored,
        /// every checked-list item is unchecked, two grids are emptied, the photo is removed, five
        /// date pickers are set to today and the customer list is unbound. cmbCustCode itself is
        /// not cleared here. btnDelete_Click calls GETCUSTSERIES right after this method.
        /// </summary>
        private void GETRESET()
        {
            txtCName.Text = "";
            txtFATHERNAME.Text = "";
            txtAdmissionNo.Text = "";
            txtSCHOOLNAME.Text = "";
            cmbClass.Text = "";
            cmbSection.Text = "";
            txtAddress.Text = "";
            cmbLocality.Text = "";
            cmbCity.Text = "";
            cmbState.Text = "";
            txtSCode.Text = "";
            cmbCountry.Text = "";
            txtPhoneNo.Text = "";
            txtMobileNo.Text = "";
            txtSCHOOLNAME.Text = "";
            txtEmailId.Text = "";
            txtIdentifier.Text = "";
            txtSpouseName.Text = "";
            cmbCCRating.Text = "";
            cmbCategory.Text = "";
            txtCCredit.Text = "";
            cmbRCard.Text = "";
            cmbMemType.Text = "";
            txtTIN.Text = "";
            txtPANNO.Text = "";
            txtAADHARNO.Text = "";
            txtPoint.Text = "";
            txtValue.Text = "";
            // "0.00" rather than an empty string keeps SETOPNBAL's decimal conversion from
            // throwing when the balance is saved untouched.
            txtOpnBal.Text = "0.00";
            rtxtCustLike.Text = "";
            rtxtCustDislike.Text = "";
            checkYES.Checked = true;
            rbtnCUSTN.Checked = true;
            chkACTIVEDISC.Checked = false;
            chkTAXACTIVE.Checked = false;
            // This placeholder text stands for "no marital status chosen" until the user picks
            // one.
            cmbMS.Text = "--Select Status--";
            cmbDEFCUST.Text = "N";
            checkBox1.Checked = false;
            // Only the check state changes; the POS codes listed in checkedListBox1 stay in the
            // list.
            for (int l = 0; l < checkedListBox1.Items.Count; l++)
            {
                checkedListBox1.SetItemCheckState(l, CheckState.Unchecked);
            }
            // Rows.Clear removes rows that were added directly. A grid bound through DataSource
            // would throw InvalidOperationException at this call.
            dataGridView3.Rows.Clear();
            datagrid.Rows.Clear();
            picCUSTIMAGE.Image = null;
            // Text is parsed back by the picker in the current culture, so the short date string
            // of today always round-trips.
            dateSDOB.Text = DateTime.Today.ToShortDateString();
            dateMARRIAGE.Text = DateTime.Today.ToShortDateString();
            dateDOB.Text = DateTime.Today.ToShortDateString();
            dateTimePicker4.Text = DateTime.Today.ToShortDateString();
            dateTimePicker5.Text = DateTime.Today.ToShortDateString();
            // Unbinding leaves the customer list empty until the next search fills it.
            listCUSTOMER.DataSource = null;
        }
        /// <summary>
        /// Deactivates the customer in cmbCustCode rather than removing the row. It sets
        /// Cust_Status to "InActive", then calls SP_OPNBAL_MASTER with action "2" for that
        /// customer's opening balance in the current session and firm. After both steps succeed, it
        /// clears the form and calls GETCUSTSERIES.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbCustCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select or Enter Customer Code", cmbCustCode);
                cmbCustCode.Focus();
                return;
            }
            try
            {
                // Cancel or closing the box leaves the database and the form unchanged.
                if (MessageBox.Show("Do you want to Delete ?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // The filter is on Cust_Code alone, so every customer row with that code is
                    // marked InActive, whatever its firm or POS.
                    string query = "update APOS_Customer set Cust_Status=@Cust_Status where Cust_Code=@Cust_Code";
                    cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@Cust_Status", "InActive");
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    // The status update is committed on its own before the procedure call. If the
                    // procedure throws, the customer stays InActive, the error box is shown and
                    // the form is not reset.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    cmd = new SqlCommand("SP_OPNBAL_MASTER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "2");
                    cmd.Parameters.AddWithValue("@OpnType", "Customer");
                    cmd.Parameters.AddWithValue("@OpnSCCode", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@OpnSession", session);
                    cmd.Parameters.AddWithValue("@OpnFirm", firm);
                    cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                    cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // The reset runs only after both database steps return without error, so a
                    // failure leaves the deleted customer's details on screen.
                    GETRESET();
                    GETCUSTSERIES();
                    rbtnCUSTN.Checked = true;
                }
            }
            catch (SqlException sqlex)
            {
                // Both catch blocks show the same caption and stop icon, so the text of the
                // exception is the only way to tell them apart.
                MessageBox.Show(sqlex.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Marks every typed character as handled, so nothing can be keyed into the code combo.
        /// Codes reach it through the lookup window or the code series instead. The tooltip raised
        /// by btnDelete_Click's empty check is hidden on the first keystroke.
        /// </summary>
        private void cmbCustCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbCustCode);
            e.Handled = true;
        }

        /// <summary>
        /// Opens a modeless lookup window owned by this form. scsmaster decides which window opens:
        /// only the exact string "False" selects ListofUser, and any other value, including "false"
        /// in lower case, selects CustomerList. In both cases a delPassData delegate bound to the
        /// window's method is invoked once with "Customer Profile", the cmbCustCode combo and firm
        /// before the window is shown.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            tooltip.Hide(cmbCustCode);
            tooltip.Hide(txtCName);
            // The comparison is an ordinal string match, so scsmaster must hold the text "False"
            // exactly for the first branch to run.
            if (scsmaster == "False")
            {
                str = "Customer Profile";
                ListofUser admin = new ListofUser(this);
                delPassData dc = new delPassData(admin.TXTData);
                dc(str, cmbCustCode, firm);
                // Setting Owner keeps the lookup window above this form and closes it when this
                // form closes.
                admin.Owner = this;
                admin.Show();
            }
            else
            {
                str = "Customer Profile";
                CustomerList admin = new CustomerList(this);
                delPassData dc = new delPassData(admin.TXTPDATA);
                dc(str, cmbCustCode, firm);
                admin.Owner = this;
                admin.Show();
            }
        }

        /// <summary>
        /// Closes the form only after OK is pressed; Cancel keeps it open with its data intact.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The toolbar close button asks the same question as btnClose_Click and behaves the same
        /// way.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Prepares the form for a new customer. Unlike GETRESET, it also clears the code and
        /// source combos. It leaves the grids, the checked list, the photo, the date pickers and
        /// several other fields as they were. It then calls GETCUSTSERIES and puts focus on the
        /// code combo.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            cmbCustCode.Text = "";
            cmbCustSource.Text = "";
            txtCName.Text = "";
            txtAddress.Text = "";
            cmbLocality.Text = "";
            cmbCity.Text = "";
            cmbState.Text = "";
            txtSCode.Text = "";
            cmbCountry.Text = "";
            txtPhoneNo.Text = "";
            txtMobileNo.Text = "";
            txtSCHOOLNAME.Text = "";
            txtEmailId.Text = "";
            txtIdentifier.Text = "";
            txtSpouseName.Text = "";
            cmbCCRating.Text = "";
            cmbCategory.Text = "";
            txtCCredit.Text = "";
            cmbMemType.Text = "";
            txtTIN.Text = "";
            txtPANNO.Text = "";
            txtAADHARNO.Text = "";
            txtValue.Text = "";
            txtPoint.Text = "";
            txtOpnBal.Text = "0.00";
            cmbRCard.Text = "";
            checkYES.Checked = true;
            chkACTIVEDISC.Checked = false;
            chkTAXACTIVE.Checked = false;
            cmbMS.Text = "--Select Status--";
            listCUSTOMER.DataSource = null;
            rbtnCUSTN.Checked = true;
            GETCUSTSERIES();
            cmbCustCode.Focus();
        }

        /// <summary>
        /// This handler only hides the tooltip; every character typed into the e-mail box is
        /// accepted.
        /// </summary>
        private void txtEmailId_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtEmailId);
        }

        /// <summary>
        /// Lets through only digits, control characters such as Backspace, and Return. Example: '5'
        /// is accepted, while '+', '-' and a space are swallowed because Handled is set. The check
        /// runs on typed characters only; text pasted into the box does not pass through KeyPress.
        /// </summary>
        private void txtPhoneNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)) && !(e.KeyChar == (Char)Keys.Return))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Applies the same digit filter as txtPhoneNo_KeyPress, and also hides any tooltip shown
        /// on the mobile box.
        /// </summary>
        private void txtMobileNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtMobileNo);
            if (!(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar)) && !(e.KeyChar == (Char)Keys.Return))
            {
                e.Handled = true;
                return;
            }
        }



        /// <summary>
        /// Loads data for the tab that has just been selected, and runs again on every change of
        /// tab, so each visit queries the database again. tabPage3 fills discounts per group,
        /// tabPage9 fills POS codes and credit limits per group or category, tabPage6 lists bills,
        /// and tabPage7 totals payments and lists bill numbers. Other tabs do nothing here. The
        /// code in cmbCustCode and, for tabPage6 and tabPage7, the POS in cmbPOS scope the queries.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Checks first whether this customer has any discount row for the current firm;
                // the reader is used only for HasRows.
                if (tabControl1.SelectedTab == tabPage3)
                {
                    con.Open();
                    string query = "select Customer_Code from APOS_Customer_Disc where Customer_Code=@Customer_Code and Firm=@Firm";
                    cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    SqlDataReader sdr = cmd.ExecuteReader();
                    bool records = (sdr != null && sdr.HasRows);
                    // Closing the connection also closes the open reader, which must happen before
                    // the next command can use con.
                    con.Close();

                    if (records)
                    {
                        // Validity dates and the two flags are taken from the first distinct row
                        // only; this query is not filtered by firm.
                        string query1 = "select distinct Discount_Valid,Valid_To,Active,TaxActive from APOS_Customer_Disc where  Customer_Code=@Customer_Code";
                        da = new SqlDataAdapter(query1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        ds = new DataSet();
                        // Fill opens con itself when it finds it closed and closes it again
                        // afterwards, so no explicit Open is needed here.
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // A DBNull date makes Convert.ToDateTime throw. The handler then ends
                            // quietly at the catch, and later rows are not loaded.
                            dateTimePicker6.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["Discount_Valid"]);
                            dateTimePicker7.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["Valid_To"]);
                            // Only an exact "Y" checks the box; "y", "Yes" or an empty value all
                            // leave it unchecked.
                            if (ds.Tables[0].Rows[0]["Active"].ToString().Equals("Y"))
                            {
                                chkACTIVEDISC.Checked = true;
                            }
                            else
                            {
                                chkACTIVEDISC.Checked = false;
                            }
                            if (ds.Tables[0].Rows[0]["TaxActive"].ToString().Equals("Y"))
                            {
                                chkTAXACTIVE.Checked = true;
                            }
                            else
                            {
                                chkTAXACTIVE.Checked = false;
                            }
                        }

                        // Runs one query per grid row. Column 2 holds the group code to look up,
                        // column 0 receives the discount and column 1 the tax code. A group
                        // without a discount row gets a blank discount and the tax code "NT". A
                        // null in column 2 throws NullReferenceException, and the loop stops at
                        // that row.
                        for (int s = 0; s < dataGridView2.Rows.Count; s++)
                        {
                            string query2 = "select Discount,TaxCode from APOS_Customer_Disc where Group_Code=@Group_Code and Customer_Code=@Customer_Code";
                            da = new SqlDataAdapter(query2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Group_Code", dataGridView2.Rows[s].Cells[2].Value.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                            ds = new DataSet();
                            // With con opened explicitly, Fill leaves it open, so the Close that
                            // follows is what releases it.
                            con.Open();
                            da.Fill(ds, "APOS_Customer_Disc");
                            con.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                DataRow dr = ds.Tables["APOS_Customer_Disc"].Rows[0];
                                discount = dr["Discount"].ToString();
                                dataGridView2.Rows[s].Cells[0].Value = discount;
                                dataGridView2.Rows[s].Cells[1].Value = dr["TaxCode"].ToString();
                            }
                            else
                            {
                                dataGridView2.Rows[s].Cells[0].Value = "";
                                dataGridView2.Rows[s].Cells[1].Value = "NT";
                            }
                        }
                    }
                    else
                    {
                        // With no discount rows, only the discount column is blanked; the tax code
                        // column keeps whatever it held before.
                        for (int w = 0; w < dataGridView2.Rows.Count; w++)
                        {
                            dataGridView2.Rows[w].Cells[0].Value = "";
                        }
                        chkTAXACTIVE.Checked = false;
                        chkACTIVEDISC.Checked = false;
                    }
                }
                // POS codes are read from every sale row, regardless of customer or firm, and
                // distinct keeps each code to one entry per query.
                if (tabControl1.SelectedTab == tabPage9)
                {
                    string query3 = "select distinct POS_Code from APOS_SaleInfo";
                    da = new SqlDataAdapter(query3, con);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        for (int t = 0; t < dt.Rows.Count; t++)
                        {
                            checkedListBox1.Items.Add(dt.Rows[t]["POS_Code"].ToString());
                        }
                    }

                    // If the group option is already selected, the grid is bound to group codes
                    // before the customer's saved credit type is known. The block below may rebind
                    // it.
                    if (rbtnGrp.Checked)
                    {
                        string query4 = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(query4, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView5.AutoGenerateColumns = false;
                        // With AutoGenerateColumns off, only column 0 is bound to the query.
                        // Column 1 stays unbound so the code can write a credit limit into it.
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                    }

                    con.Open();
                    bool records = false;
                    // Any credit row for this customer, in any firm, counts as existing.
                    string query5 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                    cmd = new SqlCommand(query5, con);
                    cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                    SqlDataReader sdr = cmd.ExecuteReader();
                    records = (sdr != null && sdr.HasRows);
                    con.Close();
                    if (records)
                    {
                        // Only the first row's Type picks the mode: "Group" selects groups,
                        // "Category" selects categories, and any other value falls back to groups.
                        string query6 = "select Type from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                        da = new SqlDataAdapter(query6, con);
                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Customer_Credit");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables["APOS_Customer_Credit"].Rows[0];
                            credittype = dr["Type"].ToString();

                            if (credittype == "Group")
                            {
                                rbtnGrp.Checked = true;
                            }
                            else if (credittype == "Category")
                            {
                                rbtnCat.Checked = true;
                            }
                            else
                            {
                                rbtnGrp.Checked = true;
                            }

                            // Rebinds the grid to group codes under the header "Group", then looks
                            // up each group's Credit_Limit for this customer with Type 'Group'. A
                            // group without a row shows a blank limit.
                            if (rbtnGrp.Checked)
                            {
                                string query8 = "select distinct GroupCode from APOS_Group_Master";
                                da = new SqlDataAdapter(query8, con);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView5.AutoGenerateColumns = false;
                                dataGridView5.Columns[0].HeaderText = "Group";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();
                                con.Open();
                                string query7 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code";
                                cmd = new SqlCommand(query7, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                SqlDataReader sdrr = cmd.ExecuteReader();
                                bool records1 = (sdrr != null && sdrr.HasRows);
                                con.Close();
                                if (records1)
                                {
                                    for (int u = 0; u < dataGridView5.Rows.Count; u++)
                                    {
                                        string query9 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Group'";
                                        da = new SqlDataAdapter(query9, con);
                                        // Column 0 holds the code bound from GroupCode, so it is
                                        // matched against Description in the credit table.
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[u].Cells[0].Value.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Customer_Credit");
                                        con.Close();
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr1 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                                            // credit is a form field, so after the loop it holds
                                            // the last limit found.
                                            credit = dr1["Credit_Limit"].ToString();
                                            dataGridView5.Rows[u].Cells[1].Value = credit;
                                        }
                                        else
                                        {
                                            dataGridView5.Rows[u].Cells[1].Value = "";
                                        }
                                    }
                                }
                                else
                                {
                                    for (int l = 0; l < dataGridView5.Rows.Count; l++)
                                    {
                                        dataGridView5.Rows[l].Cells[1].Value = "";
                                    }
                                }
                            }
                            // Rebinds the grid to category descriptions under the header
                            // "Category" and fills each category's limit with Type 'Category'.
                            if (rbtnCat.Checked)
                            {
                                string query8 = "select distinct Item_Description from APOS_Item_Category_Master";
                                da = new SqlDataAdapter(query8, con);
                                dt = new DataTable();
                                da.Fill(dt);
                                dataGridView5.AutoGenerateColumns = false;
                                dataGridView5.Columns[0].HeaderText = "Category";
                                dataGridView5.Columns[0].Name = "Code";
                                dataGridView5.Columns[0].DataPropertyName = "Item_Description";
                                dataGridView5.DataSource = dt;
                                dataGridView5.ClearSelection();
                                con.Open();
                                string query7 = "select Customer_Code from APOS_Customer_Credit where Customer_Code=@Customer_Code and POS_Code=@POS_Code";
                                cmd = new SqlCommand(query7, con);
                                cmd.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                SqlDataReader sdrr = cmd.ExecuteReader();
                                bool records1 = (sdrr != null && sdrr.HasRows);
                                con.Close();
                                if (records1)
                                {
                                    for (int u = 0; u < dataGridView5.Rows.Count; u++)
                                    {
                                        string query9 = "select Credit_Limit from APOS_Customer_Credit where Description=@Description and Customer_Code=@Customer_Code and Type='Category'";
                                        da = new SqlDataAdapter(query9, con);
                                        da.SelectCommand.Parameters.AddWithValue("@Description", dataGridView5.Rows[u].Cells[0].Value.ToString());
                                        da.SelectCommand.Parameters.AddWithValue("@Customer_Code", cmbCustCode.Text.Trim());
                                        ds = new DataSet();
                                        con.Open();
                                        da.Fill(ds, "APOS_Customer_Credit");
                                        con.Close();
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {
                                            DataRow dr1 = ds.Tables["APOS_Customer_Credit"].Rows[0];
                                            credit = dr1["Credit_Limit"].ToString();
                                            dataGridView5.Rows[u].Cells[1].Value = credit;
                                        }
                                        else
                                        {
                                            dataGridView5.Rows[u].Cells[1].Value = "";
                                        }
                                    }
                                }
                                else
                                {
                                    for (int l = 0; l < dataGridView5.Rows.Count; l++)
                                    {
                                        dataGridView5.Rows[l].Cells[1].Value = "";
                                    }
                                }
                            }
                        }
                    }
                    // With no credit rows at all, the grid falls back to group mode and group
                    // codes. Column 0 keeps whatever header text it last had.
                    if (!records)
                    {
                        rbtnGrp.Checked = true;
                        string query8 = "select distinct GroupCode from APOS_Group_Master";
                        da = new SqlDataAdapter(query8, con);
                        dt = new DataTable();
                        da.Fill(dt);
                        dataGridView5.AutoGenerateColumns = false;
                        dataGridView5.Columns[0].Name = "GroupCode";
                        dataGridView5.Columns[0].DataPropertyName = "GroupCode";
                        dataGridView5.DataSource = dt;
                        dataGridView5.ClearSelection();
                    }
                }
                // A customer found under any POS gets a bill list. The list itself is filtered by
                // customer, firm and the POS in cmbPOS, so a POS with no bills shows an empty
                // grid.
                if (tabControl1.SelectedTab == tabPage6)
                {
                    con.Open();
                    string query10 = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code";
                    cmd = new SqlCommand(query10, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    SqlDataReader sdr1 = null;
                    sdr1 = cmd.ExecuteReader();
                    bool records1 = (sdr1 != null && sdr1.HasRows);
                    con.Close();
                    if (records1)
                    {
                        string query = "select Bill_No,Date,Amount,Bill_Status from APOS_BillPrint where Cust_Code=@Cust_Code and Firm=@Firm and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        // Each column is tied to its field through DataPropertyName, so the grid
                        // shows Date, Bill_No, Amount and Bill_Status in that order regardless of
                        // the column order in the query.
                        dataGridView4.AutoGenerateColumns = false;
                        dataGridView4.Columns[0].Name = "Date";
                        dataGridView4.Columns[0].DataPropertyName = "Date";
                        dataGridView4.Columns[1].Name = "Bill_No";
                        dataGridView4.Columns[1].DataPropertyName = "Bill_No";
                        dataGridView4.Columns[2].Name = "Amount";
                        dataGridView4.Columns[2].DataPropertyName = "Amount";
                        dataGridView4.Columns[3].Name = "Bill_Status";
                        dataGridView4.Columns[3].DataPropertyName = "Bill_Status";
                        dataGridView4.DataSource = dt;
                        dataGridView4.ClearSelection();
                    }
                    else
                    {
                        // Unbinding empties the grid, so a customer who does not exist shows no
                        // bills from a previous customer.
                        dataGridView4.DataSource = null;
                    }
                }
                // The four totals are reset to "0.00" first. If the customer is not found at this
                // POS, or an exception ends the handler early, they read zero instead of the
                // previous customer's totals.
                if (tabControl1.SelectedTab == tabPage7)
                {
                    label6.Text = "0.00";
                    label44.Text = "0.00";
                    label45.Text = "0.00";
                    label48.Text = "0.00";
                    con.Open();
                    bool records = false;
                    // Only a customer stored under the POS in cmbPOS gets totals and a bill list.
                    string query = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                    cmd = new SqlCommand(query, con);
                    cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                    SqlDataReader sdr = null;
                    sdr = cmd.ExecuteReader();
                    records = (sdr != null && sdr.HasRows);
                    con.Close();
                    if (records)
                    {
                        // camt accumulates money paid by cash, card, cheque and transfer; drcr
                        // accumulates the amounts put on customer credit.
                        double camt = 0.00, drcr = 0.00;
                        con.Open();

                        string query2 = "select Cust_Code from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                        cmd = new SqlCommand(query2, con);
                        cmd.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        SqlDataReader sdr1 = cmd.ExecuteReader();
                        bool records1 = (sdr1 != null && sdr1.HasRows);
                        con.Close();
                        if (!records)
                        {
                            label6.Text = "";
                            label44.Text = "";
                        }
                        if (records)
                        {
                            string query1 = "select Cust_Credit from APOS_Customer where Cust_Code=@Cust_Code and POS_Code=@POS_Code";
                            da = new SqlDataAdapter(query1, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            ds = new DataSet();
                            con.Open();
                            da.Fill(ds, "APOS_Customer");
                            con.Close();
                            DataRow dr = ds.Tables["APOS_Customer"].Rows[0];
                            label40.Text = dr["Cust_Credit"].ToString();

                            // Bill numbers come from APOS_CustBill for this customer, POS, session
                            // and firm. Each one is then looked up in APOS_BillPrint.
                            string query3 = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(query3, con);
                            da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // Each bill adds its payment columns to the two totals. Example: Cash
                            // 100, Credit_Card null, Cheque empty, Transfer_Amt 50 and Cust_Credit
                            // 30 add 150 to camt and 30 to drcr.
                            foreach (DataRow r in dt.AsEnumerable())
                            {
                                string query6 = "select Cash,Credit_Card,Cheque,Cust_Credit,Transfer_Amt from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                                da = new SqlDataAdapter(query6, con);
                                da.SelectCommand.Parameters.AddWithValue("@Bill_No", r["Bill_No"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_BillPrint");
                                con.Close();
                                // Only the first print row of each bill is counted, so a bill
                                // stored in several rows contributes just one set of amounts.
                                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    DataRow billRow = ds.Tables["APOS_BillPrint"].Rows[0];
                                    string
                                    ca = billRow["Cash"].ToString(),
                                    cr = billRow["Credit_Card"].ToString(),
                                    cu = billRow["Cust_Credit"].ToString(),
                                    ch = billRow["Cheque"].ToString(),
                                    cs = billRow["Transfer_Amt"].ToString(),
                                    cam, crd, chqn, cC, trRR;
                                    if (ca == "")
                                    {
                                        cam = "0";
                                    }
                                    else
                                    {
                                        cam = ca;
                                    }
                                    if (cr == "")
                                    {
                                        crd = "0";
                                    }
                                    else
                                    {
                                        crd = cr;
                                    }
                                    if (cu == "")
                                    {
                                        cC = "0";
                                    }
                                    else
                                    {
                                        cC = cu;
                                    }
                                    if (ch == "")
                                    {
                                        chqn = "0";
                                    }
                                    else
                                    {
                                        chqn = ch;
                                    }
                                    if (cs == "")
                                    {
                                        trRR = "0";
                                    }
                                    else
                                    {
                                        trRR = cs;
                                    }
                                    camt = camt + Convert.ToDouble(cam) + Convert.ToDouble(crd) + Convert.ToDouble(chqn) + Convert.ToDouble(trRR);
                                    drcr = drcr + Convert.ToDouble(cC);
                                }

                                // Ordering by Date descending and taking the top row picks the
                                // most recent print row of the bill.
                                string query4 = "select top(1) Date from APOS_BillPrint where Bill_No=@Bill_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm order by Date desc";
                                da = new SqlDataAdapter(query4, con);
                                da.SelectCommand.Parameters.AddWithValue("@Bill_No", r["Bill_No"].ToString());
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                ds = new DataSet();
                                con.Open();
                                da.Fill(ds, "APOS_BillPrint");
                                con.Close();
                                // The date read here is kept only in the query string variable and
                                // is overwritten on the next pass; if the bill has no print row,
                                // no date is read for it.
                                if (ds.Tables["APOS_BillPrint"].Rows.Count > 0)
                                {
                                    query4 = ds.Tables["APOS_BillPrint"].Rows[0]["Date"].ToString();
                                }
                            }
                            // Totals are shown with two decimals; for example, camt 150 becomes
                            // "150.00".
                            label6.Text = camt.ToString("0.00");
                            label44.Text = drcr.ToString("0.00");
                            label45.Text = "0.00";
                            label48.Text = "0.00";
                        }
                        else
                        {
                            listBill.Text = "";
                            label6.Text = " ";
                            label44.Text = " ";
                            label45.Text = " ";
                            label48.Text = " ";
                        }
                        // The same bill numbers are queried again to bind listBill. Bill_No serves
                        // as both the stored value and the shown text.
                        string query5 = "select Bill_No from APOS_CustBill where Cust_Code=@Cust_Code and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                        da = new SqlDataAdapter(query5, con);
                        da.SelectCommand.Parameters.AddWithValue("@Cust_Code", cmbCustCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_CustBill");
                        con.Close();
                        if (ds.Tables["APOS_CustBill"].Rows.Count > 0)
                        {
                            // The new DataSet holds only the APOS_CustBill table, so Tables[0] is
                            // that table.
                            listBill.DataSource = ds.Tables[0];
                            listBill.ValueMember = "Bill_No";
                            listBill.DisplayMember = "Bill_No";
                        }
                        else
                        {
                            listBill.DataSource = null;
                        }
                    }
                    else
                    {
                        // A customer not stored under this POS gets an empty bill list, and the
                        // totals stay at "0.00".
                        listBill.DataSource = null;
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // The text of the exception is built and dropped, so no message is shown. Controls
                // filled before the failure keep their new values.
                sqlex.ToString();
            }
            catch (Exception ee)
            {
                ee.ToString();
            }
        }

        /// <summary>
        /// With this handler attached, a value the grid cannot format or parse shows no default
        /// error dialog, and setting ThrowException to false keeps the error from being thrown; the
        /// error is dropped.
        /// </summary>
        private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Suppresses data errors for dataGridView3 in the same way.
        /// </summary>
        private void dataGridView3_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Suppresses data errors for the bill grid in the same way, so a bound value the grid
        /// cannot format, such as an odd Date or Amount, raises no dialog.
        /// </summary>
        private void dataGridView4_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
    }
}
