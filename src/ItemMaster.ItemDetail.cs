/*
 * Loads one item's stored details into the item form when a code is entered, and keeps the form's
 * margin figures and number-only inputs up to date. GETITEMDETAIL sends the typed text to a stored
 * procedure, which resolves it to an item code. It then fills the form in turn from the purchase
 * master, supplier, per-POS item, rate and discount records, and ends by recomputing both margins
 * through MRPPUR and SPPUR. When the text is empty or matches nothing, it clears the form and runs
 * the default-setup methods instead. The shared con, cmd, da and ds fields are reassigned at each
 * step, so each query replaces the previous command or adapter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Lists the APOS_TempRate rows (TR_Id, MRP, QOH) for the item code in txtICode and the POS
        /// chosen in cmbPOS, filtered by the form's defloc and firm. Only grid columns 0, 2 and 3
        /// are bound by name here; column 1 is left as the designer set it. With
        /// AutoGenerateColumns off, no extra columns appear for the query's fields.
        /// </summary>
        void MRPBIND()
        {
            try
            {
                // Unbinding first means a lookup that finds no rows leaves the grid empty instead
                // of still showing the previous item's rows.
                dgvMRP.DataSource = null;
                string srch = "select TR_Id,MRP,QOH from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(srch, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsmrp = new DataSet();
                // Fill opens the connection itself when it is closed and closes it again, so this
                // method needs no explicit Open; the Close in finally has no effect on an already
                // closed connection.
                da.Fill(dsmrp, "APOS_TempRate");
                if (dsmrp.Tables["APOS_TempRate"].Rows.Count > 0)
                {
                    // The grid is bound only when at least one row came back; with zero rows it
                    // stays unbound from the step above.
                    dgvMRP.AutoGenerateColumns = false;
                    dgvMRP.Columns[0].Name = "TR_Id";
                    dgvMRP.Columns[0].DataPropertyName = "TR_Id";
                    dgvMRP.Columns[2].Name = "MRP";
                    dgvMRP.Columns[2].DataPropertyName = "MRP";
                    dgvMRP.Columns[3].Name = "QOH";
                    dgvMRP.Columns[3].DataPropertyName = "QOH";
                    dgvMRP.DataSource = dsmrp.Tables["APOS_TempRate"];
                }
            }
            catch (SqlException dd)
            {
                // Errors are shown and swallowed rather than rethrown, so a caller such as
                // GETITEMDETAIL carries on with its remaining lookups after a failure here.
                MessageBox.Show(dd.Message, "ERROR 1788", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception de)
            {
                MessageBox.Show(de.Message, "ERROR 1792", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and a single decimal point
        /// (character code 46 is '.'). It checks txtPCost's current text for an existing point. For
        /// example, with "12.5" already typed, a second '.' is swallowed, while "7" is accepted.
        /// </summary>
        private void txtPurCost_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                if (txtPCost.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the purchase-cost box: digits, control keys, and at most one '.' already
        /// present in txtMRP.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                if (txtMRP.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An emptied MRP box is reset to "0", and in that case the margins are not recomputed. Any
        /// other value refreshes the MRP margin (through PROFITMARGIN) and then the rate margin.
        /// </summary>
        private void txtMRP_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
            {
                txtMRP.Text = "0";
            }
            else
            {
                PROFITMARGIN();
                SPPUR();
            }                
        }

        /// <summary>
        /// Only delegates to MRPPUR; callers use both names for the same calculation.
        /// </summary>
        void PROFITMARGIN()
        {
            MRPPUR();
        }

        void MRPPUR()
        {
            try
            {
                if (string.IsNullOrEmpty(txtMRP.Text.Trim()))
                {
                    label51.Text = "0";
                    label55.Text = "0";
                }
                else if (string.IsNullOrEmpty(txtLPCost.Text.Trim()))
                {
                    label51.Text = "0";
                    label55.Text = "0";
                }
                else
                {
                    label55.Text = "Rs. " + (Convert.ToDouble(txtMRP.Text.Trim()) - Convert.ToDouble(txtLPCost.Text.Trim())).ToString("0.00");
                    if (Convert.ToDouble(txtMRP.Text.Trim()) >= Convert.ToDouble(txtLPCost.Text.Trim()))
                    {
                        label51.Text = ((Convert.ToDouble(txtMRP.Text.Trim()) - Convert.ToDouble(txtLPCost.Text.Trim())) / Convert.ToDouble(txtMRP.Text.Trim()) * 100).ToString("0.00") + "%";
                    }
                    else
                    {
                        label51.Text ="-"+ (( Convert.ToDouble(txtLPCost.Text.Trim()) - Convert.ToDouble(txtMRP.Text.Trim())) / Convert.ToDouble(txtLPCost.Text.Trim()) * 100).ToString("0.00") + "%";
                    }
                }
            }
            catch (Exception de)
            {
                MessageBox.Show(de.Message);
            }
        }

        /// <summary>
        /// Same calculation as MRPPUR, but uses the rate in txtRate instead of MRP, writing the
        /// amount to label57 and the percentage to label52. Example: rate 50 and cost 40 give "Rs.
        /// 10.00" and 10/50*100 = "20.00%". Rate 40 and cost 50 give "Rs. -10.00" and "-" +
        /// 10/50*100 = "-20.00%", because the base becomes the cost.
        /// </summary>
        void SPPUR()
        {
            try
            {
                if (string.IsNullOrEmpty(txtRate.Text.Trim()))
                {
                    label52.Text = "0";
                    label57.Text = "0";
                }
                else if (string.IsNullOrEmpty(txtLPCost.Text.Trim()))
                {
                    label52.Text = "0";
                    label57.Text = "0";
                }
                else
                {
                    label57.Text = "Rs. " + (Convert.ToDouble(txtRate.Text.Trim()) - Convert.ToDouble(txtLPCost.Text.Trim())).ToString("0.00");
                    if (Convert.ToDouble(txtRate.Text.Trim()) >= Convert.ToDouble(txtLPCost.Text.Trim()))
                    {
                        label52.Text = ((Convert.ToDouble(txtRate.Text.Trim()) - Convert.ToDouble(txtLPCost.Text.Trim())) / Convert.ToDouble(txtRate.Text.Trim()) * 100).ToString("0.00") + "%";
                    }
                    else
                    {
                        label52.Text = "-"+(( Convert.ToDouble(txtLPCost.Text.Trim()) - Convert.ToDouble(txtRate.Text.Trim())) / Convert.ToDouble(txtLPCost.Text.Trim()) * 100).ToString("0.00") + "%";
                    }
                }
            }
            catch (Exception de)
            {
                MessageBox.Show(de.Message);
            }
        }

        /// <summary>
        /// Opening balance accepts a fraction: digits, control keys, and one '.' checked against
        /// txtOpnBal's current text.
        /// </summary>
        private void txtOpnBal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
            {
                if (txtOpnBal.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reorder quantity takes whole numbers only. There is no '.' branch, so a decimal point is
        /// swallowed like any other non-digit.
        /// </summary>
        private void txtROQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Whole numbers only; digits and control keys pass, and everything else, including '.', is
        /// swallowed.
        /// </summary>
        private void txtMinLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Whole numbers only, with the same digit-or-control rule as the other level boxes.
        /// </summary>
        private void txtROLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Whole numbers only, with the same digit-or-control rule as the other level boxes.
        /// </summary>
        private void txtMaxLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Closes the form only after the user confirms with OK; Cancel leaves it open with its
        /// data untouched.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void btnImage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the ComboItem form only when the combo checkbox is ticked and a combo type has
        /// been entered; otherwise a message asks for the type and nothing opens. The type goes
        /// through the shared str field and is passed with CTData before Show. Show is non-modal,
        /// so this form stays usable while ComboItem is open.
        /// </summary>
        private void btnCItem_Click(object sender, EventArgs e)
        {
            if (chkCItem.Checked == true)
            {
                if (cmbType.Text == "")
                {
                    MessageBox.Show("Please select Combo type");
                    return;
                }
                str = cmbType.Text.Trim();
                ComboItem comboitem = new ComboItem();
                comboitem.CTData(str);
                comboitem.Show();
            }
        }

        private void btnBColor_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the combo-type label and box only while the checkbox is ticked. Unticking also
        /// clears cmbType, so ticking it again requires a fresh choice before btnCItem_Click will
        /// open ComboItem.
        /// </summary>
        private void chkCItem_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCItem.Checked == true)
            {
                label21.Visible = true;
                cmbType.Visible = true;
            }
            else
            {
                cmbType.Text = "";
                label21.Visible = false;
                cmbType.Visible = false;
            }
        }

        /// <summary>
        /// Reuses the shared str field as the mode text for ListofUser and passes it with cmbIGroup
        /// and firm. Setting Owner ties the non-modal child window to this form.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            this.str = "Item Code Help";
            ListofUser listofuser = new ListofUser(this);
            listofuser.TXTData(str,cmbIGroup,firm);
            listofuser.Owner = (Form)this;
            listofuser.Show();
        }

        private void cmbIGroup_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When imtca is "Y", the lookup runs on every change to the code text. GETITEMDETAIL
        /// itself writes the resolved code back into txtICode, so if that differs from what was
        /// typed (for example, a barcode), this handler fires again and a nested lookup runs with
        /// the resolved code.
        /// </summary>
        private void txtICode_TextChanged(object sender, EventArgs e)
        {
            if (imtca.Equals("Y"))
            {
                GETITEMDETAIL();
            }
        }

        /// <summary>
        /// When imtca is "N", the lookup runs only when focus leaves the code box. Any other imtca
        /// value triggers the lookup from neither handler.
        /// </summary>
        private void txtICode_Leave(object sender, EventArgs e)
        {
            if (imtca.Equals("N"))
            {
                GETITEMDETAIL();
            }
        }

        /// <summary>
        /// Resolves the text in txtICode to an item and fills the form, or resets the form when the
        /// text is empty or unmatched. Found path, in order: purchase master, rate grid, supplier
        /// name, the primary POS item row plus one row per POS grid line, discount, then margins.
        /// Each step reads the resolved code or form fields set by earlier steps, so reordering can
        /// change what is shown.
        /// </summary>
        void GETITEMDETAIL()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtICode.Text.Trim()))
                {
                    // The same trimmed text is sent as item code, barcode, short code and
                    // description, so the procedure may match it against any of those.
                    cmd = new SqlCommand("ITEMCODEMASTERSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@BarCode", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Short_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Description", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Active", "Y");
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // The procedure returns the matched code in @ICODE and a message in
                    // @TEXTRETURN; the declared sizes (20 and 35) bound how much text comes back.
                    cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    // ExecuteNonQuery needs an open connection, unlike the adapter Fills below, so
                    // the connection is opened and closed explicitly around it.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // An empty @TEXTRETURN means a match was found. A database NULL also counts,
                    // because DBNull.ToString() yields an empty string.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        geticode = cmd.Parameters["@ICODE"].Value.ToString();
                        txtICode.Text = geticode;
                        // Blanks every POS row's rate, tax and active cells first, so POS rows
                        // with no item record stay empty instead of showing the previous item's
                        // values.
                        for (int rownumber = 0; rownumber < dgvPOSACTIVE.Rows.Count; rownumber++)
                        {
                            dgvPOSACTIVE[1, rownumber].Value = "";
                            dgvPOSACTIVE[2, rownumber].Value = "";
                            dgvPOSACTIVE[3, rownumber].Value = false;
                        }
                        // Only the first row of the PMSELECT result is read.
                        cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "PMSELECT");
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", geticode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsPURMASTER = new DataSet();
                        da.Fill(dsPURMASTER);
                        if (dsPURMASTER.Tables[0].Rows.Count > 0)
                        {
                            prdctprntnm = dsPURMASTER.Tables[0].Rows[0]["Item_PrintName"].ToString();
                            // A blank discount type falls back to "P - Percentage" and a blank
                            // item type to "I".
                            if (string.IsNullOrEmpty(dsPURMASTER.Tables[0].Rows[0]["Disc_Type"].ToString()))
                                cmbDiscount.Text = "P - Percentage";
                            else
                                cmbDiscount.Text = dsPURMASTER.Tables[0].Rows[0]["Disc_Type"].ToString();

                            if (string.IsNullOrEmpty(dsPURMASTER.Tables[0].Rows[0]["IType"].ToString()))
                                cmbITYPE.Text = "I";
                            else
                                cmbITYPE.Text = dsPURMASTER.Tables[0].Rows[0]["IType"].ToString();

                            cmbRackLocation.Text= dsPURMASTER.Tables[0].Rows[0]["RackLocation"].ToString();
                            txtCESS.Text = dsPURMASTER.Tables[0].Rows[0]["CessPer"].ToString();

                            // The picture is cleared before the null check, so an item without a
                            // stored image shows no picture rather than the previous item's.
                            // Image.FromStream needs its stream to stay open for the image's
                            // lifetime, so the MemoryStream is not disposed here.
                            PRODUCTPIC.Image = null;
                            if (dsPURMASTER.Tables[0].Rows[0]["PRDIMAGE"] != DBNull.Value)
                            {
                                photo_aray = (byte[])dsPURMASTER.Tables[0].Rows[0]["PRDIMAGE"];
                                MemoryStream ms = new System.IO.MemoryStream(photo_aray);
                                PRODUCTPIC.Image = Image.FromStream(ms);
                            }

                            txtMANUFACT.Text = dsPURMASTER.Tables[0].Rows[0]["Manufacturer"].ToString();
                            txtSUPPCODE.Text = dsPURMASTER.Tables[0].Rows[0]["Supplier_Code"].ToString();
                            // TrackInv is parsed from its text by Convert.ToBoolean. Text other
                            // than "True" or "False" throws, which jumps to the generic catch and
                            // skips every remaining load step.
                            chkTRACKINVENTORY.Checked= Convert.ToBoolean(dsPURMASTER.Tables[0].Rows[0]["TrackInv"].ToString());
                        }
                        else
                        {
                            // No purchase record: these fields revert to defaults. The supplier
                            // code is cleared only when clearsupp is "Y"; otherwise it carries
                            // over from the previous item.
                            prdctprntnm = "";
                            cmbDiscount.Text = "P - Percentage";
                            cmbITYPE.Text = "I";
                            txtCESS.Text = "";
                            PRODUCTPIC.Image = null;
                            txtMANUFACT.Text = "";
                            if (clearsupp == "Y")
                            {
                                txtSUPPCODE.Text = "";                                
                            }
                            chkTRACKINVENTORY.Checked = false;
                        }
                        // MRPBIND closes the connection in its finally block. The adapter Fills
                        // that follow reopen it themselves, so they are unaffected.
                        MRPBIND();
                        // Looks up the name for whatever supplier code is now in txtSUPPCODE,
                        // including one carried over from an earlier item. An unknown code blanks
                        // the name.
                        string code = "select Supplier_Name from APOS_Supplier_Master where Supplier_Code=@Supplier_Code";
                        da = new SqlDataAdapter(code, con);
                        da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                        ds = new DataSet();
                        da.Fill(ds, "APOS_Supplier_Master");
                        if (ds.Tables["APOS_Supplier_Master"].Rows.Count > 0)
                        {
                            txtSUPPNAME.Text = ds.Tables["APOS_Supplier_Master"].Rows[0]["Supplier_Name"].ToString();
                        }
                        else
                        {
                            txtSUPPNAME.Text = "";
                        }
                        // Reads the item row for primarypos into the main fields. If the primary
                        // POS has no row, this block and the per-POS grid loop are skipped, and
                        // the grid stays blank as cleared above.
                        cmd = new SqlCommand("ITEMRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOSSELECT");
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", geticode);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", primarypos);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsITEMMASTER = new DataSet();
                        da.Fill(dsITEMMASTER, "APOS_Item_Master");
                        if (dsITEMMASTER.Tables["APOS_Item_Master"].Rows.Count > 0)
                        {
                            poscode = primarypos; // the POS whose row is shown, which Delete removes
                            txtAName.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Alias_Name"].ToString();
                            cmbUOM.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["UOM"].ToString();
                            cmbBrand.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Brand"].ToString();
                            cmbIGroup.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Item_Group"].ToString();
                            cmbICategory.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Item_Category"].ToString();
                            txtMRP.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["MRP"].ToString();
                            txtDescription.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Description"].ToString();
                            txtEANCode.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["EANCode"].ToString();
                            txtBARCode.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["BarCode"].ToString();
                            txtOpnBal.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Opening_Balance"].ToString();
                            txtRQty.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["ReOrder_Qty"].ToString();
                            txtRLevel.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["ReOrder_Level"].ToString();
                            txtMinLevel.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Minimum_Level"].ToString();
                            txtMaxLevel.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Maximum_Level"].ToString();
                            // Dates are formatted with the current culture's short date pattern; a
                            // database NULL formats as an empty string.
                            dateMFG.Text = string.Format("{0:d}", dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["MFG_Date"]);
                            dateExpiry.Text = string.Format("{0:d}", dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Expiry_Date"]);
                            txtSCode.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Short_Code"].ToString();
                            txtRate.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                            cmbSTCODE.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();
                            // Open_Rate, Expire and Qty_SubItem hold flag text; only an exact "Y"
                            // ticks the matching checkbox below.
                            orate = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Open_Rate"].ToString();
                            qsitem = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Qty_SubItem"].ToString();
                            cmbColor.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Color"].ToString();
                            cmbSize.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Size"].ToString();
                            txtHSN.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["HSN"].ToString();

                            chkexp = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Expire"].ToString();
                            chkORate.Checked = orate == "Y" ? true : false;
                            chkExpire.Checked = chkexp == "Y" ? true : false;
                            chkQSItem.Checked = qsitem == "Y" ? true : false;
                            // Copies gcolor and gsize, turning null or empty into "".
                            gcolor1 = string.IsNullOrEmpty(gcolor) ? "" : gcolor;
                            gsize1 = string.IsNullOrEmpty(gsize) ? "" : gsize;
                            // Active is ticked only for the text "Y"; the Convert.ToBoolean
                            // wrapper receives a bool that is already computed.
                            chkActive.Checked = Convert.ToBoolean(dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Active"].ToString().Equals("Y") ? true : false);
                            // Runs one ITEMPOSSELECT query per grid row, taking the POS code from
                            // column 0. A null POS cell throws on ToString and lands in the
                            // generic catch, skipping the remaining rows and steps.
                            for (int rownumber = 0; rownumber < dgvPOSACTIVE.Rows.Count; rownumber++)
                            {
                                cmd = new SqlCommand("ITEMRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                da = new SqlDataAdapter(cmd);
                                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOSSELECT");
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", geticode);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[rownumber].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                dsITEMMASTER = new DataSet();
                                da.Fill(dsITEMMASTER, "APOS_Item_Master");
                                if (dsITEMMASTER.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    dgvPOSACTIVE[1, rownumber].Value = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                                    dgvPOSACTIVE[2, rownumber].Value = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();
                                    dgvPOSACTIVE[3, rownumber].Value = Convert.ToBoolean(dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Active"].ToString().Equals("Y") ? true : false);
                                }
                            }
                        }
                        // The discount is looked up by the code now in txtICode. Whether DiscAmt
                        // or Discount is shown depends on cmbDiscount having been set to "A -
                        // Amount" earlier in this method.
                        cmd = new SqlCommand("DISCOUNTRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "DISCOUNTSELECT");
                        da.SelectCommand.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            cmbDisc.Text = ds.Tables[0].Rows[0]["Discount_Code"].ToString();
                            txtDisc.Text = cmbDiscount.Text.Trim().Equals("A - Amount") ? ds.Tables[0].Rows[0]["DiscAmt"].ToString() : ds.Tables[0].Rows[0]["Discount"].ToString();
                        }
                        else
                        {
                            cmbDisc.Text = "";
                            txtDisc.Text = "";
                        }
                        // Margins are recomputed last, after txtMRP and txtRate have been loaded
                        // for this item.
                        MRPPUR();
                        SPPUR();
                    }
                    else
                    {
                        // No match: the form is reset to blank and default values, while txtICode
                        // keeps the text as typed.
                        txtSCode.Text = "";
                        txtEANCode.Text = "";
                        txtOpnBal.Text = "";
                        dateMFG.Text = date;
                        dateExpiry.Text = date;
                        txtDescription.Text = "";
                        txtAName.Text = "";
                        cmbIGroup.Text = "";
                        cmbICategory.Text = "";
                        txtBARCode.Text = "";
                        cmbUOM.Text = "";
                        cmbBrand.Text = "";
                        txtPCost.Text = "";
                        txtPMRD.Text = "";
                        txtLPCost.Text = "";
                        txtMRP.Text = "";
                        txtMRD.Text = "";
                        cmbPurcTax.Text = "";
                        txtRQty.Text = "";
                        txtRate.Text = "";
                        chkActive.Checked = true;
                        txtHSN.Text = "";
                        txtMANUFACT.Text = "";
                        txtRLevel.Text = "";
                        txtMinLevel.Text = "";
                        txtMaxLevel.Text = "";
                        cmbSize.Text = "";
                        cmbColor.Text = "";
                        PRODUCTPIC.Image = null;
                        chkORate.Checked = false;
                        chkQSItem.Checked = false;
                        chkTRACKINVENTORY.Checked = true;
                        cmbDisc.Text = "";
                        txtDisc.Text = "";
                        txtThirdRate.Text = "";
                        txtSecondRate.Text = "";
                        txtCESS.Text = "";
                        if (clearsupp == "Y")
                        {
                            txtSUPPCODE.Text = "";
                            txtSUPPNAME.Text = "";
                        }
                        // These setup calls come after the clearing, so whatever they set is not
                        // wiped by it.
                        DEFPOS();
                        OPENRATECHECKED();
                        EXPIRECHECKED();
                        DISCORDER();
                        DEFDISCMARGIN();
                        prdctprntnm = "";
                        label51.Text = "0";
                        label55.Text = "0";
                        label52.Text = "0";
                        label57.Text = "0";
                        chkPNTNAME.Checked = false;
                        dgvMRP.DataSource = null;
                        for (int rownumber = 0; rownumber < dgvPOSACTIVE.Rows.Count; rownumber++)
                        {
                            dgvPOSACTIVE[1, rownumber].Value = "";
                            dgvPOSACTIVE[2, rownumber].Value = "";
                            dgvPOSACTIVE[3, rownumber].Value = false;
                        }
                        // Column 1 (rate) of the POS grid is made visible again as part of the
                        // reset.
                        dgvPOSACTIVE.Columns[1].Visible = true;
                    }
                }
                else
                {
                    // Empty code text: the same reset as the no-match branch, without any database
                    // call.
                    txtSCode.Text = "";
                    txtEANCode.Text = "";
                    txtOpnBal.Text = "";
                    dateMFG.Text = date;
                    dateExpiry.Text = date;
                    txtDescription.Text = "";
                    txtAName.Text = "";
                    cmbIGroup.Text = "";
                    cmbICategory.Text = "";
                    txtBARCode.Text = "";
                    cmbUOM.Text = "";
                    cmbBrand.Text = "";
                    txtPCost.Text = "";
                    txtPMRD.Text = "";
                    txtLPCost.Text = "";
                    txtMRP.Text = "";
                    txtMRD.Text = "";
                    cmbPurcTax.Text = "";
                    txtRQty.Text = "";
                    txtRate.Text = "";
                    chkActive.Checked = true;
                    txtHSN.Text = "";
                    txtMANUFACT.Text = "";
                    txtRLevel.Text = "";
                    txtMinLevel.Text = "";
                    txtMaxLevel.Text = "";
                    cmbSize.Text = "";
                    cmbColor.Text = "";
                    PRODUCTPIC.Image = null;
                    chkORate.Checked = false;
                    chkQSItem.Checked = false;
                    chkTRACKINVENTORY.Checked = true;
                    cmbDisc.Text = "";
                    txtDisc.Text = "";
                    txtThirdRate.Text = "";
                    txtSecondRate.Text = "";
                    txtCESS.Text = "";
                    if (clearsupp == "Y")
                    {
                        txtSUPPCODE.Text = "";
                        txtSUPPNAME.Text = "";
                    }
                    DEFPOS();
                    OPENRATECHECKED();
                    EXPIRECHECKED();
                    DISCORDER();
                    DEFDISCMARGIN();
                    prdctprntnm = "";
                    label51.Text = "0";
                    label55.Text = "0";
                    label52.Text = "0";
                    label57.Text = "0";
                    chkPNTNAME.Checked = false;
                    dgvMRP.DataSource = null;
                    for (int rownumber = 0; rownumber < dgvPOSACTIVE.Rows.Count; rownumber++)
                    {
                        dgvPOSACTIVE[1, rownumber].Value = "";
                        dgvPOSACTIVE[2, rownumber].Value = "";
                        dgvPOSACTIVE[3, rownumber].Value = false;
                    }
                    dgvPOSACTIVE.Columns[1].Visible = true;
                }
            }
            catch (SqlException ee)
            {
                // The finally block also closes the connection when ExecuteNonQuery throws before
                // its own Close runs.
                MessageBox.Show(ee.Message, "Error 2486", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ie)
            {
                MessageBox.Show(ie.Message, "Error 2490", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// A purchase-tax change runs PURLP first, then recomputes both margins from the current
        /// MRP, rate and landed-cost boxes.
        /// </summary>
        private void cmbPurcTax_TextChanged(object sender, EventArgs e)
        {
            PURLP();
            PROFITMARGIN();
            SPPUR();
        }

        /// <summary>
        /// Takes the row of the first cell that SelectedCells enumerates and copies seven of its
        /// column values into the cell1 to cell7 fields. A null value in any of those cells throws
        /// here, because this handler has no catch.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = null;
            foreach (DataGridViewCell selectedCell in dgvITEMLIST.SelectedCells) { cell = selectedCell; break; }
            if (cell != null)
            {
                DataGridViewRow row       = cell.OwningRow;
                this.cell1 = row.Cells["Item_Code"].Value.ToString();
                this.cell2 = row.Cells["Description"].Value.ToString();
                this.cell3 = row.Cells["Item_Group"].Value.ToString();
                this.cell4 = row.Cells["Purchase_Tax"].Value.ToString();
                this.cell5 = row.Cells["Item_Category"].Value.ToString();
                this.cell6 = row.Cells["Purchase_Cost"].Value.ToString();
                this.cell7 = row.Cells["MRP"].Value.ToString();
            }
        }
    }
}
