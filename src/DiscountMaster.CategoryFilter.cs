/*
 * Reloads the discount grid dgvDISCOUNT each time the category box text changes. The query it runs
 * depends on whether the text matches a category, whether the group box has text, three radio
 * buttons, and whether the discount code in cmbDisc already has rows. Each path first runs a short
 * reader probe on the form's shared connection con and closes it again. A SqlDataAdapter then
 * fills a new DataTable into the form's dt field, and that table is bound to the grid by column
 * index. Because con, cmd, da, dt and firm are form-level state, con must be closed between the
 * steps, since the same connection object is reopened. A query that returns no rows leaves the
 * grid bound to whatever it showed before.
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
        /// Runs on every change of cmbCat.Text, so each keystroke queries the database again. An
        /// exact category match filters the grid by Item_Category. With no match and a group chosen,
        /// it takes the group and all-items path at the bottom instead. With no match and an empty
        /// group box, nothing is reloaded and the grid keeps its previous rows.
        /// </summary>
        private void cmbCat_TextChanged(object sender, EventArgs e)
        {
            // Any SqlException or other exception from a probe, a fill or the grid setup is caught
            // below and shown in a message box, so a failure at one keystroke does not end the
            // form. The finally block closes con on every path out of this block.
            try
            {
                // This Open needs con to be closed on entry. Opening a SqlConnection that is
                // already open throws InvalidOperationException, which would go straight to the
                // general catch and skip the reload.
                con.Open();
                // Set from the category probe and tested twice afterwards: once to take the
                // category path and once to take the group fallback. One test checks true and the
                // other false, so the two paths never both run for the same keystroke.
                Boolean blnFound = false;
                // Equality match, not a prefix search. A partly typed name finds no row, so the
                // category path only starts once the whole category name is in the box and the
                // firm matches.
                string Query = "select Item_Description from APOS_Item_Category_Master where Item_Description=@Item_Description and Firm=@Firm";
                cmd = new SqlCommand(Query, con);
                // The box text is trimmed, so surrounding spaces such as " Snacks " still match a
                // stored "Snacks". The same trimmed text is sent in every later category query.
                cmd.Parameters.AddWithValue("@Item_Description", cmbCat.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                // Only the presence of a row matters and no column value is read. One matching row
                // or several duplicate rows both give true.
                blnFound = dr != null && dr.HasRows;
                // Closed straight after the probe so that the next con.Open in any branch can
                // succeed. The reader is not read from again after this point.
                con.Close();
                // Category path: items are filtered by Item_Category. With radioButton13 checked
                // but radioButton12 clear, neither inner block applies and the grid is not
                // reloaded.
                if (blnFound == true)
                {
                    // Inside this block the two checks on radioButton12 are exclusive, so exactly
                    // one of them runs. Clear gives the fifteen-column layout; checked only
                    // rebinds the first few columns.
                    if (radioButton14.Checked == true)
                    {

                        // Wide branch: headers, widths, visibility and field names are set for all
                        // fifteen grid columns before binding.
                        if (radioButton12.Checked == false)
                        {
                            // The connection is reopened for a second probe. It asks whether the
                            // discount code has any row for this POS code and firm, and the answer
                            // decides between the joined discount query and the plain item list.
                            con.Open();
                            string Qry = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(Qry, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            // The reader is created only to test HasRows. The name rowsAffected
                            // holds a yes or no, not a count.
                            SqlDataReader dr2 = cmd.ExecuteReader();
                            Boolean rowsAffected = dr2 != null && dr2.HasRows;
                            // Left closed before the fill. SqlDataAdapter.Fill opens a closed
                            // connection itself and closes it again afterwards, so the adapter
                            // never finds con already open.
                            con.Close();
                            if (rowsAffected == true)
                            {
                                // The RIGHT JOIN keeps every item of the category, and the
                                // discount code and firm tests sit in the ON clause. An item with
                                // no discount row under this code therefore still appears, with
                                // NULL in every discount column. For example, if a category has
                                // items A, B and C and only B has a row under the code, the grid
                                // gets three rows and only B shows discount values. Rows are
                                // sorted by Item_Code.
                                string fetchdata = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt," +
                                   "APOS_Discount_Master.Billed,APOS_Discount_Master.Free_Qty,APOS_Discount_Master.Free_Item,APOS_Discount_Master.Happy_Rate,APOS_Discount_Master.Off_Billed," +
                                   "APOS_Discount_Master.Off_Discount,APOS_Discount_Master.Off_DiscAmt,APOS_Discount_Master.Off_BilledS,APOS_Discount_Master.Off_DiscountS,APOS_Discount_Master.Off_DiscAmtS,APOS_Discount_Master.Active" +
                                   " from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm where APOS_Item_Master.POS_Code=@POS_Code and APOS_Item_Master.Item_Category=@Item_Category and APOS_Item_Master.Firm=@Firm order by APOS_Item_Master.Item_Code";
                                da = new SqlDataAdapter(fetchdata, con);
                                // @Firm is added once but appears twice in the SQL text. A single
                                // named SqlParameter supplies every place that name occurs.
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                                // The new table replaces the form's dt field before the row check.
                                // If the query returns nothing, dt holds the empty result while
                                // the grid keeps showing the earlier table.
                                dt = new DataTable();
                                da.Fill(dt);
                                // An empty result skips all layout and binding. For example, a
                                // category with no items for this POS code leaves the grid exactly
                                // as the previous keystroke left it.
                                if (dt.Rows.Count > 0)
                                {
                                    // Set before binding so the grid keeps only its designed
                                    // columns and does not add one per DataTable column. Active,
                                    // for example, is selected above but no grid column here takes
                                    // that field name.
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    // Columns are reached by index, so the grid must already have
                                    // at least fifteen columns in this order. A missing index
                                    // throws ArgumentOutOfRangeException, which the general catch
                                    // reports.
                                    dgvDISCOUNT.Columns[0].HeaderText = ("Code");
                                    dgvDISCOUNT.Columns[0].Width = 70;
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].HeaderText = ("Particular");
                                    dgvDISCOUNT.Columns[1].Width = 130;
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    // Columns 2 to 14 are made visible explicitly, so any that
                                    // were hidden earlier show again. Visibility of columns 0 and
                                    // 1 is never changed in this handler.
                                    dgvDISCOUNT.Columns[2].Visible = true;
                                    dgvDISCOUNT.Columns[2].HeaderText = ("Rate");
                                    dgvDISCOUNT.Columns[2].Width = 80;
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].Visible = true;
                                    dgvDISCOUNT.Columns[3].HeaderText = ("Disc.(%)");
                                    dgvDISCOUNT.Columns[3].Width = 70;
                                    // DataPropertyName ties a grid column to a DataTable column by
                                    // name. Binding uses the names, not the select order, so the
                                    // fields could be listed in any order.
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                    dgvDISCOUNT.Columns[4].Visible = true;
                                    dgvDISCOUNT.Columns[4].HeaderText = ("Disc.(Amt.)");
                                    dgvDISCOUNT.Columns[4].Width = 80;
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.Columns[5].Visible = true;
                                    dgvDISCOUNT.Columns[5].HeaderText = ("Billed");
                                    dgvDISCOUNT.Columns[5].Width = 60;
                                    dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";
                                    dgvDISCOUNT.Columns[6].Visible = true;
                                    dgvDISCOUNT.Columns[6].HeaderText = ("Free Qty.");
                                    dgvDISCOUNT.Columns[6].Width = 55;
                                    dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";
                                    dgvDISCOUNT.Columns[7].Visible = true;
                                    dgvDISCOUNT.Columns[7].HeaderText = ("Free Item");
                                    dgvDISCOUNT.Columns[7].Width = 70;
                                    dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";
                                    dgvDISCOUNT.Columns[8].Visible = true;
                                    dgvDISCOUNT.Columns[8].HeaderText = ("Happy Rate");
                                    dgvDISCOUNT.Columns[8].Width = 80;
                                    dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";
                                    dgvDISCOUNT.Columns[9].Visible = true;
                                    dgvDISCOUNT.Columns[9].HeaderText = ("OFF. BILLED");
                                    dgvDISCOUNT.Columns[9].Width = 55;
                                    dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";
                                    dgvDISCOUNT.Columns[10].Visible = true;
                                    dgvDISCOUNT.Columns[10].HeaderText = ("OFF. DISC.(%)");
                                    dgvDISCOUNT.Columns[10].Width = 70;
                                    dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";
                                    dgvDISCOUNT.Columns[11].Visible = true;
                                    dgvDISCOUNT.Columns[11].HeaderText = ("OFF. DISC.(AMT.)");
                                    dgvDISCOUNT.Columns[11].Width = 80;
                                    dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";
                                    dgvDISCOUNT.Columns[12].Visible = true;
                                    dgvDISCOUNT.Columns[12].HeaderText = ("OFF. BILLED (S)");
                                    dgvDISCOUNT.Columns[12].Width = 75;
                                    dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";
                                    dgvDISCOUNT.Columns[13].Visible = true;
                                    dgvDISCOUNT.Columns[13].HeaderText = ("OFF. DISC. (S)(%)");
                                    dgvDISCOUNT.Columns[13].Width = 75;
                                    dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";
                                    dgvDISCOUNT.Columns[14].Visible = true;
                                    dgvDISCOUNT.Columns[14].HeaderText = ("OFF. DISC. (S)(AMT.)");
                                    dgvDISCOUNT.Columns[14].Width = 80;
                                    dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";
                                    // Binding comes after every field name is set, so each of the
                                    // fifteen columns finds its matching field from the select
                                    // list when the table is attached.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // No discount rows exist under this code, so only the item master
                                // is read, sorted by Item_Code. The result holds just Item_Code,
                                // Description and Rate, so grid columns bound to discount field
                                // names get no values from it.
                                string fetchdata = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Category=@Item_Category and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                                dt = new DataTable();
                                da.Fill(dt);
                                // As in the joined branch, an empty item list for the category
                                // leaves the previous grid contents in place.
                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    dgvDISCOUNT.Columns[0].HeaderText = ("Code");
                                    dgvDISCOUNT.Columns[0].Width = 70;
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].HeaderText = ("Particular");
                                    dgvDISCOUNT.Columns[1].Width = 130;
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].Visible = true;
                                    dgvDISCOUNT.Columns[2].HeaderText = ("Rate");
                                    dgvDISCOUNT.Columns[2].Width = 80;
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    // Column 3 gets a header and width but no DataPropertyName in
                                    // this branch. It keeps whatever field name an earlier pass
                                    // gave it, and Discount is not in this three-field table
                                    // either way.
                                    dgvDISCOUNT.Columns[3].Visible = true;
                                    dgvDISCOUNT.Columns[3].HeaderText = ("Disc.(%)");
                                    dgvDISCOUNT.Columns[3].Width = 70;
                                    dgvDISCOUNT.Columns[4].Visible = true;
                                    dgvDISCOUNT.Columns[4].HeaderText = ("Disc.(Amt.)");
                                    dgvDISCOUNT.Columns[4].Width = 80;
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.Columns[5].Visible = true;
                                    dgvDISCOUNT.Columns[5].HeaderText = ("Billed");
                                    dgvDISCOUNT.Columns[5].Width = 60;
                                    dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";
                                    dgvDISCOUNT.Columns[6].Visible = true;
                                    dgvDISCOUNT.Columns[6].HeaderText = ("Free Qty.");
                                    dgvDISCOUNT.Columns[6].Width = 55;
                                    dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";
                                    dgvDISCOUNT.Columns[7].Visible = true;
                                    dgvDISCOUNT.Columns[7].HeaderText = ("Free Item");
                                    dgvDISCOUNT.Columns[7].Width = 70;
                                    dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";
                                    dgvDISCOUNT.Columns[8].Visible = true;
                                    dgvDISCOUNT.Columns[8].HeaderText = ("Happy Rate");
                                    dgvDISCOUNT.Columns[8].Width = 80;
                                    dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";
                                    dgvDISCOUNT.Columns[9].Visible = true;
                                    dgvDISCOUNT.Columns[9].HeaderText = ("OFF. BILLED");
                                    dgvDISCOUNT.Columns[9].Width = 55;
                                    dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";
                                    dgvDISCOUNT.Columns[10].Visible = true;
                                    dgvDISCOUNT.Columns[10].HeaderText = ("OFF. DISC.(%)");
                                    dgvDISCOUNT.Columns[10].Width = 70;
                                    dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";
                                    dgvDISCOUNT.Columns[11].Visible = true;
                                    dgvDISCOUNT.Columns[11].HeaderText = ("OFF. DISC.(AMT.)");
                                    dgvDISCOUNT.Columns[11].Width = 80;
                                    dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";
                                    dgvDISCOUNT.Columns[12].Visible = true;
                                    dgvDISCOUNT.Columns[12].HeaderText = ("OFF. BILLED (S)");
                                    dgvDISCOUNT.Columns[12].Width = 75;
                                    dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";
                                    dgvDISCOUNT.Columns[13].Visible = true;
                                    dgvDISCOUNT.Columns[13].HeaderText = ("OFF. DISC. (S)(%)");
                                    dgvDISCOUNT.Columns[13].Width = 75;
                                    dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";
                                    dgvDISCOUNT.Columns[14].Visible = true;
                                    dgvDISCOUNT.Columns[14].HeaderText = ("OFF. DISC. (S)(AMT.)");
                                    dgvDISCOUNT.Columns[14].Width = 80;
                                    dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";
                                    // The table bound here has three fields, while columns 3 to 14
                                    // are visible and named for discount data. Those columns
                                    // appear with no values from this table.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }
                        // Narrow branch: the probe is the same, but only field names are set.
                        // Headers, widths and visibility stay as an earlier layout left them.
                        if (radioButton12.Checked == true)
                        {
                            con.Open();
                            string Qry = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(Qry, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr2 = cmd.ExecuteReader();
                            Boolean rowsAffected = dr2 != null && dr2.HasRows;
                            con.Close();
                            if (rowsAffected == true)
                            {
                                // All four filters sit in WHERE, and three of them test
                                // APOS_Discount_Master columns. Items with no discount row have
                                // NULL there and drop out, so only discounted items of the
                                // category remain. With A, B and C and a row only for B, the grid
                                // gets the single row B. There is no ORDER BY, so rows come in the
                                // order SQL Server returns them.
                                string fetchdata = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt" +
                                   " from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Item_Master.Item_Category=@Item_Category and APOS_Discount_Master.Firm=@Firm";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                                dt = new DataTable();
                                da.Fill(dt);
                                // Only a non-empty result is bound. If no item of the category has
                                // a row under this code, the grid keeps its previous rows.
                                if (dt.Rows.Count > 0)
                                {
                                    // Only the first five columns are rebound, matching the five
                                    // fields selected. Columns 5 to 14 keep their earlier field
                                    // names, none of which is in this table.
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // Plain item list for the category when the code has no discount
                                // rows, sorted by Item_Code. It is the same query as the wide
                                // branch's fallback.
                                string fetchdata = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Category=@Item_Category and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // Only columns 0 to 2 get field names here. Columns 3 and 4
                                    // keep names such as Discount and DiscAmt from earlier passes,
                                    // and neither is in this table.
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }
                    }

                    // This is a separate check, not an else of the radioButton14 block. If both
                    // buttons were checked, both blocks would run and the later binding would
                    // replace the earlier one.
                    if (radioButton13.Checked == true)
                    {
                        // Under radioButton13 only the case with radioButton12 checked loads
                        // anything; with it clear the grid is left unchanged.
                        if (radioButton12.Checked == true)
                        {
                            // Same discount-code probe as in the other branches, run again on the
                            // reopened shared connection and closed before the fill.
                            con.Open();
                            string Qry = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(Qry, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr2 = cmd.ExecuteReader();
                            Boolean rowsAffected = dr2 != null && dr2.HasRows;
                            con.Close();
                            if (rowsAffected == true)
                            {
                                // Same discounted-items-only query as the narrow radioButton14
                                // branch, filtered by category. Items without a row under the code
                                // are dropped, and there is no sort order.
                                string fetchdata = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt" +
                                   " from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Item_Master.Item_Category=@Item_Category and APOS_Discount_Master.Firm=@Firm";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                                dt = new DataTable();
                                da.Fill(dt);
                                // An empty result, for example a category whose items have no row
                                // under this code, binds nothing and keeps the earlier grid.
                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // Fallback item list for the category when the code has no
                                // discount rows at all for this POS code and firm.
                                string fetchdata = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Category=@Item_Category and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Category", cmbCat.Text.Trim());
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // Three field names are set to match the three selected
                                    // fields. Other columns keep whatever they were bound to
                                    // before.
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }
                    }
                }


                // Entered only when the category text matched nothing and the trimmed group text
                // is not empty. A group box holding only spaces counts as empty, so nothing
                // reloads, as the summary's no-group case describes.
                if (blnFound == false && !string.IsNullOrEmpty(cmbGrp.Text.Trim()))
                {
                    // Detaches the category box from its data source before any group query runs.
                    // The box's list is not rebuilt anywhere in this handler.
                    cmbCat.DataSource = null;
                    if (radioButton14.Checked == true)
                    {

                        // Wide group branch, chosen exactly as in the category path: radioButton14
                        // checked and radioButton12 clear.
                        if (radioButton12.Checked == false)
                        {
                            // Probes the discount code again for this POS code and firm. The group
                            // fallback reruns the probe rather than sharing a result with the
                            // category path.
                            con.Open();
                            string Qry = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(Qry, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr2 = cmd.ExecuteReader();
                            Boolean rowsAffected = dr2 != null && dr2.HasRows;
                            con.Close();
                            if (rowsAffected == true)
                            {
                                // Filters by Item_Group instead of category. Unlike the wide
                                // category query, the discount code and firm are tested in WHERE
                                // rather than in ON, so only items of the group that have a
                                // discount row under this code are listed, sorted by Item_Code.
                                string fetchdata = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt," +
                                   "APOS_Discount_Master.Billed,APOS_Discount_Master.Free_Qty,APOS_Discount_Master.Free_Item,APOS_Discount_Master.Happy_Rate,APOS_Discount_Master.Off_Billed," +
                                   "APOS_Discount_Master.Off_Discount,APOS_Discount_Master.Off_DiscAmt,APOS_Discount_Master.Off_BilledS,APOS_Discount_Master.Off_DiscountS,APOS_Discount_Master.Off_DiscAmtS,APOS_Discount_Master.Active" +
                                   " from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Item_Master.Item_Group=@Item_Group and APOS_Discount_Master.Firm=@Firm order by APOS_Item_Master.Item_Code";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                // The group text is trimmed the same way as the category text, so
                                // spaces around the group name still match.
                                da.SelectCommand.Parameters.AddWithValue("@Item_Group", cmbGrp.Text.Trim());
                                dt = new DataTable();
                                da.Fill(dt);
                                // No discounted item in the group means no binding, and the
                                // previous grid stays.
                                if (dt.Rows.Count > 0)
                                {
                                    // The layout matches the wide category branch column for
                                    // column. Any change to one grid layout must be repeated here
                                    // to keep the two paths consistent.
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    dgvDISCOUNT.Columns[0].HeaderText = ("Code");
                                    dgvDISCOUNT.Columns[0].Width = 70;
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].HeaderText = ("Particular");
                                    dgvDISCOUNT.Columns[1].Width = 130;
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].Visible = true;
                                    dgvDISCOUNT.Columns[2].HeaderText = ("Rate");
                                    dgvDISCOUNT.Columns[2].Width = 80;
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].Visible = true;
                                    dgvDISCOUNT.Columns[3].HeaderText = ("Disc.(%)");
                                    dgvDISCOUNT.Columns[3].Width = 70;
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                    dgvDISCOUNT.Columns[4].Visible = true;
                                    dgvDISCOUNT.Columns[4].HeaderText = ("Disc.(Amt.)");
                                    dgvDISCOUNT.Columns[4].Width = 80;
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.Columns[5].Visible = true;
                                    dgvDISCOUNT.Columns[5].HeaderText = ("Billed");
                                    dgvDISCOUNT.Columns[5].Width = 60;
                                    dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";
                                    dgvDISCOUNT.Columns[6].Visible = true;
                                    dgvDISCOUNT.Columns[6].HeaderText = ("Free Qty.");
                                    dgvDISCOUNT.Columns[6].Width = 55;
                                    dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";
                                    dgvDISCOUNT.Columns[7].Visible = true;
                                    dgvDISCOUNT.Columns[7].HeaderText = ("Free Item");
                                    dgvDISCOUNT.Columns[7].Width = 70;
                                    dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";
                                    dgvDISCOUNT.Columns[8].Visible = true;
                                    dgvDISCOUNT.Columns[8].HeaderText = ("Happy Rate");
                                    dgvDISCOUNT.Columns[8].Width = 80;
                                    dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";
                                    dgvDISCOUNT.Columns[9].Visible = true;
                                    dgvDISCOUNT.Columns[9].HeaderText = ("OFF. BILLED");
                                    dgvDISCOUNT.Columns[9].Width = 55;
                                    dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";
                                    dgvDISCOUNT.Columns[10].Visible = true;
                                    dgvDISCOUNT.Columns[10].HeaderText = ("OFF. DISC.(%)");
                                    dgvDISCOUNT.Columns[10].Width = 70;
                                    dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";
                                    dgvDISCOUNT.Columns[11].Visible = true;
                                    dgvDISCOUNT.Columns[11].HeaderText = ("OFF. DISC.(AMT.)");
                                    dgvDISCOUNT.Columns[11].Width = 80;
                                    dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";
                                    dgvDISCOUNT.Columns[12].Visible = true;
                                    dgvDISCOUNT.Columns[12].HeaderText = ("OFF. BILLED (S)");
                                    dgvDISCOUNT.Columns[12].Width = 75;
                                    dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";
                                    dgvDISCOUNT.Columns[13].Visible = true;
                                    dgvDISCOUNT.Columns[13].HeaderText = ("OFF. DISC. (S)(%)");
                                    dgvDISCOUNT.Columns[13].Width = 75;
                                    dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";
                                    dgvDISCOUNT.Columns[14].Visible = true;
                                    dgvDISCOUNT.Columns[14].HeaderText = ("OFF. DISC. (S)(AMT.)");
                                    dgvDISCOUNT.Columns[14].Width = 80;
                                    dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // The code has no discount rows, so every item of the group for
                                // this POS code and firm is listed, sorted by Item_Code, with only
                                // the three item fields.
                                string fetchdata = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Item_Group=@Item_Group and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                da.SelectCommand.Parameters.AddWithValue("@Item_Group", cmbGrp.Text.Trim());
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // Column 0 gets width 100 here, while the other wide layouts
                                    // use 70. Column 3 again gets a header but no
                                    // DataPropertyName.
                                    dgvDISCOUNT.AutoGenerateColumns = false;
                                    dgvDISCOUNT.Columns[0].HeaderText = ("Code");
                                    dgvDISCOUNT.Columns[0].Width = 100;
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].HeaderText = ("Particular");
                                    dgvDISCOUNT.Columns[1].Width = 130;
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].Visible = true;
                                    dgvDISCOUNT.Columns[2].HeaderText = ("Rate");
                                    dgvDISCOUNT.Columns[2].Width = 80;
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].Visible = true;
                                    dgvDISCOUNT.Columns[3].HeaderText = ("Disc.(%)");
                                    dgvDISCOUNT.Columns[3].Width = 70;
                                    dgvDISCOUNT.Columns[4].Visible = true;
                                    dgvDISCOUNT.Columns[4].HeaderText = ("Disc.(Amt.)");
                                    dgvDISCOUNT.Columns[4].Width = 80;
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.Columns[5].Visible = true;
                                    dgvDISCOUNT.Columns[5].HeaderText = ("Billed");
                                    dgvDISCOUNT.Columns[5].Width = 60;
                                    dgvDISCOUNT.Columns[5].DataPropertyName = "Billed";
                                    dgvDISCOUNT.Columns[6].Visible = true;
                                    dgvDISCOUNT.Columns[6].HeaderText = ("Free Qty.");
                                    dgvDISCOUNT.Columns[6].Width = 55;
                                    dgvDISCOUNT.Columns[6].DataPropertyName = "Free_Qty";
                                    dgvDISCOUNT.Columns[7].Visible = true;
                                    dgvDISCOUNT.Columns[7].HeaderText = ("Free Item");
                                    dgvDISCOUNT.Columns[7].Width = 70;
                                    dgvDISCOUNT.Columns[7].DataPropertyName = "Free_Item";
                                    dgvDISCOUNT.Columns[8].Visible = true;
                                    dgvDISCOUNT.Columns[8].HeaderText = ("Happy Rate");
                                    dgvDISCOUNT.Columns[8].Width = 80;
                                    dgvDISCOUNT.Columns[8].DataPropertyName = "Happy_Rate";
                                    dgvDISCOUNT.Columns[9].Visible = true;
                                    dgvDISCOUNT.Columns[9].HeaderText = ("OFF. BILLED");
                                    dgvDISCOUNT.Columns[9].Width = 55;
                                    dgvDISCOUNT.Columns[9].DataPropertyName = "Off_Billed";
                                    dgvDISCOUNT.Columns[10].Visible = true;
                                    dgvDISCOUNT.Columns[10].HeaderText = ("OFF. DISC.(%)");
                                    dgvDISCOUNT.Columns[10].Width = 70;
                                    dgvDISCOUNT.Columns[10].DataPropertyName = "Off_Discount";
                                    dgvDISCOUNT.Columns[11].Visible = true;
                                    dgvDISCOUNT.Columns[11].HeaderText = ("OFF. DISC.(AMT.)");
                                    dgvDISCOUNT.Columns[11].Width = 80;
                                    dgvDISCOUNT.Columns[11].DataPropertyName = "Off_DiscAmt";
                                    dgvDISCOUNT.Columns[12].Visible = true;
                                    dgvDISCOUNT.Columns[12].HeaderText = ("OFF. BILLED (S)");
                                    dgvDISCOUNT.Columns[12].Width = 75;
                                    dgvDISCOUNT.Columns[12].DataPropertyName = "Off_BilledS";
                                    dgvDISCOUNT.Columns[13].Visible = true;
                                    dgvDISCOUNT.Columns[13].HeaderText = ("OFF. DISC. (S)(%)");
                                    dgvDISCOUNT.Columns[13].Width = 75;
                                    dgvDISCOUNT.Columns[13].DataPropertyName = "Off_DiscountS";
                                    dgvDISCOUNT.Columns[14].Visible = true;
                                    dgvDISCOUNT.Columns[14].HeaderText = ("OFF. DISC. (S)(AMT.)");
                                    dgvDISCOUNT.Columns[14].Width = 80;
                                    dgvDISCOUNT.Columns[14].DataPropertyName = "Off_DiscAmtS";
                                    // The three-field group list is bound under the full
                                    // fifteen-column layout. Columns named for discount fields
                                    // show no values from this table.
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }
                        // Narrow group branch under radioButton14. Only field names are set, as in
                        // the narrow category branch.
                        if (radioButton12.Checked == true)
                        {
                            con.Open();
                            string Qry = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(Qry, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr2 = cmd.ExecuteReader();
                            Boolean rowsAffected = dr2 != null && dr2.HasRows;
                            con.Close();
                            if (rowsAffected == true)
                            {
                                // This query has no group or category condition. It lists every
                                // item with a discount row under the code for this POS code and
                                // firm, even though a group had to be entered to reach this
                                // branch. Its WHERE also drops items without a discount row.
                                string fetchdata = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt" +
                                   " from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                // Bound only when at least one discounted item exists for the code
                                // and POS code.
                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // Also has no group condition: every item for the POS code and
                                // firm, sorted by Item_Code.
                                string fetchdata = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // Columns 3 and 4 keep earlier field names that this
                                    // three-field table does not contain.
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }
                    }

                    // Group fallback under radioButton13. As in the category path, only the
                    // radioButton12-checked case loads anything.
                    if (radioButton13.Checked == true)
                    {
                        if (radioButton12.Checked == true)
                        {
                            // Same probe again, so a code with rows for another POS code but none
                            // for this one counts as absent.
                            con.Open();
                            string Qry = "select Discount_Code from APOS_Discount_Master where Discount_Code=@Discount_Code and POS_Code=@POS_Code and Firm=@Firm";
                            cmd = new SqlCommand(Qry, con);
                            cmd.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            SqlDataReader dr2 = cmd.ExecuteReader();
                            Boolean rowsAffected = dr2 != null && dr2.HasRows;
                            con.Close();
                            if (rowsAffected == true)
                            {
                                // Same unfiltered discounted-items query as the narrow
                                // radioButton14 group branch. Group and category are ignored and
                                // there is no sort order.
                                string fetchdata = "select APOS_Item_Master.Item_Code,APOS_Item_Master.Description,APOS_Item_Master.Rate,APOS_Discount_Master.Discount,APOS_Discount_Master.DiscAmt" +
                                   " from APOS_Discount_Master RIGHT JOIN APOS_Item_Master ON APOS_Discount_Master.Code=APOS_Item_Master.Item_Code and APOS_Discount_Master.POS_Code=APOS_Item_Master.POS_Code where APOS_Discount_Master.POS_Code=@POS_Code and APOS_Discount_Master.Discount_Code=@Discount_Code and APOS_Discount_Master.Firm=@Firm";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Discount_Code", cmbDisc.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.Columns[3].DataPropertyName = "Discount";
                                    dgvDISCOUNT.Columns[4].DataPropertyName = "DiscAmt";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                            else
                            {
                                // Same fallback as the radioButton14 group branch: the whole item
                                // list for the POS code and firm.
                                string fetchdata = "select Item_Code,Description,Rate from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm order by Item_Code";
                                da = new SqlDataAdapter(fetchdata, con);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPCode.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dt = new DataTable();
                                da.Fill(dt);
                                if (dt.Rows.Count > 0)
                                {
                                    // Only the item fields are bound. The discount columns keep
                                    // their previous field names and receive nothing from this
                                    // table.
                                    dgvDISCOUNT.Columns[0].DataPropertyName = "Item_Code";
                                    dgvDISCOUNT.Columns[1].DataPropertyName = "Description";
                                    dgvDISCOUNT.Columns[2].DataPropertyName = "Rate";
                                    dgvDISCOUNT.DataSource = dt;
                                }
                            }
                        }
                    }
                }
            }
            catch (SqlException ex1)
            {
                // SqlException is caught before the general handler because it derives from
                // Exception. The two message-box titles show which handler reported the failure.
                MessageBox.Show(ex1.Message, "Error 1746", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex2)
            {
                // Any other failure lands here, such as InvalidOperationException from opening a
                // connection that is already open, or an out-of-range grid column index.
                MessageBox.Show(ex2.Message, "Error 1750", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success or failure, so an exception between an Open and its Close
                // does not leave con open for the next keystroke. Closing a SqlConnection that is
                // already closed does nothing.
                con.Close();
            }
        }
	}
}
