/*
 * Loads, checks and resets items on the item master form, and handles its grid and keyboard
 * events. A row-header click loads the chosen item into the text boxes and into dgvPOSACTIVE,
 * which has one row per POS code. Items with records in APOS_SubItem get one extra column per
 * Color(Size) holding per-POS rates; other items show a single rate in column 1. Key handlers
 * restrict or upper-case typed characters and hide validation tooltips, and Item_Master_KeyDown
 * maps Enter and function keys to navigation, helper forms, save, reset and delete. GETRESET
 * clears the inputs and rebinds the POS grid, while btnSave_Click runs its checks in order before
 * passing control to MandatoryAll; the database steps share the form's con, cmd, da, ds and dt
 * fields.
 */
using ExcelDataReader;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Fills the form from the clicked row. Code, description, group, category and MRP come
        /// from the cell1, cell2, cell3, cell5 and cell7 fields, which are set outside this method;
        /// everything else is read per POS code from APOS_Item_Master. The text boxes are
        /// overwritten for every POS row that has a record, so the last such row in grid order
        /// decides what they show.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Holds the tax text that is written into column 2 of the matching POS row.
            string a;

            // Blanks columns 1 and 2 and unticks column 3 in every POS row first, so values from a
            // previously shown item do not remain on POS codes that have no record for this one.
            for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
            {
                dgvPOSACTIVE[1, i].Value = "";
                dgvPOSACTIVE[2, i].Value = "";
                dgvPOSACTIVE[3, i].Value = false;
            }

            txtICode.Text = cell1;
            txtDescription.Text = cell2;
            cmbIGroup.Text = cell3;
            cmbICategory.Text = cell5;
            txtMRP.Text = cell7;

            a = null;

            try
            {
                con.Open();
                string subitem = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code";
                cmd = new SqlCommand(subitem, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                // Only whether any sub-item row exists is used; it chooses between the colour/size
                // layout and the single-rate layout below.
                SqlDataReader sdr = cmd.ExecuteReader(); bool rows = sdr != null && sdr.HasRows;
                con.Close();
                if (rows == true)
                {
                    // Lets the extra columns be stripped only once per click, at the first POS
                    // code that has a record; later POS codes add their own Color(Size) columns
                    // alongside the ones already there.
                    bool colsCleared = false;
                    for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
                    {
                        string strcmd1 = "select Alias_Name,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                        da = new SqlDataAdapter(strcmd1, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        // Column 0 of each grid row carries the POS code, so the same item is
                        // looked up once per POS code.
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[i].Cells[0].Value.ToString());
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Item_Master");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables["APOS_Item_Master"].Rows[0];

                            txtAName.Text = dr["Alias_Name"].ToString();
                            cmbUOM.Text = dr["UOM"].ToString();
                            cmbBrand.Text = dr["Brand"].ToString();
                            txtEANCode.Text = dr["EANCode"].ToString();
                            txtBARCode.Text = dr["BarCode"].ToString();
                            txtOpnBal.Text = dr["Opening_Balance"].ToString();
                            txtRQty.Text = dr["ReOrder_Qty"].ToString();
                            txtRLevel.Text = dr["ReOrder_Level"].ToString();
                            txtMinLevel.Text = dr["Minimum_Level"].ToString();
                            txtMaxLevel.Text = dr["Maximum_Level"].ToString();
                            // The {0:d} format turns the stored date into the current culture's
                            // short date text before it goes to the date picker.
                            dateMFG.Text = string.Format("{0:d}", dr["Effect_From"]);
                            dateExpiry.Text = string.Format("{0:d}", dr["Expiry_Date"]);
                            txtPCost.Text = dr["Purchase_Cost"].ToString();
                            poscode = dr["POS_Code"].ToString();
                            tax = dr["Tax"].ToString();
                            orate = dr["Open_Rate"].ToString();
                            qsitem = dr["Qty_SubItem"].ToString();
                            cmbColor.Text = dr["Color"].ToString();
                            cmbSize.Text = dr["Size"].ToString();
                            chkexp = dr["Expire"].ToString();
                            // Both branches leave a equal to tax; tax comes from ToString on the
                            // column, so an empty value arrives as an empty string.
                            if (tax == "")
                            { a = ""; }
                            else { a = tax; }
                            // The Open_Rate, Expire and Qty_SubItem flags count as set only when
                            // stored as "Y"; any other value, empty included, leaves the box
                            // unticked.
                            if (orate == "Y")
                            { chkORate.Checked = true; }
                            else { chkORate.Checked = false; }
                            if (chkexp == "Y")
                            { chkExpire.Checked = true; }
                            else { chkExpire.Checked = false; }
                            if (qsitem == "Y")
                            { chkQSItem.Checked = true; }
                            else { chkQSItem.Checked = false; }
                            active = dr["Active"].ToString();

                            //to clear column
                            for (int f = 4; !colsCleared && f < dgvPOSACTIVE.Columns.Count; f++)
                            {
                                string n = dgvPOSACTIVE.Columns[f].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(n);
                            }
                            // Columns.Remove shifts later columns left while f moves on, so one
                            // pass removes only ceil(k/2) of k extra columns. The seven chained
                            // passes therefore clear up to 127 extra columns; for example, 6 extra
                            // columns go in three passes, leaving 3, then 1, then none. Removal by
                            // header text works for the columns added below because their Name and
                            // HeaderText are set to the same string.
                            for (int f = 4; !colsCleared && f < dgvPOSACTIVE.Columns.Count; f++)
                            {
                                string n = dgvPOSACTIVE.Columns[f].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(n);
                            }
                            for (int f = 4; !colsCleared && f < dgvPOSACTIVE.Columns.Count; f++)
                            {
                                string n = dgvPOSACTIVE.Columns[f].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(n);
                            }
                            for (int f = 4; !colsCleared && f < dgvPOSACTIVE.Columns.Count; f++)
                            {
                                string n = dgvPOSACTIVE.Columns[f].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(n);
                            }
                            for (int f = 4; !colsCleared && f < dgvPOSACTIVE.Columns.Count; f++)
                            {
                                string n = dgvPOSACTIVE.Columns[f].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(n);
                            }
                            for (int f = 4; !colsCleared && f < dgvPOSACTIVE.Columns.Count; f++)
                            {
                                string n = dgvPOSACTIVE.Columns[f].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(n);
                            }
                            for (int f = 4; !colsCleared && f < dgvPOSACTIVE.Columns.Count; f++)
                            {
                                string n = dgvPOSACTIVE.Columns[f].HeaderText.ToString();
                                dgvPOSACTIVE.Columns.Remove(n);
                            }
                            // Once this is set, later POS rows skip all seven removal passes.
                            colsCleared = true;

                            // In this layout the rates live in the Color(Size) columns, so the
                            // single-rate column is hidden.
                            dgvPOSACTIVE.Columns[1].Visible = false;
                            string strcmd2 = null;
                            strcmd2 = "select Color,Size,POS_Code,Rate from APOS_SubItem where Item_Code=@Item_Code and POS_Code=@POS_Code";
                            da = new SqlDataAdapter(strcmd2, con);
                            da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[i].Cells[0].Value.ToString());
                            dt = new DataTable();
                            da.Fill(dt);
                            foreach (DataRow row in dt.AsEnumerable())
                            {
                                // Builds the column name as Color(Size); for example, Red and L
                                // give "Red(L)". The header parsing further down depends on this
                                // exact shape.
                                strcmd2 = row["Color"].ToString() + "(" + row["Size"].ToString() + ")";
                                DataGridViewColumn c = new DataGridViewColumn();
                                DataGridViewTextBoxCell product_qty = new DataGridViewTextBoxCell();
                                c.CellTemplate = product_qty;
                                c.HeaderText = strcmd2.ToString();
                                c.Name = strcmd2.ToString();
                                c.Width = 80;
                                // The Contains check stops a Color(Size) combination that is
                                // shared by several POS codes from producing duplicate columns.
                                if (!dgvPOSACTIVE.Columns.Contains(c.Name))
                                    dgvPOSACTIVE.Columns.Add(c);
                            }

                            // Finds the grid row whose POS code equals the one on the record; if
                            // several rows match, the last one wins, and cposcode mirrors the
                            // matched cell.
                            int rowindx = -1;
                            foreach (DataGridViewRow row in dgvPOSACTIVE.Rows)
                            {
                                if (row.Cells[0].Value.ToString().Equals(poscode))
                                {
                                    rowindx = row.Index;
                                    cposcode = dgvPOSACTIVE[0, rowindx].Value.ToString();
                                }
                            }
                            // Values are written only when a matching grid row was found.
                            if (poscode == cposcode)
                            {
                                dgvPOSACTIVE[2, rowindx].Value = a.ToString();
                                if (active == "Y")
                                { dgvPOSACTIVE[3, rowindx].Value = true; }
                                else { dgvPOSACTIVE[3, rowindx].Value = false; }

                                // Splits each extra header back into colour and size: for
                                // "Red(L)", cc1 is "Red", startindx is 4, endindx is 5 and cc2 is
                                // "L".
                                for (int j = 4; j < dgvPOSACTIVE.Columns.Count; j++)
                                {
                                    string cc = dgvPOSACTIVE.Columns[j].HeaderText.ToString();
                                    string cc1 = cc.Substring(0, cc.IndexOf("("));
                                    int startindx = cc.IndexOf("(") + 1;
                                    int endindx = cc.IndexOf(")", startindx);
                                    string cc2 = cc.Substring(startindx, endindx - startindx);

                                    // Reads the rate for that exact colour, size and POS code.
                                    // When the combination does not exist for this POS, the cell
                                    // is left as it is and the loop moves on to the next column.
                                    string strcmd3 = "select Color,Size,POS_Code,Rate from APOS_SubItem where Item_Code=@Item_Code and Color=@Color and Size=@Size and POS_Code=@POS_Code";
                                    da = new SqlDataAdapter(strcmd3, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                                    da.SelectCommand.Parameters.AddWithValue("@Color", cc1);
                                    da.SelectCommand.Parameters.AddWithValue("@Size", cc2);
                                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[i].Cells[0].Value.ToString());
                                    ds = new DataSet();
                                    con.Open();
                                    da.Fill(ds, "APOS_SubItem");
                                    con.Close();
                                    if (ds.Tables["APOS_SubItem"].Rows.Count == 0)
                                        continue;
                                    DataRow dr1 = ds.Tables["APOS_SubItem"].Rows[0];

                                    rate = dr1["Rate"].ToString();
                                    // The rate goes into the matched POS row under the column of
                                    // its colour and size.
                                    dgvPOSACTIVE[j, rowindx].Value = rate.ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Items without sub-items show their rate in column 1 and lose every column
                    // past index 3.
                    dgvPOSACTIVE.Columns[1].Visible = true;
                    // RemoveAt shifts later columns left while f increases, so each pass removes
                    // ceil(k/2) of k extra columns, and the seven passes clear up to 127. For
                    // example, 5 extra columns need three passes, removing 3, then 1, then 1.
                    for (int f = 4; f < dgvPOSACTIVE.Columns.Count; f++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(f);
                    }
                    for (int f = 4; f < dgvPOSACTIVE.Columns.Count; f++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(f);
                    }
                    for (int f = 4; f < dgvPOSACTIVE.Columns.Count; f++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(f);
                    }
                    for (int f = 4; f < dgvPOSACTIVE.Columns.Count; f++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(f);
                    }
                    for (int f = 4; f < dgvPOSACTIVE.Columns.Count; f++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(f);
                    }
                    for (int f = 4; f < dgvPOSACTIVE.Columns.Count; f++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(f);
                    }
                    for (int f = 4; f < dgvPOSACTIVE.Columns.Count; f++)
                    {
                        dgvPOSACTIVE.Columns.RemoveAt(f);
                    }
                    for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
                    {
                        // This query also filters by firm; otherwise it reads the same columns as
                        // the sub-item branch.
                        string strcmd = "select Alias_Name,UOM,Brand,EANCode,BARCode,Opening_Balance,ReOrder_Qty,ReOrder_Level,Minimum_Level,Maximum_Level,Purchase_Cost,Open_Rate,Qty_SubItem,POS_Code,Tax,Rate,Expiry_Date,Effect_From,Active,Color,Size,Second_Rate,Expire from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                        da = new SqlDataAdapter(strcmd, con);
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[i].Cells[0].Value.ToString());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        con.Open();
                        da.Fill(ds, "APOS_Item_Master");
                        con.Close();
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables["APOS_Item_Master"].Rows[0];

                            txtAName.Text = dr["Alias_Name"].ToString();
                            cmbUOM.Text = dr["UOM"].ToString();
                            cmbBrand.Text = dr["Brand"].ToString();
                            txtEANCode.Text = dr["EANCode"].ToString();
                            txtBARCode.Text = dr["BarCode"].ToString();
                            txtOpnBal.Text = dr["Opening_Balance"].ToString();
                            txtRQty.Text = dr["ReOrder_Qty"].ToString();
                            txtRLevel.Text = dr["ReOrder_Level"].ToString();
                            txtMinLevel.Text = dr["Minimum_Level"].ToString();
                            txtMaxLevel.Text = dr["Maximum_Level"].ToString();
                            dateMFG.Text = string.Format("{0:d}", dr["Effect_From"]);
                            dateExpiry.Text = string.Format("{0:d}", dr["Expiry_Date"]);
                            txtPCost.Text = dr["Purchase_Cost"].ToString();
                            poscode = dr["POS_Code"].ToString();
                            // The rate is kept here because in this layout it goes straight into
                            // column 1.
                            rate = dr["Rate"].ToString();
                            tax = dr["Tax"].ToString();
                            orate = dr["Open_Rate"].ToString();
                            qsitem = dr["Qty_SubItem"].ToString();
                            gcolor = dr["Color"].ToString();
                            gsize = dr["Size"].ToString();
                            chkexp = dr["Expire"].ToString();
                            if (tax == "")
                            { a = ""; }
                            else { a = tax; }
                            if (orate == "Y")
                            { chkORate.Checked = true; }
                            else { chkORate.Checked = false; }
                            if (chkexp == "Y")
                            { chkExpire.Checked = true; }
                            else { chkExpire.Checked = false; }
                            if (qsitem == "Y")
                            { chkQSItem.Checked = true; }
                            else { chkQSItem.Checked = false; }
                            // gcolor1 and gsize1 end up equal to the stored colour and size in
                            // both branches; they are not shown in the grid here.
                            if (gcolor == "")
                            { gcolor1 = ""; }
                            else { gcolor1 = gcolor; }
                            if (gsize == "")
                            { gsize1 = ""; }
                            else { gsize1 = gsize; }
                            active = dr["Active"].ToString();

                            int rowindx = -1;
                            foreach (DataGridViewRow row in dgvPOSACTIVE.Rows)
                            {
                                if (row.Cells[0].Value.ToString().Equals(poscode))
                                {
                                    rowindx = row.Index;
                                    cposcode = dgvPOSACTIVE[0, rowindx].Value.ToString();
                                }
                            }
                            if (poscode == cposcode)
                            {
                                // Column 1 takes the rate, column 2 the tax, and column 3 the
                                // active flag, which is ticked only for "Y".
                                dgvPOSACTIVE[1, rowindx].Value = rate.ToString();
                                dgvPOSACTIVE[2, rowindx].Value = a.ToString();
                                if (active == "Y")
                                { dgvPOSACTIVE[3, rowindx].Value = true; }
                                else { dgvPOSACTIVE[3, rowindx].Value = false; }
                            }
                        }
                    }
                }
            }
            catch (SqlException sx)
            {
                // SQL errors and any other failure are reported with separate captions, and the
                // finally block closes con whichever query failed.
                MessageBox.Show(sx.Message, "Error 2625", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 2629", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Each key press hides any validation tooltip on the code box. Only digits and control
        /// keys such as Backspace get through, so typed codes stay numeric for the Convert.ToInt32
        /// comparison in btnSave_Click.
        /// </summary>
        private void txtICode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtICode);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtDescription);
        }

        /// <summary>
        /// Upper-cases each typed character before the combo box receives it, so group, unit and
        /// category text is entered in capitals.
        /// </summary>
        private void cmbIGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbIGroup);
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        private void cmbUOM_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbUOM);
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        private void cmbICategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbICategory);
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }

        private void cmbBrand_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Every key press is marked as handled, so nothing typed reaches the purchase-tax box and
        /// its value has to come from a selection.
        /// </summary>
        private void cmbPurcTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Clicking the combo boxes also dismisses the tooltip left by a failed save check.
        /// </summary>
        private void cmbIGroup_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(this.cmbIGroup);
        }

        private void cmbICategory_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbICategory);
        }

        private void cmbUOM_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbUOM);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Returns the form to a blank entry state. GETITEMSERIES runs first, and the caret is then
        /// moved to the end of whatever txtICode holds. POSBIND and DEFPOS run before the grid's
        /// rate, tax and active cells are blanked, so those values are cleared on the rebound rows.
        /// The active and track-inventory boxes default to ticked. Exceptions are caught and
        /// dropped without a message, and con is closed in every case.
        /// </summary>
        private void GETRESET()
        {
            try
            {
                GETITEMSERIES();
                txtICode.SelectionStart = txtICode.Text.Length;
                txtDescription.Text = "";
                txtSCode.Text = "";
                cmbIGroup.Text = "";
                cmbUOM.SelectedIndex = -1;
                txtAName.Text = "";
                cmbICategory.Text = "";
                cmbBrand.Text = "";
                cmbDisc.Text = "";
                txtDisc.Text = "";
                txtBARCode.Text = "";
                txtEANCode.Text = "";
                txtOpnBal.Text = "";
                txtMRP.Text = "";
                txtMRD.Text = "";
                cmbPurcTax.SelectedIndex = -1;
                txtPCost.Text = "";
                txtPMRD.Text = "";
                txtLPCost.Text = "";
                txtRQty.Text = "";
                txtRate.Text = "";
                txtMANUFACT.Text = "";
                chkActive.Checked = true;
                chkTRACKINVENTORY.Checked = true;
                txtHSN.Text = "";
                txtMinLevel.Text = "";
                txtRLevel.Text = "";
                txtMaxLevel.Text = "";
                txtCESS.Text = "";
                txtSUPPCODE.Text = "";
                txtSUPPNAME.Text = "";
                txtThirdRate.Text = "";
                txtSecondRate.Text = "";
                cmbRackLocation.Text = "";
                PRODUCTPIC.Image = null;
                cmbSize.Text = "";
                cmbColor.Text = "";
                // These four labels are reset to "0".
                label51.Text = "0";
                label55.Text = "0";
                label52.Text = "0";
                label57.Text = "0";
                dgvMRP.DataSource = null;
                POSBIND();
                DEFPOS();
                for (int i = 0; i < dgvPOSACTIVE.Rows.Count; i++)
                {
                    dgvPOSACTIVE[1, i].Value = "";
                    dgvPOSACTIVE[2, i].Value = "";
                    dgvPOSACTIVE[3, i].Value = false;
                }
                txtICode.Focus();
            }
            catch (SqlException ex)
            {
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

        private void dgvPOSACTIVE_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control can be reused between cells, so the handler is detached first.
            // Without this, each edit of column 1 would attach it again and it would run several
            // times per key.
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dgvPOSACTIVE.CurrentCell.ColumnIndex == 1)  //Desired Column
            {
                // tb is the shared field that Column1_KeyPress reads, so it must point at the
                // current editing text box.
                tb = e.Control as TextBox;
                if (tb != null)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }
        // Event to allow typing of numbers only -----------------------------
        void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, control keys and one decimal point: with "12.5" in the cell a further
            // '.' is rejected, while "12" accepts one.
            if (e.KeyChar == '.') //allow ony a single '.' character
            {
                if (tb.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }


        private void itemPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "IL" and "ISL" are passed to the report form along with the firm through DATAFM
            // before the form is shown; the two menu items differ only in this code.
            iListhelptext = "IL";
            ItemInfoRForm iListform = new ItemInfoRForm();
            Action<string, string> DATAFM = iListform.DATAFM;
            DATAFM(iListhelptext, firm);
            iListform.Show();
        }

        private void itemPrintSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            iListhelptext = "ISL";
            ItemInfoRForm iListform = new ItemInfoRForm();
            Action<string, string> DATAFM = iListform.DATAFM;
            DATAFM(iListhelptext, firm);
            iListform.Show();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Passes "ITEM", the firm and the session to the group form before it opens.
            // IsFormAlreadyOpen returning null is taken to mean no GroupMaster is open yet. The
            // group form is owned by this form's owner, while the category form below is owned by
            // this form.
            cg = "ITEM";
            GroupMaster IGform = new GroupMaster(this);
            Action<string, string, string> IGDATA = IGform.IGDATA;
            IGDATA(cg, firm, session);
            if (IsFormAlreadyOpen(typeof(GroupMaster)) == null)
            {
                IGform.Owner = this.Owner;
                IGform.Show();
            }
            else
            {
                IGform.BringToFront();
                IGform.Focus();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            cg = "ITEM";
            ItemCategoryMaster ICform = new ItemCategoryMaster(this);
            Action<string, string, string> ICDATA = ICform.ICDATA;
            ICDATA(cg, firm, session);
            if (IsFormAlreadyOpen(typeof(ItemCategoryMaster)) == null)
            {
                ICform.Owner = this;
                ICform.Show();
            }
            else
            {
                ICform.BringToFront();
                ICform.Focus();
            }
        }

        /// <summary>
        /// Enter moves focus to the next control in tab order, and SuppressKeyPress keeps the Enter
        /// from reaching the focused control. F1 and F7 open lookup lists, F2 and F3 open the group
        /// and category forms, and F4, F8 and F9 click save, delete and btnCSET. F5 resets, F6
        /// clears the code, and Escape asks before closing.
        /// </summary>
        private void Item_Master_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl((Control)ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.F1)
            {
                // The str text tells the ListofUser form which list to show; this one fills
                // cmbIGroup.
                str = "Item Code Help";
                ListofUser listuser = new ListofUser(this);
                Action<string, ComboBox, string> TXTData = listuser.TXTData;
                TXTData(str, cmbIGroup, firm);
                listuser.Owner = this;
                listuser.Show();
            }

            if (e.KeyCode == Keys.F2)
            {
                cg = "ITEM";
                GroupMaster IGform = new GroupMaster(this);
                Action<string, string, string> IGDATA = IGform.IGDATA;
                IGDATA(cg, firm, session);
                if (IsFormAlreadyOpen(typeof(GroupMaster)) == null)
                {
                    IGform.Owner = this.Owner;
                    IGform.Show();
                }
                else
                {
                    IGform.BringToFront();
                    IGform.Focus();
                }
            }

            if (e.KeyCode == Keys.F3)
            {
                cg = "ITEM";
                ItemCategoryMaster ICform = new ItemCategoryMaster(this);
                Action<string, string, string> ICDATA = ICform.ICDATA;
                ICDATA(cg, firm, session);
                if (IsFormAlreadyOpen(typeof(ItemCategoryMaster)) == null)
                {
                    ICform.Owner = this;
                    ICform.Show();
                }
                else
                {
                    ICform.BringToFront();
                    ICform.Focus();
                }
            }


            if (e.KeyCode == Keys.F4)
            {
                btnSave.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                GETRESET();
            }

            if (e.KeyCode == Keys.F6)
            {
                txtICode.Text = "";
                txtICode.Focus();
            }
            if (e.KeyCode == Keys.F7)
            {
                // The same lookup form, fed through TXTFData together with the session, fills
                // cmbPOS.
                str = "Supplier Code on Item Master";
                ListofUser listuser = new ListofUser(this);
                Action<string, ComboBox, string, string> TXTFData = listuser.TXTFData;
                TXTFData(str, cmbPOS, firm, session);
                listuser.Owner = this;
                listuser.Show();
            }
            if (e.KeyCode == Keys.F8)
            {
                btnDel.PerformClick();
            }
            if (e.KeyCode == Keys.F9)
            {
                btnCSET.PerformClick();
            }

            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dialogResult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dialogResult == DialogResult.OK)
                {
                    Close();
                }

                else if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Alt+1 and Alt+2 open ITEMLSP and ITEMLPP only when activelsp or activelpp holds the
            // text "True". Each form receives the code box, mname, cmbPOS, defloc, firm and
            // session.
            if (e.Alt && e.KeyCode == Keys.D1 && activelsp.Equals("True"))
            {
                ITEMLSP litem = new ITEMLSP();
                Action<TextBox, string, ComboBox, string, string, string> PASSITEMLSP = litem.PASSITEMLSP;
                PASSITEMLSP(txtICode, mname, cmbPOS, defloc, firm, session);
                litem.Show();
            }
            if (e.Alt && e.KeyCode == Keys.D2 && activelpp.Equals("True"))
            {
                ITEMLPP litem = new ITEMLPP();
                Action<TextBox, string, ComboBox, string, string, string> PASSITEMLPP = litem.PASSITEMLPP;
                PASSITEMLPP(txtICode, mname, cmbPOS, defloc, firm, session);
                litem.Show();
            }
        }

        private void btnSCMaster_Click(object sender, EventArgs e)
        {
            // The colour/size master opens without arguments and is owned by this form.
            ColorSizeMaster form = new ColorSizeMaster();
            if (IsFormAlreadyOpen(typeof(ColorSizeMaster)) == null)
            {
                form.Owner = this;
                form.Show();
            }
            else
            {
                form.BringToFront();
                form.Focus();
            }
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, showing a tooltip or
        /// message and focusing the field in question. Only when all of them pass does control go
        /// to MandatoryAll.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The HSN pattern is rebuilt on each save from hsnlen. With hsnlen "8" it becomes
            // ^\d{8}$, which accepts "12345678" and rejects "1234567" or "1234567A".
            rhsnlen = new Regex(@"^\d{" + hsnlen + "}$");

            if (string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Item Code", txtICode);
                txtICode.Focus();
                return;
            }

            // A typed code larger than itemcode is refused, for example 105 against 100; equal or
            // smaller codes pass.
            if (Convert.ToInt32(txtICode.Text.Trim()) > Convert.ToInt32(itemcode))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("You can't enter Item Code bigger than Current Code", txtICode);
                txtICode.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txtDescription.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Description", txtDescription);
                txtDescription.Focus();
                return;
            }

            if (string.IsNullOrEmpty(cmbIGroup.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Item Group", cmbIGroup);
                cmbIGroup.Focus();
                return;
            }

            if (string.IsNullOrEmpty(cmbICategory.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Item Category", cmbICategory);
                cmbICategory.Focus();
                return;
            }

            if (string.IsNullOrEmpty(cmbUOM.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Main Unit of Measurement", cmbUOM);
                cmbUOM.Focus();
                return;
            }

            // HSN is required only when hsnmandatory is "True". The length check below applies
            // only when hsnlencmp is "Y", and in that case it also rejects an empty HSN.
            if (string.IsNullOrEmpty(txtHSN.Text.Trim()) && hsnmandatory.Equals("True"))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("HSN Shouldn't Empty", txtHSN);
                txtHSN.Focus();
                return;
            }

            if (hsnlencmp.Equals("Y") && !rhsnlen.IsMatch(txtHSN.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Wrong Input";
                tooltip.Show("Enter " + hsnlen + " digit HSN No.", txtHSN);
                txtHSN.Focus();
                return;
            }

            // The MRP ceiling applies only when amrpprice is "True" and both MRP and rate are
            // filled: a rate of 120 against an MRP of 100 is stopped, while 100 against 100
            // passes.
            if (!string.IsNullOrEmpty(txtMRP.Text.Trim()) && amrpprice == "True" && !string.IsNullOrEmpty(txtRate.Text.Trim()) && Convert.ToDouble(txtRate.Text.Trim()) > Convert.ToDouble(txtMRP.Text.Trim()))
            {
                MessageBox.Show("Item Rate should not be above than MRP", "Rate Alert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtMRP.Focus();
                // Selecting the whole MRP text lets the user type a new value over it at once.
                txtMRP.Select(0, txtMRP.Text.Trim().Length);
                return;
            }

            // The cost floor likewise applies only when bcprice is "True" and both values are
            // present: a rate of 80 against a last purchase cost of 90 is stopped.
            if (!string.IsNullOrEmpty(txtLPCost.Text.Trim()) && bcprice == "True" && !string.IsNullOrEmpty(txtRate.Text.Trim()) && Convert.ToDouble(txtRate.Text.Trim()) < Convert.ToDouble(txtLPCost.Text.Trim()))
            {
                MessageBox.Show("Item Rate should not be less than purchase cost", "Rate Alert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtRate.Focus();
                txtRate.Select(0, txtRate.Text.Trim().Length);
                return;
            }
            MandatoryAll();
        }
    }
}
