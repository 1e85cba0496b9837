/*
 * These are event handlers for a discount entry form. Three radio-button handlers each check that
 * radioButton14 or radioButton13 is set and that their own button is now checked. They then
 * relabel, resize and hide columns of the shared dgvDISCOUNT grid by index, and bind it to rows
 * loaded from SQL Server. All handlers share the form's con, cmd, da and dt fields, so each load
 * replaces the previous adapter and table. The remaining handlers show or hide the range group and
 * return every input to a blank state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
namespace POS
{
    public partial class DiscountMaster
    {
        /// <summary>
        /// Shows item-level rows for the POS code in cmbPCode and the discount code in cmbDisc. The
        /// grid must already hold at least sixteen columns, because indexes up to 15 are touched;
        /// with fewer, the general catch reports the out-of-range error.
        /// </summary>
        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires both when a button becomes checked and when it becomes
                // unchecked, so both conditions guard the work. Without them, the grid would also
                // be reloaded when the button is cleared.
                if (radioButton14.Checked || radioButton13.Checked)
                {
                    if (radioButton12.Checked)
                    {
                        // Group and category pickers stay usable only in this item mode; the
                        // category and group handlers clear and disable them.
                        cmbGrp.Enabled = true;
                        cmbCat.Enabled = true;
                        // With automatic columns off, the bound table fills only the designer
                        // columns whose DataPropertyName matches a table column, and extra table
                        // columns are ignored.
                        dgvDISCOUNT.AutoGenerateColumns = false;

                        dgvDISCOUNT.Columns[0].HeaderText = "Code";
                        dgvDISCOUNT.Columns[0].Width = 70;

                        dgvDISCOUNT.Columns[1].HeaderText = "Particular";
                        dgvDISCOUNT.Columns[1].Width = 130;
                        dgvDISCOUNT.Columns[1].ReadOnly = true;

                        dgvDISCOUNT.Columns[2].Visible = true;
                        dgvDISCOUNT.Columns[2].HeaderText = "Rate";
                        dgvDISCOUNT.Columns[2].Width = 80;
                        dgvDISCOUNT.Columns[2].ReadOnly = true;

                        dgvDISCOUNT.Columns[3].Visible = true;
                        dgvDISCOUNT.Columns[3].HeaderText = "Disc.(%)";
                        dgvDISCOUNT.Columns[3].Width = 70;
                        dgvDISCOUNT.Columns[3].ReadOnly = false;

                        dgvDISCOUNT.Columns[4].Visible = true;
                        dgvDISCOUNT.Columns[4].HeaderText = "Disc.(Amt.)";
                        dgvDISCOUNT.Columns[4].Width = 80;
                        dgvDISCOUNT.Columns[4].ReadOnly = false;

                        // Columns 5 to 15 are hidden, leaving code, particular, rate and the two
                        // discount columns.
                        dgvDISCOUNT.Columns[5].Visible = false;
                        dgvDISCOUNT.Columns[6].Visible = false;
                        dgvDISCOUNT.Columns[7].Visible = false;
                        dgvDISCOUNT.Columns[8].Visible = false;
                        dgvDISCOUNT.Columns[9].Visible = false;
                        dgvDISCOUNT.Columns[10].Visible = false;
                        dgvDISCOUNT.Columns[11].Visible = false;
                        dgvDISCOUNT.Columns[12].Visible = false;
                        dgvDISCOUNT.Columns[13].Visible = false;
                        dgvDISCOUNT.Columns[14].Visible = false;
                        dgvDISCOUNT.Columns[15].Visible = false;

                        // This first query only tests whether the discount code already has rows
                        // for this POS code and firm. Its result decides which of the two loads
                        // below runs.
                        con.Open(); string sqlld = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                        cmd = new SqlCommand(sqlld, con);
                        cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader dr22 = cmd.ExecuteReader();
                        // HasRows is read before the connection is closed, so the flag survives
                        // after the reader can no longer be used.
                        bool Isfound = (dr22 != null && dr22.HasRows);
                        // The connection is closed before the adapters run. Fill opens and closes
                        // a closed connection by itself.
                        con.Close();
                        if (Isfound == true)
                        {
                            // Because the WHERE clause filters on discount-table columns, only
                            // items with a matching discount row come back, each with its saved
                            // Discount bound to column 3. Column 4 has no binding set here.
                            string ssssqll = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm";
                            da = new SqlDataAdapter(ssssqll, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            // When a query returns no rows, DataSource is left unchanged, so the
                            // grid keeps whatever an earlier load put in it.
                            if (dt.Rows.Count > 0)
                            {
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                dgvDISCOUNT.DataSource = dt;
                            }
                        }
                        else
                        {
                            // With no saved rows for the code, every item of the POS code and firm
                            // is listed in Item_Code order. No discount value is bound.
                            string sqllk = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                            da = new SqlDataAdapter(sqllk, con);
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            dt = new DataTable();
                            da.Fill(dt);
                            if (dt.Rows.Count > 0)
                            {
                                dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                dgvDISCOUNT.DataSource = dt;
                            }
                        }
                    }
                }
            }
            catch (SqlException ef)
            {
                MessageBox.Show(ef.ToString());
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Shows category rows, reusing the same grid columns with new meanings: column 2, which
        /// holds Rate in item mode, becomes Disc.(%), and column 3 becomes Disc.(Amt.).
        /// </summary>
        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton14.Checked || radioButton13.Checked)
                {
                    if (radioButton11.Checked)
                    {
                        // Clearing and disabling both pickers means group and category filters
                        // play no part in this mode.
                        cmbCat.Text = "";
                        cmbGrp.Text = "";
                        cmbCat.Enabled = false;
                        cmbGrp.Enabled = false;


                        dgvDISCOUNT.Columns[2].Visible = true;
                        // Unlike the item and group queries, this one is filtered only by firm,
                        // not by POS code.
                        string ll = "select Item_Code,Item_Description from APOS_Item_Category_Master where Firm=@Firm";
                        da = new SqlDataAdapter(ll, con);

                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();

                        // The query runs before the grid is reconfigured, so an SQL failure leaves
                        // the earlier layout and rows in place.
                        da.Fill(dt);

                        dgvDISCOUNT.AutoGenerateColumns = false;

                        dgvDISCOUNT.Columns[0].HeaderText = "Category Code";
                        dgvDISCOUNT.Columns[0].Width = 110;
                        dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";

                        dgvDISCOUNT.Columns[1].HeaderText = "Category Name";
                        dgvDISCOUNT.Columns[1].Width = 160;
                        dgvDISCOUNT.Columns[1].ReadOnly = true;
                        dgvDISCOUNT.Columns[1].DataPropertyName = "Item_Description";

                        dgvDISCOUNT.Columns[2].HeaderText = "Disc.(%)";
                        dgvDISCOUNT.Columns[2].Width = 70;
                        dgvDISCOUNT.Columns[2].ReadOnly = false;

                        dgvDISCOUNT.Columns[3].Visible = true;
                        dgvDISCOUNT.Columns[3].HeaderText = "Disc.(Amt.)";
                        dgvDISCOUNT.Columns[3].Width = 80;
                        dgvDISCOUNT.Columns[3].ReadOnly = false;

                        // Columns 4 to 15 are hidden, leaving code, name and the two discount
                        // columns.
                        dgvDISCOUNT.Columns[4].Visible = false;
                        dgvDISCOUNT.Columns[5].Visible = false;
                        dgvDISCOUNT.Columns[6].Visible = false;
                        dgvDISCOUNT.Columns[7].Visible = false;
                        dgvDISCOUNT.Columns[8].Visible = false;
                        dgvDISCOUNT.Columns[9].Visible = false;
                        dgvDISCOUNT.Columns[10].Visible = false;
                        dgvDISCOUNT.Columns[11].Visible = false;
                        dgvDISCOUNT.Columns[12].Visible = false;
                        dgvDISCOUNT.Columns[13].Visible = false;
                        dgvDISCOUNT.Columns[14].Visible = false;
                        dgvDISCOUNT.Columns[15].Visible = false;
                        // Binding is unconditional here, so an empty result clears the grid rows
                        // instead of keeping the old ones.
                        dgvDISCOUNT.DataSource = dt;
                    }
                }
            }
            catch (SqlException ef)
            {
                MessageBox.Show(ef.ToString());
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Shows one row per group code for the POS code and firm. Column 1 and column 2 become the
        /// percentage and amount columns.
        /// </summary>
        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton14.Checked || radioButton13.Checked)
                {
                    if (radioButton10.Checked)
                    {
                        cmbCat.Text = "";
                        cmbGrp.Text = "";
                        cmbCat.Enabled = false;
                        cmbGrp.Enabled = false;


                        // DISTINCT keeps duplicate GroupCode entries in APOS_Group_Master down to
                        // a single grid row each.
                        string l1 = "select distinct GroupCode from APOS_Group_Master where POS_Code=@POS_Code and Firm=@Firm";
                        da = new SqlDataAdapter(l1, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);

                        dgvDISCOUNT.AutoGenerateColumns = false;

                        dgvDISCOUNT.Columns[0].HeaderText = "Group Name";
                        dgvDISCOUNT.Columns[0].Width = 130;
                        // Only column 0 gets a new DataPropertyName. Columns 1 and 2 keep any
                        // binding set by an earlier scope.
                        dgvDISCOUNT.Columns[0].DataPropertyName = "GroupCode";

                        dgvDISCOUNT.Columns[1].HeaderText = "Disc.(%)";
                        dgvDISCOUNT.Columns[1].Width = 70;
                        dgvDISCOUNT.Columns[1].ReadOnly = false;

                        dgvDISCOUNT.Columns[2].HeaderText = "Disc.(Amt.)";
                        dgvDISCOUNT.Columns[2].Width = 80;
                        dgvDISCOUNT.Columns[2].ReadOnly = false;

                        // Columns 3 to 15 are hidden, so only the group name and the two discount
                        // columns show.
                        dgvDISCOUNT.Columns[3].Visible = false;
                        dgvDISCOUNT.Columns[4].Visible = false;
                        dgvDISCOUNT.Columns[5].Visible = false;
                        dgvDISCOUNT.Columns[6].Visible = false;
                        dgvDISCOUNT.Columns[7].Visible = false;
                        dgvDISCOUNT.Columns[8].Visible = false;
                        dgvDISCOUNT.Columns[9].Visible = false;
                        dgvDISCOUNT.Columns[10].Visible = false;
                        dgvDISCOUNT.Columns[11].Visible = false;
                        dgvDISCOUNT.Columns[12].Visible = false;
                        dgvDISCOUNT.Columns[13].Visible = false;
                        dgvDISCOUNT.Columns[14].Visible = false;
                        dgvDISCOUNT.Columns[15].Visible = false;
                        dgvDISCOUNT.DataSource = dt;
                    }
                }
            }
            catch (SqlException ef)
            {
                // Errors in this handler show a message, like the item and category handlers.
                // The grid just keeps its previous contents.
                MessageBox.Show(ef.ToString());
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
            finally
            {
                // The connection is closed whether or not the load succeeded.
                con.Close();
            }
        }

        /// <summary>
        /// The Checked value is not read, so the range group is shown whenever this button changes
        /// state, including when it becomes unchecked.
        /// </summary>
        private void rbtnOpen_CheckedChanged(object sender, EventArgs e)
        {
            grbRange.Visible = true;
        }

        /// <summary>
        /// The Checked value is not read here either, so any state change of this button hides the
        /// range group.
        /// </summary>
        private void rbtnFixed_CheckedChanged(object sender, EventArgs e)
        {
            grbRange.Visible = false;
        }

        /// <summary>
        /// Returns the form to a blank entry state. Unlike the scope handlers it has no try block,
        /// so an exception here is not caught in this method.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex to 0 requires cmbPCode to hold at least one item; an empty
            // list makes this line throw.
            cmbPCode.SelectedIndex = 0;
            cmbDisc.Focus();
            cmbDisc.Text = "";
            txtDescription.Text = "";
            cmbGrp.Text = "";
            cmbCat.Text = "";
            txtDiscount.Text = "";
            cmbStatus.Text = "";
            txtFrom.Text = "";
            txtTo.Text = "";
            // Setting DataSource to null removes the bound rows but keeps the designer columns and
            // any headers, widths and bindings the scope handlers set.
            dgvDISCOUNT.DataSource = null;
            chkAllItems.Checked = false;
            // Every entry of checkedListBox2 is set back to checked, one index at a time.
            for (int i = 0; i < checkedListBox2.Items.Count; i++)
            {
                checkedListBox2.SetItemCheckState(i, CheckState.Checked);
            }
        }
    }
}
